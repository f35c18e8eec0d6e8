/*
 * Touch handlers for the frog game page. A press on frog images 15 to 20 either lowers that frog's
 * level or, at level 0, counts as a hit through FrogTap; the other handlers drive the pause menu,
 * the add-time offer, the achievement panels, and online score submission and refresh. Buttons
 * follow one press pattern: MouseLeftButtonDown plays a tap sound, vibrates and shows pressed art,
 * MouseLeave restores the normal art, and Tap performs the action. State is shared through page
 * fields, such as the game and smile timers, Backpage and the achievement flags, and through
 * Global settings that UpdateFile saves. Submitting a score is a chain of asynchronous web
 * requests: a location lookup runs when no location is stored yet, then GoiDiem sends the score,
 * and its reply replaces the local score file before the one-time level-unlock reward is checked.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Microsoft.Xna.Framework.Audio;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Devices;
using System.Windows.Threading;

namespace TapTheFrog
{
    public partial class Game1 : PhoneApplicationPage
    {
        #region MOVE FROG
        
        /// <summary>
        /// Handles a press on frog 15. While CapEch15 is above zero, the press only lowers the
        /// frog's level and is not a hit; only at zero does it reach FrogTap(15). Example: level 3
        /// drops straight to 0 with the benon2 sound, level 2 drops to 1 with benon1, and level 0
        /// calls FrogTap.
        /// </summary>
        void imgEch15_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            

            if (CapEch15 > 0)
            {
                // Level 3 is a special case: one press clears all three levels at once, so a press
                // never takes a level-3 frog through 2 or 1.
                if (CapEch15 == 3)
                {
                    CapEch15 = CapEch15 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch15--;
                    PlaySoundEF2("audio/benon1.wav");
                }

                // Rebuilds the image from the new level and the frog's colour MauEch15, so the
                // picture matches the level just set.
                imgEch15.Source = KiemtraEch(CapEch15, MauEch15);
            }
            else
            {
                FrogTap(15);

            }
        }
        /// <summary>
        /// Frog 16 follows frog 15's rules, using its own CapEch16 and MauEch16 fields.
        /// </summary>
        void imgEch16_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            if (CapEch16 > 0)
            {
                if (CapEch16 == 3)
                {
                    CapEch16 = CapEch16 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch16--;
                    PlaySoundEF2("audio/benon1.wav");

                }

                imgEch16.Source = KiemtraEch(CapEch16, MauEch16);
            }
            else
            {
                FrogTap(16);
            }
        }
        /// <summary>
        /// Frog 17 follows the same level rules, using CapEch17 and MauEch17.
        /// </summary>
        void imgEch17_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            if (CapEch17 > 0)
            {
                if (CapEch17 == 3)
                {
                    CapEch17 = CapEch17 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch17--;
                    PlaySoundEF2("audio/benon1.wav");
                }

                imgEch17.Source = KiemtraEch(CapEch17, MauEch17);
            }
            else
            {
                FrogTap(17);
            }
        }
        /// <summary>
        /// Frog 18 follows the same level rules, using CapEch18 and MauEch18.
        /// </summary>
        void imgEch18_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            if (CapEch18 > 0)
            {
                if (CapEch18 == 3)
                {
                    CapEch18 = CapEch18 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch18--;
                    PlaySoundEF2("audio/benon1.wav");
                }

                imgEch18.Source = KiemtraEch(CapEch18, MauEch18);
            }
            else
            {
                FrogTap(18);
            }
        }
        /// <summary>
        /// Frog 19 follows the same level rules, using CapEch19 and MauEch19.
        /// </summary>
        void imgEch19_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            if (CapEch19 > 0)
            {
                if (CapEch19 == 3)
                {
                    CapEch19 = CapEch19 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch19--;
                    PlaySoundEF2("audio/benon1.wav");
                }
                imgEch19.Source = KiemtraEch(CapEch19, MauEch19);
            }
            else
            {
                FrogTap(19);
            }
        }
        /// <summary>
        /// Frog 20 follows the same level rules, using CapEch20 and MauEch20.
        /// </summary>
        void imgEch20_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            if (CapEch20 > 0)
            {
                if (CapEch20 == 3)
                {
                    CapEch20 = CapEch20 - 3;
                    PlaySoundEF2("audio/benon2.wav");
                }
                else
                {
                    CapEch20--;
                    PlaySoundEF2("audio/benon1.wav");

                }

                imgEch20.Source = KiemtraEch(CapEch20, MauEch20);

            }
            else
            {
                FrogTap(20);
            }
        }
        #endregion
        
        #region Pause_Menu
        /// <summary>
        /// Resumes from the pause overlay. The smile timer always restarts, but the game clock
        /// restarts only when GameBegin is true, so resuming before play has begun leaves the
        /// countdown stopped.
        /// </summary>
        private void tblPauseMenu1B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = System.Windows.Visibility.Collapsed;
            _timerLoadSmile.Start();
            if (GameBegin == true)
            {
                _timerGame.Start();
            }
        }
        /// <summary>
        /// Restarts from the pause menu. Khoitaolaigiatri is called before ReloadLevel, so the
        /// level is rebuilt from reset values; the text button tblPauseMenu2B does the same.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = System.Windows.Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
        }
        private void tblPauseMenu2B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = System.Windows.Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
        }
        /// <summary>
        /// Goes to level selection: sets Global.Chooselevel to true and calls StopPage before
        /// navigating back. The fourth pause button below leaves the same way, but with the flag
        /// set to false.
        /// </summary>
        private void imgMenuPause3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = System.Windows.Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }
        private void tblPauseMenu3B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = System.Windows.Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }
        /// <summary>
        /// Leaves the same way as the level-selection button, but with Global.Chooselevel false. It
        /// plays no tap sound, does not vibrate and does not hide grdPause.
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
        #endregion
        /// <summary>
        /// Vibration depends on the Global.vibrate setting. When it is on, each call starts vc for
        /// 100 ms.
        /// </summary>
        private void Vibrate()
        {
            if (Global.vibrate == true)
                vc.Start(TimeSpan.FromMilliseconds(100));
        }
        //Start Menu
        #region Start_Menu
        private void imgMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            // Shows the pressed art; imgMenu_MouseLeave puts buttonsmenu1.png back.
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", UriKind.Relative)); ;

        }

        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", UriKind.Relative)); ;

        }
        /// <summary>
        /// Returns to the main menu with Global.Chooselevel false, the same exit as the pause
        /// menu's fourth button.
        /// </summary>
        private void imgMenu_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {

            Global.Chooselevel = false;
            StopPage();
            this.NavigationService.GoBack();
        }
        private void imgReplay_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
        /// Retries from the level-complete screen: values are reset and the level is reloaded
        /// before grdLevelComplete is hidden.
        /// </summary>
        private void imgReplay_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Khoitaolaigiatri();
            ReloadLevel();
            grdLevelComplete.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion
        #region Achievements
        /// <summary>
        /// Collapses all four achievement detail panels. It runs before one panel is shown and when
        /// the blinking background is tapped.
        /// </summary>
        private void HiddenAchievements()
        {
            grdDetailsAchivements1.Visibility = System.Windows.Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = System.Windows.Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = System.Windows.Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// Shows the detail panel for achievement 1 to 4 after hiding the others, so at most one
        /// panel is visible. Any other number leaves all four hidden, though the tap sound and
        /// vibration still play.
        /// </summary>
        private void LoadAchievements(int Achie)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            HiddenAchievements();
            if (Achie == 1)
                grdDetailsAchivements1.Visibility = System.Windows.Visibility.Visible;
            else if (Achie == 2)
                grdDetailsAchivements2.Visibility = System.Windows.Visibility.Visible;
            else if (Achie == 3)
                grdDetailsAchivements3.Visibility = System.Windows.Visibility.Visible;
            else if (Achie == 4)
                grdDetailsAchivements4.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// Each of the four achievement images opens its own panel through LoadAchievements.
        /// </summary>
        private void imgAchievements1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadAchievements(1);
        }


        private void imgAchievements2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadAchievements(2);
        }


        private void imgAchievements3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadAchievements(3);
        }
        private void imgAchievements4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoadAchievements(4);
        }
        #endregion

        #region AddTime

        //Event
        private void imgBGBlink_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            HiddenAchievements();
        }
        private void imgNoAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
        /// Ends the round and shows the results. The game and smile timers stop,
        /// _timerThanhTichSoConAnDuoc starts, and the level-complete grid replaces the add-time
        /// grid. It runs when the player declines extra time, from either the image or its text
        /// label.
        /// </summary>
        private void ShowBangThanhTich()
        {
            _timerGame.Stop();
            _timerLoadSmile.Stop();
            _timerThanhTichSoConAnDuoc.Start();
            grdAddTime.Visibility = System.Windows.Visibility.Collapsed;
            grdLevelComplete.Visibility = System.Windows.Visibility.Visible;
          
            Backpage = 1; //set quay ra ngoài là tự out
        }
        private void imgNoAddTime_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
           
        }
        //Dung PlaySoundEF2 
        private void imgAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            // The text label tblAddTimeB2 changes this same image, so pressing either one shows a
            // single pressed button.
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.Relative));
        }
        private void imgAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.Relative));
        }
        private void UpdateUseClock()//khi nguoi dung an vao 1 cai nao do thi ta truoc tien se update time o ben Global
        {
            // Spends one bonus clock and saves the new count under the "usertime" key.
            // CheckShowNewLevelUnLock writes the same key when it grants a clock. Example: 3
            // becomes 2, and "2" is stored.
            Global.UseClock--;
            UpdateFile("usertime", Global.UseClock.ToString());
        }

        /// <summary>
        /// Only shows a message, in Vietnamese when Global.lang is "vi" and in English otherwise;
        /// no value changes.
        /// </summary>
        private void BuyUseClock()
        {
            string MessageToshow = "You no longer bonus time to use!";
            if(Global.lang=="vi")
                 MessageToshow = "Bạn không còn thời gian cộng thêm để dùng!";
             MessageBox.Show(MessageToshow);
        }
        /// <summary>
        /// Uses a bonus clock if one is left: the count drops and is saved, 5 is added to
        /// countTimerGame, UseClock is set, the offer is hidden and both timers restart. With none
        /// left, only the BuyUseClock message appears and the offer stays open.
        /// </summary>
        private void UserClockOK()
        {

            if (Global.UseClock > 0)
            {
                UpdateUseClock();
                countTimerGame = countTimerGame + 5;//cong them 5 den khi game over
                UseClock = true;
                grdAddTime.Visibility = System.Windows.Visibility.Collapsed;
                // Both timer labels show the new value with the "#0.00" format; for example, a
                // value of 0 plus 5 is shown as "5.00".
                tblTimera.Text = countTimerGame.ToString("#0.00");
                tblTimerb.Text = countTimerGame.ToString("#0.00");
                _timerGame.Start();
                _timerLoadSmile.Start();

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
        /// The text labels of the add and no-add buttons work like the image buttons. They change
        /// the imgAddTime or imgNoAddTime art and call the same UserClockOK or ShowBangThanhTich.
        /// </summary>
        private void tblAddTimeB2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
        private void tblAddTimeC2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
        #endregion

        #region  Check_Achievement
        /// <summary>
        /// Fills the achievement texts and images from Global counters. The first two tasks share
        /// the counter AchievementsLV1Item12, with goals of 100 and 1000; while a goal is unmet,
        /// the remaining count is added in the current language. Example: a counter of 40 gives "
        /// 60 left." and " 960 left."; a counter of 150 gives no suffix on the first task and " 850
        /// left." on the second.
        /// </summary>
        private void CheckAchievement()
        {
			string sNoti;
			string sNoti2;
			int iNoti;
			if (Global.lang=="vi")
			{
				sNoti="";
				sNoti2="";
				iNoti=0;
				//-------
				if (Global.AchievementsLV1Item12 <100)
                {
                    iNoti = 100 - Global.AchievementsLV1Item12;
                    sNoti = " Còn " + iNoti + ".";
                }
                if (Global.AchievementsLV1Item12<1000)
                {
                    iNoti = 1000 - Global.AchievementsLV1Item12;
                    sNoti2 = " Còn " + iNoti + ".";
                }
                
                //------
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + sNoti;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + sNoti2;
            }
            else
			{
                sNoti="";
				sNoti2="";
				iNoti=0;
				//-------
				if (Global.AchievementsLV1Item12 <100)
                {
                    iNoti = 100 - Global.AchievementsLV1Item12;
                    sNoti = " " + iNoti + " left.";
                }
                if (Global.AchievementsLV1Item12<1000)
                {
                    iNoti = 1000 - Global.AchievementsLV1Item12;
                    sNoti2 = " " + iNoti + " left.";
                }
                
                //------
                tblThanhTich1.Text = en_Text_NhiemVu[0] + sNoti;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + sNoti2;
            }
            

            // Unlocked art appears for achievement 1 at 100, achievement 2 at 1000, achievement 3
            // when AchievementsLV1Item3 reaches 170, and achievement 4 whenever
            // AchievementsLV1Item4 is non-zero. Images still locked are left as they are and not
            // reset.
            if (Global.AchievementsLV1Item12 >= 100)
                imgAchievements1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item1.png", UriKind.Relative));

            if (Global.AchievementsLV1Item12 >= 1000)
                imgAchievements2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item2.png", UriKind.Relative));

            if (Global.AchievementsLV1Item3 >= 170)
                imgAchievements3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item3.png", UriKind.Relative));

            if (Global.AchievementsLV1Item4 != 0)
                imgAchievements4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item4.png", UriKind.Relative));
        }
        #endregion

        #region  Unlock_Achievement

        /// <summary>
        /// Hides the unlock popup and returns it to its empty state: blank image and texts, its
        /// timer stopped and countShowUnlockAchivements back at 0, so the next ShowUnlock starts a
        /// fresh display.
        /// </summary>
        private void SetDefaultUnlock()
        {
            GrdUnlockAchivements.Visibility = System.Windows.Visibility.Collapsed;
            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            tblUnlockAchivements1.Text = "";
            tblUnlockAchivements2.Text = "";
            _timerShowUnlockAchivements.Stop();
            countShowUnlockAchivements = 0;
        }
        /// <summary>
        /// Shows the popup for achievement number 1 to 4. The number indexes the text arrays at
        /// number - 1 and builds the image name; for example, 3 loads AchievementLV1Item3.png and
        /// the third text entry. Both text blocks get the same string, and a tap on the popup calls
        /// SetDefaultUnlock.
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


            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item" + number + ".png", UriKind.Relative));
            PlaySoundEF2("audio/newachiev.wav");
            GrdUnlockAchivements.Visibility = System.Windows.Visibility.Visible;
            _timerShowUnlockAchivements.Start();
        }
        /// <summary>
        /// Decides which achievements were just earned. The flags A1, A2 and A3 stop a popup from
        /// repeating within the page, and the Global or high-score check limits it to the first
        /// time ever. Example: with U1 at 120 and a stored counter of 80, achievement 1 appears and
        /// "100" is saved; a later call skips it because A1 is now true.
        /// </summary>
        private void CheckShowUnlock()
        {
            if (A1 == false)
                if (U1 >= 100)
                    if (Global.AchievementsLV1Item12 < 100)//neu la lan dau tien thi phai len 1 lan duy nhat
                    {
                        ShowUnlock(1);
                        A1 = true;
                        UpdateFile("AchievementsLV1Item12", "100");
                    }
            if (A2 == false)
                if (U1 >= 1000)
                    if (Global.AchievementsLV1Item12 < 1000)
                    {
                        ShowUnlock(2);
                        A2 = true;
                        UpdateFile("AchievementsLV1Item12", "1000");
                    }
            // Achievement 3 needs a FrogTapOK of 170 or more while Global.HighscoreLevel1 is still
            // under 170. The score is saved and copied into Global.AchievementsLV1Item3, which
            // CheckAchievement compares with 170.
            if (A3 == false)
                if (FrogTapOK >= 170)
                    if (Global.HighscoreLevel1 < 170)
                    {
                        ShowUnlock(3);
                        A3 = true;
                        UpdateFile("AchievementsLV1Item3", FrogTapOK.ToString());
                        Global.AchievementsLV1Item3 = FrogTapOK;
                    }
            // Achievement 4 counts as unearned while its stored value is 0. Once Hoanthanhnhiemvu4
            // is true, the current FrogTapOK becomes that value and is saved.
            if (Global.AchievementsLV1Item4 == 0)
                if (Hoanthanhnhiemvu4 == true)
                {
                    ShowUnlock(4);

                    Global.AchievementsLV1Item4 = FrogTapOK;

                    UpdateFile("AchievementsLV1Item4", Global.AchievementsLV1Item4.ToString());
                }
        }
        #endregion
        private void imgUnlock_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SetDefaultUnlock();
        }
        //High Scores
        #region  High_Scores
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
        /// Opens the scores grid and loads the list. Backpage is 3 while this grid is open, and
        /// imgBack_Tap sets it back to 1 when the grid closes.
        /// </summary>
        private void imgThanhTich_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            grdScores.Visibility = System.Windows.Visibility.Visible;
            LoadScore();
            Backpage = 3;
        }
        #endregion

        //Enter Submit
        #region Enter_Submit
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
        #endregion
        /// <summary>
        /// First step of a submit when no location is stored yet. The submit label ignores taps
        /// while the lookup runs; the completion handler then either goes on to GoiDiem or enables
        /// the label again.
        /// </summary>
        private void checkLocation()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            WebClient webClientGetLocation;
            webClientGetLocation = new WebClient();
            webClientGetLocation.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);
            webClientGetLocation.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/ip.php"));
        }

        /// <summary>
        /// Parses the lookup reply. A failed request (reading e.Result then throws), a missing key
        /// or an unreadable stream all fall to the catch, which enables submit again and shows the
        /// connection message in the current language.
        /// </summary>
        void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                string countryKey = "geoplugin_countryName";
                StreamReader contentReader = null;
                contentReader = new StreamReader(e.Result);

                string re = contentReader.ReadToEnd();
                contentReader.Close();

                // The country value is read at a fixed offset from the key. The key is 21
                // characters long, so +27 skips 6 more characters, then the rest of that line is
                // taken and trimmed. A response without the key lands in the catch with the
                // connection message.
                int start = (re.IndexOf(countryKey) + 27);
                // IndexOf returns -1 when the key is absent, which makes start 26, so any value
                // under 27 means the key was not found; it is turned into an exception for the
                // catch.
                if (start < 27) throw new FormatException();

                // Example: if the text after the skipped characters is "Country X\r\n...",
                // Split('\n') keeps "Country X\r" and Trim removes the "\r", leaving "Country X".
                Global.Location = re.Substring(start).Split('\n')[0].Trim();
                // The raw response is stored only once parsed. From then on, later submits go
                // straight to GoiDiem.
                Global.strLocation = re;
                GoiDiem();
            }
            catch
            { //loi ket noi
                tblSubmitBtn1.IsHitTestVisible = true;
                string MessageToshow = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if(Global.lang=="vi")
                     MessageToshow = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                 MessageBox.Show(MessageToshow);
            }
        }
        /// <summary>
        /// Submitting needs a name that is not blank after trimming. While Global.strLocation is
        /// empty, the location lookup runs first and calls GoiDiem itself; otherwise GoiDiem runs
        /// at once with the stored Global.Location.
        /// </summary>
        private void tblSubmitBtn1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if ((txtName.Text.Trim() != ""))
            {
                if ((Global.strLocation == ""))
                {
                    checkLocation();
                }
                else
                    GoiDiem();

            }
            else
            {
                string MessageToshow = "Please enter your name!";
                if(Global.lang=="vi")
                    MessageToshow = "Vui lòng nhập vào tên của bạn!";
                MessageBox.Show(MessageToshow);
            }
        }
        //Cancel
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
        /// Skips submitting: the form closes, the one-time level-unlock reward is still checked,
        /// and Backpage returns to 1.
        /// </summary>
        private void tblCancelSubmit1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            grdSubmit.Visibility = System.Windows.Visibility.Collapsed;
            CheckShowNewLevelUnLock();//ham hien moi~ 1 lan nay

            Backpage = 1;
        }
        #region NewLevelUnLock
        /// <summary>
        /// Grants the level-unlock reward once per setting of the flag: one more bonus clock saved
        /// under "usertime", the unlock sound, and _timerNewLevelUnlock started. Clearing the flag
        /// means a successful submit and a cancel, which both call here, cannot grant it twice.
        /// </summary>
        void CheckShowNewLevelUnLock()
        {
            if (ShowNewLevelUnLock == true)
            {
                Global.UseClock = Global.UseClock + 1;
                UpdateFile("usertime", Global.UseClock.ToString());
                PlaySoundEF2("audio/newunlock.wav");
                _timerNewLevelUnlock.Start();
                ShowNewLevelUnLock = false; //chi hien thi 1 lan
            }
        }
        #endregion

        /// <summary>
        /// Sends the score. Both form buttons are disabled and the spinner is shown until
        /// webClientI_OpenReadCompleted restores them. The query carries the location, a
        /// maker-device name, Global.imei, Global.reg, the player name, FrogTapOK, and the level
        /// number "1" as both type and level.
        /// </summary>
        void GoiDiem()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            tblCancelSubmit1.IsHitTestVisible = false;
            processing2.Visibility = System.Windows.Visibility.Visible;
            string devicename = "";
            string level = "1";
            try
            {
                devicename = Microsoft.Phone.Info.DeviceStatus.DeviceManufacturer + "-" + Microsoft.Phone.Info.DeviceStatus.DeviceName;


                WebClient webClient_I;
                webClient_I = new WebClient();
                webClient_I.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientI_OpenReadCompleted);
                // The player name goes through Uri.EscapeDataString, so spaces and symbols stay
                // inside the user value. The final d parameter is the current second (0 to 59), so
                // requests sent in different seconds have different URLs.
                webClient_I.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/sendscore.php?location=" + Global.Location + "&device=" + devicename + "&userid=" + Global.imei + "&reg=" + Global.reg.ToString() + "&user=" + Uri.EscapeDataString(txtName.Text) + "&score=" + FrogTapOK.ToString() + "&type=" + level + "&level=" + level + "&d=" + DateTime.Now.Second.ToString()));
            }
            catch
            { //loi ket noi
                // If building or starting the request throws, a short message appears, StopPage
                // runs and the page navigates back instead of returning to the form.
                MessageBox.Show("Error!");
                StopPage();
                this.NavigationService.GoBack();
            }
        }
        void webClientI_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // The spinner is hidden and both buttons are enabled before parsing, so they come back
            // whether the reply succeeds, is empty or fails.
            processing2.Visibility = System.Windows.Visibility.Collapsed;
            tblSubmitBtn1.IsHitTestVisible = true;
            tblCancelSubmit1.IsHitTestVisible = true;
            try
            {
                StreamReader contentReader = null;
                contentReader = new StreamReader(e.Result);

                string re = contentReader.ReadToEnd();
                contentReader.Close();
                // A non-empty reply is taken as the new score list: it replaces
                // TapTheFrog\scorelv1.sys, the form closes and the one-time unlock reward is
                // checked. An empty reply keeps the form open and shows a message.
                if ((re != ""))
                {
                    IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication();
                    string filename1 = "scorelv1.sys";
                    appStorage.DeleteFile("TapTheFrog\\" + filename1);
                    StreamWriter writer1 = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename1, FileMode.Create, appStorage));
                    writer1.WriteLine(re.Trim());
                    writer1.Close();
                    appStorage.Dispose();


                    grdSubmit.Visibility = System.Windows.Visibility.Collapsed;

                    Backpage = 1;


                    CheckShowNewLevelUnLock();//ham hien moi~ 1 lan nay

                }
                else
                {
                    string MessageToshow = "Fail to get data from server!";
                    if(Global.lang=="vi")
                        MessageToshow = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(MessageToshow);
                }
            }

            catch
            { //loi ket noi
                string MessageToshow = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if(Global.lang=="vi")
                     MessageToshow = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                 MessageBox.Show(MessageToshow);
            }

        }
        #region Back_Refesh
        //Back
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
        private void imgBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Closes the scores grid and sets Backpage back to 1, the value used when no overlay
            // needs its own back handling.
            grdScores.Visibility = System.Windows.Visibility.Collapsed;

            Backpage = 1;
        }
        //Refesh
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
        private void imgReLoad_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            GetScores();
        }

        /// <summary>
        /// Fetches the score list for type 1. Like the d parameter in GoiDiem, timeget carries the
        /// current second; webClient_OpenReadCompleted handles the reply.
        /// </summary>
        void GetScores()
        {
            processing.Visibility = System.Windows.Visibility.Visible;
            WebClient webClient;
            webClient = new WebClient();
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            webClient.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/getscore.php?type=1&timeget=" + DateTime.Now.Second.ToString()));

        }
        void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing.Visibility = System.Windows.Visibility.Collapsed;
            try
            {
                StreamReader contentReader = null;
                contentReader = new StreamReader(e.Result);
                string re = contentReader.ReadToEnd();
                contentReader.Close();

                // Only a reply with non-blank content overwrites scorelv1.sys, and LoadScore then
                // redraws from that file. A blank reply leaves the old file in place and shows a
                // message.
                if ((re.Trim() != ""))
                {
                    IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication();
                    appStorage.DeleteFile("TapTheFrog\\scorelv1.sys");
                    StreamWriter writer1 = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\scorelv1.sys", FileMode.Create, appStorage));
                    writer1.WriteLine(re.Trim());
                    writer1.Close();
                    appStorage.Dispose();
                    
                    LoadScore();
                }
                else
                {
                    string MessageToshow = "Fail to get data from server!";
                    if(Global.lang=="vi")
                        MessageToshow = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(MessageToshow);

                }
            }

            catch
            { //loi ket noi
                string MessageToshow = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if(Global.lang=="vi")
                     MessageToshow = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                 MessageBox.Show(MessageToshow);
            }
        }
        #endregion
    }
}
