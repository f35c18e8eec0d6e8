/*
 * Runs the play round of the Game1 page. Loading the page resets every counter, timer and result
 * panel, then starts the looped music and the first board. During play, a timer now and then wakes
 * a frog listed in levearr to play its smile frames. A popped frog goes through FrogTap and
 * BatDauBum into its own pop timer, whose last tick hides the frog and calls BumOK. Each of the 20
 * frogs owns one change timer and one pop timer, and each timer has its own counter passed by ref
 * into the shared FrogChange and FrogBum. Backpage, the pause and help panels and GameBegin decide
 * what the back key and the resume paths do, and StopPage halts every timer and sound before the
 * page is left.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;

namespace TapTheFrog
{
    public partial class Game1 : PhoneApplicationPage
    {
        /// <summary>
        /// Sets up the page: texts, a fresh round, the looped level music and the first board.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            LoadLang();
            // The round reset runs before the music and ReloadLevel, so the first board is built
            // on zeroed counters and stopped timers.
            Khoitaolaigiatri();
            // Starts the looped track. The instance is kept in ambienceInstanceEF so StopPage can
            // stop and dispose it when the page is left.
            PlaySoundEF("audio/musiclevel.wav");

            ReloadLevel();
            CheckAchievement();
            // Shows the star total out of 25 in both text blocks of the pair, so TotalStar 7 gives
            // "7/25". The value is read after CheckAchievement has run.
            tblStar1.Text = Global.TotalStar.ToString() + "/25";
            tblStar2.Text = Global.TotalStar.ToString() + "/25";
        }

        /// <summary>
        /// Puts the round back to its start. Every restart path calls it before ReloadLevel, which
        /// moves Level from 0 to 1.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            // Backpage 0 puts OnBackKeyPress in its play mode, where the key toggles pause and
            // help.
            Backpage = 0;
            U1 = Global.AchievementsLV1Item12;
            U3 = Global.AchievementsLV1Item3;
            U4 = Global.AchievementsLV1Item4;

            // The best-score and bonus-time text blocks show the values Global holds now, written
            // to both blocks of each pair.
            tblNumBestScore1.Text = Global.HighscoreLevel1.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel1.ToString();
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();

            // All round timers stop before the counters below are reset, so nothing from the
            // previous round keeps ticking into the new one.
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            _timerLoadSmile.Stop();
            // A pop still running would end in BumOK and count against the new board.
            StopFrog();
            // The game countdown restarts at 20 and the time-up counter at 16. GameBegin false
            // keeps the pause and help resume paths from restarting _timerGame until it is set
            // again.
            FrogTapOK = 0;
            countaddTime = 0;
            countTimeUpShow = 16;
            countTimerGame = 20;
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
            Level = 0;
            countFrog = 0;
            FrogLevel = 0;
            // With countTimerGame at 20, the format "#0.00" writes "20.00" in both timer text
            // blocks.
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            UseClock = false;

            // All five star images go back to nensao.png, and both score texts to "0", before the
            // next board is shown.
            countSao = 0;
            _timerThanhTichSoConAnDuoc.Stop();
            countThanhTichSoConAnDuoc = 0;
            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));

            tblScore1.Text = "0";
            tblScore2.Text = "0";
        }

        /// <summary>
        /// Backpage 0 is play: the key opens or closes pause and help. Results (1) and the bonus
        /// offer leave the page; submit (2) and scores (3) go back to the results.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // grdAddTime is checked before Backpage, so the bonus offer leaves the page from any
            // state. StopPage runs and e.Cancel stays false, so the default back navigation goes
            // ahead.
            if (Backpage == 1 || grdAddTime.Visibility == Visibility.Visible)
                StopPage();
            else if (Backpage == 0)
            {
                // With pause or help open, back closes both and resumes. _timerLoadSmile always
                // restarts, while _timerGame restarts only once GameBegin is true, and cancelling
                // keeps the player on the page.
                if (grdPause.Visibility == Visibility.Visible || grdHelp.Visibility == Visibility.Visible)
                {
                    PlaySoundEF2("audio/tap.wav");
                    grdPause.Visibility = Visibility.Collapsed;
                    grdHelp.Visibility = Visibility.Collapsed;
                    _timerLoadSmile.Start();
                    if (GameBegin)
                        _timerGame.Start();
                    e.Cancel = true;
                }
                else
                {
                    // With nothing open, back opens pause instead of leaving, and the countdown
                    // and smile timer stop while pause is shown.
                    PlaySoundEF2("audio/tap.wav");
                    grdPause.Visibility = Visibility.Visible;
                    _timerGame.Stop();
                    _timerLoadSmile.Stop();
                    e.Cancel = true;
                }
            }
            else if (Backpage == 2)
            {
                // Leaving submit returns to the results (Backpage 1) and calls
                // CheckShowNewLevelUnLock on the way.
                grdSubmit.Visibility = Visibility.Collapsed;
                CheckShowNewLevelUnLock();
                Backpage = 1;
                e.Cancel = true;
            }
            else if (Backpage == 3)
            {
                // Scores close straight back to the results without that check. A Backpage value
                // outside 0 to 3 matches no branch, so back navigates away with e.Cancel false and
                // without StopPage.
                grdScores.Visibility = Visibility.Collapsed;
                Backpage = 1;
                e.Cancel = true;
            }
        }

        #region Pause_Help
        private void imgPause_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Does what the back key does when nothing is open, plus a vibration; it does not
            // check whether pause is already showing.
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Visible;
            _timerGame.Stop();
            _timerLoadSmile.Stop();
        }
        private void imgMenuPause1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The image and its text block share one handler, so both behave alike.
            tblPauseMenu1B_Tap(sender, e);
        }
        private void imgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The timers stop before help is shown, as for pause, so the countdown does not run
            // while help covers the board.
            _timerGame.Stop();
            _timerLoadSmile.Stop();
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Closing help resumes the same way as closing pause.
        /// </summary>
        private void imgBgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // _timerLoadSmile resumes in every case, while _timerGame waits for GameBegin, so help
            // opened before the round begins does not start the countdown.
            _timerLoadSmile.Start();
            if (GameBegin)
                _timerGame.Start();
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Collapsed;
        }
        #endregion

        /// <summary>
        /// Fills levearr with the frogs SetLevel shows for lv, in the same level groups.
        /// </summary>
        private void CheckArrLevel(int lv)
        {
            // Levels 1 to 25 repeat in a cycle of nine. For example, lv 12 matches the third
            // branch and gives eight frogs, {2, 3, 4, 5, 10, 11, 12, 13}. Every lv from 26 up
            // takes the fifteen-frog list of the eighth branch. A lv below 1 matches no branch and
            // leaves levearr as it was. The numbers are the 1 to 20 imgEch indexes that
            // _timerLoadSmile_Tick dispatches on.
            if (lv == 1 || lv == 10 || lv == 19)
                levearr = new int[] { 3, 4, 11, 12 };
            else if (lv == 2 || lv == 11 || lv == 20)
                levearr = new int[] { 3, 4, 5, 11, 12, 13 };
            else if (lv == 3 || lv == 12 || lv == 21)
                levearr = new int[] { 2, 3, 4, 5, 10, 11, 12, 13 };
            else if (lv == 4 || lv == 13 || lv == 22)
                levearr = new int[] { 3, 4, 5, 11, 12, 13, 17, 18, 19 };
            else if (lv == 5 || lv == 14 || lv == 23)
                levearr = new int[] { 2, 3, 4, 5, 6, 10, 11, 12, 13, 14 };
            else if (lv == 6 || lv == 15 || lv == 24)
                levearr = new int[] { 2, 3, 4, 5, 10, 11, 12, 13, 16, 17, 18, 19 };
            else if (lv == 7 || lv == 16 || lv == 25)
                levearr = new int[] { 1, 2, 3, 4, 5, 6, 7, 9, 10, 11, 12, 13, 14, 15 };
            else if (lv == 8 || lv == 17 || lv >= 26)
                levearr = new int[] { 2, 3, 4, 5, 6, 10, 11, 12, 13, 14, 16, 17, 18, 19, 20 };
            else if (lv == 9 || lv == 18)
                levearr = new int[] { 8, 9, 10, 11, 12, 13, 14, 15 };
        }

        /// <summary>
        /// A frog with no hat left is popped: it scores, counts toward the board and the frog
        /// total, takes no more taps, and its pop animation starts. The animation ends in BumOK.
        /// </summary>
        private void FrogTap(int frog)
        {
            // The counters move and the splat plays before the dispatch, so a frog number outside
            // 1 to 20 still counts and sounds but starts no animation.
            FrogTapOK++;
            countFrog++;
            U1++;
            PlaySoundEF2("audio/splat_1.wav");
            if (frog == 1)
                BatDauBum(imgEch1, _timerFrogChange1, ref countFrogChange1, _timerFrogBum1, ref countFrogBum1);
            else if (frog == 2)
                BatDauBum(imgEch2, _timerFrogChange2, ref countFrogChange2, _timerFrogBum2, ref countFrogBum2);
            else if (frog == 3)
                BatDauBum(imgEch3, _timerFrogChange3, ref countFrogChange3, _timerFrogBum3, ref countFrogBum3);
            else if (frog == 4)
                BatDauBum(imgEch4, _timerFrogChange4, ref countFrogChange4, _timerFrogBum4, ref countFrogBum4);
            else if (frog == 5)
                BatDauBum(imgEch5, _timerFrogChange5, ref countFrogChange5, _timerFrogBum5, ref countFrogBum5);
            else if (frog == 6)
                BatDauBum(imgEch6, _timerFrogChange6, ref countFrogChange6, _timerFrogBum6, ref countFrogBum6);
            else if (frog == 7)
                BatDauBum(imgEch7, _timerFrogChange7, ref countFrogChange7, _timerFrogBum7, ref countFrogBum7);
            else if (frog == 8)
                BatDauBum(imgEch8, _timerFrogChange8, ref countFrogChange8, _timerFrogBum8, ref countFrogBum8);
            else if (frog == 9)
                BatDauBum(imgEch9, _timerFrogChange9, ref countFrogChange9, _timerFrogBum9, ref countFrogBum9);
            else if (frog == 10)
                BatDauBum(imgEch10, _timerFrogChange10, ref countFrogChange10, _timerFrogBum10, ref countFrogBum10);
            else if (frog == 11)
                BatDauBum(imgEch11, _timerFrogChange11, ref countFrogChange11, _timerFrogBum11, ref countFrogBum11);
            else if (frog == 12)
                BatDauBum(imgEch12, _timerFrogChange12, ref countFrogChange12, _timerFrogBum12, ref countFrogBum12);
            else if (frog == 13)
                BatDauBum(imgEch13, _timerFrogChange13, ref countFrogChange13, _timerFrogBum13, ref countFrogBum13);
            else if (frog == 14)
                BatDauBum(imgEch14, _timerFrogChange14, ref countFrogChange14, _timerFrogBum14, ref countFrogBum14);
            else if (frog == 15)
                BatDauBum(imgEch15, _timerFrogChange15, ref countFrogChange15, _timerFrogBum15, ref countFrogBum15);
            else if (frog == 16)
                BatDauBum(imgEch16, _timerFrogChange16, ref countFrogChange16, _timerFrogBum16, ref countFrogBum16);
            else if (frog == 17)
                BatDauBum(imgEch17, _timerFrogChange17, ref countFrogChange17, _timerFrogBum17, ref countFrogBum17);
            else if (frog == 18)
                BatDauBum(imgEch18, _timerFrogChange18, ref countFrogChange18, _timerFrogBum18, ref countFrogBum18);
            else if (frog == 19)
                BatDauBum(imgEch19, _timerFrogChange19, ref countFrogChange19, _timerFrogBum19, ref countFrogBum19);
            else if (frog == 20)
                BatDauBum(imgEch20, _timerFrogChange20, ref countFrogChange20, _timerFrogBum20, ref countFrogBum20);
        }
        private void BatDauBum(Image img, DispatcherTimer change, ref int countChange, DispatcherTimer bum, ref int countBum)
        {
            // Turning off hit testing blocks further taps and also makes LoadSmile skip this frog
            // from now on.
            img.IsHitTestVisible = false;
            // Both timers write img.Source, so the change timer must stop; left running, its smile
            // frames would overwrite the pop frames.
            change.Stop();
            // Both counts restart at 0, so the pop shows from frame 1, and a later smile on this
            // image also begins at frame 1.
            countChange = 0;
            countBum = 0;
            bum.Start();
        }

        /// <summary>
        /// Picture name of a frog for its hat value and colour: no hat (0), green hat (1), yellow
        /// hat (4) and yellow hat after its first tap (3). The colour letters are Game2's; MauEch 0
        /// is the green frog.
        /// </summary>
        private string TenEch(int cap, int mau)
        {
            // Any mau other than 2, 3 or 4, including 0 and 1, keeps "g".
            string ech = "g";
            if (mau == 2)
                ech = "b";
            else if (mau == 3)
                ech = "o";
            else if (mau == 4)
                ech = "p";
            // Any cap other than 1, 4 or 3 adds no suffix. For example, cap 4 with mau 3 gives
            // "ob1_", and cap 0 with mau 2 gives "b".
            if (cap == 1)
                ech = ech + "a1_";
            else if (cap == 4)
                ech = ech + "b1_";
            else if (cap == 3)
                ech = ech + "b2_";
            return ech;
        }
        private BitmapImage KiemtraEch(int cap, int mau)
        {
            // The still picture is frame 1 of the name, so cap 1 with mau 0 loads
            // Images/ga1_1.png.
            return new BitmapImage(new Uri("/TapTheFrog;component/Images/" + TenEch(cap, mau) + "1.png", UriKind.Relative));
        }

        /// <summary>
        /// Now and then a frog of the board still waiting to be popped croaks and plays its smile
        /// animation.
        /// </summary>
        private void _timerLoadSmile_Tick(object sender, EventArgs e)
        {
            // The first RandomNumber call gates the tick: only results other than 1 go on to pick
            // a frog.
            if (RandomNumber(0, 3) != 1)
            {
                // The picked index goes straight into levearr, which must already hold a non-empty
                // list from CheckArrLevel when this timer ticks.
                int frog = levearr[RandomNumber(0, levearr.Length)];
                if (frog == 1)
                    LoadSmile(imgEch1, _timerFrogChange1);
                else if (frog == 2)
                    LoadSmile(imgEch2, _timerFrogChange2);
                else if (frog == 3)
                    LoadSmile(imgEch3, _timerFrogChange3);
                else if (frog == 4)
                    LoadSmile(imgEch4, _timerFrogChange4);
                else if (frog == 5)
                    LoadSmile(imgEch5, _timerFrogChange5);
                else if (frog == 6)
                    LoadSmile(imgEch6, _timerFrogChange6);
                else if (frog == 7)
                    LoadSmile(imgEch7, _timerFrogChange7);
                else if (frog == 8)
                    LoadSmile(imgEch8, _timerFrogChange8);
                else if (frog == 9)
                    LoadSmile(imgEch9, _timerFrogChange9);
                else if (frog == 10)
                    LoadSmile(imgEch10, _timerFrogChange10);
                else if (frog == 11)
                    LoadSmile(imgEch11, _timerFrogChange11);
                else if (frog == 12)
                    LoadSmile(imgEch12, _timerFrogChange12);
                else if (frog == 13)
                    LoadSmile(imgEch13, _timerFrogChange13);
                else if (frog == 14)
                    LoadSmile(imgEch14, _timerFrogChange14);
                else if (frog == 15)
                    LoadSmile(imgEch15, _timerFrogChange15);
                else if (frog == 16)
                    LoadSmile(imgEch16, _timerFrogChange16);
                else if (frog == 17)
                    LoadSmile(imgEch17, _timerFrogChange17);
                else if (frog == 18)
                    LoadSmile(imgEch18, _timerFrogChange18);
                else if (frog == 19)
                    LoadSmile(imgEch19, _timerFrogChange19);
                else if (frog == 20)
                    LoadSmile(imgEch20, _timerFrogChange20);
            }
        }
        private void LoadSmile(Image img, DispatcherTimer change)
        {
            // Popped frogs, whose hit testing BatDauBum turned off, are skipped without a sound,
            // so a tick may do nothing at all.
            if (img.IsHitTestVisible == true)
            {
                // The croak file is named from a second RandomNumber result, as audio/ech<n>.wav.
                PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                // The change timer is started without resetting its counter, so it goes on from
                // whatever count it holds.
                change.Start();
            }
        }

        #region Frog Change / Bum
        /// <summary>
        /// Ticks 1 to 20 show the frames of the frog's own picture; the 21st rests it on frame 1.
        /// </summary>
        private void FrogChange(DispatcherTimer timer, ref int count, Image img, int cap, int mau)
        {
            // For example, with cap 0 and mau 2, ticks 1 to 20 load b1.png to b20.png. Tick 21
            // stops the timer, loads b1.png through KiemtraEch and sets count back to 0 for the
            // next smile.
            count++;
            if (count > 20)
            {
                timer.Stop();
                img.Source = KiemtraEch(cap, mau);
                count = 0;
            }
            else
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + TenEch(cap, mau) + count + ".png", UriKind.Relative));
        }
        /// <summary>
        /// Ticks 1 to 9 show the pop frames (Game2's green cl_1_ frames); the 10th hides the frog
        /// and hands it to BumOK.
        /// </summary>
        private void FrogBum(DispatcherTimer timer, ref int count, Image img, int frog)
        {
            // The counter resets and the timer stops before BumOK is called, so each pop ends once
            // and the image is already hidden when BumOK runs.
            count++;
            if (count > 9)
            {
                count = 0;
                timer.Stop();
                img.Visibility = Visibility.Collapsed;
                BumOK(frog);
            }
            else
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/cl_1_" + count + ".png", UriKind.Relative));
        }
        /// <summary>
        /// Each frog's handler binds its own timer, counter and image. CapEch and MauEch are read
        /// anew at every tick, so a hat or colour change shows from the next frame on.
        /// </summary>
        private void _timerFrogChange1_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange1, ref countFrogChange1, imgEch1, CapEch1, MauEch1); }
        private void _timerFrogChange2_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange2, ref countFrogChange2, imgEch2, CapEch2, MauEch2); }
        private void _timerFrogChange3_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange3, ref countFrogChange3, imgEch3, CapEch3, MauEch3); }
        private void _timerFrogChange4_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange4, ref countFrogChange4, imgEch4, CapEch4, MauEch4); }
        private void _timerFrogChange5_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange5, ref countFrogChange5, imgEch5, CapEch5, MauEch5); }
        private void _timerFrogChange6_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange6, ref countFrogChange6, imgEch6, CapEch6, MauEch6); }
        private void _timerFrogChange7_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange7, ref countFrogChange7, imgEch7, CapEch7, MauEch7); }
        private void _timerFrogChange8_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange8, ref countFrogChange8, imgEch8, CapEch8, MauEch8); }
        private void _timerFrogChange9_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange9, ref countFrogChange9, imgEch9, CapEch9, MauEch9); }
        private void _timerFrogChange10_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange10, ref countFrogChange10, imgEch10, CapEch10, MauEch10); }
        private void _timerFrogChange11_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange11, ref countFrogChange11, imgEch11, CapEch11, MauEch11); }
        private void _timerFrogChange12_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange12, ref countFrogChange12, imgEch12, CapEch12, MauEch12); }
        private void _timerFrogChange13_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange13, ref countFrogChange13, imgEch13, CapEch13, MauEch13); }
        private void _timerFrogChange14_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange14, ref countFrogChange14, imgEch14, CapEch14, MauEch14); }
        private void _timerFrogChange15_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange15, ref countFrogChange15, imgEch15, CapEch15, MauEch15); }
        private void _timerFrogChange16_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange16, ref countFrogChange16, imgEch16, CapEch16, MauEch16); }
        private void _timerFrogChange17_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange17, ref countFrogChange17, imgEch17, CapEch17, MauEch17); }
        private void _timerFrogChange18_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange18, ref countFrogChange18, imgEch18, CapEch18, MauEch18); }
        private void _timerFrogChange19_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange19, ref countFrogChange19, imgEch19, CapEch19, MauEch19); }
        private void _timerFrogChange20_Tick(object sender, EventArgs e) { FrogChange(_timerFrogChange20, ref countFrogChange20, imgEch20, CapEch20, MauEch20); }
        /// <summary>
        /// The number passed is the frog that BumOK receives, and it matches the index of the image
        /// handed in.
        /// </summary>
        private void _timerFrogBum1_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum1, ref countFrogBum1, imgEch1, 1); }
        private void _timerFrogBum2_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum2, ref countFrogBum2, imgEch2, 2); }
        private void _timerFrogBum3_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum3, ref countFrogBum3, imgEch3, 3); }
        private void _timerFrogBum4_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum4, ref countFrogBum4, imgEch4, 4); }
        private void _timerFrogBum5_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum5, ref countFrogBum5, imgEch5, 5); }
        private void _timerFrogBum6_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum6, ref countFrogBum6, imgEch6, 6); }
        private void _timerFrogBum7_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum7, ref countFrogBum7, imgEch7, 7); }
        private void _timerFrogBum8_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum8, ref countFrogBum8, imgEch8, 8); }
        private void _timerFrogBum9_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum9, ref countFrogBum9, imgEch9, 9); }
        private void _timerFrogBum10_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum10, ref countFrogBum10, imgEch10, 10); }
        private void _timerFrogBum11_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum11, ref countFrogBum11, imgEch11, 11); }
        private void _timerFrogBum12_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum12, ref countFrogBum12, imgEch12, 12); }
        private void _timerFrogBum13_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum13, ref countFrogBum13, imgEch13, 13); }
        private void _timerFrogBum14_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum14, ref countFrogBum14, imgEch14, 14); }
        private void _timerFrogBum15_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum15, ref countFrogBum15, imgEch15, 15); }
        private void _timerFrogBum16_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum16, ref countFrogBum16, imgEch16, 16); }
        private void _timerFrogBum17_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum17, ref countFrogBum17, imgEch17, 17); }
        private void _timerFrogBum18_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum18, ref countFrogBum18, imgEch18, 18); }
        private void _timerFrogBum19_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum19, ref countFrogBum19, imgEch19, 19); }
        private void _timerFrogBum20_Tick(object sender, EventArgs e) { FrogBum(_timerFrogBum20, ref countFrogBum20, imgEch20, 20); }
        #endregion

        #region Funtion Sound EF
        /// <summary>
        /// Only a NullReferenceException is caught, and Sound then stays null; other exceptions
        /// from reading or decoding the resource pass to the caller.
        /// </summary>
        void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            Sound = null;
            try
            {
                StreamResourceInfo sri = App.GetResourceStream(new System.Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(sri.Stream);
                // The stream can be closed at once because FromStream has already read the wave
                // data into the SoundEffect.
                sri.Stream.Close();
            }
            catch (NullReferenceException) { }
        }
        void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
        {
            Sound = null;
            SoundInstance = null;
            try
            {
                LoadSoundEF(SoundFilePath, out Sound);
                // A null Sound from LoadSoundEF throws here and is caught, so in that case both
                // outputs come back null.
                SoundInstance = Sound.CreateInstance();
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Looped playback, for the level music.
        /// </summary>
        private void PlaySoundEF(string filename)
        {
            // With Global.sound off, nothing is loaded and the two fields keep whatever they held
            // before.
            if (Global.sound)
            {
                LoadSoundInstanceEF(filename, out ambienceSoundEF, out ambienceInstanceEF);
                ambienceInstanceEF.Volume = 1.0f;
                // IsLooped is set before Play, since XNA does not allow changing it after the
                // instance has first played.
                ambienceInstanceEF.IsLooped = true;
                ambienceInstanceEF.Play();
            }
        }
        /// <summary>
        /// One-shot playback for effects.
        /// </summary>
        private void PlaySoundEF2(string filename2)
        {
            if (Global.sound)
            {
                // Each effect loads a new SoundEffect and replaces ambienceSoundEF2 and
                // ambienceInstanceEF2, so StopPage reaches only the effect started last.
                LoadSoundInstanceEF(filename2, out ambienceSoundEF2, out ambienceInstanceEF2);
                ambienceInstanceEF2.Volume = 1.0f;
                ambienceInstanceEF2.IsLooped = false;
                ambienceInstanceEF2.Play();
            }
        }
        #endregion

        /// <summary>
        /// Stops every timer of the page and its sounds before it is left.
        /// </summary>
        private void StopPage()
        {
            // Every page timer, the frog timers included, stops first, so no tick fires after the
            // page is left even when the sound cleanup below throws.
            _timerNewLevelUnlock.Stop();
            _timerShowUnlockAchivements.Stop();
            _timerThanhTichSoConAnDuoc.Stop();
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            _timerLoadSmile.Stop();
            StopFrog();
            // The first call that throws ends the block and its exception is swallowed, so the
            // sound objects after it are left as they are.
            try
            {
                ambienceInstanceEF.Stop();
                ambienceInstanceEF.Dispose();
                ambienceSoundEF.Dispose();
                ambienceInstanceEF2.Stop();
                ambienceInstanceEF2.Dispose();
                ambienceSoundEF2.Dispose();
            }
            catch { }
        }
        private void StopFrog()
        {
            // Stops the 20 change timers and the 20 pop timers but leaves their counters. Only
            // BatDauBum and a finished FrogChange or FrogBum reset those counters.
            _timerFrogChange1.Stop(); _timerFrogChange2.Stop(); _timerFrogChange3.Stop(); _timerFrogChange4.Stop(); _timerFrogChange5.Stop();
            _timerFrogChange6.Stop(); _timerFrogChange7.Stop(); _timerFrogChange8.Stop(); _timerFrogChange9.Stop(); _timerFrogChange10.Stop();
            _timerFrogChange11.Stop(); _timerFrogChange12.Stop(); _timerFrogChange13.Stop(); _timerFrogChange14.Stop(); _timerFrogChange15.Stop();
            _timerFrogChange16.Stop(); _timerFrogChange17.Stop(); _timerFrogChange18.Stop(); _timerFrogChange19.Stop(); _timerFrogChange20.Stop();
            _timerFrogBum1.Stop(); _timerFrogBum2.Stop(); _timerFrogBum3.Stop(); _timerFrogBum4.Stop(); _timerFrogBum5.Stop();
            _timerFrogBum6.Stop(); _timerFrogBum7.Stop(); _timerFrogBum8.Stop(); _timerFrogBum9.Stop(); _timerFrogBum10.Stop();
            _timerFrogBum11.Stop(); _timerFrogBum12.Stop(); _timerFrogBum13.Stop(); _timerFrogBum14.Stop(); _timerFrogBum15.Stop();
            _timerFrogBum16.Stop(); _timerFrogBum17.Stop(); _timerFrogBum18.Stop(); _timerFrogBum19.Stop(); _timerFrogBum20.Stop();
        }
    }
}
