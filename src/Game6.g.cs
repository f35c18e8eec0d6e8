#pragma warning disable 1591

namespace TapTheFrog {
    
    
    public partial class Game6 : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Grid grdSumo1;
        
        internal System.Windows.Controls.Image imgSumo1;
        
        internal System.Windows.Controls.Image imgEye1;
        
        internal System.Windows.Controls.Grid grdSumo2;
        
        internal System.Windows.Controls.Image imgSumo2;
        
        internal System.Windows.Controls.Image imgEye2;
        
        internal System.Windows.Controls.Image imgPause;
        
        internal System.Windows.Controls.Image imgHelp;
        
        internal System.Windows.Controls.TextBlock tblTimera;
        
        internal System.Windows.Controls.TextBlock tblTimerb;
        
        internal System.Windows.Controls.Grid grdRedWins;
        
        internal System.Windows.Controls.TextBlock tblRedWin1;
        
        internal System.Windows.Controls.TextBlock tblRedWin2;
        
        internal System.Windows.Controls.Image imgMenuRed;
        
        internal System.Windows.Controls.Image imgReplayRed;
        
        internal System.Windows.Controls.Grid grdBlueWins;
        
        internal System.Windows.Controls.TextBlock tblBlueWin1;
        
        internal System.Windows.Controls.TextBlock tblBlueWin2;
        
        internal System.Windows.Controls.Image imgMenuBlue;
        
        internal System.Windows.Controls.Image imgReplayBlue;
        
        internal System.Windows.Controls.Grid grdDraw;
        
        internal System.Windows.Controls.TextBlock tblDraw1;
        
        internal System.Windows.Controls.TextBlock tblDraw2;
        
        internal System.Windows.Controls.Image imgMenuDraw;
        
        internal System.Windows.Controls.Image imgReplayDraw;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/TapTheFrog;component/Game6.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.grdSumo1 = ((System.Windows.Controls.Grid)(this.FindName("grdSumo1")));
            this.imgSumo1 = ((System.Windows.Controls.Image)(this.FindName("imgSumo1")));
            this.imgEye1 = ((System.Windows.Controls.Image)(this.FindName("imgEye1")));
            this.grdSumo2 = ((System.Windows.Controls.Grid)(this.FindName("grdSumo2")));
            this.imgSumo2 = ((System.Windows.Controls.Image)(this.FindName("imgSumo2")));
            this.imgEye2 = ((System.Windows.Controls.Image)(this.FindName("imgEye2")));
            this.imgPause = ((System.Windows.Controls.Image)(this.FindName("imgPause")));
            this.imgHelp = ((System.Windows.Controls.Image)(this.FindName("imgHelp")));
            this.tblTimera = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimera")));
            this.tblTimerb = ((System.Windows.Controls.TextBlock)(this.FindName("tblTimerb")));
            this.grdRedWins = ((System.Windows.Controls.Grid)(this.FindName("grdRedWins")));
            this.tblRedWin1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblRedWin1")));
            this.tblRedWin2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblRedWin2")));
            this.imgMenuRed = ((System.Windows.Controls.Image)(this.FindName("imgMenuRed")));
            this.imgReplayRed = ((System.Windows.Controls.Image)(this.FindName("imgReplayRed")));
            this.grdBlueWins = ((System.Windows.Controls.Grid)(this.FindName("grdBlueWins")));
            this.tblBlueWin1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblBlueWin1")));
            this.tblBlueWin2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblBlueWin2")));
            this.imgMenuBlue = ((System.Windows.Controls.Image)(this.FindName("imgMenuBlue")));
            this.imgReplayBlue = ((System.Windows.Controls.Image)(this.FindName("imgReplayBlue")));
            this.grdDraw = ((System.Windows.Controls.Grid)(this.FindName("grdDraw")));
            this.tblDraw1 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDraw1")));
            this.tblDraw2 = ((System.Windows.Controls.TextBlock)(this.FindName("tblDraw2")));
            this.imgMenuDraw = ((System.Windows.Controls.Image)(this.FindName("imgMenuDraw")));
            this.imgReplayDraw = ((System.Windows.Controls.Image)(this.FindName("imgReplayDraw")));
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
        }
    }
}
