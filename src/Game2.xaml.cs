#pragma warning disable 108
#pragma warning restore 108

namespace TapTheFrog {
    
    
    public partial class Game2 : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        private int[] levearr;
        
        /// <summary>
        /// XNA sound objects work in pairs. The SoundEffect holds the loaded audio data, and the
        /// SoundEffectInstance is a separate playback handle that can loop, pause and stop on its
        /// own. An instance depends on the effect it was created from. If the effect is disposed,
        /// the instance can no longer be used, so dispose an instance before or together with its
        /// effect.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffect ambienceSoundEF;
        
        /// <summary>
        /// Keep this instance in a field so the same playback can be paused and resumed with the
        /// page. A local instance would be lost after the method returns, and the sound could not
        /// be stopped later.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffectInstance ambienceInstanceEF;
        
        /// <summary>
        /// This second effect and instance pair is independent of the first. Each instance has its
        /// own volume, loop and play state, so stopping one pair leaves the other playing.
        /// </summary>
        private Microsoft.Xna.Framework.Audio.SoundEffect ambienceSoundEF2;
        
        private Microsoft.Xna.Framework.Audio.SoundEffectInstance ambienceInstanceEF2;
        
        /// <summary>
        /// This array is separate from the 32 named imgEch fields below. Any link between the two
        /// comes from code that fills the array, not from these declarations.
        /// </summary>
        private System.Windows.Controls.Image[] imgEch;
        
        private int[] VLEch;
        
        /// <summary>
        /// XAML fields are declared internal and are set by name when the page's markup is loaded.
        /// Each must match an x:Name in the markup exactly. Renaming one side without the other
        /// leaves the field null.
        /// </summary>
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Image imgPause;
        
        internal System.Windows.Controls.Image imgHelp;
        
        internal System.Windows.Controls.TextBlock tblTimera;
        
        internal System.Windows.Controls.TextBlock tblTimerb;
        
        /// <summary>
        /// These 32 fields match the 32 tiles of the playfield. Adding or removing a tile means
        /// changing the markup, these fields, and any array built from them together.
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
        /// These are 32 more image fields, one for each tile. Keep their count equal to the count
        /// of the imgEch fields.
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
        /// This grid and the other panel grids below are declared as separate fields so each one
        /// can be shown or hidden by itself. Whether more than one can be visible at once depends
        /// on the code that sets their visibility.
        /// </summary>
        internal System.Windows.Controls.Grid GrdUnlockAchivements;
        
        internal System.Windows.Controls.Image imgUnlockAchievements;
        
        internal System.Windows.Controls.TextBlock tblUnlockAchivements1;
        
        internal System.Windows.Controls.TextBlock tblUnlockAchivements2;
        
        internal System.Windows.Controls.Image imgUnlock;
        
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
        
        internal System.Windows.Controls.Grid grdHelp;
        
        internal System.Windows.Controls.Image imgBgHelp;
        
        internal System.Windows.Controls.TextBlock tblHelp1;
        
        internal System.Windows.Controls.TextBlock tblHelp2;
        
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
        /// The phone shows its software keyboard when this box gets focus. While the keyboard is up
        /// it can cover the lower part of the page.
        /// </summary>
        internal System.Windows.Controls.TextBox txtName;
        
        /// <summary>
        /// There are two progress bars, one here for score submission and one in the scores grid.
        /// Each is toggled separately, so hiding one has no effect on the other.
        /// </summary>
        internal System.Windows.Controls.ProgressBar processing2;
        
        internal System.Windows.Controls.Grid grdScores;
        
        internal System.Windows.Controls.TextBlock tblTextLV1a;
        
        internal System.Windows.Controls.TextBlock tblTextLV1b;
        
        /// <summary>
        /// The list box holds the leaderboard rows. Updating it from a network callback must happen
        /// on the UI thread, because Silverlight controls throw when they are touched from another
        /// thread.
        /// </summary>
        internal System.Windows.Controls.ListBox lbxScore;
        
        internal System.Windows.Controls.ProgressBar processing;
        
        internal System.Windows.Controls.Image imgBack;
        
        internal System.Windows.Controls.Image imgReLoad;
        
        internal System.Windows.Controls.Image imgNewLevelUnLock;
        
        /// <summary>
        /// A PlaneProjection gives an element a 3D perspective view. Changing its rotation values
        /// tilts that element without affecting its layout size. Keeping it as a field lets code or
        /// storyboards change the rotation directly.
        /// </summary>
        internal System.Windows.Media.PlaneProjection Target1;
        
        internal System.Windows.Controls.Grid grdTimeUp;
        
        internal System.Windows.Controls.Image imgTimeUp;
        
        internal System.Windows.Controls.Grid grdAddTime;
        
        internal System.Windows.Controls.Image imgBGAddTime;
        
        internal System.Windows.Controls.Grid grdAddTimeHD;
        
        internal System.Windows.Controls.Image imgAddTime;
        
        internal System.Windows.Controls.Image imgNoAddTime;
        
        internal System.Windows.Controls.TextBlock tblAddTimeA1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeA2;
        
        internal System.Windows.Controls.TextBlock tblAddTimeB1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeB2;
        
        internal System.Windows.Controls.TextBlock tblAddTimeC1;
        
        internal System.Windows.Controls.TextBlock tblAddTimeC2;
        
        internal System.Windows.Controls.TextBlock tblAddTime1;
        
        internal System.Windows.Controls.TextBlock tblAddTime2;
        
        /// <summary>
        /// This flag is set the first time the markup is loaded. It keeps a second load from
        /// assigning the named fields again.
        /// </summary>
        private bool _contentLoaded;
    }
}
