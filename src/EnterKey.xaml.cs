/*
 * Handles activation: it turns the device unique ID into a numeric user ID and checks the typed
 * key against keys derived from that ID. On a match it sets Global.reg, writes the key to isolated
 * storage and navigates back; otherwise it offers an SMS that carries the ID. The constructor's
 * GetDeviceUniqueID call fills the static val. The Loaded handler then calls GetVirtualIMEI, which
 * needs val to build imei. btnEnter_Click and the SMS text both rely on imei being built first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.IO;
using Microsoft.Phone.Info;
using Microsoft.Phone.Tasks;
using System.ComponentModel;

namespace TapTheFrog
{
    public partial class EnterKey : PhoneApplicationPage
    {
        public EnterKey()
        {
            InitializeComponent();
            GetDeviceUniqueID();
        }
        /// <summary>
        /// Base64 of the device ID, set by GetDeviceUniqueID and read by GetVirtualIMEI.
        /// </summary>
        public static string val;
        private string imei = "";
        /// <summary>
        /// Holds one character code per slot; unused slots stay null and add nothing when joined.
        /// </summary>
        private string[] UserID = new string[1000];
        /// <summary>
        /// Set only by checkMasterNormalKey on a match and never reset on this page.
        /// </summary>
        private bool reg = false;

        private void MaskNumericInput(TextBox textBoxControl, bool allowDecimals)
        {

            // With allowDecimals true, "-" is stripped. With false, "-" is replaced by "." in the
            // list, so dots are stripped and dashes kept.
            var invalidChars = new string[] { "*", "#", ",", " ", "-" };

            if (!allowDecimals)
            {
                invalidChars[invalidChars.Length - 1] = ".";
            }

            for (int i = 0; i < invalidChars.Length; i++)
            {
                textBoxControl.Text = textBoxControl.Text.Replace(invalidChars[i], string.Empty);
            }

            // move cursor to end of input
            txtKey.SelectionStart = txtKey.Text.Length;

        }


        private void GetVirtualIMEI()
        {
            int dem = 0;
            // Each character becomes its decimal character code, e.g. 'A' gives "65" and '+' gives
            // "43", so the joined ID contains digits only.
            foreach (char a in val)
            {
                UserID[dem] = System.Convert.ToInt32(a) + "";
                dem++;
            }
            string abc = "";
            for (int i = 0; i < UserID.Length; i++)
            {
                abc += UserID[i];
            }
            // The first 17 digits are kept; 17 digits fit in Int64, so checkMasterNormalKey can
            // parse imei.
            imei = abc.Substring(0, 17);
            tblUserID.Text = "UserID(ID người dùng): " + imei.ToUpper();
        }

        public static byte[] GetDeviceUniqueID() // Returns the Device's Unique ID
        {
            byte[] uniqueID = null;
            object id;

            if (DeviceExtendedProperties.TryGetValue("DeviceUniqueId", out id))
            {
                uniqueID = (byte[])id;
            }
            val = Convert.ToBase64String(uniqueID);
            return uniqueID;
        }

        private void checkMasterNormalKey(Int64 sobaomat)
        {
            string masterkey = "";
            // The expected key is built from imei plus the given constant, not from anything the
            // user types.
            Int64 tong = Int64.Parse(imei) + sobaomat;
            string a = tong + "";
            string so = a.Substring(a.Length - 10, 10);
            string[] so1 = new string[10];
            for (int i = 0; i < 10; i++)
                so1[i] = so.Substring(i, 1);
            // Picks digits 9, 6, 3, 2, 5 and 8 of the last ten digits of the sum; e.g. if they are
            // 0123456789, the key is "963258", compared as text with txtKey.
            masterkey = so1[9] + so1[6] + so1[3] + so1[2] + so1[5] + so1[8];
            if (masterkey == txtKey.Text)
            {
                reg = true;
                Global.reg = true;
            }
        }

        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            // Clears Global.idchude and goes back itself; setting Cancel stops the default back
            // handling from navigating a second time.
            Global.idchude = -1;
            this.NavigationService.GoBack();
            e.Cancel = true;
        }

        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            GetVirtualIMEI();
            InputScope scope = new InputScope();
            InputScopeName name = new InputScopeName();
            // The telephone-number scope brings up a digit keypad; MaskNumericInput strips the
            // symbols that keypad can still enter.
            name.NameValue = InputScopeNameValue.TelephoneNumber;
            scope.Names.Add(name);
            txtKey.InputScope = scope;
        }

        private void txtKey_KeyUp(object sender, KeyEventArgs e)
        {
            MaskNumericInput((TextBox)sender, true);
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            // Two constants each yield one valid key; the second is tried only when the first does
            // not match.
            checkMasterNormalKey(31201216260708L);
            if (reg == true)
            {
                Global.reg = true;
            }
            else
                checkMasterNormalKey(11250811201313L);

            if (reg == false)
            {
                MessageBoxResult result = MessageBox.Show("Mã kích hoạt của bạn vừa nhập không chính xác!. Bạn có muốn nhận mã kích hoạt qua tin nhắn?", "Lỗi kích hoạt ", MessageBoxButton.OKCancel);
                // If the user cancels, nothing more happens and the page stays open.
                if (result == MessageBoxResult.OK)
                {
                    SmsComposeTask sms = new SmsComposeTask();
                    // The SMS body is Global.syntaxsms, a space, then imei, sent to
                    // Global.portsms.
                    sms.Body = Global.syntaxsms + " " + imei;
                    sms.To = Global.portsms;
                    sms.Show();
                }
            }
            else
            {
                MessageBox.Show("Kích hoạt thành công! Cảm ơn bạn đã sử dụng phần mềm của chúng tôi.");
                IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication();
                isf.DeleteFile("TapTheFrog\\bin.sys");
                // The accepted key is saved as the only line of TapTheFrog\bin.sys.
                StreamWriter myWriter = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\bin.sys", FileMode.Create, isf));
                myWriter.WriteLine(txtKey.Text);
                myWriter.Close();
                // Global.Chooselevel is cleared before returning to the previous page.
                Global.Chooselevel = false;
                this.NavigationService.GoBack();
            }
        }

        private void btnSMS_Click(object sender, RoutedEventArgs e)
        {
            SmsComposeTask sms = new SmsComposeTask();
            sms.Body = Global.syntaxsms + " " + imei;
            sms.To = Global.portsms;
            sms.Show();
        }

        private void PhoneApplicationPage_Loaded_2(object sender, RoutedEventArgs e)
        {
            // Does the same work as PhoneApplicationPage_Loaded_1; either handler rebuilds imei
            // and the input scope.
            GetVirtualIMEI();
            InputScope scope = new InputScope();
            InputScopeName name = new InputScopeName();
            name.NameValue = InputScopeNameValue.TelephoneNumber;
            scope.Names.Add(name);
            txtKey.InputScope = scope;
        }
    }
}
