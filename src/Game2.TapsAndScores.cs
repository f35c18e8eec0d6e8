/*
 * Runs the frog-tapping rounds on this page and its online score board. A tap on a visible frog
 * flips its value in VLEch between m_Mau1 and m_Mau2 and starts that frog's timer. Once every
 * position in levearr holds the same value, the size of that color group is added to FrogTapOK and
 * the round is closed. Score submission checks the name and, if no location is cached yet, looks
 * it up before GoiDiem sends the score. Server replies are cached in isolated storage as
 * scorelv2.sys, which LoadScore parses into lbxScore; GetScores refreshes the same file. Press and
 * leave handlers swap button images between their pressed and normal artwork.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using System.IO;


namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {
        //Set lại các màu ban đầu
        private void SetDefautFrogY()
        {
            // j records the last index the first loop visits. With m_Somau1 at 1 or more it ends
            // at m_Somau1 - 1, and the second loop uses it as its starting offset.
            int j = 0;
            for (int i = 0; i < m_Somau1; i++)
            {
                j = i;
                imgEch[levearr[i]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau1) + "y1.png", UriKind.Relative));
            }
            // Because the body reads levearr[i + 1], this loop covers positions m_Somau1 through
            // m_Somau1 + m_Somau2 - 1. For example, with m_Somau1 = 3 and m_Somau2 = 2 the first
            // loop sets levearr[0..2], j = 2, and this loop sets levearr[3] and levearr[4].
            for (int i = j; i < m_Somau2 + j; i++)
            {
                imgEch[levearr[i + 1]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau2) + "y1.png", UriKind.Relative));
            }
        }
        
        /// <summary>
        /// Same index walk as SetDefautFrogY, but it loads the color's "1.png" image instead of its
        /// "y1.png" image. For example, m_Somau1 = 2 and m_Somau2 = 3 set positions 0–1 to m_Mau1
        /// and 2–4 to m_Mau2.
        /// </summary>
        private void SetDefautFrog()
        {
            int j = 0;
            for (int i = 0; i < m_Somau1; i++)
            {
                j = i;
                imgEch[levearr[i]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau1) + "1.png", UriKind.Relative));
            }
            for (int i = j; i < m_Somau2 + j; i++)
            {
                imgEch[levearr[i + 1]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau2) + "1.png", UriKind.Relative));
            }
        }

        //Kiểm tra đã hoàn thành màn chơi chưa
        private bool checkComplete()
        {
            // The first frog's value is the baseline for the comparison, so levearr must hold at
            // least one entry. A single entry always counts as complete.
            int firstColor = VLEch[levearr[0]];
            bool IsComplete = true;
            for (int i = 1; i < levearr.Length; i++)
            {
                if(VLEch[levearr[i]] != firstColor)
                {
                    IsComplete = false;
                    // Moving i to the end stops the loop at the first mismatch, since one mismatch
                    // already decides the result.
                    i = levearr.Length;
                }
            }
            return IsComplete;
        }

        /// <summary>
        /// Handles one tap on frog num (1–32). It flips that frog's value, plays a sound, starts
        /// that frog's timer, and then checks whether the round is finished. Hidden frogs ignore
        /// taps, so frogs that DisableFrog or the timers hide cannot change state.
        /// </summary>
        private void FrogTap(int num, Image frogImage, Image bgImage)
        {
            if (frogImage.Visibility == Visibility.Visible)
            {
                // Any value other than m_Mau1 becomes m_Mau1, and m_Mau1 becomes m_Mau2. A
                // different sound plays for each direction.
                if(VLEch[num] == m_Mau1)
                {
                        VLEch[num] = m_Mau2;
                        PlaySoundEF2("audio/splat_1.wav");
                }
                else
                {
                    VLEch[num] = m_Mau1;
                    PlaySoundEF2("audio/splat_2.wav");
                }
                // Each frog has its own timer, picked by number. A num outside 1–32 starts no
                // timer, but the value flip and the completion check still happen.
                if (num == 1)
                    _timerFrogBum1.Start();
                else if (num == 2)
                    _timerFrogBum2.Start();
                else if (num == 3)
                    _timerFrogBum3.Start();
                else if (num == 4)
                    _timerFrogBum4.Start();
                else if (num == 5)
                    _timerFrogBum5.Start();
                else if (num == 6)
                    _timerFrogBum6.Start();
                else if (num == 7)
                    _timerFrogBum7.Start();
                else if (num == 8)
                    _timerFrogBum8.Start();
                else if (num == 9)
                    _timerFrogBum9.Start();
                else if (num == 10)
                    _timerFrogBum10.Start();
                else if (num == 11)
                    _timerFrogBum11.Start();
                else if (num == 12)
                    _timerFrogBum12.Start();
                else if (num == 13)
                    _timerFrogBum13.Start();
                else if (num == 14)
                    _timerFrogBum14.Start();
                else if (num == 15)
                    _timerFrogBum15.Start();
                else if (num == 16)
                    _timerFrogBum16.Start();
                else if (num == 17)
                    _timerFrogBum17.Start();
                else if (num == 18)
                    _timerFrogBum18.Start();
                else if (num == 19)
                    _timerFrogBum19.Start();
                else if (num == 20)
                    _timerFrogBum20.Start();
                else if (num == 21)
                    _timerFrogBum21.Start();
                else if (num == 22)
                    _timerFrogBum22.Start();
                else if (num == 23)
                    _timerFrogBum23.Start();
                else if (num == 24)
                    _timerFrogBum24.Start();
                else if (num == 25)
                    _timerFrogBum25.Start();
                else if (num == 26)
                    _timerFrogBum26.Start();
                else if (num == 27)
                    _timerFrogBum27.Start();
                else if (num == 28)
                    _timerFrogBum28.Start();
                else if (num == 29)
                    _timerFrogBum29.Start();
                else if (num == 30)
                    _timerFrogBum30.Start();
                else if (num == 31)
                    _timerFrogBum31.Start();
                else if (num == 32)
                    _timerFrogBum32.Start();
                // The check runs after every tap, so the round ends on the tap that makes all
                // frogs in levearr the same color.
                if (checkComplete())
                {
                    int finalColor = VLEch[levearr[0]];
                    // The reward is the size of the group whose color won. For example, with
                    // m_Somau1 = 3 and m_Somau2 = 2, turning every frog to m_Mau2 adds 2 to
                    // FrogTapOK, and turning every frog to m_Mau1 adds 3.
                    if (finalColor == m_Mau1)
                        FrogTapOK += m_Somau1;
                    else
                        FrogTapOK += m_Somau2;

                    // Frogs are disabled before the insert timer starts and before the unlock
                    // check, so no more taps can change the finished round.
                    DisableFrog();
                    PlaySoundEF2("audio/time-pick.wav");
                    _timerInsertTimer.Start();
                    CheckShowUnlock();
                }
            }

        }

        /// <summary>
        /// Every frog image sends its own number and images to FrogTap, so the number has to match
        /// the frog's timer and its position in VLEch.
        /// </summary>
        private void imgEch1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(1, imgEch1, imgBgEch1); }
        private void imgEch2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {FrogTap(2, imgEch2, imgBgEch2);}
        private void imgEch3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(3, imgEch3, imgBgEch3); }
        private void imgEch4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(4, imgEch4, imgBgEch4); }
        private void imgEch5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(5, imgEch5, imgBgEch5); }
        private void imgEch6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(6, imgEch6, imgBgEch6); }
        private void imgEch7_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(7, imgEch7, imgBgEch7); }
        private void imgEch8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(8, imgEch8, imgBgEch8); }
        private void imgEch9_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(9, imgEch9, imgBgEch9); }
        private void imgEch10_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(10, imgEch10, imgBgEch10); }
        private void imgEch11_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(11, imgEch11, imgBgEch11); }
        private void imgEch12_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only frogs 12, 13, 20 and 21 start the game clock. Taps on other frogs before one of
            // these flip colors without starting _timerGame. GameBegin makes sure the clock is
            // started only once.
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            FrogTap(12, imgEch12, imgBgEch12); 
        }
        private void imgEch13_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) 
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            FrogTap(13, imgEch13, imgBgEch13); 
        }
        private void imgEch14_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(14, imgEch14, imgBgEch14); }
        private void imgEch15_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(15, imgEch15, imgBgEch15); }
        private void imgEch16_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(16, imgEch16, imgBgEch16); }
        private void imgEch17_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(17, imgEch17, imgBgEch17); }
        private void imgEch18_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(18, imgEch18, imgBgEch18); }
        private void imgEch19_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(19, imgEch19, imgBgEch19); }
        private void imgEch20_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) 
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            FrogTap(20, imgEch20, imgBgEch20); 
        }
        private void imgEch21_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) 
        {
            if (!GameBegin)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            FrogTap(21, imgEch21, imgBgEch21);
        }
        private void imgEch22_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(22, imgEch22, imgBgEch22); }
        private void imgEch23_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(23, imgEch23, imgBgEch23); }
        private void imgEch24_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(24, imgEch24, imgBgEch24); }
        private void imgEch25_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(25, imgEch25, imgBgEch25); }
        private void imgEch26_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(26, imgEch26, imgBgEch26); }
        private void imgEch27_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(27, imgEch27, imgBgEch27); }
        private void imgEch28_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(28, imgEch28, imgBgEch28); }
        private void imgEch29_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(29, imgEch29, imgBgEch29); }
        private void imgEch30_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(30, imgEch30, imgBgEch30); }
        private void imgEch31_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(31, imgEch31, imgBgEch31); }
        private void imgEch32_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { FrogTap(32, imgEch32, imgBgEch32); }

        /// <summary>
        /// Shows the pressed score-board button; MouseLeave puts the normal image back.
        /// </summary>
        private void imgThanhTich_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore2.png", UriKind.Relative));
        }

        private void imgThanhTich_MouseLeave(object sender, MouseEventArgs e)
        {
            imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore1.png", UriKind.Relative));
        }

        /// <summary>
        /// Shows the score panel and fills it from the cached file. Backpage is set to 3 while the
        /// panel is open, and imgBack_Tap sets it back to 1.
        /// </summary>
        private void imgThanhTich_Tap(object sender, GestureEventArgs e)
        {
            grdScores.Visibility = Visibility.Visible;
            LoadScore();
            Backpage = 3;
        }

        /// <summary>
        /// Pressed look for the submit button; the leave handler below restores it.
        /// </summary>
        private void tblSubmitBtn1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.Relative));
        }

        private void tblSubmitBtn1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.Relative));
        }


        /// <summary>
        /// Disables the submit button while the location request is in flight. On success the
        /// button stays disabled through GoiDiem until webClientI_OpenReadCompleted re-enables it;
        /// on failure the callback below re-enables it.
        /// </summary>
        private void checkLocation()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            WebClient webClientGetLocation = new WebClient();
            webClientGetLocation.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);

            Uri link = new Uri("http://scores.example/api/tapthefrog2/ip.php", UriKind.Absolute);
            webClientGetLocation.OpenReadAsync(link);
        }

        /// <summary>
        /// Reads the whole reply, pulls out the country value, stores it, and then sends the score.
        /// Any exception, including one raised by e.Result when the request failed, goes to the
        /// catch.
        /// </summary>
        private void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                string countryKey = "geoplugin_countryName";

                StreamReader s = null;
                s = new StreamReader(e.Result);
                string ketqua = s.ReadToEnd();
                s.Close();
                // The value is read from 27 characters past the start of the key. If the key is
                // missing, IndexOf returns -1 and start becomes 26, which is below 27 and is
                // turned into a FormatException so the catch handles it.
                int start = ketqua.IndexOf(countryKey) + 27;
                if (start < 27) throw new FormatException();
                // The value runs up to the next newline and is trimmed. The full reply goes into
                // strLocation, which tblSubmitBtn1_Tap uses to skip this lookup next time.
                Global.Location = ketqua.Substring(start).Split('\n')[0].Trim();
                Global.strLocation = ketqua;
                GoiDiem();
            }
            catch
            {
                // Only the failure path re-enables the button here, so the player can try again.
                // The message is shown in Vietnamese when Global.lang is "vi" and in English
                // otherwise.
                tblSubmitBtn1.IsHitTestVisible = true;
                string noticeerror = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") noticeerror = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(noticeerror);
            }
        }

        /// <summary>
        /// A name that is empty or only whitespace blocks submission. Otherwise the score is sent,
        /// after a location lookup only if none has been cached.
        /// </summary>
        private void tblSubmitBtn1_Tap(object sender, GestureEventArgs e)
        {
            if (txtName.Text.Trim() != "")
            {
                // Once a lookup has succeeded, strLocation is no longer empty, so later submits go
                // straight to GoiDiem with the stored Global.Location.
                if (Global.strLocation == "")
                {
                    checkLocation();
                }
                else
                    GoiDiem();
            }
            else
            {
                string notice = "Please enter your name!";
                if (Global.lang == "vi") notice = "Vui lòng nhập vào tên của bạn!";
                MessageBox.Show(notice);
            }
        }


        private void tblCancelSubmit1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.Relative));
        }

        private void tblCancelSubmit1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.Relative));
        }

        /// <summary>
        /// Closing the submit panel without sending still runs the unlock check, the same as a
        /// successful submit does.
        /// </summary>
        private void tblCancelSubmit1_Tap(object sender, GestureEventArgs e)
        {
            grdSubmit.Visibility = Visibility.Collapsed;
            CheckShowNewLevelUnLock();
            Backpage = 1;
        }

        /// <summary>
        /// Runs its body at most once for each time ShowNewLevelUnLock is set. Both the cancel path
        /// and the successful submit path call it.
        /// </summary>
        private void CheckShowNewLevelUnLock()
        {
            if (ShowNewLevelUnLock)
            {
                // The incremented UseClock is saved straight away through UpdateFile under
                // "usertime", so the new count is kept on storage.
                Global.UseClock++;
                UpdateFile("usertime", Global.UseClock.ToString());
                PlaySoundEF2("audio/newunlock.wav");
                _timerNewLevelUnlock.Start();
                // Clearing the flag stops a second call, such as a cancel after a submit, from
                // adding to UseClock again.
                ShowNewLevelUnLock = false;
            }
        }

        /// <summary>
        /// Sends the score as a GET request with query parameters. Both panel buttons are locked
        /// and a progress indicator is shown until webClientI_OpenReadCompleted runs.
        /// </summary>
        private void GoiDiem()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            tblCancelSubmit1.IsHitTestVisible = false;
            processing2.Visibility = Visibility.Visible;
            string typephone = "";
            string level = "2";
            try
            {
                // The device label is the manufacturer and the device name joined by "-".
                typephone = Microsoft.Phone.Info.DeviceStatus.DeviceManufacturer + "-" + Microsoft.Phone.Info.DeviceStatus.DeviceName;
                WebClient webClientI = new WebClient();
                webClientI.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientI_OpenReadCompleted);

                // Only the player name is escaped with Uri.EscapeDataString. Both type and level
                // are sent as "2". The d parameter is the current second (0–59), so requests made
                // in different seconds have different URLs.
                string sendscore = "http://scores.example/api/tapthefrog2/sendscore.php?location=" +
                     Global.Location + "&device=" + typephone + "&userid=" +
                     Global.imei + "&reg=" + Global.reg.ToString() + "&user=" +
                     Uri.EscapeDataString(txtName.Text) + "&score=" + FrogTapOK.ToString() + "&type=" + level + "&level=" + level + "&d=" + DateTime.Now.Second.ToString();

                Uri link = new Uri(sendscore, UriKind.Absolute);
                webClientI.OpenReadAsync(link);
            }
            catch
            {
                // If building or starting the request throws, the page is stopped and navigation
                // goes back. The buttons locked above are not released on this path.
                MessageBox.Show("Error!");
                StopPage();
                NavigationService.GoBack();
            }
        }

        /// <summary>
        /// The buttons are released and the progress indicator hidden before the reply is parsed,
        /// so they are usable again whether the reply succeeds, is empty or throws.
        /// </summary>
        private void webClientI_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing2.Visibility = Visibility.Collapsed;
            tblSubmitBtn1.IsHitTestVisible = true;
            tblCancelSubmit1.IsHitTestVisible = true;
            try
            {
                StreamReader s = null;
                s = new StreamReader(e.Result);
                string ketqua = s.ReadToEnd();
                s.Close();
                // Only an exactly empty reply counts as a failure here. A reply of just whitespace
                // is saved as an empty line, which later makes LoadScore fetch again.
                if (ketqua != "")
                {
                    IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication();
                    string FileName = "scorelv2.sys";
                    // The old cache file is deleted first because FileMode.CreateNew throws if the
                    // file already exists.
                    isf.DeleteFile("TapTheFrog\\" + FileName);
                    StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" +
                        FileName, FileMode.CreateNew, isf));
                    writer.WriteLine(ketqua.Trim());
                    writer.Close();
                    isf.Dispose();
                    // After a saved reply, the submit panel closes and the flow continues as it
                    // does for cancel: unlock check, then Backpage = 1.
                    grdSubmit.Visibility = Visibility.Collapsed;
                    CheckShowNewLevelUnLock();
                    Backpage = 1;
                }
                else
                {
                    string notice1 = "Fail to get data from server!";
                    if (Global.lang == "vi") notice1 = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(notice1);
                }
            }
            catch
            {
                string notice2 = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") notice2 = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(notice2);
            }
        }

        /// <summary>
        /// Pressed look for the back button on the score panel.
        /// </summary>
        private void imgBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.Relative));
        }

        private void imgBack_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.Relative));
        }

        /// <summary>
        /// Hides the score panel and sets Backpage back to 1, undoing the 3 that imgThanhTich_Tap
        /// set.
        /// </summary>
        private void imgBack_Tap(object sender, GestureEventArgs e)
        {
            grdScores.Visibility = Visibility.Collapsed;
            Backpage = 1;
        }


        private void imgReLoad_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.Relative));
        }

        private void imgReLoad_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.Relative));
        }

        /// <summary>
        /// The retry button fetches the board again from the server.
        /// </summary>
        private void imgReLoad_Tap(object sender, GestureEventArgs e)
        {
            GetScores();
        }


        /// <summary>
        /// Shows the progress indicator and asks for the type 2 board. The reply is handled in
        /// webClient_OpenReadCompleted.
        /// </summary>
        private void GetScores()
        {
            processing.Visibility = Visibility.Visible;
            WebClient webClient = new WebClient();
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            // timeget is the current second, so requests made in different seconds have different
            // URLs.
            Uri link = new Uri("http://scores.example/api/tapthefrog2/getscore.php?type=2&timeget=" + DateTime.Now.Second.ToString(), UriKind.Absolute);
            webClient.OpenReadAsync(link);
        }

        /// <summary>
        /// Replaces the cached board with the server reply and re-renders it. Unlike the submit
        /// callback, this one trims before the emptiness check, so a reply of only whitespace is
        /// reported as a failure.
        /// </summary>
        private void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing.Visibility = Visibility.Collapsed;
            try
            {
                StreamReader s = null;
                s = new StreamReader(e.Result);
                string ketqua = s.ReadToEnd();
                s.Close();
                if (ketqua.Trim() != "")
                {
                    IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication();
                    // Delete before CreateNew for the same reason as in
                    // webClientI_OpenReadCompleted: CreateNew fails on an existing file.
                    isf.DeleteFile("TapTheFrog\\scorelv2.sys");
                    StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" +
                        "scorelv2.sys", FileMode.CreateNew, isf));

                    writer.WriteLine(ketqua.Trim());
                    writer.Close();
                    isf.Dispose();
                    // Re-renders from the file just written, so the list always shows what is
                    // stored on disk.
                    LoadScore();
                }
                else
                {
                    string notice1 = "Fail to get data from server!";
                    if (Global.lang == "vi") notice1 = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(notice1);
                }
            }
            catch
            {
                string notice1 = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") notice1 = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(notice1); 
                    
            }
        }

        /// <summary>
        /// Reads the cached board from scorelv2.sys and binds it to lbxScore. It opens the file
        /// with FileMode.Open, so the file must already exist; this method does not catch a failure
        /// there.
        /// </summary>
        private void LoadScore()
        {
            IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\" +
                "scorelv2.sys", FileMode.Open, isf));
            // Only the first line is used. Both download callbacks write the trimmed reply with a
            // single WriteLine.
            DataScore = reader.ReadLine();
            reader.Close();
            isf.Dispose();

            //Bỏ dữ liệu lên listbox
            string[] spilted = DataScore.Split('~');
            ObservableCollection<GetListData> scoreRows = new ObservableCollection<GetListData>();

            // Records are separated by '~' and fields by '^'. For example, "An^120^x~Binh^90^y"
            // gives the rows "1. An" with score 120 and details x, and "2. Binh" with score 90 and
            // details y.
            for (int i = 0; i < spilted.Length; i++)
            {
                // Field 0 is the name, field 1 the score and field 2 the details.
                string[] spilted2 = spilted[i].Split('^');
                try
                {
                    // A record with fewer than three fields throws inside the try and is skipped.
                    // Numbering comes from i, so a skipped record leaves a gap in the rank
                    // numbers.
                    scoreRows.Add(new GetListData()
                    {
                        Title = (i + 1).ToString() + ". " + spilted2[0],
                        Details = spilted2[2],
                        Score = spilted2[1]
                    });
                }
                catch
                {

                }
            }

            // A new collection replaces ItemsSource each time, so repeated loads do not add rows
            // to the old list.
            lbxScore.ItemsSource = scoreRows;
            try
            {
                lbxScore.UpdateLayout();
                lbxScore.Focus();
                // Scrolls to the last row. With no rows, Items[-1] throws, and the empty catch
                // ignores it.
                lbxScore.ScrollIntoView(lbxScore.Items[lbxScore.Items.Count - 1]);
            }
            catch
            {
            }

            // An empty cached line sends a fetch. When that fetch succeeds, its callback writes
            // the file and calls this method again with the new data.
            if (DataScore == "")
            {
                GetScores();
            }
        }
    }
}
