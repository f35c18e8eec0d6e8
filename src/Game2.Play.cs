/*
 * Runs one round of the frog-tapping game on this page and handles its overlays: pause, help, the
 * add-time offer, level complete, achievement details and the unlock popup. Khoitaolaigiatri
 * resets counters, timers and labels, and ReloadLevel then builds each board. Building a board
 * means choosing two colours, loading the frog layout for the current Level, splitting its slots
 * between the two colours and painting them. Backpage records which overlay owns the back key, so
 * the same key pauses, resumes, closes a panel or leaves the page. Achievement progress is
 * compared against fixed thresholds and written out with UpdateFile.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;
using System.IO.IsolatedStorage;
using System.Windows.Threading;

namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {
        /// <summary>
        /// Routes the hardware back key by Backpage: 0 means in play, 1 the level-complete panel, 2
        /// the submit panel and 3 the scores panel. Every branch except the first sets e.Cancel, so
        /// those branches keep the user on the page.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Here e.Cancel stays false, so after StopPage shuts the page down the navigation back
            // goes ahead. This applies to the level-complete panel, and also to the add-time offer
            // whatever Backpage holds.
            if (Backpage == 1 || grdAddTime.Visibility==Visibility.Visible)
                StopPage();
            else
            {
                // While playing, back acts as a pause toggle: it closes pause or help if either is
                // open, and otherwise opens pause.
                if (Backpage == 0)
                    if (grdPause.Visibility == Visibility.Visible || grdHelp.Visibility == Visibility.Visible)
                    {
                        PlaySoundEF2("audio/tap.wav");
                        grdPause.Visibility = Visibility.Collapsed;
                        grdHelp.Visibility = Visibility.Collapsed;
                        // The frog-loading timer restarts in any case, but the game clock resumes
                        // only once GameBegin is set, so a pause taken before the first tap does
                        // not start the countdown.
                        _timerLoadSmile.Start();
                        if (GameBegin)
                        {
                            _timerGame.Start();
                        }
                        e.Cancel = true;
                    }
                    else
                    {
                        PlaySoundEF2("audio/tap.wav");
                        grdPause.Visibility = Visibility.Visible;
                        _timerGame.Stop();
                        _timerLoadSmile.Stop();
                        e.Cancel = true;

                    }
                else if (Backpage == 2)
                {
                    // Closing the submit panel falls back to the level-complete state (Backpage
                    // 1), so a second back press leaves the page.
                    grdSubmit.Visibility = Visibility.Collapsed;
                    CheckShowNewLevelUnLock();
                    Backpage = 1;
                    e.Cancel = true;
                }
                else if (Backpage == 3)
                {
                    // Closing the scores panel also returns to Backpage 1.
                    grdScores.Visibility = Visibility.Collapsed;
                    Backpage = 1;
                    e.Cancel = true;
                }

            }
        }


        /// <summary>
        /// Resets a round to its starting state and is used on first load, on restart and on
        /// replay. Callers follow it with ReloadLevel and SetDefautFrog, because this method only
        /// clears state and does not build a board.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            Backpage = 0;
            // Copies the stored achievement counters into U1, U3 and U4 at the start of each
            // round.
            U1 = Global.AchievementsLV2Item12;
            U3 = Global.AchievementsLV2Item3;
            U4 = Global.AchievementsLV2Item4;


            //UpdateScore
            tblNumBestScore1.Text = Global.HighscoreLevel2.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel2.ToString();
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();
            // Stopping every round timer first means no pending tick can change the counters that
            // are reset below.
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            // A cleared board disables the frogs until the reload's last tick, stopped just above.
            EnableFrog();
            FrogTapOK = 0;
            countaddTime = 0;
            // countTimerGame starts at 20, and with the "#0.00" format it shows as "20.00".
            countTimeUpShow = 16;
            countTimerGame = 20;
            // With GameBegin false, the pause and help handlers keep the game clock stopped until
            // play actually begins.
            GameBegin = false;
            countInsertTimer = 0;
            countReload = 0;

            grdTimeUp.Visibility = Visibility.Collapsed;
            grdAddTimeHD.Visibility = Visibility.Collapsed;
            grdAddTime.Visibility = Visibility.Collapsed;
            grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = Visibility.Collapsed;
            // Level is zeroed because ReloadLevel increments it before use, so the first board is
            // level 1.
            Level = 0;

            countFrog = 0;
            FrogLevel = 0;
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            UseClock = false;

            countSao = 0;
            _timerThanhTichSoConAnDuoc.Stop();
            countThanhTichSoConAnDuoc = 0;
            // All five star images go back to the same base image, and countSao is cleared just
            // above.
            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));

            tblScore1.Text = "0";
            tblScore2.Text = "0";

        }
        /// <summary>
        /// Loading order: language strings first so labels can be filled, then the reset, then the
        /// first board. After that come the frog defaults, the achievement panel, and the
        /// total-star label out of 25.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            LoadLang();
            Khoitaolaigiatri();
            PlaySoundEF("audio/musiclevel.wav");

            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            // This is the level-1 board, since Khoitaolaigiatri has just set Level to 0.
            ReloadLevel();
            SetDefautFrog();
            CheckAchievement();
            tblStar1.Text = Global.TotalStar.ToString() + "/25";
            tblStar2.Text = Global.TotalStar.ToString() + "/25";
        }

        /// <summary>
        /// Dismisses help. Frog loading always resumes, but the game clock resumes only after play
        /// has begun.
        /// </summary>
        private void imgBgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            _timerLoadSmile.Start();
            if (GameBegin)
            {
                _timerGame.Start();
            }
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opening help freezes both the game clock and frog loading, so time does not run while
        /// help is shown.
        /// </summary>
        private void imgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            _timerGame.Stop();
            _timerLoadSmile.Stop();
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Opening pause freezes the same two timers as opening help.
        /// </summary>
        private void imgPause_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Visible;
            _timerGame.Stop();
            _timerLoadSmile.Stop();
        }

        /// <summary>
        /// Resume from the image button restarts both timers only when GameBegin is set. The text
        /// twin, tblPauseMenu1B_Tap, restarts the loading timer in any case.
        /// </summary>
        private void imgMenuPause1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                _timerLoadSmile.Start();
                _timerGame.Start();
            }



        }

        /// <summary>
        /// When countFrog reaches FrogLevel, the board is finished. Loading stops, insert-timer
        /// feedback starts, and ReloadLevel builds the next level.
        /// </summary>
        private void CheckLevel()
        {
            if (countFrog == FrogLevel)
            {
                _timerLoadSmile.Stop();
                PlaySoundEF2("audio/time-pick.wav");
                _timerInsertTimer.Start();
                ReloadLevel();
            }
        }

        /// <summary>
        /// Returns sophantucanlay values drawn from mang without repeats. Each pick copies the
        /// chosen value and then rebuilds mang without it, one element shorter. Removal is by
        /// value, so the entries of mang must be distinct. sophantucanlay cannot exceed
        /// mang.Length, or the rebuilt array size goes negative.
        /// </summary>
        private int[] NgauNhienTrongMangKhongTrung(int[] mang, int sophantucanlay)
        {
            int[] newArray = new int[sophantucanlay];
            for (int i = 0; i < newArray.Length; i++)
            {
                // The -1 fill is always overwritten, because the loop below assigns every slot.
                newArray[i] = -1;
            }
            for (int i = 0; i < newArray.Length; i++)
            {
                // Example: mang {1,2,3,4} with sophantucanlay 2. A draw of 2 picks 3 and mang
                // becomes {1,2,4}. A draw of 0 then picks 1, and the result is {3,1}.
                int ran = RandomNumber(0, mang.Length);
                newArray[i] = mang[ran];
                int[] arr = new int[mang.Length - 1];
                int j = -1;
                for (int k = 0; k < mang.Length; k++)
                {
                    if (mang[k] != mang[ran])
                    { j++; ; arr[j] = mang[k]; }
                }
                // Because mang shrinks, later draws use the smaller length, so a value that has
                // been taken cannot be picked again.
                mang = arr;
            }
            return newArray;
        }
        /// <summary>
        /// Advances to the next level and rebuilds the board. Frogs are hidden first so none from
        /// the previous layout stay visible. Then two colours are chosen, the counts are split and
        /// the frogs are painted. Finally loading restarts.
        /// </summary>
        private void ReloadLevel()
        {
            Level++;
            HiddenAllFrog();

            LayNgauNhien2MauTrong4Mau();
            LaySoMauCuaEchTungLevel();
            LoadMauChoEch();
            _timerLoadSmile.Start();
        }

        private void tblPauseMenu1B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            _timerLoadSmile.Start();
            if (GameBegin)
            {

                _timerGame.Start();
            }
        }

        /// <summary>
        /// Restart from pause: a full reset followed by a new level-1 board, the same sequence as
        /// on first load.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
            SetDefautFrog();
        }

        private void tblPauseMenu2B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
            SetDefautFrog();
        }

        /// <summary>
        /// Leaves the page with Global.Chooselevel set to true. The exit buttons further down leave
        /// with it set to false.
        /// </summary>
        private void imgMenuPause3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }

        private void tblPauseMenu3B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }

        /// <summary>
        /// Leaves the page without the tap sound or vibration and with Global.Chooselevel false.
        /// </summary>
        private void imgMenuPause4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            this.NavigationService.GoBack();
        }

        private void tblPauseMenu4B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            this.NavigationService.GoBack();
        }
        /// <summary>
        /// Vibration lasts 100 ms and only happens when the global vibrate setting is on.
        /// </summary>
        private void Vibrate()
        {
            if (Global.vibrate)
                vc.Start(TimeSpan.FromMilliseconds(100));

        }
        /// <summary>
        /// Press and leave swap between the "2" and "1" button images to give pressed feedback. The
        /// actual action is in the Tap handler.
        /// </summary>
        private void imgMenu_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", UriKind.Relative));
        }

        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", UriKind.Relative));
        }

        private void imgMenu_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            this.NavigationService.GoBack();
        }

        private void imgReplay_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.Relative));
        }

        private void imgReplay_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.Relative));
        }

        /// <summary>
        /// Replay resets to level 1 and hides the level-complete panel. Backpage returns to 0
        /// through Khoitaolaigiatri.
        /// </summary>
        private void imgReplay_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Khoitaolaigiatri();
            ReloadLevel();
            SetDefautFrog();
            grdLevelComplete.Visibility = Visibility.Collapsed;
        }

        private void HiddenAchievements()
        {
            grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Shows the detail panel for achievement 1 to 4 after hiding all four. Any other number
        /// leaves every panel hidden.
        /// </summary>
        private void LoadAchievements(int Achie)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();

            HiddenAchievements();
            if (Achie == 1)
                grdDetailsAchivements1.Visibility = Visibility.Visible;
            else if (Achie == 2)
                grdDetailsAchivements2.Visibility = Visibility.Visible;
            else if (Achie == 3)
                grdDetailsAchivements3.Visibility = Visibility.Visible;
            else if (Achie == 4)
                grdDetailsAchivements4.Visibility = Visibility.Visible;
        }
        private void imgAchievements1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LoadAchievements(1);
        }

        private void imgAchievements2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LoadAchievements(2);
        }

        private void imgAchievements3_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LoadAchievements(3);
        }

        private void imgAchievements4_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LoadAchievements(4);
        }

        private void imgBGBlink_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            HiddenAchievements();
        }

        private void imgNoAddTime_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.Relative));
        }

        private void imgNoAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.Relative));
        }
        /// <summary>
        /// Ends the round by declining or skipping the add-time offer. The clock stops, the
        /// counting timer for the level-complete panel starts, and Backpage becomes 1 so back then
        /// exits.
        /// </summary>
        private void ShowBangThanhTich()
        {
            _timerGame.Stop();
            _timerThanhTichSoConAnDuoc.Start();
            grdAddTime.Visibility = Visibility.Collapsed;

            grdLevelComplete.Visibility = Visibility.Visible;
            Backpage = 1;
        }
        private void imgNoAddTime_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        private void imgAddTime_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.Relative));
        }

        private void imgAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.Relative));
        }
        /// <summary>
        /// Uses up one bonus clock in Global and writes the new count under the "usertime" key.
        /// </summary>
        private void UpdateUseClock()
        {
            //Update lại biến trong Global
            Global.UseClock--;
            UpdateFile("usertime", Global.UseClock.ToString());
        }

        /// <summary>
        /// Shows, in Vietnamese or English, the message that no bonus time is left.
        /// </summary>
        private void BuyUseClock()
        {
            string str = "You no longer bonus time to use!";
            if (Global.lang == "vi")
                str = "Bạn không còn thời gian cộng thêm để dùng!";
            MessageBox.Show(str);
        }
        /// <summary>
        /// Grants bonus time only while Global.UseClock is positive, and otherwise only shows the
        /// message.
        /// </summary>
        private void UserClockOK()
        {
            if (Global.UseClock > 0)
            {
                UpdateUseClock();
                // Five seconds are added to the remaining time. For example, 0 becomes 5,
                // displayed as "5.00", and the clock restarts.
                countTimerGame += 5;
                UseClock = true;
                grdAddTime.Visibility = Visibility.Collapsed;
                tblTimera.Text = countTimerGame.ToString("#0.00");
                tblTimerb.Text = countTimerGame.ToString("#0.00");
                _timerGame.Start();
            }
            else
            {
                BuyUseClock();
            }
        }
        private void imgAddTime_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();
        }

        /// <summary>
        /// The text label beside the add-time button drives the button's own image, so pressing
        /// either one gives the same pressed look.
        /// </summary>
        private void tblAddTimeB2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.Relative));
        }

        private void tblAddTimeB2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.Relative));
        }

        private void tblAddTimeB2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();

        }

        /// <summary>
        /// Likewise, the text beside the decline button swaps imgNoAddTime's image.
        /// </summary>
        private void tblAddTimeC2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.Relative));
        }

        private void tblAddTimeC2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.Relative));
        }

        private void tblAddTimeC2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        /// <summary>
        /// Fills the two mission labels with how far the shared counter AchievementsLV2Item12 is
        /// from 500 and from 2000. It also swaps in the unlocked icon for each achievement whose
        /// threshold has been met.
        /// </summary>
        private void CheckAchievement()
        {
            string nv1str, nv2str;
            int remaining;
            if (Global.lang == "vi")
            {
                nv1str = "";
                nv2str = "";
                // Example: with the counter at 320, the English suffixes are " 180 left." and "
                // 1680 left.". Once a threshold is reached, that suffix is empty.
                if (Global.AchievementsLV2Item12 < 500)
                {
                    remaining = (500 - Global.AchievementsLV2Item12);
                    nv1str = " Còn " + remaining + ".";


                }
                if (Global.AchievementsLV2Item12 < 2000)
                {
                    remaining = (2000 - Global.AchievementsLV2Item12);
                    nv2str = " Còn " + remaining + ".";
                }

                tblThanhTich1.Text = vi_Text_NhiemVu[0] + nv1str;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + nv2str;
            }
            else
            {
                nv1str = "";
                nv2str = "";
                if (Global.AchievementsLV2Item12 < 500)
                {
                    remaining = (500 - Global.AchievementsLV2Item12);
                    nv1str = " " + remaining + " left.";


                }
                if (Global.AchievementsLV2Item12 < 2000)
                {
                    remaining = (2000 - Global.AchievementsLV2Item12);
                    nv2str = " " + remaining + " left.";
                }

                tblThanhTich1.Text = en_Text_NhiemVu[0] + nv1str;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + nv2str;
            }

            if (Global.AchievementsLV2Item12 >= 500)
                imgAchievements1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item1.png", UriKind.Relative));

            if (Global.AchievementsLV2Item12 >= 2000)
                imgAchievements2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item2.png", UriKind.Relative));

            // Achievement 3 counts as earned at 250, and achievement 4 as soon as its stored value
            // is non-zero.
            if (Global.AchievementsLV2Item3 >= 250)
                imgAchievements3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item3.png", UriKind.Relative));

            if (Global.AchievementsLV2Item4 != 0)
                imgAchievements4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item4.png", UriKind.Relative));

        }
        /// <summary>
        /// Hides the unlock popup and clears its image, texts and display timer, so the next
        /// ShowUnlock starts fresh.
        /// </summary>
        private void SetDefaultUnlock()
        {
            GrdUnlockAchivements.Visibility = Visibility.Collapsed;
            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            tblUnlockAchivements1.Text = "";
            tblUnlockAchivements2.Text = "";
            _timerShowUnlockAchivements.Stop();
            countShowUnlockAchivements = 0;

        }

        /// <summary>
        /// number must be 1 to 4. It picks text entry number-1 and the image
        /// AchievementLV2Item{number}.png, then plays the sound and starts the popup timer.
        /// </summary>
        private void ShowUnlock(int number)
        {
            if (Global.lang == "vi")
            {
                tblUnlockAchivements1.Text = vi_Text_UnlockAchievements[number - 1];
                tblUnlockAchivements2.Text = vi_Text_UnlockAchievements[number - 1];
            }
            else
            {
                tblUnlockAchivements1.Text = en_Text_UnlockAchievements[number - 1];
                tblUnlockAchivements2.Text = en_Text_UnlockAchievements[number - 1];
            }

            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item" + number + ".png", UriKind.Relative));
            PlaySoundEF2("audio/newachiev.wav");
            GrdUnlockAchivements.Visibility = Visibility.Visible;
            _timerShowUnlockAchivements.Start();
        }
        /// <summary>
        /// Shows each achievement unlock once, at the moment it is crossed. The A flags stop a
        /// repeat, and each test also requires the stored value to be below the threshold, so
        /// achievements earned in earlier rounds are skipped.
        /// </summary>
        private void CheckShowUnlock()
        {
            if (!A1)
                if (Global.AchievementsLV2Item12 + FrogTapOK >= 500 && Global.AchievementsLV2Item12 < 500)
                {
                    ShowUnlock(1);
                    A1 = true;
                    UpdateFile("AchievementsLV2Item12", (Global.AchievementsLV2Item12 + FrogTapOK).ToString());
                }
            if (!A2)
                if (Global.AchievementsLV2Item12 + FrogTapOK >= 2000 && Global.AchievementsLV2Item12 < 2000)
                {
                    ShowUnlock(2);
                    A2 = true;
                    UpdateFile("AchievementsLV2Item12", (Global.AchievementsLV2Item12 + FrogTapOK).ToString());
                }

            if (!A3)
                if (FrogTapOK >= 250 && Global.HighscoreLevel2 < 250)
                {
                    ShowUnlock(3);
                    A3 = true;
                    Global.AchievementsLV2Item3 = FrogTapOK;
                    UpdateFile("AchievementsLV2Item3", FrogTapOK.ToString());
                }
            // Storing FrogTapOK makes Item4 non-zero whenever any frog was tapped. That closes
            // this branch and makes CheckAchievement show the icon.
            if (Global.AchievementsLV2Item4 == 0)
                if (Hoanthanhnhiemvu4)
                {
                    ShowUnlock(4);
                    Global.AchievementsLV2Item4 = FrogTapOK;
                    UpdateFile("AchievementsLV2Item4", Global.AchievementsLV2Item4.ToString());
                }

        }

        private void imgUnlock_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SetDefaultUnlock();
        }

        #region Hàm Game mới

        /// <summary>
        /// Maps frog numbers to their Image controls. LaySoMauCuaEchTungLevel rebuilds it for every
        /// level.
        /// </summary>
        private Image[] imgEch = new Image[33];


        /// <summary>
        /// Picks two different colour codes from mangmau, provided its entries are distinct.
        /// GetFileNameColor maps codes 1 to 4.
        /// </summary>
        private void LayNgauNhien2MauTrong4Mau()
        {
            int[] result = NgauNhienTrongMangKhongTrung(mangmau, 2);
            m_Mau1 = result[0];
            m_Mau2 = result[1];
        }
        /// <summary>
        /// Selects the frog layout xam for the current Level and splits its slots between the two
        /// colours.
        /// </summary>
        private void LaySoMauCuaEchTungLevel()
        {
            // imgEch1 fills both slot 0 and slot 1, so index n refers to imgEch{n} for n from 1 to
            // 32 and frog numbers can be used directly.
            imgEch = new Image[]
            {
                imgEch1, imgEch1, imgEch2, imgEch3, imgEch4, imgEch5, imgEch6, imgEch7, imgEch8, imgEch9,
                imgEch10, imgEch11, imgEch12, imgEch13, imgEch14, imgEch15, imgEch16, imgEch17, imgEch18, imgEch19,
                imgEch20, imgEch21, imgEch22, imgEch23, imgEch24, imgEch25, imgEch26, imgEch27, imgEch28,
                imgEch29, imgEch30, imgEch31, imgEch32
            };
            // Levels 1 to 28 each have their own layout, and level 29 and above all reuse
            // numberLV29. Any Level below 1 leaves xam as it was.
            if (Level == 1) xam = numberLV1;
            else if (Level == 2) xam = numberLV2;
            else if (Level == 3) xam = numberLV3;
            else if (Level == 4) xam = numberLV4;
            else if (Level == 5) xam = numberLV5;
            else if (Level == 6) xam = numberLV6;
            else if (Level == 7) xam = numberLV7;
            else if (Level == 8) xam = numberLV8;
            else if (Level == 9) xam = numberLV9;
            else if (Level == 10) xam = numberLV10;
            else if (Level == 11) xam = numberLV11;
            else if (Level == 12) xam = numberLV12;
            else if (Level == 13) xam = numberLV13;
            else if (Level == 14) xam = numberLV14;
            else if (Level == 15) xam = numberLV15;
            else if (Level == 16) xam = numberLV16;
            else if (Level == 17) xam = numberLV17;
            else if (Level == 18) xam = numberLV18;
            else if (Level == 19) xam = numberLV19;
            else if (Level == 20) xam = numberLV20;
            else if (Level == 21) xam = numberLV21;
            else if (Level == 22) xam = numberLV22;
            else if (Level == 23) xam = numberLV23;
            else if (Level == 24) xam = numberLV24;
            else if (Level == 25) xam = numberLV25;
            else if (Level == 26) xam = numberLV26;
            else if (Level == 27) xam = numberLV27;
            else if (Level == 28) xam = numberLV28;
            else if (Level >= 29) xam = numberLV29;
            int length = xam.Length;
            // VLEch holds a colour code for each frog number and is cleared for each level, so
            // frogs absent from the new layout read 0.
            VLEch = new int[33];

            // Example: for 8 slots the call is RandomNumber(2, 5). A draw of 3 gives the first
            // colour 3 frogs and the second colour 5 frogs, so together they cover all slots.
            m_Somau1 = RandomNumber(length / 4, (length) / 2 + 1);


            m_Somau2 = length - m_Somau1;
        }

        /// <summary>
        /// Returns the one-letter prefix of a colour's frog image for codes 1 to 4, and an empty
        /// string for any other code.
        /// </summary>
        private string GetFileNameColor(int cl)
        {
            string file = "";
            if (cl == 1)
                file = "g";
            else if (cl == 2)
                file = "b";
            else if (cl == 3)
                file = "o";
            else if (cl == 4)
                file = "p";
            return file;
        }
        private void HiddenAllFrog()
        {
            imgEch1.Visibility = Visibility.Collapsed;
            imgEch2.Visibility = Visibility.Collapsed;
            imgEch3.Visibility = Visibility.Collapsed;
            imgEch4.Visibility = Visibility.Collapsed;
            imgEch5.Visibility = Visibility.Collapsed;
            imgEch6.Visibility = Visibility.Collapsed;
            imgEch7.Visibility = Visibility.Collapsed;
            imgEch8.Visibility = Visibility.Collapsed;
            imgEch9.Visibility = Visibility.Collapsed;
            imgEch10.Visibility = Visibility.Collapsed;
            imgEch11.Visibility = Visibility.Collapsed;
            imgEch12.Visibility = Visibility.Collapsed;
            imgEch13.Visibility = Visibility.Collapsed;
            imgEch14.Visibility = Visibility.Collapsed;
            imgEch15.Visibility = Visibility.Collapsed;
            imgEch16.Visibility = Visibility.Collapsed;
            imgEch17.Visibility = Visibility.Collapsed;
            imgEch18.Visibility = Visibility.Collapsed;
            imgEch19.Visibility = Visibility.Collapsed;
            imgEch20.Visibility = Visibility.Collapsed;
            imgEch21.Visibility = Visibility.Collapsed;
            imgEch22.Visibility = Visibility.Collapsed;
            imgEch23.Visibility = Visibility.Collapsed;
            imgEch24.Visibility = Visibility.Collapsed;
            imgEch25.Visibility = Visibility.Collapsed;
            imgEch26.Visibility = Visibility.Collapsed;
            imgEch27.Visibility = Visibility.Collapsed;
            imgEch28.Visibility = Visibility.Collapsed;
            imgEch29.Visibility = Visibility.Collapsed;
            imgEch30.Visibility = Visibility.Collapsed;
            imgEch31.Visibility = Visibility.Collapsed;
            imgEch32.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shuffles every entry of xam and paints the first m_Somau1 shuffled frogs in colour 1 and
        /// the rest in colour 2. It records each colour in VLEch and makes each frog visible.
        /// </summary>
        private void LoadMauChoEch()
        {
            levearr = NgauNhienTrongMangKhongTrung(xam, xam.Length);
            int k = 0;
            // When the loop ends, k holds the last index used, m_Somau1-1, and the second loop
            // continues from there.
            for (int i = 0; i < m_Somau1; i++)
            {
                k = i;
                imgEch[levearr[i]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau1) + "x1.png", UriKind.Relative));
                VLEch[levearr[i]] = m_Mau1;
                imgEch[levearr[i]].Visibility = Visibility.Visible;

            }
            // Reading levearr[i+1] continues right after the first group. Example: 8 slots with
            // m_Somau1 3 gives k = 2, and this loop covers i from 2 to 6, that is levearr[3] to
            // levearr[7].
            for (int i = k; i < m_Somau2 + k; i++)
            {
                imgEch[levearr[i + 1]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + GetFileNameColor(m_Mau2) + "x1.png", UriKind.Relative));
                VLEch[levearr[i + 1]] = m_Mau2;
                imgEch[levearr[i + 1]].Visibility = Visibility.Visible;
            }
        }
        #endregion
    }
}
