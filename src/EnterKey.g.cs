#pragma warning disable 1591

namespace TapTheFrog {
    
    
    public partial class EnterKey : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.StackPanel LayoutRoot;
        
        internal System.Windows.Controls.TextBlock tblUserID;
        
        internal System.Windows.Controls.TextBox txtKey;
        
        internal System.Windows.Controls.Button btnEnter;
        
        internal System.Windows.Controls.Button btnSMS;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/TapTheFrog;component/EnterKey.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.StackPanel)(this.FindName("LayoutRoot")));
            this.tblUserID = ((System.Windows.Controls.TextBlock)(this.FindName("tblUserID")));
            this.txtKey = ((System.Windows.Controls.TextBox)(this.FindName("txtKey")));
            this.btnEnter = ((System.Windows.Controls.Button)(this.FindName("btnEnter")));
            this.btnSMS = ((System.Windows.Controls.Button)(this.FindName("btnSMS")));
        }
    }
}
