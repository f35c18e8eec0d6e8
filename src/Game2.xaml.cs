#pragma warning disable 108
#pragma warning restore 108

namespace TapTheFrog {
    
    
    public partial class Game2 : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        /// <summary>
        /// Private integer array that InitializeComponent never assigns, so it stays null until
        /// this class sets it.
        /// </summary>
        private int[] levearr;
        
        /// <summary>
        /// XNA sound data. Playback goes through the SoundEffectInstance field below it: a
        /// SoundEffect holds the loaded audio, and an instance made from it can be played, paused
        /// and stopped on its own.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffect ambienceSoundEF;
        
        /// <summary>
        /// Playable instance paired with ambienceSoundEF. InitializeComponent does not touch it, so
        /// it stays null until assigned.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffectInstance ambienceInstanceEF;
        
        /// <summary>
        /// Second sound and instance pair. It is kept in separate fields from the first pair, so
        /// the two pairs keep separate playback state.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffect ambienceSoundEF2;
        
        private Microsoft.Xna.Framework.Audio.SoundEffectInstance ambienceInstanceEF2;
        
        /// <summary>
        /// Private integer array like levearr. InitializeComponent leaves it null as well.
        /// </summary>
        private int[] VLEch;
        
        /// <summary>
        /// Root grid of the page. Every internal element field is null until InitializeComponent
        /// has run. If the XAML has no element with a field's name, FindName returns null and that
        /// field stays null. If the element is of another type, the explicit cast throws
        /// InvalidCastException.
        /// </summary>
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Image imgPause;
        
        internal System.Windows.Controls.Image imgHelp;
        
        /// <summary>
        /// Two separate timer text blocks, tblTimera and tblTimerb, each bound by its own FindName
        /// call.
        /// </summary>
        internal System.Windows.Controls.TextBlock tblTimera;
        
        internal System.Windows.Controls.TextBlock tblTimerb;
        
        /// <summary>
        /// First of 32 images, imgEch1 to imgEch32. Each one is a separate field, so code cannot
        /// index them as a group. Adding another needs a field here, an element with the same name
        /// in the XAML, and a FindName line in InitializeComponent.
        /// </summary>
        internal System.Windows.Controls.Image imgEch1;
        
        internal System.Windows.Controls.Image imgEch2;
        
        internal System.Windows.Controls.Image imgEch3;
        
        internal System.Windows.Controls.Image imgEch4;
        
        internal System.Windows.Controls.Image imgEch5;
        
        internal System.Windows.Controls.Image imgEch6;
        
        internal System.Windows.Controls.Image imgEch7;
        
        internal System.Windows.Controls.Image imgEch8;
        
        internal System.Windows.Controls.Image imgEch9;
        
        internal System.Windows.Controls.Image imgEch10;
        
        internal System.Windows.Controls.Image imgEch11;
        
        internal System.Windows.Controls.Image imgEch12;
        
        internal System.Windows.Controls.Image imgEch13;
        
        internal System.Windows.Controls.Image imgEch14;
        
        internal System.Windows.Controls.Image imgEch15;
        
        internal System.Windows.Controls.Image imgEch16;
        
        internal System.Windows.Controls.Image imgEch17;
        
        internal System.Windows.Controls.Image imgEch18;
        
        internal System.Windows.Controls.Image imgEch19;
        
        internal System.Windows.Controls.Image imgEch20;
        
        internal System.Windows.Controls.Image imgEch21;
        
        internal System.Windows.Controls.Image imgEch22;
        
        internal System.Windows.Controls.Image imgEch23;
        
        internal System.Windows.Controls.Image imgEch24;
        
        internal System.Windows.Controls.Image imgEch25;
        
        internal System.Windows.Controls.Image imgEch26;
        
        internal System.Windows.Controls.Image imgEch27;
        
        internal System.Windows.Controls.Image imgEch28;
        
        internal System.Windows.Controls.Image imgEch29;
        
        internal System.Windows.Controls.Image imgEch30;
        
        internal System.Windows.Controls.Image imgEch31;
        
        internal System.Windows.Controls.Image imgEch32;
        
        /// <summary>
        /// Second set of 32 images, imgBgEch1 to imgBgEch32, numbered the same way as the imgEch
        /// set. InitializeComponent binds this set before the imgEch set. The order does not
        /// matter, because each lookup stands on its own.
        /// </summary>
        internal System.Windows.Controls.Image imgBgEch1;
        
        internal System.Windows.Controls.Image imgBgEch2;
        
        internal System.Windows.Controls.Image imgBgEch3;
        
        internal System.Windows.Controls.Image imgBgEch4;
        
        internal System.Windows.Controls.Image imgBgEch5;
        
        internal System.Windows.Controls.Image imgBgEch6;
        
        internal System.Windows.Controls.Image imgBgEch7;
        
        internal System.Windows.Controls.Image imgBgEch8;
        
        internal System.Windows.Controls.Image imgBgEch9;
        
        internal System.Windows.Controls.Image imgBgEch10;
        
        internal System.Windows.Controls.Image imgBgEch11;
        
        internal System.Windows.Controls.Image imgBgEch12;
        
        internal System.Windows.Controls.Image imgBgEch13;
        
        internal System.Windows.Controls.Image imgBgEch14;
        
        internal System.Windows.Controls.Image imgBgEch15;
        
        internal System.Windows.Controls.Image imgBgEch16;
        
        internal System.Windows.Controls.Image imgBgEch17;
        
        internal System.Windows.Controls.Image imgBgEch18;
        
        internal System.Windows.Controls.Image imgBgEch19;
        
        internal System.Windows.Controls.Image imgBgEch20;
        
        internal System.Windows.Controls.Image imgBgEch21;
        
        internal System.Windows.Controls.Image imgBgEch22;
        
        internal System.Windows.Controls.Image imgBgEch23;
        
        internal System.Windows.Controls.Image imgBgEch24;
        
        internal System.Windows.Controls.Image imgBgEch25;
        
        internal System.Windows.Controls.Image imgBgEch26;
        
        internal System.Windows.Controls.Image imgBgEch27;
        
        internal System.Windows.Controls.Image imgBgEch28;
        
        internal System.Windows.Controls.Image imgBgEch29;
        
        internal System.Windows.Controls.Image imgBgEch30;
        
        internal System.Windows.Controls.Image imgBgEch31;
        
        internal System.Windows.Controls.Image imgBgEch32;
        
        internal System.Windows.Controls.Image imgInsertTimer;
        
        /// <summary>
        /// Grid declared with an image, two text blocks and imgUnlock after it. The declaration
        /// order here does not set which element contains which; the nesting comes from the XAML.
        /// </summary>
        internal System.Windows.Controls.Grid GrdUnlockAchivements;
        
        internal System.Windows.Controls.Image imgUnlockAchievements;
        
        internal System.Windows.Controls.TextBlock tblUnlockAchivements1;
        
        internal System.Windows.Controls.TextBlock tblUnlockAchivements2;
        
        internal System.Windows.Controls.Image imgUnlock;
        
        /// <summary>
        /// Pause grid, followed by four numbered groups. Each group has one image, imgMenuPause1 to
        /// imgMenuPause4, plus an A and a B text block sharing its number.
        /// </summary>
        internal System.Windows.Controls.Grid grdPause;
        
        internal System.Windows.Controls.Image imgMenuPause1;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu1A;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu1B;
        
        internal System.Windows.Controls.Image imgMenuPause2;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu2A;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu2B;
        
        internal System.Windows.Controls.Image imgMenuPause3;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu3A;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu3B;
        
        internal System.Windows.Controls.Image imgMenuPause4;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu4A;
        
        internal System.Windows.Controls.TextBlock tblPauseMenu4B;
        
        /// <summary>
        /// Help grid with one background image and two text blocks.
        /// </summary>
        internal System.Windows.Controls.Grid grdHelp;
        
        internal System.Windows.Controls.Image imgBgHelp;
        
        internal System.Windows.Controls.TextBlock tblHelp1;
        
        internal System.Windows.Controls.TextBlock tblHelp2;
        
        /// <summary>
        /// Level-complete grid. The fields from here to imgThanhTich are all looked up in this one
        /// stretch of InitializeComponent.
        /// </summary>
        internal System.Windows.Controls.Grid grdLevelComplete;
        
        internal System.Windows.Controls.TextBlock tblComplete1;
        
        internal System.Windows.Controls.TextBlock tblComplete2;
        
        internal System.Windows.Controls.TextBlock tblStar1;
        
        internal System.Windows.Controls.TextBlock tblStar2;
        
        internal System.Windows.Controls.TextBlock tblTitleScore1;
        
        internal System.Windows.Controls.TextBlock tblTitleScore2;
        
        internal System.Windows.Controls.TextBlock tblScore1;
        
        internal System.Windows.Controls.TextBlock tblScore2;
        
        internal System.Windows.Controls.TextBlock tblNV1;
        
        internal System.Windows.Controls.TextBlock tblNV2;
        
        /// <summary>
        /// Five star images, imgStar1 to imgStar5, matched by number to the five text blocks
        /// tblNVStar1 to tblNVStar5 declared after them.
        /// </summary>
        internal System.Windows.Controls.Image imgStar1;
        
        internal System.Windows.Controls.Image imgStar2;
        
        internal System.Windows.Controls.Image imgStar3;
        
        internal System.Windows.Controls.Image imgStar4;
        
        internal System.Windows.Controls.Image imgStar5;
        
        internal System.Windows.Controls.TextBlock tblNVStar1;
        
        internal System.Windows.Controls.TextBlock tblNVStar2;
        
        internal System.Windows.Controls.TextBlock tblNVStar3;
        
        internal System.Windows.Controls.TextBlock tblNVStar4;
        
        internal System.Windows.Controls.TextBlock tblNVStar5;
        
        internal System.Windows.Controls.TextBlock tblBestScore1;
        
        internal System.Windows.Controls.TextBlock tblBestScore2;
        
        internal System.Windows.Controls.TextBlock tblNumBestScore1;
        
        internal System.Windows.Controls.TextBlock tblNumBestScore2;
        
        internal System.Windows.Controls.TextBlock tblAchievements1;
        
        internal System.Windows.Controls.TextBlock tblAchievements2;
        
        internal System.Windows.Controls.Image imgBGBlink;
        
        internal System.Windows.Controls.Image imgAchievements1;
        
        internal System.Windows.Controls.Image imgAchievements2;
        
        internal System.Windows.Controls.Image imgAchievements3;
        
        internal System.Windows.Controls.Image imgAchievements4;
        
        /// <summary>
        /// Four detail grids, grdDetailsAchivements1 to grdDetailsAchivements4. Each is followed by
        /// one tblThanhTich text block with the same number, and the numbers also match
        /// imgAchievements1 to imgAchievements4.
        /// </summary>
        internal System.Windows.Controls.Grid grdDetailsAchivements1;
        
        internal System.Windows.Controls.TextBlock tblThanhTich1;
        
        internal System.Windows.Controls.Grid grdDetailsAchivements2;
        
        internal System.Windows.Controls.TextBlock tblThanhTich2;
        
        internal System.Windows.Controls.Grid grdDetailsAchivements3;
        
        internal System.Windows.Controls.TextBlock tblThanhTich3;
        
        internal System.Windows.Controls.Grid grdDetailsAchivements4;
        
        internal System.Windows.Controls.TextBlock tblThanhTich4;
        
        internal System.Windows.Controls.Image imgMenu;
        
        internal System.Windows.Controls.Image imgReplay;
        
        internal System.Windows.Controls.Image imgThanhTich;
        
        /// <summary>
        /// Submit grid. The names tblSumitScore1, tblSumitScore2 and grdDetailsAchivements are
        /// spelled exactly as in the XAML lookups. Renaming one side only leaves the field null.
        /// </summary>
        internal System.Windows.Controls.Grid grdSubmit;
        
        internal System.Windows.Controls.TextBlock tblSumitScore2;
        
        internal System.Windows.Controls.TextBlock tblSumitScore1;
        
        internal System.Windows.Controls.Image imgbtnQ1;
        
        internal System.Windows.Controls.Image imgBtnQ2;
        
        internal System.Windows.Controls.TextBlock tblSubmitBtn2;
        
        internal System.Windows.Controls.TextBlock tblSubmitBtn1;
        
        internal System.Windows.Controls.TextBlock tblCancelSubmit2;
        
        internal System.Windows.Controls.TextBlock tblCancelSubmit1;
        
        internal System.Windows.Controls.TextBlock tblName1;
        
        internal System.Windows.Controls.TextBlock tblName2;
        
        /// <summary>
        /// The only TextBox among these fields, and so the only element declared here that accepts
        /// typed text.
        /// </summary>
        internal System.Windows.Controls.TextBox txtName;
        
        /// <summary>
        /// One of two ProgressBar fields. This one is declared with the submit group; processing is
        /// declared with the scores group further down.
        /// </summary>
        internal System.Windows.Controls.ProgressBar processing2;
        
        /// <summary>
        /// Scores grid, holding two text blocks, the lbxScore list, a progress bar and two images.
        /// </summary>
        internal System.Windows.Controls.Grid grdScores;
        
        internal System.Windows.Controls.TextBlock tblTextLV1a;
        
        internal System.Windows.Controls.TextBlock tblTextLV1b;
        
        /// <summary>
        /// The only ListBox among these fields.
        /// </summary>
        internal System.Windows.Controls.ListBox lbxScore;
        
        internal System.Windows.Controls.ProgressBar processing;
        
        internal System.Windows.Controls.Image imgBack;
        
        internal System.Windows.Controls.Image imgReLoad;
        
        internal System.Windows.Controls.Image imgNewLevelUnLock;
        
        /// <summary>
        /// A PlaneProjection rather than a control. FindName still resolves it, because named
        /// objects in the XAML are registered in the page's namescope. Its rotation properties tilt
        /// the element it is attached to.
        /// </summary>
        internal System.Windows.Media.PlaneProjection Target1;
        
        /// <summary>
        /// Grid with a single image.
        /// </summary>
        internal System.Windows.Controls.Grid grdTimeUp;
        
        internal System.Windows.Controls.Image imgTimeUp;
        
        /// <summary>
        /// Outer add-time grid with a background image. The grid declared next, grdAddTimeHD, is
        /// bound as a separate field.
        /// </summary>
        internal System.Windows.Controls.Grid grdAddTime;
        
        internal System.Windows.Controls.Image imgBGAddTime;
        
        internal System.Windows.Controls.Grid grdAddTimeHD;
        
        internal System.Windows.Controls.Image imgAddTime;
        
        internal System.Windows.Controls.Image imgNoAddTime;
        
        /// <summary>
        /// Three lettered pairs of text blocks, A, B and C with suffixes 1 and 2, followed by the
        /// tblAddTime1 and tblAddTime2 pair.
        /// </summary>
        internal System.Windows.Controls.TextBlock tblAddTimeA1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeA2;
        
        internal System.Windows.Controls.TextBlock tblAddTimeB1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeB2;
        
        internal System.Windows.Controls.TextBlock tblAddTimeC1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeC2;
        
        internal System.Windows.Controls.TextBlock tblAddTime1;
        
        internal System.Windows.Controls.TextBlock tblAddTime2;
        
        /// <summary>
        /// Starts false. InitializeComponent sets it to true before calling LoadComponent. If
        /// loading throws, a later call still returns at once and does not try again.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/TapTheFrog;component/Game2.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.imgPause = ((System.Windows.Controls.Image)(this.FindName("imgPause")));
            this.imgHelp = ((System.Windows.Controls.Image)(this.FindName("imgHelp")));
            this.tblTimera = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimera")));
            this.tblTimerb = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimerb")));
            this.imgBgEch1 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch1")));
            this.imgBgEch2 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch2")));
            this.imgBgEch3 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch3")));
            this.imgBgEch4 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch4")));
            this.imgBgEch5 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch5")));
            this.imgBgEch6 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch6")));
            this.imgBgEch7 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch7")));
            this.imgBgEch8 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch8")));
            this.imgBgEch9 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch9")));
            this.imgBgEch10 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch10")));
            this.imgBgEch11 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch11")));
            this.imgBgEch12 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch12")));
            this.imgBgEch13 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch13")));
            this.imgBgEch14 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch14")));
            this.imgBgEch15 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch15")));
            this.imgBgEch16 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch16")));
            this.imgBgEch17 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch17")));
            this.imgBgEch18 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch18")));
            this.imgBgEch19 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch19")));
            this.imgBgEch20 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch20")));
            this.imgBgEch21 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch21")));
            this.imgBgEch22 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch22")));
            this.imgBgEch23 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch23")));
            this.imgBgEch24 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch24")));
            this.imgBgEch25 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch25")));
            this.imgBgEch26 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch26")));
            this.imgBgEch27 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch27")));
            this.imgBgEch28 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch28")));
            this.imgBgEch29 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch29")));
            this.imgBgEch30 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch30")));
            this.imgBgEch31 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch31")));
            this.imgBgEch32 = ((System.Windows.Controls.Image)(this.FindName("imgBgEch32")));
            this.imgEch1 = ((System.Windows.Controls.Image)(this.FindName("imgEch1")));
            this.imgEch2 = ((System.Windows.Controls.Image)(this.FindName("imgEch2")));
            this.imgEch3 = ((System.Windows.Controls.Image)(this.FindName("imgEch3")));
            this.imgEch4 = ((System.Windows.Controls.Image)(this.FindName("imgEch4")));
            this.imgEch5 = ((System.Windows.Controls.Image)(this.FindName("imgEch5")));
            this.imgEch6 = ((System.Windows.Controls.Image)(this.FindName("imgEch6")));
            this.imgEch7 = ((System.Windows.Controls.Image)(this.FindName("imgEch7")));
            this.imgEch8 = ((System.Windows.Controls.Image)(this.FindName("imgEch8")));
            this.imgEch9 = ((System.Windows.Controls.Image)(this.FindName("imgEch9")));
            this.imgEch10 = ((System.Windows.Controls.Image)(this.FindName("imgEch10")));
            this.imgEch11 = ((System.Windows.Controls.Image)(this.FindName("imgEch11")));
            this.imgEch12 = ((System.Windows.Controls.Image)(this.FindName("imgEch12")));
            this.imgEch13 = ((System.Windows.Controls.Image)(this.FindName("imgEch13")));
            this.imgEch14 = ((System.Windows.Controls.Image)(this.FindName("imgEch14")));
            this.imgEch15 = ((System.Windows.Controls.Image)(this.FindName("imgEch15")));
            this.imgEch16 = ((System.Windows.Controls.Image)(this.FindName("imgEch16")));
            this.imgEch17 = ((System.Windows.Controls.Image)(this.FindName("imgEch17")));
            this.imgEch18 = ((System.Windows.Controls.Image)(this.FindName("imgEch18")));
            this.imgEch19 = ((System.Windows.Controls.Image)(this.FindName("imgEch19")));
            this.imgEch20 = ((System.Windows.Controls.Image)(this.FindName("imgEch20")));
            this.imgEch21 = ((System.Windows.Controls.Image)(this.FindName("imgEch21")));
            this.imgEch22 = ((System.Windows.Controls.Image)(this.FindName("imgEch22")));
            this.imgEch23 = ((System.Windows.Controls.Image)(this.FindName("imgEch23")));
            this.imgEch24 = ((System.Windows.Controls.Image)(this.FindName("imgEch24")));
            this.imgEch25 = ((System.Windows.Controls.Image)(this.FindName("imgEch25")));
            this.imgEch26 = ((System.Windows.Controls.Image)(this.FindName("imgEch26")));
            this.imgEch27 = ((System.Windows.Controls.Image)(this.FindName("imgEch27")));
            this.imgEch28 = ((System.Windows.Controls.Image)(this.FindName("imgEch28")));
            this.imgEch29 = ((System.Windows.Controls.Image)(this.FindName("imgEch29")));
            this.imgEch30 = ((System.Windows.Controls.Image)(this.FindName("imgEch30")));
            this.imgEch31 = ((System.Windows.Controls.Image)(this.FindName("imgEch31")));
            this.imgEch32 = ((System.Windows.Controls.Image)(this.FindName("imgEch32")));
            this.imgInsertTimer = ((System.Windows.Controls.Image)(this.FindName("imgInsertTimer")));
            this.GrdUnlockAchivements = ((System.Windows.Controls.Grid)(this.FindName("GrdUnlockAchivements")));
            this.imgUnlockAchievements = ((System.Windows.Controls.Image)(this.FindName("imgUnlockAchievements")));
            this.tblUnlockAchivements1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblUnlockAchivements1")));
            this.tblUnlockAchivements2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblUnlockAchivements2")));
            this.imgUnlock = ((System.Windows.Controls.Image)(this.FindName("imgUnlock")));
            this.grdPause = ((System.Windows.Controls.Grid)(this.FindName("grdPause")));
            this.imgMenuPause1 = ((System.Windows.Controls.Image)(this.FindName("imgMenuPause1")));
            this.tblPauseMenu1A = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu1A")));
            this.tblPauseMenu1B = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu1B")));
            this.imgMenuPause2 = ((System.Windows.Controls.Image)(this.FindName("imgMenuPause2")));
            this.tblPauseMenu2A = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu2A")));
            this.tblPauseMenu2B = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu2B")));
            this.imgMenuPause3 = ((System.Windows.Controls.Image)(this.FindName("imgMenuPause3")));
            this.tblPauseMenu3A = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu3A")));
            this.tblPauseMenu3B = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu3B")));
            this.imgMenuPause4 = ((System.Windows.Controls.Image)(this.FindName("imgMenuPause4")));
            this.tblPauseMenu4A = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu4A")));
            this.tblPauseMenu4B = ((System.Windows.Controls.TextBlock)(this.FindName("tblPauseMenu4B")));
            this.grdHelp = ((System.Windows.Controls.Grid)(this.FindName("grdHelp")));
            this.imgBgHelp = ((System.Windows.Controls.Image)(this.FindName("imgBgHelp")));
            this.tblHelp1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblHelp1")));
            this.tblHelp2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblHelp2")));
            this.grdLevelComplete = ((System.Windows.Controls.Grid)(this.FindName("grdLevelComplete")));
            this.tblComplete1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblComplete1")));
            this.tblComplete2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblComplete2")));
            this.tblStar1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar1")));
            this.tblStar2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar2")));
            this.tblTitleScore1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblTitleScore1")));
            this.tblTitleScore2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblTitleScore2")));
            this.tblScore1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblScore1")));
            this.tblScore2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblScore2")));
            this.tblNV1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNV1")));
            this.tblNV2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNV2")));
            this.imgStar1 = ((System.Windows.Controls.Image)(this.FindName("imgStar1")));
            this.imgStar2 = ((System.Windows.Controls.Image)(this.FindName("imgStar2")));
            this.imgStar3 = ((System.Windows.Controls.Image)(this.FindName("imgStar3")));
            this.imgStar4 = ((System.Windows.Controls.Image)(this.FindName("imgStar4")));
            this.imgStar5 = ((System.Windows.Controls.Image)(this.FindName("imgStar5")));
            this.tblNVStar1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNVStar1")));
            this.tblNVStar2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNVStar2")));
            this.tblNVStar3 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNVStar3")));
            this.tblNVStar4 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNVStar4")));
            this.tblNVStar5 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNVStar5")));
            this.tblBestScore1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblBestScore1")));
            this.tblBestScore2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblBestScore2")));
            this.tblNumBestScore1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNumBestScore1")));
            this.tblNumBestScore2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblNumBestScore2")));
            this.tblAchievements1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAchievements1")));
            this.tblAchievements2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAchievements2")));
            this.imgBGBlink = ((System.Windows.Controls.Image)(this.FindName("imgBGBlink")));
            this.imgAchievements1 = ((System.Windows.Controls.Image)(this.FindName("imgAchievements1")));
            this.imgAchievements2 = ((System.Windows.Controls.Image)(this.FindName("imgAchievements2")));
            this.imgAchievements3 = ((System.Windows.Controls.Image)(this.FindName("imgAchievements3")));
            this.imgAchievements4 = ((System.Windows.Controls.Image)(this.FindName("imgAchievements4")));
            this.grdDetailsAchivements1 = ((System.Windows.Controls.Grid)(this.FindName("grdDetailsAchivements1")));
            this.tblThanhTich1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblThanhTich1")));
            this.grdDetailsAchivements2 = ((System.Windows.Controls.Grid)(this.FindName("grdDetailsAchivements2")));
            this.tblThanhTich2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblThanhTich2")));
            this.grdDetailsAchivements3 = ((System.Windows.Controls.Grid)(this.FindName("grdDetailsAchivements3")));
            this.tblThanhTich3 = ((System.Windows.Controls.TextBlock)(this.FindName("tblThanhTich3")));
            this.grdDetailsAchivements4 = ((System.Windows.Controls.Grid)(this.FindName("grdDetailsAchivements4")));
            this.tblThanhTich4 = ((System.Windows.Controls.TextBlock)(this.FindName("tblThanhTich4")));
            this.imgMenu = ((System.Windows.Controls.Image)(this.FindName("imgMenu")));
            this.imgReplay = ((System.Windows.Controls.Image)(this.FindName("imgReplay")));
            this.imgThanhTich = ((System.Windows.Controls.Image)(this.FindName("imgThanhTich")));
            this.grdSubmit = ((System.Windows.Controls.Grid)(this.FindName("grdSubmit")));
            this.tblSumitScore2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSumitScore2")));
            this.tblSumitScore1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSumitScore1")));
            this.imgbtnQ1 = ((System.Windows.Controls.Image)(this.FindName("imgbtnQ1")));
            this.imgBtnQ2 = ((System.Windows.Controls.Image)(this.FindName("imgBtnQ2")));
            this.tblSubmitBtn2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSubmitBtn2")));
            this.tblSubmitBtn1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSubmitBtn1")));
            this.tblCancelSubmit2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblCancelSubmit2")));
            this.tblCancelSubmit1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblCancelSubmit1")));
            this.tblName1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblName1")));
            this.tblName2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblName2")));
            this.txtName = ((System.Windows.Controls.TextBox)(this.FindName("txtName")));
            this.processing2 = ((System.Windows.Controls.ProgressBar)(this.FindName("processing2")));
            this.grdScores = ((System.Windows.Controls.Grid)(this.FindName("grdScores")));
            this.tblTextLV1a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV1a")));
            this.tblTextLV1b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV1b")));
            this.lbxScore = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore")));
            this.processing = ((System.Windows.Controls.ProgressBar)(this.FindName("processing")));
            this.imgBack = ((System.Windows.Controls.Image)(this.FindName("imgBack")));
            this.imgReLoad = ((System.Windows.Controls.Image)(this.FindName("imgReLoad")));
            this.imgNewLevelUnLock = ((System.Windows.Controls.Image)(this.FindName("imgNewLevelUnLock")));
            this.Target1 = ((System.Windows.Media.PlaneProjection)(this.FindName("Target1")));
            this.grdTimeUp = ((System.Windows.Controls.Grid)(this.FindName("grdTimeUp")));
            this.imgTimeUp = ((System.Windows.Controls.Image)(this.FindName("imgTimeUp")));
            this.grdAddTime = ((System.Windows.Controls.Grid)(this.FindName("grdAddTime")));
            this.imgBGAddTime = ((System.Windows.Controls.Image)(this.FindName("imgBGAddTime")));
            this.grdAddTimeHD = ((System.Windows.Controls.Grid)(this.FindName("grdAddTimeHD")));
            this.imgAddTime = ((System.Windows.Controls.Image)(this.FindName("imgAddTime")));
            this.imgNoAddTime = ((System.Windows.Controls.Image)(this.FindName("imgNoAddTime")));
            this.tblAddTimeA1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeA1")));
            this.tblAddTimeA2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeA2")));
            this.tblAddTimeB1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeB1")));
            this.tblAddTimeB2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeB2")));
            this.tblAddTimeC1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeC1")));
            this.tblAddTimeC2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTimeC2")));
            this.tblAddTime1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTime1")));
            this.tblAddTime2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAddTime2")));
        }
    }
}
