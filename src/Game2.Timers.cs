/*
 * Runs the timed sequences of the Game2 page through timer tick handlers: the round countdown, the
 * time-up and add-time animations, the bonus-second animation with its level reload, the
 * end-of-round score count-up that lights stars, saves scores and unlocks levels, and a short
 * reset after unlocks are shown. Each handler advances a counter field on every tick, acts at
 * particular counts, and most stop their own timer and reset the counter when done, so the next
 * Start replays from the first frame. Handlers hand off by starting other timers: _timerGame
 * reaching zero starts _timerTimeUpShow once, which starts _timerAddTime, and _timerInsertTimer
 * starts _timerReloadLevel, which restarts _timerLoadSmile. Sound effects are loaded from packaged
 * resources into fields that StopPage later stops and disposes, along with halting every timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {


        #region smidles - Disable - EnableFrog


        /// <summary>
        /// Lets taps reach the 32 frog images and the 32 background images again.
        /// _timerReloadLevel_Tick calls it only at its last step, after the level has been rebuilt,
        /// so no frog can be tapped while it is being reset.
        /// </summary>
        private void EnableFrog()
        {
            imgEch1.IsHitTestVisible = true;
            imgEch2.IsHitTestVisible = true;
            imgEch3.IsHitTestVisible = true;
            imgEch4.IsHitTestVisible = true;
            imgEch5.IsHitTestVisible = true;
            imgEch6.IsHitTestVisible = true;
            imgEch7.IsHitTestVisible = true;
            imgEch8.IsHitTestVisible = true;
            imgEch9.IsHitTestVisible = true;
            imgEch10.IsHitTestVisible = true;
            imgEch11.IsHitTestVisible = true;
            imgEch12.IsHitTestVisible = true;
            imgEch13.IsHitTestVisible = true;
            imgEch14.IsHitTestVisible = true;
            imgEch15.IsHitTestVisible = true;
            imgEch16.IsHitTestVisible = true;
            imgEch17.IsHitTestVisible = true;
            imgEch18.IsHitTestVisible = true;
            imgEch19.IsHitTestVisible = true;
            imgEch20.IsHitTestVisible = true;
            imgEch21.IsHitTestVisible = true;
            imgEch22.IsHitTestVisible = true;
            imgEch23.IsHitTestVisible = true;
            imgEch24.IsHitTestVisible = true;
            imgEch25.IsHitTestVisible = true;
            imgEch26.IsHitTestVisible = true;
            imgEch27.IsHitTestVisible = true;
            imgEch28.IsHitTestVisible = true;
            imgEch29.IsHitTestVisible = true;
            imgEch30.IsHitTestVisible = true;
            imgEch31.IsHitTestVisible = true;
            imgEch32.IsHitTestVisible = true;

            // The background images are switched along with the frog images. When frogs are added
            // or removed, keep this list, the one above and both lists in DisableFrog in step.
            imgBgEch1.IsHitTestVisible = true;
            imgBgEch2.IsHitTestVisible = true;
            imgBgEch3.IsHitTestVisible = true;
            imgBgEch4.IsHitTestVisible = true;
            imgBgEch5.IsHitTestVisible = true;
            imgBgEch6.IsHitTestVisible = true;
            imgBgEch7.IsHitTestVisible = true;
            imgBgEch8.IsHitTestVisible = true;
            imgBgEch9.IsHitTestVisible = true;
            imgBgEch10.IsHitTestVisible = true;
            imgBgEch11.IsHitTestVisible = true;
            imgBgEch12.IsHitTestVisible = true;
            imgBgEch13.IsHitTestVisible = true;
            imgBgEch14.IsHitTestVisible = true;
            imgBgEch15.IsHitTestVisible = true;
            imgBgEch16.IsHitTestVisible = true;
            imgBgEch17.IsHitTestVisible = true;
            imgBgEch18.IsHitTestVisible = true;
            imgBgEch19.IsHitTestVisible = true;
            imgBgEch20.IsHitTestVisible = true;
            imgBgEch21.IsHitTestVisible = true;
            imgBgEch22.IsHitTestVisible = true;
            imgBgEch23.IsHitTestVisible = true;
            imgBgEch24.IsHitTestVisible = true;
            imgBgEch25.IsHitTestVisible = true;
            imgBgEch26.IsHitTestVisible = true;
            imgBgEch27.IsHitTestVisible = true;
            imgBgEch28.IsHitTestVisible = true;
            imgBgEch29.IsHitTestVisible = true;
            imgBgEch30.IsHitTestVisible = true;
            imgBgEch31.IsHitTestVisible = true;
            imgBgEch32.IsHitTestVisible = true;
        }

        /// <summary>
        /// Mirror of EnableFrog that blocks taps on the same 64 images by turning their hit testing
        /// off.
        /// </summary>
        private void DisableFrog()
        {
            imgEch1.IsHitTestVisible = false;
            imgEch2.IsHitTestVisible = false;
            imgEch3.IsHitTestVisible = false;
            imgEch4.IsHitTestVisible = false;
            imgEch5.IsHitTestVisible = false;
            imgEch6.IsHitTestVisible = false;
            imgEch7.IsHitTestVisible = false;
            imgEch8.IsHitTestVisible = false;
            imgEch9.IsHitTestVisible = false;
            imgEch10.IsHitTestVisible = false;
            imgEch11.IsHitTestVisible = false;
            imgEch12.IsHitTestVisible = false;
            imgEch13.IsHitTestVisible = false;
            imgEch14.IsHitTestVisible = false;
            imgEch15.IsHitTestVisible = false;
            imgEch16.IsHitTestVisible = false;
            imgEch17.IsHitTestVisible = false;
            imgEch18.IsHitTestVisible = false;
            imgEch19.IsHitTestVisible = false;
            imgEch20.IsHitTestVisible = false;
            imgEch21.IsHitTestVisible = false;
            imgEch22.IsHitTestVisible = false;
            imgEch23.IsHitTestVisible = false;
            imgEch24.IsHitTestVisible = false;
            imgEch25.IsHitTestVisible = false;
            imgEch26.IsHitTestVisible = false;
            imgEch27.IsHitTestVisible = false;
            imgEch28.IsHitTestVisible = false;
            imgEch29.IsHitTestVisible = false;
            imgEch30.IsHitTestVisible = false;
            imgEch31.IsHitTestVisible = false;
            imgEch32.IsHitTestVisible = false;

            imgBgEch1.IsHitTestVisible = false;
            imgBgEch2.IsHitTestVisible = false;
            imgBgEch3.IsHitTestVisible = false;
            imgBgEch4.IsHitTestVisible = false;
            imgBgEch5.IsHitTestVisible = false;
            imgBgEch6.IsHitTestVisible = false;
            imgBgEch7.IsHitTestVisible = false;
            imgBgEch8.IsHitTestVisible = false;
            imgBgEch9.IsHitTestVisible = false;
            imgBgEch10.IsHitTestVisible = false;
            imgBgEch11.IsHitTestVisible = false;
            imgBgEch12.IsHitTestVisible = false;
            imgBgEch13.IsHitTestVisible = false;
            imgBgEch14.IsHitTestVisible = false;
            imgBgEch15.IsHitTestVisible = false;
            imgBgEch16.IsHitTestVisible = false;
            imgBgEch17.IsHitTestVisible = false;
            imgBgEch18.IsHitTestVisible = false;
            imgBgEch19.IsHitTestVisible = false;
            imgBgEch20.IsHitTestVisible = false;
            imgBgEch21.IsHitTestVisible = false;
            imgBgEch22.IsHitTestVisible = false;
            imgBgEch23.IsHitTestVisible = false;
            imgBgEch24.IsHitTestVisible = false;
            imgBgEch25.IsHitTestVisible = false;
            imgBgEch26.IsHitTestVisible = false;
            imgBgEch27.IsHitTestVisible = false;
            imgBgEch28.IsHitTestVisible = false;
            imgBgEch29.IsHitTestVisible = false;
            imgBgEch30.IsHitTestVisible = false;
            imgBgEch31.IsHitTestVisible = false;
            imgBgEch32.IsHitTestVisible = false;

        }

        #endregion

      
        /// <summary>
        /// Holds the unlock display for a fixed number of ticks. The counter starts at 0, so the
        /// fourth tick makes it 4, which is greater than 3; SetDefaultUnlock then runs and the
        /// counter is reset before the timer stops, ready for the next start.
        /// </summary>
        private void _timerShowUnlockAchivements_Tick(object sender, EventArgs e)
        {
            countShowUnlockAchivements++;
            if (countShowUnlockAchivements > 3)
            {
                SetDefaultUnlock();
                countShowUnlockAchivements = 0;
                _timerShowUnlockAchivements.Stop();
            }
        }

        /// <summary>
        /// Plays the end-of-round result as a counted animation, one step per tick, with
        /// countThanhTichSoConAnDuoc as the clock. Ticks 1 to FrogTapOK show the running score,
        /// tick FrogTapOK+1 plays the final count sound, and every later tick advances countSao.
        /// Stars are checked at countSao 5, 10, 15, 20 and 25, scores are saved at 30, and the run
        /// finishes at 32 because 31 matches no branch. For example, with FrogTapOK = 12 the score
        /// shows 1 to 12 on ticks 1 to 12, tick 18 checks the first star, tick 43 saves and tick 45
        /// ends.
        /// </summary>
        private void _timerThanhTichSoConAnDuoc_Tick(object sender, EventArgs e)
        {
            countThanhTichSoConAnDuoc++;
            if (countThanhTichSoConAnDuoc > FrogTapOK)
            {
                if (countThanhTichSoConAnDuoc == FrogTapOK + 1)
                    PlaySoundEF2("audio/counter-last.wav");
                else
                {
                    // countSao counts only the ticks after the final count sound. The five-tick
                    // spacing between star checks sets the rhythm of the star reveal.
                    countSao++;
                    if (countSao == 5)
                    {
                        // Each star is tested against its own threshold in ansao2. Sao keeps the
                        // number of the last star that lit, and that number later picks the claps
                        // file, so Sao = 3 plays claps3.wav.
                        if (FrogTapOK >= Global.ansao2[0])
                        {
                            Sao = 1;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }
                    else if (countSao == 10)
                    {
                        if (FrogTapOK >= Global.ansao2[1])
                        {
                            Sao = 2;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }
                    else if (countSao == 15)
                    {
                        if (FrogTapOK >= Global.ansao2[2])
                        {
                            Sao = 3;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }
                    else if (countSao == 20)
                    {
                        if (FrogTapOK >= Global.ansao2[3])
                        {
                            Sao = 4;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }
                    else if (countSao == 25)
                    {
                        if (FrogTapOK >= Global.ansao2[4])
                        {
                            Sao = 5;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }
                    else if (countSao == 30)
                    {
                        // The best score is replaced only when it is strictly beaten, so tying it
                        // does not open the submit panel. Backpage = 2 marks the panel as open,
                        // and the unlock display further down is held back while it stays 2.
                        if (FrogTapOK > Global.HighscoreLevel2)
                        {
                            UpdateFile("highscorelevel2", FrogTapOK.ToString());
                            Global.HighscoreLevel2 = FrogTapOK;
                            tblNumBestScore1.Text = Global.HighscoreLevel2.ToString();
                            tblNumBestScore2.Text = Global.HighscoreLevel2.ToString();
                            PlaySoundEF2("audio/counter-last.wav");
                            grdSubmit.Visibility = System.Windows.Visibility.Visible;
                            Backpage = 2;
                        }

                        // ScoreLevel2 is a second stored value with the same strictly-greater
                        // rule, saved under its own key.
                        if (FrogTapOK > Global.ScoreLevel2)
                        {
                            UpdateFile("Scorelevel2", FrogTapOK.ToString());
                            Global.ScoreLevel2 = FrogTapOK;
                        }
                        // The running total grows only while it is below 2000, so the last
                        // addition can pass that mark. For example, 1990 + 25 stores 2015, and
                        // after that it no longer changes.
                        if (Global.AchievementsLV2Item12 < 2000)
                        {
                            Global.AchievementsLV2Item12 = Global.AchievementsLV2Item12 + FrogTapOK;
                            UpdateFile("AchievementsLV2Item12", Global.AchievementsLV2Item12.ToString());
                        }

                    }
                    else if (countSao >= 32)
                    {
                        // Clapping plays only when at least one star lit this round, because Sao
                        // stays 0 otherwise.
                        if (Sao != 0)
                            PlaySoundEF2("audio/claps" + Sao + ".wav");
                        // All three counters are reset before the timer stops, so the next result
                        // animation starts again from tick 1.
                        countSao = 0; Sao = 0; countThanhTichSoConAnDuoc = 0;
                        _timerThanhTichSoConAnDuoc.Stop();
                        // CheckStar runs after the scores were saved at countSao 30, so TotalStar
                        // already includes a new high score from this round before the unlock
                        // thresholds are compared.
                        CheckAchievement();
                        CheckStar();
                        // Because these tests are else-if, Global.Cua moves at most one step per
                        // round. Even if TotalStar meets both DKMoKhoa[0] and DKMoKhoa[1], Cua
                        // goes from 1 only to 2. When Cua is 6, no branch applies.
                        if (Global.Cua == 1 && Global.TotalStar >= Global.DKMoKhoa[0])
                        {
                            Global.Cua = 2;
                            ShowNewLevelUnLock = true;
                        }
                        else if (Global.Cua == 2 && Global.TotalStar >= Global.DKMoKhoa[1])
                        {
                            Global.Cua = 3;
                            ShowNewLevelUnLock = true;
                        }
                        else if (Global.Cua == 3 && Global.TotalStar >= Global.DKMoKhoa[2])
                        {
                            Global.Cua = 4;
                            ShowNewLevelUnLock = true;
                        }
                        else if (Global.Cua == 4 && Global.TotalStar >= Global.DKMoKhoa[3])
                        {
                            Global.Cua = 5;
                            ShowNewLevelUnLock = true;
                        }
                        else if (Global.Cua == 5 && Global.TotalStar >= Global.DKMoKhoa[4])
                        {
                            Global.Cua = 6;
                            ShowNewLevelUnLock = true;
                        }
                        // With the submit panel closed or never opened, the unlock is shown now.
                        if (Backpage != 2) CheckShowNewLevelUnLock();
                        // The divisor 25 matches the most CheckStar can count: five levels with
                        // five thresholds each.
                        tblStar1.Text = Global.TotalStar.ToString() + "/25";
                        tblStar2.Text = Global.TotalStar.ToString() + "/25";
                    }
                }
            }
            else
            {
                // While still counting, both score labels show the tick number, which climbs by
                // one per tick up to FrogTapOK.
                tblScore1.Text = countThanhTichSoConAnDuoc.ToString();
                tblScore2.Text = countThanhTichSoConAnDuoc.ToString();
                PlaySoundEF2("audio/counter.wav");
            }
        }
        /// <summary>
        /// Rebuilds TotalStar from zero using the saved high scores of all five levels. Each of the
        /// five thresholds a level's high score meets adds one star. For example, a level whose
        /// high score meets three of its five thresholds adds 3, and the total can reach 25.
        /// </summary>
        void CheckStar()
        {
            Global.TotalStar = 0;
            for (int i = 0; i < 5; i++)
            {
                if (Global.HighscoreLevel1 >= Global.ansao1[i]) Global.TotalStar++;
                if (Global.HighscoreLevel2 >= Global.ansao2[i]) Global.TotalStar++;
                if (Global.HighscoreLevel3 >= Global.ansao3[i]) Global.TotalStar++;
                if (Global.HighscoreLevel4 >= Global.ansao4[i]) Global.TotalStar++;
                if (Global.HighscoreLevel5 >= Global.ansao5[i]) Global.TotalStar++;
            }
        }
        #region AddTime       
     
        /// <summary>
        /// Steps the add-time animation by two per tick: starting from 0, it shows frames
        /// addtimer2, 4, 6 and 8. On the fifth tick the count reaches 10, and the image is reset to
        /// frame 1 and hidden before the add-time grid appears.
        /// </summary>
        private void _timerAddTime_Tick(object sender, EventArgs e)
        {
            countaddTime = countaddTime + 2;
            if (countaddTime >= 10)
            {
                _timerAddTime.Stop();
                countaddTime = 0;
                imgBGAddTime.Visibility = System.Windows.Visibility.Collapsed;
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer1.png", UriKind.RelativeOrAbsolute));
                grdAddTimeHD.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer" + countaddTime + ".png", UriKind.RelativeOrAbsolute));
            }
        }
        /// <summary>
        /// Counts down from 16 by two per tick. Ticks showing 14 down to 2 load the seven time-up
        /// frames, ticks from 0 down to -18 leave the last frame on screen, and the eighteenth tick
        /// reaches -20 and ends. The reset to 16 sets up the next run. The time-up grid then gives
        /// way to the add-time grid, and the game and smile timers are stopped.
        /// </summary>
        private void _timerTimeUpShow_Tick(object sender, EventArgs e)
        {
            countTimeUpShow = countTimeUpShow - 2;
            if (countTimeUpShow <= -20)
            {
                _timerTimeUpShow.Stop();
                countTimeUpShow = 16; grdTimeUp.Visibility = System.Windows.Visibility.Collapsed;
                grdAddTime.Visibility = System.Windows.Visibility.Visible;
                imgBGAddTime.Visibility = System.Windows.Visibility.Visible;
                _timerAddTime.Start();
                _timerGame.Stop();
                _timerLoadSmile.Stop();
            }
            else if (countTimeUpShow > 0)
                imgTimeUp.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_timeup" + countTimeUpShow + ".png", UriKind.RelativeOrAbsolute));
        }
        #endregion

        #region _timerGame
        /// <summary>
        /// Counts the round down by 0.1 per tick. Repeated subtraction of 0.1 in a double drifts
        /// away from exact decimals, so each event tests a half-open window 0.1 wide, such as (4.8,
        /// 4.9], instead of an exact value. Exactly one tick falls in each window.
        /// </summary>
        private void _timerGame_Tick(object sender, EventArgs e)
        {
            countTimerGame -= 0.1;
            // The format "#0.00" always keeps two decimals and at least one integer digit, so 7.3
            // shows as "7.30" and 0.4 as "0.40".
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            // Hoanthanhnhiemvu4 is tested only on the single tick whose value falls in (14.8,
            // 14.9]. A player reaching 20 taps after that tick does not set it.
            if (countTimerGame <= 14.9 && countTimerGame > 14.8)
            {
                if (FrogTapOK >= 20) Hoanthanhnhiemvu4 = true;
            }
            // In the last five seconds the second label blinks: it turns red with a warning sound
            // near 4.9, 3.9, 2.9, 1.9 and 0.9, and back to white near 4.5, 3.5, 2.5 and 1.5.
            if (countTimerGame <= 5.0)
            {
                if (countTimerGame <= 4.9 && countTimerGame > 4.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 4.5 && countTimerGame > 4.4)
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                else if (countTimerGame <= 3.9 && countTimerGame > 3.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20)); PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 3.5 && countTimerGame > 3.4)
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                else if (countTimerGame <= 2.9 && countTimerGame > 2.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20)); PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 2.5 && countTimerGame > 2.4)
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                else if (countTimerGame <= 1.9 && countTimerGame > 1.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20)); PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 1.5 && countTimerGame > 1.4)
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                else if (countTimerGame <= 0.9 && countTimerGame > 0.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20)); PlaySoundEF2("audio/timerout.wav");
                }



                // At zero, the first time it happens in a round UseClock is still false, so the
                // time-up and add-time sequence starts. When it is already true, the result screen
                // is shown instead.
                if (countTimerGame <= 0)
                {
                    PlaySoundEF2("audio/timer-stop.wav");
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    _timerGame.Stop();
                    _timerLoadSmile.Stop();
                    if (!UseClock)
                    {
                        UseClock = true;
                        grdTimeUp.Visibility = System.Windows.Visibility.Visible;
                        _timerTimeUpShow.Start();
                    }
                    else
                    {
                        _timerLoadSmile.Stop();
                        ShowBangThanhTich();
                    }
                }
            }


        }
        #endregion
        #region Insert Timer
        /// <summary>
        /// Plays the bonus-second sequence, one step per tick. Tick 1 adds one second to the clock,
        /// turns the timer label green and shows the first image. Ticks 2 and 3 change the image,
        /// ticks 4 to 9 hold it, tick 10 hides the frogs and starts the reload, and ticks 11 to 13
        /// show further frames. Tick 14 restores a near-white label, hides the image and stops.
        /// </summary>
        private void _timerInsertTimer_Tick(object sender, EventArgs e)
        {
            countInsertTimer++;
            if (countInsertTimer == 1)
            {
                // The second is added only on tick 1, so the sequence grants exactly one second
                // per run.
                countTimerGame += 1;
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 35, 255, 0));
                imgInsertTimer.Visibility = System.Windows.Visibility.Visible;
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond3.png", UriKind.RelativeOrAbsolute));
            }
            else if (countInsertTimer == 2) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond2.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 3)
            {

                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond.png", UriKind.RelativeOrAbsolute));
            }
            else if (countInsertTimer == 10)
            {
                _timerReloadLevel.Start();
                HiddenAllFrog();
            }
            else if (countInsertTimer == 11) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond5.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 12) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond6.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 13) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond7.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer > 13)
            {
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 254, 255, 255));
                countInsertTimer = 0;
                imgInsertTimer.Visibility = System.Windows.Visibility.Collapsed;
                _timerInsertTimer.Stop();
            }
        }
        /// <summary>
        /// Rebuilds the level in separate ticks: tick 1 does nothing, tick 2 reloads, tick 3 and
        /// tick 4 reset the frogs, and tick 5 resumes the smile timer and re-enables taps. This
        /// order keeps frogs untappable until they are back in place. The counter is reset before
        /// stopping so the next run starts at tick 1.
        /// </summary>
        private void _timerReloadLevel_Tick(object sender, EventArgs e)
        {
            countReload++;
            if (countReload == 2)
            {
                ReloadLevel();
            }
            else if (countReload == 3)
            {
                SetDefautFrogY();
            }
            else if (countReload == 4)
            {
                SetDefautFrog();
            }
            else if (countReload == 5)
            {
                _timerLoadSmile.Start();
                EnableFrog();
                countReload = 0;
                _timerReloadLevel.Stop();
            }


        }

        #endregion

        #region Random

        /// <summary>
        /// Creates a new Random on each call, which uses the default time-dependent seed. Two
        /// instances created within the same clock tick would get the same seed and return the same
        /// number, which the 20 ms pause before each creation works against. That pause also blocks
        /// the calling thread for 20 ms per call. Next excludes max, so RandomNumber(1, 33) returns
        /// 1 to 32.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {

            System.Threading.Thread.Sleep(20);
            Random random = new Random();
            return random.Next(min, max);
        }


        #endregion

      
   

        #region Funtion Sound EF
        void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            Sound = null;
            try
            {
                // Application.GetResourceStream returns null for a missing resource. Reading
                // .Stream from it then throws the NullReferenceException caught below, and Sound
                // stays null.
                StreamResourceInfo sri = App.GetResourceStream(new System.Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(sri.Stream);
                // SoundEffect.FromStream has already read the data, so the resource stream is
                // closed here.
                sri.Stream.Close();
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Loads the sound and creates a playable instance of it. If the load left Sound null,
        /// CreateInstance throws the caught NullReferenceException, and both out values come back
        /// null.
        /// </summary>
        void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
        {
            Sound = null;
            SoundInstance = null;
            try
            {
                LoadSoundEF(SoundFilePath, out Sound);
                SoundInstance = Sound.CreateInstance();
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Plays a looping sound at full volume, only when Global.sound is on. The effect and its
        /// instance are kept in the ambienceSoundEF fields so that StopPage can stop and dispose
        /// them.
        /// </summary>
        private void PlaySoundEF(string filename)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF(filename, out ambienceSoundEF, out ambienceInstanceEF);
                ambienceInstanceEF.Volume = 1.0f;
                ambienceInstanceEF.IsLooped = true;
                ambienceInstanceEF.Play();
            }
        }
        /// <summary>
        /// Same loading steps as LoadSoundEF, used by the one-shot sound path.
        /// </summary>
        void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            Sound2 = null;
            try
            {
                StreamResourceInfo sri = App.GetResourceStream(new System.Uri(SoundFilePath2, UriKind.Relative));
                Sound2 = SoundEffect.FromStream(sri.Stream);
                sri.Stream.Close();
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Same as LoadSoundInstanceEF, feeding the ambienceSoundEF2 pair.
        /// </summary>
        void LoadSoundInstanceEF2(string SoundFilePath2, out SoundEffect Sound2, out SoundEffectInstance SoundInstance2)
        {
            Sound2 = null;
            SoundInstance2 = null;
            try
            {
                LoadSoundEF2(SoundFilePath2, out Sound2);
                SoundInstance2 = Sound2.CreateInstance();
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Plays a sound once at full volume, only when Global.sound is on. Each call replaces the
        /// ambienceSoundEF2 fields with the new sound, so StopPage reaches only the most recently
        /// played one-shot.
        /// </summary>
        private void PlaySoundEF2(string filename2)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF2(filename2, out ambienceSoundEF2, out ambienceInstanceEF2);
                ambienceInstanceEF2.Volume = 1.0f;
                ambienceInstanceEF2.IsLooped = false;
                ambienceInstanceEF2.Play();
            }
        }
        /// <summary>
        /// Halts the page's activity: the sequence timers above, _timerLoadSmile, and the 32 change
        /// and 32 bum timers of the frogs, then stops and disposes both stored sounds.
        /// </summary>
        private void StopPage()
        {
            _timerShowUnlockAchivements.Stop();
            _timerThanhTichSoConAnDuoc.Stop();


            #region AddTime
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            #endregion

            #region _timerGame
            _timerGame.Stop();
            #endregion

            #region Insert Timer
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            #endregion



            _timerLoadSmile.Stop();
            #region Inti frog
            // Change
            _timerFrogChange1.Stop();
            _timerFrogChange2.Stop();
            _timerFrogChange3.Stop();
            _timerFrogChange4.Stop();
            _timerFrogChange5.Stop();
            _timerFrogChange6.Stop();
            _timerFrogChange7.Stop();
            _timerFrogChange8.Stop();
            _timerFrogChange9.Stop();
            _timerFrogChange10.Stop();
            _timerFrogChange11.Stop();
            _timerFrogChange12.Stop();
            _timerFrogChange13.Stop();
            _timerFrogChange14.Stop();
            _timerFrogChange15.Stop();
            _timerFrogChange16.Stop();
            _timerFrogChange17.Stop();
            _timerFrogChange18.Stop();
            _timerFrogChange19.Stop();
            _timerFrogChange20.Stop();
            _timerFrogChange21.Stop();
            _timerFrogChange22.Stop();
            _timerFrogChange23.Stop();
            _timerFrogChange24.Stop();
            _timerFrogChange25.Stop();
            _timerFrogChange26.Stop();
            _timerFrogChange27.Stop();
            _timerFrogChange28.Stop();
            _timerFrogChange29.Stop();
            _timerFrogChange30.Stop();
            _timerFrogChange31.Stop();
            _timerFrogChange32.Stop();

            //Bum

            _timerFrogBum1.Stop();
            _timerFrogBum2.Stop();
            _timerFrogBum3.Stop();
            _timerFrogBum4.Stop();
            _timerFrogBum5.Stop();
            _timerFrogBum6.Stop();
            _timerFrogBum7.Stop();
            _timerFrogBum8.Stop();
            _timerFrogBum9.Stop();
            _timerFrogBum10.Stop();
            _timerFrogBum11.Stop();
            _timerFrogBum12.Stop();
            _timerFrogBum13.Stop();
            _timerFrogBum14.Stop();
            _timerFrogBum15.Stop();
            _timerFrogBum16.Stop();
            _timerFrogBum17.Stop();
            _timerFrogBum18.Stop();
            _timerFrogBum19.Stop();
            _timerFrogBum20.Stop();
            _timerFrogBum21.Stop();
            _timerFrogBum22.Stop();
            _timerFrogBum23.Stop();
            _timerFrogBum24.Stop();
            _timerFrogBum25.Stop();
            _timerFrogBum26.Stop();
            _timerFrogBum27.Stop();
            _timerFrogBum28.Stop();
            _timerFrogBum29.Stop();
            _timerFrogBum30.Stop();
            _timerFrogBum31.Stop();
            _timerFrogBum32.Stop();
            #endregion
            // The empty catch swallows any failure here, for example when a sound field is still
            // null because nothing was played. Once one statement throws, the statements after it
            // in this block do not run.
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
        #endregion

    }
}
