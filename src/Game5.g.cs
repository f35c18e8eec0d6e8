#pragma warning disable 1591

namespace TapTheFrog {
    
    
    public partial class Game5 : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Image imgPause;
        
        internal System.Windows.Controls.Image imgHelp;
        
        internal System.Windows.Controls.TextBlock tblTimera;
        
        internal System.Windows.Controls.TextBlock tblTimerb;
        
        internal System.Windows.Controls.Image imgBtn1;
        
        internal System.Windows.Controls.Image imgBtn2;
        
        internal System.Windows.Controls.Image imgBtn3;
        
        internal System.Windows.Controls.Image imgBtn4;
        
        internal System.Windows.Controls.Image imgBtn5;
        
        internal System.Windows.Controls.Image imgBtn6;
        
        internal System.Windows.Controls.Image imgBtn7;
        
        internal System.Windows.Controls.Image imgBtn8;
        
        internal System.Windows.Controls.Image imgBtn9;
        
        internal System.Windows.Controls.Image imgBtn10;
        
        internal System.Windows.Controls.Image imgBtn11;
        
        internal System.Windows.Controls.Image imgBtn12;
        
        internal System.Windows.Controls.Image imgBanh1;
        
        internal System.Windows.Controls.Image imgBanh2;
        
        internal System.Windows.Controls.Image imgBanh3;
        
        internal System.Windows.Controls.Image imgBanh4;
        
        internal System.Windows.Controls.Image imgBanh5;
        
        internal System.Windows.Controls.Image imgBanh6;
        
        internal System.Windows.Controls.Image imgBanh7;
        
        internal System.Windows.Controls.Image imgBanh8;
        
        internal System.Windows.Controls.Image imgBanh9;
        
        internal System.Windows.Controls.Image imgBanh10;
        
        internal System.Windows.Controls.Image imgBanh11;
        
        internal System.Windows.Controls.Image imgBanh12;
        
        internal System.Windows.Controls.Image imgX1;
        
        internal System.Windows.Controls.Image imgX2;
        
        internal System.Windows.Controls.Image imgX3;
        
        internal System.Windows.Controls.Image imgX4;
        
        internal System.Windows.Controls.Image imgX5;
        
        internal System.Windows.Controls.Image imgX6;
        
        internal System.Windows.Controls.Image imgX7;
        
        internal System.Windows.Controls.Image imgX8;
        
        internal System.Windows.Controls.Image imgX9;
        
        internal System.Windows.Controls.Image imgX10;
        
        internal System.Windows.Controls.Image imgX11;
        
        internal System.Windows.Controls.Image imgX12;
        
        internal System.Windows.Controls.Image imgEch;
        
        internal System.Windows.Controls.Image imgInsertTimer;
        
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
        
        internal System.Windows.Controls.TextBox txtName;
        
        internal System.Windows.Controls.ProgressBar processing2;
        
        internal System.Windows.Controls.Grid grdScores;
        
        internal System.Windows.Controls.ListBox lbxScore;
        
        internal System.Windows.Controls.ProgressBar processing;
        
        internal System.Windows.Controls.Image imgBack;
        
        internal System.Windows.Controls.Image imgReLoad;
        
        internal System.Windows.Controls.Image imgNewLevelUnLock;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/TapTheFrog;component/Game5.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.imgPause = ((System.Windows.Controls.Image)(this.FindName("imgPause")));
            this.imgHelp = ((System.Windows.Controls.Image)(this.FindName("imgHelp")));
            this.tblTimera = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimera")));
            this.tblTimerb = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimerb")));
            this.imgBtn1 = ((System.Windows.Controls.Image)(this.FindName("imgBtn1")));
            this.imgBtn2 = ((System.Windows.Controls.Image)(this.FindName("imgBtn2")));
            this.imgBtn3 = ((System.Windows.Controls.Image)(this.FindName("imgBtn3")));
            this.imgBtn4 = ((System.Windows.Controls.Image)(this.FindName("imgBtn4")));
            this.imgBtn5 = ((System.Windows.Controls.Image)(this.FindName("imgBtn5")));
            this.imgBtn6 = ((System.Windows.Controls.Image)(this.FindName("imgBtn6")));
            this.imgBtn7 = ((System.Windows.Controls.Image)(this.FindName("imgBtn7")));
            this.imgBtn8 = ((System.Windows.Controls.Image)(this.FindName("imgBtn8")));
            this.imgBtn9 = ((System.Windows.Controls.Image)(this.FindName("imgBtn9")));
            this.imgBtn10 = ((System.Windows.Controls.Image)(this.FindName("imgBtn10")));
            this.imgBtn11 = ((System.Windows.Controls.Image)(this.FindName("imgBtn11")));
            this.imgBtn12 = ((System.Windows.Controls.Image)(this.FindName("imgBtn12")));
            this.imgBanh1 = ((System.Windows.Controls.Image)(this.FindName("imgBanh1")));
            this.imgBanh2 = ((System.Windows.Controls.Image)(this.FindName("imgBanh2")));
            this.imgBanh3 = ((System.Windows.Controls.Image)(this.FindName("imgBanh3")));
            this.imgBanh4 = ((System.Windows.Controls.Image)(this.FindName("imgBanh4")));
            this.imgBanh5 = ((System.Windows.Controls.Image)(this.FindName("imgBanh5")));
            this.imgBanh6 = ((System.Windows.Controls.Image)(this.FindName("imgBanh6")));
            this.imgBanh7 = ((System.Windows.Controls.Image)(this.FindName("imgBanh7")));
            this.imgBanh8 = ((System.Windows.Controls.Image)(this.FindName("imgBanh8")));
            this.imgBanh9 = ((System.Windows.Controls.Image)(this.FindName("imgBanh9")));
            this.imgBanh10 = ((System.Windows.Controls.Image)(this.FindName("imgBanh10")));
            this.imgBanh11 = ((System.Windows.Controls.Image)(this.FindName("imgBanh11")));
            this.imgBanh12 = ((System.Windows.Controls.Image)(this.FindName("imgBanh12")));
            this.imgX1 = ((System.Windows.Controls.Image)(this.FindName("imgX1")));
            this.imgX2 = ((System.Windows.Controls.Image)(this.FindName("imgX2")));
            this.imgX3 = ((System.Windows.Controls.Image)(this.FindName("imgX3")));
            this.imgX4 = ((System.Windows.Controls.Image)(this.FindName("imgX4")));
            this.imgX5 = ((System.Windows.Controls.Image)(this.FindName("imgX5")));
            this.imgX6 = ((System.Windows.Controls.Image)(this.FindName("imgX6")));
            this.imgX7 = ((System.Windows.Controls.Image)(this.FindName("imgX7")));
            this.imgX8 = ((System.Windows.Controls.Image)(this.FindName("imgX8")));
            this.imgX9 = ((System.Windows.Controls.Image)(this.FindName("imgX9")));
            this.imgX10 = ((System.Windows.Controls.Image)(this.FindName("imgX10")));
            this.imgX11 = ((System.Windows.Controls.Image)(this.FindName("imgX11")));
            this.imgX12 = ((System.Windows.Controls.Image)(this.FindName("imgX12")));
            this.imgEch = ((System.Windows.Controls.Image)(this.FindName("imgEch")));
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
            this.lbxScore = ((System.Windows.Controls.ListBox)(this.FindName("lbxScore")));
            this.processing = ((System.Windows.Controls.ProgressBar)(this.FindName("processing")));
            this.imgBack = ((System.Windows.Controls.Image)(this.FindName("imgBack")));
            this.imgReLoad = ((System.Windows.Controls.Image)(this.FindName("imgReLoad")));
            this.imgNewLevelUnLock = ((System.Windows.Controls.Image)(this.FindName("imgNewLevelUnLock")));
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
