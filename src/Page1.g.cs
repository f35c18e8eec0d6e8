#pragma warning disable 1591

namespace TapTheFrog {
    
    
    public partial class Page1 : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Grid grdMainMenu;
        
        internal System.Windows.Controls.Grid grdCap1;
        
        internal System.Windows.Controls.Image imgEch;
        
        internal System.Windows.Controls.Grid grdCap2345;
        
        internal System.Windows.Controls.Image imgEch2345;
        
        internal System.Windows.Controls.Image imgFrogEye1;
        
        internal System.Windows.Controls.Grid grdCap6;
        
        internal System.Windows.Controls.Image imgQueenEye;
        
        internal System.Windows.Controls.Image imgFrogEye2;
        
        internal System.Windows.Controls.TextBlock tblTextHDa;
        
        internal System.Windows.Controls.TextBlock tblTextHDb;
        
        internal System.Windows.Controls.TextBlock tblFB1;
        
        internal System.Windows.Controls.TextBlock tblFB2;
        
        internal System.Windows.Controls.Image imgFace;
        
        internal System.Windows.Controls.Image imgCup;
        
        internal System.Windows.Controls.Image imgThanhTich;
        
        internal System.Windows.Controls.Image imgRate;
        
        internal System.Windows.Controls.Image imgSettings;
        
        internal System.Windows.Controls.TextBlock tblStar1;
        
        internal System.Windows.Controls.TextBlock tblStar2;
        
        internal System.Windows.Controls.TextBlock tblClock1;
        
        internal System.Windows.Controls.TextBlock tblClock2;
        
        internal System.Windows.Controls.Grid grdLevel;
        
        internal Microsoft.Phone.Controls.Pivot PV1;
        
        internal System.Windows.Controls.TextBlock tblTextLV1a;
        
        internal System.Windows.Controls.TextBlock tblTextLV1b;
        
        internal System.Windows.Controls.Image Level1;
        
        internal System.Windows.Controls.Image imgitemLV1;
        
        internal System.Windows.Controls.Image imgLV1Star1;
        
        internal System.Windows.Controls.Image imgLV1Star2;
        
        internal System.Windows.Controls.Image imgLV1Star3;
        
        internal System.Windows.Controls.Image imgLV1Star4;
        
        internal System.Windows.Controls.Image imgLV1Star5;
        
        internal System.Windows.Controls.TextBlock tblTextLV2a;
        
        internal System.Windows.Controls.TextBlock tblTextLV2b;
        
        internal System.Windows.Controls.Image Level2;
        
        internal System.Windows.Controls.Image imgitemLV2;
        
        internal System.Windows.Controls.Image imgLV2Star1;
        
        internal System.Windows.Controls.Image imgLV2Star2;
        
        internal System.Windows.Controls.Image imgLV2Star3;
        
        internal System.Windows.Controls.Image imgLV2Star4;
        
        internal System.Windows.Controls.Image imgLV2Star5;
        
        internal System.Windows.Controls.Grid grdL2;
        
        internal System.Windows.Controls.TextBlock tblTextLV3a;
        
        internal System.Windows.Controls.TextBlock tblTextLV3b;
        
        internal System.Windows.Controls.Image Level3;
        
        internal System.Windows.Controls.Image imgitemLV3;
        
        internal System.Windows.Controls.Image imgLV3Star1;
        
        internal System.Windows.Controls.Image imgLV3Star2;
        
        internal System.Windows.Controls.Image imgLV3Star3;
        
        internal System.Windows.Controls.Image imgLV3Star4;
        
        internal System.Windows.Controls.Image imgLV3Star5;
        
        internal System.Windows.Controls.Grid grdL3;
        
        internal System.Windows.Controls.TextBlock tblTextLV4a;
        
        internal System.Windows.Controls.TextBlock tblTextLV4b;
        
        internal System.Windows.Controls.Image Level4;
        
        internal System.Windows.Controls.Image imgitemLV4;
        
        internal System.Windows.Controls.Image imgLV4Star1;
        
        internal System.Windows.Controls.Image imgLV4Star2;
        
        internal System.Windows.Controls.Image imgLV4Star3;
        
        internal System.Windows.Controls.Image imgLV4Star4;
        
        internal System.Windows.Controls.Image imgLV4Star5;
        
        internal System.Windows.Controls.Grid grdL4;
        
        internal System.Windows.Controls.TextBlock tblTextLV5a;
        
        internal System.Windows.Controls.TextBlock tblTextLV5b;
        
        internal System.Windows.Controls.Image Level5;
        
        internal System.Windows.Controls.Image imgitemLV5;
        
        internal System.Windows.Controls.Image imgLV5Star1;
        
        internal System.Windows.Controls.Image imgLV5Star2;
        
        internal System.Windows.Controls.Image imgLV5Star3;
        
        internal System.Windows.Controls.Image imgLV5Star4;
        
        internal System.Windows.Controls.Image imgLV5Star5;
        
        internal System.Windows.Controls.Grid grdL5;
        
        internal System.Windows.Controls.TextBlock tblTextLV6a;
        
        internal System.Windows.Controls.TextBlock tblTextLV6b;
        
        internal System.Windows.Controls.Image Level6;
        
        internal System.Windows.Controls.Image imgitemLV6;
        
        internal System.Windows.Controls.Grid grdL6;
        
        internal System.Windows.Controls.TextBlock tblTextLV7a;
        
        internal System.Windows.Controls.TextBlock tblTextLV7b;
        
        internal System.Windows.Controls.Image Level7;
        
        internal System.Windows.Controls.TextBlock tblTextLV8a;
        
        internal System.Windows.Controls.TextBlock tblTextLV8b;
        
        internal System.Windows.Controls.Image Level8;
        
        internal System.Windows.Controls.TextBlock tblTextLV9a;
        
        internal System.Windows.Controls.TextBlock tblTextLV9b;
        
        internal System.Windows.Controls.Image Level9;
        
        internal System.Windows.Controls.Image imgRadio1;
        
        internal System.Windows.Controls.Image imgRadio2;
        
        internal System.Windows.Controls.Image imgRadio3;
        
        internal System.Windows.Controls.Image imgRadio4;
        
        internal System.Windows.Controls.Image imgRadio5;
        
        internal System.Windows.Controls.Image imgRadio6;
        
        internal System.Windows.Controls.Image imgRadio7;
        
        internal System.Windows.Controls.Image imgRadio8;
        
        internal System.Windows.Controls.Image imgRadio9;
        
        internal System.Windows.Controls.Image imgBack;
        
        internal System.Windows.Controls.Image imgShop;
        
        internal System.Windows.Controls.TextBlock tblStar3;
        
        internal System.Windows.Controls.TextBlock tblStar4;
        
        internal System.Windows.Controls.TextBlock tblClock3;
        
        internal System.Windows.Controls.TextBlock tblClock4;
        
        internal System.Windows.Controls.Grid grdBuy;
        
        internal System.Windows.Controls.TextBlock tblMKeyA1;
        
        internal System.Windows.Controls.TextBlock tblMKeyA2;
        
        internal System.Windows.Controls.TextBlock tblMKeyB1;
        
        internal System.Windows.Controls.TextBlock tblMKeyB2;
        
        internal System.Windows.Controls.Image imgMKeyClose;
        
        internal System.Windows.Controls.TextBlock tblMKeyC2;
        
        internal System.Windows.Controls.TextBlock tblMKeyD1;
        
        internal System.Windows.Controls.TextBlock tblMKeyC1;
        
        internal System.Windows.Controls.TextBlock tblMKeyD2;
        
        internal System.Windows.Controls.Grid grdHighScore;
        
        internal Microsoft.Phone.Controls.Pivot PVHightScrore;
        
        internal System.Windows.Controls.ListBox lbxScore1;
        
        internal System.Windows.Controls.ListBox lbxScore2;
        
        internal System.Windows.Controls.ListBox lbxScore3;
        
        internal System.Windows.Controls.ListBox lbxScore4;
        
        internal System.Windows.Controls.ListBox lbxScore5;
        
        internal System.Windows.Controls.Image imgHSRadio1;
        
        internal System.Windows.Controls.Image imgHSRadio2;
        
        internal System.Windows.Controls.Image imgHSRadio3;
        
        internal System.Windows.Controls.Image imgHSRadio4;
        
        internal System.Windows.Controls.Image imgHSRadio5;
        
        internal System.Windows.Controls.Image imgHSBack;
        
        internal System.Windows.Controls.Image imgReloadScrore;
        
        internal System.Windows.Controls.ProgressBar processing;
        
        internal System.Windows.Controls.TextBlock tblHSa;
        
        internal System.Windows.Controls.TextBlock tblHSb;
        
        internal System.Windows.Controls.Grid grdSettings;
        
        internal System.Windows.Controls.Image imgSettingsBack;
        
        internal System.Windows.Controls.Image imgMovie;
        
        internal System.Windows.Controls.Image imgFlag;
        
        internal System.Windows.Controls.Image imgLang;
        
        internal System.Windows.Controls.TextBlock tblLang1;
        
        internal System.Windows.Controls.TextBlock tblLang2;
        
        internal System.Windows.Controls.Image imgSound;
        
        internal System.Windows.Controls.TextBlock tblSound1;
        
        internal System.Windows.Controls.TextBlock tblSound2;
        
        internal System.Windows.Controls.Image imgVibrate;
        
        internal System.Windows.Controls.TextBlock tblVibrate1;
        
        internal System.Windows.Controls.TextBlock tblVibrate2;
        
        internal System.Windows.Controls.Image imgAbout;
        
        internal System.Windows.Controls.TextBlock tblAbout1;
        
        internal System.Windows.Controls.TextBlock tblAbout2;
        
        internal System.Windows.Controls.Image imgReset;
        
        internal System.Windows.Controls.TextBlock tblReset1;
        
        internal System.Windows.Controls.TextBlock tblReset2;
        
        internal System.Windows.Controls.Grid grdCredits;
        
        internal System.Windows.Controls.Image imgCredits;
        
        internal System.Windows.Controls.Image imgCreditsClose;
        
        internal System.Windows.Controls.Grid grdReset;
        
        internal System.Windows.Controls.TextBlock tblRS2;
        
        internal System.Windows.Controls.TextBlock tblRS1;
        
        internal System.Windows.Controls.TextBlock tblDetailsReset1;
        
        internal System.Windows.Controls.TextBlock tblDetailsReset2;
        
        internal System.Windows.Controls.Image imgbtnReset;
        
        internal System.Windows.Controls.Image imgBtnCancel;
        
        internal System.Windows.Controls.TextBlock tblRS;
        
        internal System.Windows.Controls.TextBlock tblCancel;
        
        internal System.Windows.Controls.Grid grdAchievements;
        
        internal Microsoft.Phone.Controls.Pivot PVAC1;
        
        internal System.Windows.Controls.Image imgAchie1_1;
        
        internal System.Windows.Controls.Image imgAchie1_2;
        
        internal System.Windows.Controls.Image imgAchie1_3;
        
        internal System.Windows.Controls.Image imgAchie1_4;
        
        internal System.Windows.Controls.Image imgAchie2_1;
        
        internal System.Windows.Controls.Image imgAchie2_2;
        
        internal System.Windows.Controls.Image imgAchie2_3;
        
        internal System.Windows.Controls.Image imgAchie2_4;
        
        internal System.Windows.Controls.Image imgAchie3_1;
        
        internal System.Windows.Controls.Image imgAchie3_2;
        
        internal System.Windows.Controls.Image imgAchie3_3;
        
        internal System.Windows.Controls.Image imgAchie3_4;
        
        internal System.Windows.Controls.Image imgAchie4_1;
        
        internal System.Windows.Controls.Image imgAchie4_2;
        
        internal System.Windows.Controls.Image imgAchie4_3;
        
        internal System.Windows.Controls.Image imgAchie4_4;
        
        internal System.Windows.Controls.Image imgAchie5_1;
        
        internal System.Windows.Controls.Image imgAchie5_2;
        
        internal System.Windows.Controls.Image imgAchie5_3;
        
        internal System.Windows.Controls.Image imgAchie5_4;
        
        internal System.Windows.Controls.TextBlock tblTextACa;
        
        internal System.Windows.Controls.TextBlock tblTextACb;
        
        internal System.Windows.Controls.Image imgACRadio1;
        
        internal System.Windows.Controls.Image imgACRadio2;
        
        internal System.Windows.Controls.Image imgACBack;
        
        internal System.Windows.Controls.Grid grdShowAC;
        
        internal System.Windows.Controls.Image imgShowAC;
        
        internal System.Windows.Controls.TextBlock tblTitleAC1;
        
        internal System.Windows.Controls.TextBlock tblTitleAC2;
        
        internal System.Windows.Controls.TextBlock tblDetailsAC1;
        
        internal System.Windows.Controls.TextBlock tblDetailsAC2;
        
        internal System.Windows.Controls.Image imgACClose;
        
        internal System.Windows.Controls.Grid grdQuit;
        
        internal System.Windows.Controls.Image imgQuit;
        
        internal System.Windows.Controls.TextBlock tblDetailsQ1;
        
        internal System.Windows.Controls.TextBlock tblDetailsQ2;
        
        internal System.Windows.Controls.Image imgbtnQ1;
        
        internal System.Windows.Controls.Image imgBtnQ2;
        
        internal System.Windows.Controls.TextBlock tblQ2;
        
        internal System.Windows.Controls.TextBlock tblQ1;
        
        internal System.Windows.Controls.TextBlock tblN2;
        
        internal System.Windows.Controls.TextBlock tblN1;
        
        internal System.Windows.Controls.Grid grdLoading;
        
        internal System.Windows.Controls.Image imgLoading;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/TapTheFrog;component/Page1.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.grdMainMenu = ((System.Windows.Controls.Grid)(this.FindName("grdMainMenu")));
            this.grdCap1 = ((System.Windows.Controls.Grid)(this.FindName("grdCap1")));
            this.imgEch = ((System.Windows.Controls.Image)(this.FindName("imgEch")));
            this.grdCap2345 = ((System.Windows.Controls.Grid)(this.FindName("grdCap2345")));
            this.imgEch2345 = ((System.Windows.Controls.Image)(this.FindName("imgEch2345")));
            this.imgFrogEye1 = ((System.Windows.Controls.Image)(this.FindName("imgFrogEye1")));
            this.grdCap6 = ((System.Windows.Controls.Grid)(this.FindName("grdCap6")));
            this.imgQueenEye = ((System.Windows.Controls.Image)(this.FindName("imgQueenEye")));
            this.imgFrogEye2 = ((System.Windows.Controls.Image)(this.FindName("imgFrogEye2")));
            this.tblTextHDa = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextHDa")));
            this.tblTextHDb = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextHDb")));
            this.tblFB1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblFB1")));
            this.tblFB2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblFB2")));
            this.imgFace = ((System.Windows.Controls.Image)(this.FindName("imgFace")));
            this.imgCup = ((System.Windows.Controls.Image)(this.FindName("imgCup")));
            this.imgThanhTich = ((System.Windows.Controls.Image)(this.FindName("imgThanhTich")));
            this.imgRate = ((System.Windows.Controls.Image)(this.FindName("imgRate")));
            this.imgSettings = ((System.Windows.Controls.Image)(this.FindName("imgSettings")));
            this.tblStar1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar1")));
            this.tblStar2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar2")));
            this.tblClock1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblClock1")));
            this.tblClock2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblClock2")));
            this.grdLevel = ((System.Windows.Controls.Grid)(this.FindName("grdLevel")));
            this.PV1 = ((Microsoft.Phone.Controls.Pivot)(this.FindName("PV1")));
            this.tblTextLV1a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV1a")));
            this.tblTextLV1b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV1b")));
            this.Level1 = ((System.Windows.Controls.Image)(this.FindName("Level1")));
            this.imgitemLV1 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV1")));
            this.imgLV1Star1 = ((System.Windows.Controls.Image)(this.FindName("imgLV1Star1")));
            this.imgLV1Star2 = ((System.Windows.Controls.Image)(this.FindName("imgLV1Star2")));
            this.imgLV1Star3 = ((System.Windows.Controls.Image)(this.FindName("imgLV1Star3")));
            this.imgLV1Star4 = ((System.Windows.Controls.Image)(this.FindName("imgLV1Star4")));
            this.imgLV1Star5 = ((System.Windows.Controls.Image)(this.FindName("imgLV1Star5")));
            this.tblTextLV2a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV2a")));
            this.tblTextLV2b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV2b")));
            this.Level2 = ((System.Windows.Controls.Image)(this.FindName("Level2")));
            this.imgitemLV2 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV2")));
            this.imgLV2Star1 = ((System.Windows.Controls.Image)(this.FindName("imgLV2Star1")));
            this.imgLV2Star2 = ((System.Windows.Controls.Image)(this.FindName("imgLV2Star2")));
            this.imgLV2Star3 = ((System.Windows.Controls.Image)(this.FindName("imgLV2Star3")));
            this.imgLV2Star4 = ((System.Windows.Controls.Image)(this.FindName("imgLV2Star4")));
            this.imgLV2Star5 = ((System.Windows.Controls.Image)(this.FindName("imgLV2Star5")));
            this.grdL2 = ((System.Windows.Controls.Grid)(this.FindName("grdL2")));
            this.tblTextLV3a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV3a")));
            this.tblTextLV3b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV3b")));
            this.Level3 = ((System.Windows.Controls.Image)(this.FindName("Level3")));
            this.imgitemLV3 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV3")));
            this.imgLV3Star1 = ((System.Windows.Controls.Image)(this.FindName("imgLV3Star1")));
            this.imgLV3Star2 = ((System.Windows.Controls.Image)(this.FindName("imgLV3Star2")));
            this.imgLV3Star3 = ((System.Windows.Controls.Image)(this.FindName("imgLV3Star3")));
            this.imgLV3Star4 = ((System.Windows.Controls.Image)(this.FindName("imgLV3Star4")));
            this.imgLV3Star5 = ((System.Windows.Controls.Image)(this.FindName("imgLV3Star5")));
            this.grdL3 = ((System.Windows.Controls.Grid)(this.FindName("grdL3")));
            this.tblTextLV4a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV4a")));
            this.tblTextLV4b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV4b")));
            this.Level4 = ((System.Windows.Controls.Image)(this.FindName("Level4")));
            this.imgitemLV4 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV4")));
            this.imgLV4Star1 = ((System.Windows.Controls.Image)(this.FindName("imgLV4Star1")));
            this.imgLV4Star2 = ((System.Windows.Controls.Image)(this.FindName("imgLV4Star2")));
            this.imgLV4Star3 = ((System.Windows.Controls.Image)(this.FindName("imgLV4Star3")));
            this.imgLV4Star4 = ((System.Windows.Controls.Image)(this.FindName("imgLV4Star4")));
            this.imgLV4Star5 = ((System.Windows.Controls.Image)(this.FindName("imgLV4Star5")));
            this.grdL4 = ((System.Windows.Controls.Grid)(this.FindName("grdL4")));
            this.tblTextLV5a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV5a")));
            this.tblTextLV5b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV5b")));
            this.Level5 = ((System.Windows.Controls.Image)(this.FindName("Level5")));
            this.imgitemLV5 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV5")));
            this.imgLV5Star1 = ((System.Windows.Controls.Image)(this.FindName("imgLV5Star1")));
            this.imgLV5Star2 = ((System.Windows.Controls.Image)(this.FindName("imgLV5Star2")));
            this.imgLV5Star3 = ((System.Windows.Controls.Image)(this.FindName("imgLV5Star3")));
            this.imgLV5Star4 = ((System.Windows.Controls.Image)(this.FindName("imgLV5Star4")));
            this.imgLV5Star5 = ((System.Windows.Controls.Image)(this.FindName("imgLV5Star5")));
            this.grdL5 = ((System.Windows.Controls.Grid)(this.FindName("grdL5")));
            this.tblTextLV6a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV6a")));
            this.tblTextLV6b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV6b")));
            this.Level6 = ((System.Windows.Controls.Image)(this.FindName("Level6")));
            this.imgitemLV6 = ((System.Windows.Controls.Image)(this.FindName("imgitemLV6")));
            this.grdL6 = ((System.Windows.Controls.Grid)(this.FindName("grdL6")));
            this.tblTextLV7a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV7a")));
            this.tblTextLV7b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV7b")));
            this.Level7 = ((System.Windows.Controls.Image)(this.FindName("Level7")));
            this.tblTextLV8a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV8a")));
            this.tblTextLV8b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV8b")));
            this.Level8 = ((System.Windows.Controls.Image)(this.FindName("Level8")));
            this.tblTextLV9a = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV9a")));
            this.tblTextLV9b = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextLV9b")));
            this.Level9 = ((System.Windows.Controls.Image)(this.FindName("Level9")));
            this.imgRadio1 = ((System.Windows.Controls.Image)(this.FindName("imgRadio1")));
            this.imgRadio2 = ((System.Windows.Controls.Image)(this.FindName("imgRadio2")));
            this.imgRadio3 = ((System.Windows.Controls.Image)(this.FindName("imgRadio3")));
            this.imgRadio4 = ((System.Windows.Controls.Image)(this.FindName("imgRadio4")));
            this.imgRadio5 = ((System.Windows.Controls.Image)(this.FindName("imgRadio5")));
            this.imgRadio6 = ((System.Windows.Controls.Image)(this.FindName("imgRadio6")));
            this.imgRadio7 = ((System.Windows.Controls.Image)(this.FindName("imgRadio7")));
            this.imgRadio8 = ((System.Windows.Controls.Image)(this.FindName("imgRadio8")));
            this.imgRadio9 = ((System.Windows.Controls.Image)(this.FindName("imgRadio9")));
            this.imgBack = ((System.Windows.Controls.Image)(this.FindName("imgBack")));
            this.imgShop = ((System.Windows.Controls.Image)(this.FindName("imgShop")));
            this.tblStar3 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar3")));
            this.tblStar4 = ((System.Windows.Controls.TextBlock)(this.FindName("tblStar4")));
            this.tblClock3 = ((System.Windows.Controls.TextBlock)(this.FindName("tblClock3")));
            this.tblClock4 = ((System.Windows.Controls.TextBlock)(this.FindName("tblClock4")));
            this.grdBuy = ((System.Windows.Controls.Grid)(this.FindName("grdBuy")));
            this.tblMKeyA1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyA1")));
            this.tblMKeyA2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyA2")));
            this.tblMKeyB1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyB1")));
            this.tblMKeyB2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyB2")));
            this.imgMKeyClose = ((System.Windows.Controls.Image)(this.FindName("imgMKeyClose")));
            this.tblMKeyC2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyC2")));
            this.tblMKeyD1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyD1")));
            this.tblMKeyC1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyC1")));
            this.tblMKeyD2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblMKeyD2")));
            this.grdHighScore = ((System.Windows.Controls.Grid)(this.FindName("grdHighScore")));
            this.PVHightScrore = ((Microsoft.Phone.Controls.Pivot)(this.FindName("PVHightScrore")));
            this.lbxScore1 = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore1")));
            this.lbxScore2 = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore2")));
            this.lbxScore3 = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore3")));
            this.lbxScore4 = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore4")));
            this.lbxScore5 = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore5")));
            this.imgHSRadio1 = ((System.Windows.Controls.Image)(this.FindName("imgHSRadio1")));
            this.imgHSRadio2 = ((System.Windows.Controls.Image)(this.FindName("imgHSRadio2")));
            this.imgHSRadio3 = ((System.Windows.Controls.Image)(this.FindName("imgHSRadio3")));
            this.imgHSRadio4 = ((System.Windows.Controls.Image)(this.FindName("imgHSRadio4")));
            this.imgHSRadio5 = ((System.Windows.Controls.Image)(this.FindName("imgHSRadio5")));
            this.imgHSBack = ((System.Windows.Controls.Image)(this.FindName("imgHSBack")));
            this.imgReloadScrore = ((System.Windows.Controls.Image)(this.FindName("imgReloadScrore")));
            this.processing = ((System.Windows.Controls.ProgressBar)(this.FindName("processing")));
            this.tblHSa = ((System.Windows.Controls.TextBlock)(this.FindName("tblHSa")));
            this.tblHSb = ((System.Windows.Controls.TextBlock)(this.FindName("tblHSb")));
            this.grdSettings = ((System.Windows.Controls.Grid)(this.FindName("grdSettings")));
            this.imgSettingsBack = ((System.Windows.Controls.Image)(this.FindName("imgSettingsBack")));
            this.imgMovie = ((System.Windows.Controls.Image)(this.FindName("imgMovie")));
            this.imgFlag = ((System.Windows.Controls.Image)(this.FindName("imgFlag")));
            this.imgLang = ((System.Windows.Controls.Image)(this.FindName("imgLang")));
            this.tblLang1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblLang1")));
            this.tblLang2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblLang2")));
            this.imgSound = ((System.Windows.Controls.Image)(this.FindName("imgSound")));
            this.tblSound1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSound1")));
            this.tblSound2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblSound2")));
            this.imgVibrate = ((System.Windows.Controls.Image)(this.FindName("imgVibrate")));
            this.tblVibrate1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblVibrate1")));
            this.tblVibrate2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblVibrate2")));
            this.imgAbout = ((System.Windows.Controls.Image)(this.FindName("imgAbout")));
            this.tblAbout1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAbout1")));
            this.tblAbout2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblAbout2")));
            this.imgReset = ((System.Windows.Controls.Image)(this.FindName("imgReset")));
            this.tblReset1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblReset1")));
            this.tblReset2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblReset2")));
            this.grdCredits = ((System.Windows.Controls.Grid)(this.FindName("grdCredits")));
            this.imgCredits = ((System.Windows.Controls.Image)(this.FindName("imgCredits")));
            this.imgCreditsClose = ((System.Windows.Controls.Image)(this.FindName("imgCreditsClose")));
            this.grdReset = ((System.Windows.Controls.Grid)(this.FindName("grdReset")));
            this.tblRS2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblRS2")));
            this.tblRS1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblRS1")));
            this.tblDetailsReset1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsReset1")));
            this.tblDetailsReset2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsReset2")));
            this.imgbtnReset = ((System.Windows.Controls.Image)(this.FindName("imgbtnReset")));
            this.imgBtnCancel = ((System.Windows.Controls.Image)(this.FindName("imgBtnCancel")));
            this.tblRS = ((System.Windows.Controls.TextBlock)(this.FindName("tblRS")));
            this.tblCancel = ((System.Windows.Controls.TextBlock)(this.FindName("tblCancel")));
            this.grdAchievements = ((System.Windows.Controls.Grid)(this.FindName("grdAchievements")));
            this.PVAC1 = ((Microsoft.Phone.Controls.Pivot)(this.FindName("PVAC1")));
            this.imgAchie1_1 = ((System.Windows.Controls.Image)(this.FindName("imgAchie1_1")));
            this.imgAchie1_2 = ((System.Windows.Controls.Image)(this.FindName("imgAchie1_2")));
            this.imgAchie1_3 = ((System.Windows.Controls.Image)(this.FindName("imgAchie1_3")));
            this.imgAchie1_4 = ((System.Windows.Controls.Image)(this.FindName("imgAchie1_4")));
            this.imgAchie2_1 = ((System.Windows.Controls.Image)(this.FindName("imgAchie2_1")));
            this.imgAchie2_2 = ((System.Windows.Controls.Image)(this.FindName("imgAchie2_2")));
            this.imgAchie2_3 = ((System.Windows.Controls.Image)(this.FindName("imgAchie2_3")));
            this.imgAchie2_4 = ((System.Windows.Controls.Image)(this.FindName("imgAchie2_4")));
            this.imgAchie3_1 = ((System.Windows.Controls.Image)(this.FindName("imgAchie3_1")));
            this.imgAchie3_2 = ((System.Windows.Controls.Image)(this.FindName("imgAchie3_2")));
            this.imgAchie3_3 = ((System.Windows.Controls.Image)(this.FindName("imgAchie3_3")));
            this.imgAchie3_4 = ((System.Windows.Controls.Image)(this.FindName("imgAchie3_4")));
            this.imgAchie4_1 = ((System.Windows.Controls.Image)(this.FindName("imgAchie4_1")));
            this.imgAchie4_2 = ((System.Windows.Controls.Image)(this.FindName("imgAchie4_2")));
            this.imgAchie4_3 = ((System.Windows.Controls.Image)(this.FindName("imgAchie4_3")));
            this.imgAchie4_4 = ((System.Windows.Controls.Image)(this.FindName("imgAchie4_4")));
            this.imgAchie5_1 = ((System.Windows.Controls.Image)(this.FindName("imgAchie5_1")));
            this.imgAchie5_2 = ((System.Windows.Controls.Image)(this.FindName("imgAchie5_2")));
            this.imgAchie5_3 = ((System.Windows.Controls.Image)(this.FindName("imgAchie5_3")));
            this.imgAchie5_4 = ((System.Windows.Controls.Image)(this.FindName("imgAchie5_4")));
            this.tblTextACa = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextACa")));
            this.tblTextACb = ((System.Windows.Controls.TextBlock)(this.FindName("tblTextACb")));
            this.imgACRadio1 = ((System.Windows.Controls.Image)(this.FindName("imgACRadio1")));
            this.imgACRadio2 = ((System.Windows.Controls.Image)(this.FindName("imgACRadio2")));
            this.imgACBack = ((System.Windows.Controls.Image)(this.FindName("imgACBack")));
            this.grdShowAC = ((System.Windows.Controls.Grid)(this.FindName("grdShowAC")));
            this.imgShowAC = ((System.Windows.Controls.Image)(this.FindName("imgShowAC")));
            this.tblTitleAC1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblTitleAC1")));
            this.tblTitleAC2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblTitleAC2")));
            this.tblDetailsAC1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsAC1")));
            this.tblDetailsAC2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsAC2")));
            this.imgACClose = ((System.Windows.Controls.Image)(this.FindName("imgACClose")));
            this.grdQuit = ((System.Windows.Controls.Grid)(this.FindName("grdQuit")));
            this.imgQuit = ((System.Windows.Controls.Image)(this.FindName("imgQuit")));
            this.tblDetailsQ1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsQ1")));
            this.tblDetailsQ2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDetailsQ2")));
            this.imgbtnQ1 = ((System.Windows.Controls.Image)(this.FindName("imgbtnQ1")));
            this.imgBtnQ2 = ((System.Windows.Controls.Image)(this.FindName("imgBtnQ2")));
            this.tblQ2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblQ2")));
            this.tblQ1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblQ1")));
            this.tblN2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblN2")));
            this.tblN1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblN1")));
            this.grdLoading = ((System.Windows.Controls.Grid)(this.FindName("grdLoading")));
            this.imgLoading = ((System.Windows.Controls.Image)(this.FindName("imgLoading")));
        }
    }
}
