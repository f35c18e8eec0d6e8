/*
 * Runs the game page's timed sequences and saves scores between sessions. Each tick handler steps
 * its own counter field and stops its timer when the sequence ends. The round clock counts down by
 * 0.1 per tick and flashes during the last five seconds. At zero it first runs the time-up and
 * add-time animations; when it reaches zero again it shows the results. The score tick counts up
 * to FrogTapOK, lights stars, stores a new best in isolated storage through UpdateFile, and then
 * recomputes TotalStar and opens the next gate. LoadLang fills every label pair from the
 * Vietnamese or English text arrays.
 */
#pragma warning disable 108
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TapTheFrog
{
    public partial class Game1
    {
        /// <summary>
        /// Each tick moves the image 3 units right and shows the next of 18 frames, wrapping from
        /// 18 back to 1. It stops once the left margin is no longer below 1100.
        /// </summary>
        private void _timerNewLevelUnlock_Tick(object sender, EventArgs e)
        {
            if (imgNewLevelUnLock.Margin.Left < 1100)
            {
                countNewUnLock++;
                if (countNewUnLock > 18)
                    countNewUnLock = 1;
                // With Global.lang "vi" and frame 5, this loads
                // "/TapTheFrog;component/Images/vi_bangmokhoa5.png".
                imgNewLevelUnLock.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_bangmokhoa" + countNewUnLock + ".png", UriKind.Relative));
                // Only Left changes; the other three sides are copied from the current margin.
                imgNewLevelUnLock.Margin = new Thickness(imgNewLevelUnLock.Margin.Left + 3, imgNewLevelUnLock.Margin.Top, imgNewLevelUnLock.Margin.Right, imgNewLevelUnLock.Margin.Bottom);
            }
            else
            {
                // countNewUnLock is not reset here, so the next run continues the frame cycle
                // where this one stopped.
                _timerNewLevelUnlock.Stop();
            }
        }
        /// <summary>
        /// Returns the trimmed first line of "TapTheFrog\&lt;filename&gt;.sys" in the application's
        /// isolated store, the same file UpdateFile writes. FileMode.Open throws if the file does
        /// not exist. An empty file makes ReadLine return null, so Trim throws. Nothing here
        /// catches either exception.
        /// </summary>
        private string DocFile(string filename)
        {
            string strvalue = "";
            System.IO.IsolatedStorage.IsolatedStorageFile myStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            System.IO.StreamReader tfile = null;

            tfile = new System.IO.StreamReader(new System.IO.IsolatedStorage.IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", System.IO.FileMode.Open, myStore));

            // Only the first line is read, which matches UpdateFile writing a single line per
            // file.
            strvalue = tfile.ReadLine().Trim();

            // Closing the reader also closes the isolated storage stream under it, before the
            // store itself is disposed.
            tfile.Close();
            myStore.Dispose();

            return strvalue;
        }
        /// <summary>
        /// Replaces the contents of "TapTheFrog\&lt;filename&gt;.sys" with strvalue plus a line
        /// break. For example, UpdateFile("highscorelevel1", "57") followed by
        /// DocFile("highscorelevel1") returns "57".
        /// </summary>
        private void UpdateFile(string filename, string strvalue)
        {
            System.IO.IsolatedStorage.IsolatedStorageFile myStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            // OpenOrCreate alone does not truncate an existing file, so deleting first leaves the
            // file holding only the new line.
            myStore.DeleteFile("TapTheFrog\\" + filename + ".sys");
            System.IO.IsolatedStorage.IsolatedStorageFileStream myFile = new System.IO.IsolatedStorage.IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", System.IO.FileMode.OpenOrCreate, myStore);
            System.IO.StreamWriter file = new System.IO.StreamWriter(myFile);

            file.WriteLine(strvalue);
            // Closing the writer flushes the text and closes the underlying stream.
            file.Close();
            myStore.Dispose();
        }
        /// <summary>
        /// Sets the level-1 star thresholds and all translated texts. Labels come in pairs (1/2 or
        /// A/B) that always get the same string.
        /// </summary>
        private void LoadLang()
        {
            // These are the same five thresholds that CheckStar and the score tick compare
            // against, so ansao1 needs at least five entries.
            tblNVStar1.Text = Global.ansao1[0].ToString();
            tblNVStar2.Text = Global.ansao1[1].ToString();
            tblNVStar3.Text = Global.ansao1[2].ToString();
            tblNVStar4.Text = Global.ansao1[3].ToString();
            tblNVStar5.Text = Global.ansao1[4].ToString();

            // Any language value other than "vi" falls through to the English texts.
            if (Global.lang == "vi")
            {
                tblSumitScore1.Text = vi_TextSubmit[0];
                tblSumitScore2.Text = vi_TextSubmit[0];
                tblName2.Text = vi_TextSubmit[1];
                tblName1.Text = vi_TextSubmit[1];
                tblSubmitBtn1.Text = vi_TextSubmit[2];
                tblSubmitBtn2.Text = vi_TextSubmit[2];
                tblCancelSubmit1.Text = vi_TextSubmit[3];
                tblCancelSubmit2.Text = vi_TextSubmit[3];

                tblPauseMenu1A.Text = vi_Text_Menu[0];
                tblPauseMenu1B.Text = vi_Text_Menu[0];
                tblPauseMenu2A.Text = vi_Text_Menu[1];
                tblPauseMenu2B.Text = vi_Text_Menu[1];
                tblPauseMenu3A.Text = vi_Text_Menu[2];
                tblPauseMenu3B.Text = vi_Text_Menu[2];
                tblPauseMenu4A.Text = vi_Text_Menu[3];
                tblPauseMenu4B.Text = vi_Text_Menu[3];

                tblComplete1.Text = vi_Text_Complet[0];
                tblComplete2.Text = vi_Text_Complet[0];
                tblTitleScore1.Text = vi_Text_Complet[1];
                tblTitleScore2.Text = vi_Text_Complet[1];
                tblBestScore1.Text = vi_Text_Complet[2];
                tblBestScore2.Text = vi_Text_Complet[2];
                tblAchievements1.Text = vi_Text_Complet[3];
                tblAchievements2.Text = vi_Text_Complet[3];

                tblNV1.Text = vi_NhiemVu;
                tblNV2.Text = vi_NhiemVu;

                // The two progress suffixes are checked independently, not as else-if. With
                // AchievementsLV1Item12 at 40, strNV1 is "Còn 60." and strNV2 is "Còn 960.". At
                // 250, strNV1 stays empty and only strNV2 shows "Còn 750.".
                string strNV1 = "", strNV2 = "";
                int remaining;
                if (Global.AchievementsLV1Item12 < 100)
                {
                    remaining = 100 - Global.AchievementsLV1Item12;
                    strNV1 = "Còn " + remaining + ".";
                }
                if (Global.AchievementsLV1Item12 < 1000)
                {
                    remaining = 1000 - Global.AchievementsLV1Item12;
                    strNV2 = "Còn " + remaining + ".";
                }

                // The first two texts get a suffix only while their target is unreached; once the
                // count is at or past a target, the bare text is shown.
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + strNV1;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + strNV2;
                tblThanhTich3.Text = vi_Text_NhiemVu[2];
                tblThanhTich4.Text = vi_Text_NhiemVu[3];

                tblAddTimeA1.Text = vi_Text_BonusTime[0];
                tblAddTimeA2.Text = vi_Text_BonusTime[0];
                tblAddTimeB1.Text = vi_Text_BonusTime[1];
                tblAddTimeB2.Text = vi_Text_BonusTime[1];
                tblAddTimeC1.Text = vi_Text_BonusTime[2];
                tblAddTimeC2.Text = vi_Text_BonusTime[2];

                tblHelp1.Text = vi_Help;
                tblHelp2.Text = vi_Help;
            }
            else
            {
                tblSumitScore1.Text = en_TextSubmit[0];
                tblSumitScore2.Text = en_TextSubmit[0];
                tblName2.Text = en_TextSubmit[1];
                tblName1.Text = en_TextSubmit[1];
                tblSubmitBtn1.Text = en_TextSubmit[2];
                tblSubmitBtn2.Text = en_TextSubmit[2];
                tblCancelSubmit1.Text = en_TextSubmit[3];
                tblCancelSubmit2.Text = en_TextSubmit[3];

                tblPauseMenu1A.Text = en_Text_Menu[0];
                tblPauseMenu1B.Text = en_Text_Menu[0];
                tblPauseMenu2A.Text = en_Text_Menu[1];
                tblPauseMenu2B.Text = en_Text_Menu[1];
                tblPauseMenu3A.Text = en_Text_Menu[2];
                tblPauseMenu3B.Text = en_Text_Menu[2];
                tblPauseMenu4A.Text = en_Text_Menu[3];
                tblPauseMenu4B.Text = en_Text_Menu[3];

                tblComplete1.Text = en_Text_Complet[0];
                tblComplete2.Text = en_Text_Complet[0];
                tblTitleScore1.Text = en_Text_Complet[1];
                tblTitleScore2.Text = en_Text_Complet[1];
                tblBestScore1.Text = en_Text_Complet[2];
                tblBestScore2.Text = en_Text_Complet[2];
                tblAchievements1.Text = en_Text_Complet[3];
                tblAchievements2.Text = en_Text_Complet[3];

                tblNV1.Text = en_NhiemVu;
                tblNV2.Text = en_NhiemVu;

                // Same progress rule as the Vietnamese branch, formatted differently: a count of
                // 40 gives " 60 left." and " 960 left.".
                string strNV1 = "", strNV2 = "";
                int remaining;
                if (Global.AchievementsLV1Item12 < 100)
                {
                    remaining = 100 - Global.AchievementsLV1Item12;
                    strNV1 = " " + remaining + " left.";
                }
                if (Global.AchievementsLV1Item12 < 1000)
                {
                    remaining = 1000 - Global.AchievementsLV1Item12;
                    strNV2 = " " + remaining + " left.";
                }
                tblThanhTich1.Text = en_Text_NhiemVu[0] + strNV1;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + strNV2;
                tblThanhTich3.Text = en_Text_NhiemVu[2];
                tblThanhTich4.Text = en_Text_NhiemVu[3];

                tblAddTimeA1.Text = en_Text_BonusTime[0];
                tblAddTimeA2.Text = en_Text_BonusTime[0];
                tblAddTimeB1.Text = en_Text_BonusTime[1];
                tblAddTimeB2.Text = en_Text_BonusTime[1];
                tblAddTimeC1.Text = en_Text_BonusTime[2];
                tblAddTimeC2.Text = en_Text_BonusTime[2];

                tblHelp1.Text = en_Help;
                tblHelp2.Text = en_Help;
            }
        }
        /// <summary>
        /// Turns tapping back on for all twenty frog images by restoring hit testing.
        /// _timerReloadLevel_Tick calls this once the level has been reset.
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
        }
        /// <summary>
        /// Blocks taps on the same twenty images as EnableFrog. The two lists must match if frog
        /// images are added or removed.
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
        }

        /// <summary>
        /// Runs CheckShowUnlock and then CheckLevel.
        /// </summary>
        private void BumOK(int frog)
        {
            CheckShowUnlock();
            CheckLevel();
        }
        /// <summary>
        /// The counter goes 1, 2, 3, 4. On the fourth tick the unlock display is reset, the counter
        /// returns to 0 and the timer stops, ready for its next start.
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
        /// Animates the end-of-round tally. Ticks 1 to FrogTapOK show the running count. The next
        /// tick plays the final counter sound. After that, countSao counts further ticks: at 5, 10,
        /// 15, 20 and 25 it checks one threshold each; at 30 it saves scores; at 32 it finishes.
        /// For example, with FrogTapOK 12, ticks 1–12 show 1–12, tick 13 plays counter-last, and
        /// the first star check is at tick 18.
        /// </summary>
        private void _timerThanhTichSoConAnDuoc_Tick(object sender, EventArgs e)
        {
            countThanhTichSoConAnDuoc++;
            // With FrogTapOK at 0, the very first tick already reaches this branch, so the score
            // labels are not updated by this handler.
            if (countThanhTichSoConAnDuoc > FrogTapOK)
            {
                if (countThanhTichSoConAnDuoc == FrogTapOK + 1)
                    PlaySoundEF2("audio/counter-last.wav");
                else
                {
                    // countSao only advances after the count has finished, so star timing does not
                    // depend on the score.
                    countSao++;
                    if (countSao == 5)
                    {
                        // Sao is set only when the threshold is met, so by the end it holds the
                        // index of the last star earned, which later picks the clap sound.
                        if (FrogTapOK >= Global.ansao1[0])
                        {
                            Sao = 1;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                        }
                    }
                    else if (countSao == 10)
                    {
                        if (FrogTapOK >= Global.ansao1[1])
                        {
                            Sao = 2;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                        }
                    }
                    else if (countSao == 15)
                    {
                        if (FrogTapOK >= Global.ansao1[2])
                        {
                            Sao = 3;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                        }
                    }
                    else if (countSao == 20)
                    {
                        if (FrogTapOK >= Global.ansao1[3])
                        {
                            Sao = 4;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                        }
                    }
                    else if (countSao == 25)
                    {
                        if (FrogTapOK >= Global.ansao1[4])
                        {
                            Sao = 5;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                        }
                    }
                    else if (countSao == 30)
                    {
                        // A new best is written to isolated storage and mirrored in Global and
                        // both labels. The submit panel is then shown and Backpage set to 2, which
                        // defers the unlock display at the final step.
                        if (FrogTapOK > Global.HighscoreLevel1)
                        {
                            UpdateFile("highscorelevel1", FrogTapOK.ToString());
                            Global.HighscoreLevel1 = FrogTapOK;
                            tblNumBestScore1.Text = Global.HighscoreLevel1.ToString();
                            tblNumBestScore2.Text = Global.HighscoreLevel1.ToString();
                            PlaySoundEF2("audio/counter-last.wav");
                            grdSubmit.Visibility = System.Windows.Visibility.Visible;
                            Backpage = 2;
                        }
                        // This value is stored separately under the key "Scorelevel1", apart from
                        // the best score above.
                        if (FrogTapOK > Global.ScoreLevel1)
                        {
                            UpdateFile("Scorelevel1", FrogTapOK.ToString());
                            Global.ScoreLevel1 = FrogTapOK;
                        }

                        // The cumulative count keeps growing only while it is below 1000. For
                        // example, 980 plus a round of 30 saves 1010, and later rounds skip this
                        // block. LoadLang reads this value for its "left" suffixes.
                        if (Global.AchievementsLV1Item12 < 1000)
                        {
                            Global.AchievementsLV1Item12 += FrogTapOK;
                            UpdateFile("AchievementsLV1Item12", Global.AchievementsLV1Item12.ToString());
                        }
                    }
                    else if (countSao >= 32)
                    {
                        if (Sao != 0)
                            PlaySoundEF2("audio/claps" + Sao + ".wav");

                        // All tally state is reset here so the next round's tally starts from
                        // zero.
                        countSao = 0;
                        Sao = 0;
                        countThanhTichSoConAnDuoc = 0;
                        _timerThanhTichSoConAnDuoc.Stop();

                        // CheckStar runs after the new best was stored at step 30, so TotalStar
                        // already counts this round's stars when the gate conditions are tested.
                        CheckAchievement();
                        CheckStar();

                        // The else-if chain moves Global.Cua forward by at most one gate per
                        // round. With Cua 1 and enough stars for both DKMoKhoa[0] and DKMoKhoa[1],
                        // Cua becomes 2 only. At Cua 6 no branch matches.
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

                        // The denominator is 25 because CheckStar can award at most five stars for
                        // each of five levels.
                        tblStar1.Text = Global.TotalStar.ToString() + "/25";
                        tblStar2.Text = Global.TotalStar.ToString() + "/25";
                    }
                }
            }
            else
            {
                // While counting, both score labels show the tick number, so the count climbs one
                // per tick until it reaches FrogTapOK.
                tblScore1.Text = countThanhTichSoConAnDuoc.ToString();
                tblScore2.Text = countThanhTichSoConAnDuoc.ToString();
                PlaySoundEF2("audio/counter.wav");
            }
        }
        /// <summary>
        /// Rebuilds TotalStar from zero on every call. Each of the five levels earns one star per
        /// threshold its stored best meets or exceeds, so the result ranges from 0 to 25. For
        /// example, a level-1 best of 30 against thresholds 10, 20, 30, 40, 50 adds three.
        /// </summary>
        private void CheckStar()
        {
            Global.TotalStar = 0;
            for (int i = 0; i < 5; i++)
            {
                if (Global.HighscoreLevel1 >= Global.ansao1[i])
                    Global.TotalStar++;
                if (Global.HighscoreLevel2 >= Global.ansao2[i])
                    Global.TotalStar++;
                if (Global.HighscoreLevel3 >= Global.ansao3[i])
                    Global.TotalStar++;
                if (Global.HighscoreLevel4 >= Global.ansao4[i])
                    Global.TotalStar++;
                if (Global.HighscoreLevel5 >= Global.ansao5[i])
                    Global.TotalStar++;
            }
        }
        /// <summary>
        /// The counter goes 2, 4, 6, 8 and shows the images addtimer2 to addtimer8. At 10 the timer
        /// stops, the counter resets, and the image is hidden and set back to addtimer1 for the
        /// next run. The add-time option panel is then shown.
        /// </summary>
        private void _timerAddTime_Tick(object sender, EventArgs e)
        {
            countaddTime += 2;
            if (countaddTime >= 10)
            {
                _timerAddTime.Stop();
                countaddTime = 0;
                imgBGAddTime.Visibility = System.Windows.Visibility.Collapsed;
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer1.png", UriKind.Relative));
                grdAddTimeHD.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer" + countaddTime + ".png", UriKind.Relative));
            }
        }
        /// <summary>
        /// Starting from 16, as reset here, ticks show the images timeup14 down to timeup2. Ten
        /// more ticks, from 0 to -18, show nothing and act as a pause. On the tick that reaches -20
        /// the add-time stage opens.
        /// </summary>
        private void _timerTimeUpShow_Tick(object sender, EventArgs e)
        {
            countTimeUpShow -= 2;

            if (countTimeUpShow <= -20)
            {
                _timerTimeUpShow.Stop();
                // The counter is rearmed to 16 so a later time-up runs the full sequence again.
                countTimeUpShow = 16;

                grdTimeUp.Visibility = System.Windows.Visibility.Collapsed;
                grdAddTime.Visibility = System.Windows.Visibility.Visible;

                imgBGAddTime.Visibility = System.Windows.Visibility.Visible;
                // _timerAddTime_Tick takes over from here and ends by showing grdAddTimeHD.
                _timerAddTime.Start();

                _timerGame.Stop();
                _timerLoadSmile.Stop();
            }
            else if (countTimeUpShow > 0)
            {
                imgTimeUp.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_timeup" + countTimeUpShow + ".png", UriKind.Relative));
            }
        }
        /// <summary>
        /// Each tick takes 0.1 off the clock. Because the value is a double, events use half-open
        /// windows 0.1 wide, such as (14.8, 14.9], so exactly one tick lands in each window even
        /// after the clock is shifted by _timerInsertTimer_Tick.
        /// </summary>
        private void _timerGame_Tick(object sender, EventArgs e)
        {
            countTimerGame -= 0.1;
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");

            // This is checked only in the window just below 14.9, so reaching 20 frogs after that
            // moment does not set the flag.
            if (countTimerGame <= 14.9 && countTimerGame > 14.8)
            {
                if (FrogTapOK >= 20)
                {
                    Hoanthanhnhiemvu4 = true;
                }
            }
            // In each of the last five seconds, the second label turns red with a warning sound
            // just under x.9 and goes back to white just under x.5. The last flash, at 0.9, has no
            // matching white step before zero.
            if (countTimerGame <= 5 )
            {
                if (countTimerGame <= 4.9 && countTimerGame > 4.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 4.5 && countTimerGame > 4.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 3.9 && countTimerGame > 3.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 3.5 && countTimerGame > 3.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 2.9 && countTimerGame > 2.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 2.5 && countTimerGame > 2.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 1.9 && countTimerGame > 1.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 1.5 && countTimerGame > 1.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 0.9 && countTimerGame > 0.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }

                // The label is forced back to white because time can run out while it is still red
                // from the 0.9 flash.
                if (countTimerGame <= 0)
                {
                    PlaySoundEF2("audio/timer-stop.wav");
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    _timerGame.Stop();
                    _timerLoadSmile.Stop();
                    // The first time the clock runs out in a round, UseClock is set and the
                    // time-up animation leads to the add-time panel. Once UseClock is true,
                    // reaching zero goes straight to ShowBangThanhTich.
                    if (!UseClock)
                    {
                        UseClock = true;
                        grdTimeUp.Visibility = System.Windows.Visibility.Visible;
                        _timerTimeUpShow.Start();
                    }
                    else
                    {
                        ShowBangThanhTich();
                    }
                }
            }
        }
        /// <summary>
        /// On tick 1, 1.3 seconds are added to the clock and the second timer label turns green.
        /// Ticks 2–3 and 10–13 change the overlay image, and ticks 4–9 leave it as it is. On tick
        /// 14 the label colour is restored, the overlay hidden, the counter reset and the timer
        /// stopped.
        /// </summary>
        private void _timerInsertTimer_Tick(object sender, EventArgs e)
        {
            countInsertTimer++;
            if (countInsertTimer == 1)
            {
                // The bonus is added only once per run, on the first tick. For example, a clock at
                // 3.0 becomes 4.3, and the next countdown tick shows 4.20.
                countTimerGame += 1.3;
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 35, 255, 0));
                imgInsertTimer.Visibility = System.Windows.Visibility.Visible;
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond3.png", UriKind.Relative));
            }
            else if (countInsertTimer == 2)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond2.png", UriKind.Relative));
            else if (countInsertTimer == 3)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond.png", UriKind.Relative));

            else if (countInsertTimer == 10)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond4.png", UriKind.Relative));
            else if (countInsertTimer == 11)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond5.png", UriKind.Relative));
            else if (countInsertTimer == 12)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond6.png", UriKind.Relative));
            else if (countInsertTimer == 13)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond7.png", UriKind.Relative));

            else if (countInsertTimer > 13)
            {
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 254, 255, 255));
                countInsertTimer = 0;
                imgInsertTimer.Visibility = System.Windows.Visibility.Collapsed;
                _timerInsertTimer.Stop();
            }
        }
        /// <summary>
        /// Ticks 1–14 are only a delay. Then SetLevel, SetDefautFrogY and SetDefautFrog run on
        /// three consecutive ticks, in that order. On tick 18 the smile timer is restarted and taps
        /// are enabled only after the frogs are in place.
        /// </summary>
        private void _timerReloadLevel_Tick(object sender, EventArgs e)
        {
            countReload++;
            if (countReload == 15)
            {
                SetLevel();
            }
            else if (countReload == 16)
                SetDefautFrogY();
            else if (countReload == 17)
                SetDefautFrog();
            else if (countReload == 18)
            {
                _timerLoadSmile.Start();
                EnableFrog();
                countReload = 0;
                _timerReloadLevel.Stop();
            }
        }
        /// <summary>
        /// Returns a value from min up to max - 1, since Random.Next excludes max. If min equals
        /// max it returns min, and min greater than max throws ArgumentOutOfRangeException. Each
        /// call builds a new clock-seeded Random, and the 20 ms sleep keeps consecutive calls from
        /// getting the same seed. The sleep also blocks the calling thread for that time.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {
            System.Threading.Thread.Sleep(20);
            Random random = new Random();
            return random.Next(min, max);

        }
    }
}
