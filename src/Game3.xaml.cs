/*
 * Runs one timed level of a Windows Phone tap game. Each round scatters 3 to 9 spinning numbered
 * asteroids over twelve fixed slots, and the player must tap them from smallest to largest before
 * a 20-second countdown ends. A completed round adds 3.3 seconds and raises Level, which widens
 * the number range and the count. A wrong tap re-deals the same tier after a short pause.
 * DispatcherTimers, all on the UI thread, drive the frame animations, the countdown, a one-time
 * bonus-time offer and the results screen, which counts the score up, awards stars, saves high
 * scores and achievement totals to isolated storage, and can post a new best score to a web
 * service. Backpage records which overlay the back key should close.
 */
using System;
using System.IO.IsolatedStorage;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Threading;
using Microsoft.Devices;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Phone.Info;

namespace TapTheFrog
{
    public partial class Game3 : PhoneApplicationPage
    {
        /// <summary>
        /// Background music channel. PlaySoundEF reloads both fields on every call and plays the
        /// instance looped. StopPage stops and disposes whatever they hold when the page is left.
        /// </summary>
        private SoundEffect ambienceSoundEF;
        private SoundEffectInstance ambienceInstanceEF;

        /// <summary>
        /// One-shot effect channel. PlaySoundEF2 overwrites both fields on every call, so only the
        /// most recent effect can be reached from here, and StopPage can stop only that one.
        /// </summary>
        private SoundEffect ambienceSoundEF2;
        private SoundEffectInstance ambienceInstanceEF2;

        /// <summary>
        /// Parallel per-slot arrays filled in PhoneApplicationPage_Loaded_1. Index i in tblNumberA,
        /// tblNumberB, imgNumber, grdNumber and MyStory all belong to slot i+1. ReloadLevel relies
        /// on this by using one index for all five. Taps arrive on the A text blocks.
        /// </summary>
        TextBlock[] tblNumberA, tblNumberB;
        Image[] imgNumber;
        Grid[] grdNumber;
        /// <summary>
        /// Values dealt in the current round. SapXepMangTangDan sorts this array in place, so after
        /// ReloadLevel it is ascending.
        /// </summary>
        int[] Giatri;
        /// <summary>
        /// MyStory holds the same twelve Storyboard objects as MyStory1 to MyStory12, assigned
        /// together in Khoitaolaigiatri. ReloadLevel uses the array by slot index, and the per-slot
        /// tap handlers use the named fields.
        /// </summary>
        Storyboard[] MyStory;
        Storyboard MyStory1, MyStory2, MyStory3, MyStory4, MyStory5, MyStory6, MyStory7, MyStory8, MyStory9, MyStory10, MyStory11, MyStory12;
        /// <summary>
        /// Grids waiting to be hidden by _timerAnDapAn and _timerAnDapAn2. A tapped asteroid
        /// therefore stays on screen for one 100 ms tick, showing its O or X mark, before it
        /// disappears.
        /// </summary>
        Grid grdtam1;
        Grid grdtam2;
        /// <summary>
        /// Every timer's Tick handler runs on the UI thread, one at a time, so handlers never
        /// interleave with tap handlers or with each other. The constructor sets each interval once
        /// from the Speed fields below.
        /// </summary>
        DispatcherTimer _timerAddTime = new DispatcherTimer();
        DispatcherTimer _timerTimeUpShow = new DispatcherTimer();
        DispatcherTimer _timerGame = new DispatcherTimer();
        DispatcherTimer _timerInsertTimer = new DispatcherTimer();
        DispatcherTimer _timerReloadLevel = new DispatcherTimer();
        /// <summary>
        /// Values of the current round still to be tapped, in ascending order. Element 0 is the
        /// only correct next tap. XoaPhanTuDauTienTrongMang replaces this field with a shorter copy
        /// after each correct tap.
        /// </summary>
        int[] gtdasapxep;

        
        /// <summary>
        /// Set when 40 correct taps are reached while at least 17 seconds remain. It keeps
        /// _timerGame_Tick from recording that achievement twice. Khoitaolaigiatri does not reset
        /// it.
        /// </summary>
        bool Hoanthanhnhiemvu4 = false;

        DispatcherTimer _timerShowUnlockAchivements = new DispatcherTimer();
        DispatcherTimer _timerThanhTichSoConAnDuoc = new DispatcherTimer();
        DispatcherTimer _timerSpaceEch = new DispatcherTimer();
        DispatcherTimer _timerSpaceBG = new DispatcherTimer();
        DispatcherTimer _timerSpaceRun = new DispatcherTimer();
        DispatcherTimer _timerAnDapAn = new DispatcherTimer();
        DispatcherTimer _timerAnDapAn2 = new DispatcherTimer();
        DispatcherTimer _timerCho = new DispatcherTimer();
        DispatcherTimer _timerNewLevelUnlock = new DispatcherTimer();

        /// <summary>
        /// Tick intervals in milliseconds, except SpeedShowUnlockAchivements, which the constructor
        /// passes to TimeSpan.FromSeconds.
        /// </summary>
        int SpeedSpaceEch = 20;
        int SpeedSpaceBG = 70;
        int SpeedSpaceRun = 100;
        int SpeedAndapan = 100;
        int SpeedCho = 100;
        int SpeedInsertTimer = 30;
        int SpeedTimeUpShow = 30;
        int SpeedTimerGame = 100;
        int SpeedThanhTichSoConAnDuoc = 20;
        int SpeedShowUnlockAchivements = 1;

        /// <summary>
        /// Frame number (1 to 18) of the sliding stage-unlock banner.
        /// </summary>
        int countNewUnLock = 0;

        int countShowUnlockAchivements = 0;
        /// <summary>
        /// Results-screen state: the count-up value, the tick counter that runs after the count-up
        /// ends, and the highest star index earned this game.
        /// </summary>
        int countThanhTichSoConAnDuoc = 0, countSao = 0, Sao = 0;

        /// <summary>
        /// Set when this game's star total unlocks the next stage. CheckShowNewLevelUnLock consumes
        /// it, after the high-score submit panel is closed if that panel was opened.
        /// </summary>
        bool ShowNewLevelUnLock = false;

        /// <summary>
        /// Whether achievement popups 1 to 3 have already been shown. Restarting a level does not
        /// reset them, so each of these popups appears at most once while this page instance lives.
        /// </summary>
        bool A1 = false, A2 = false, A3 = false;

        /// <summary>
        /// countTimeUpShow starts at 16 and drops by 2 per banner tick. countTimerGame is the
        /// remaining play time in seconds, starting at 20.
        /// </summary>
        int countInsertTimer = 0, countaddTime = 0, countTimeUpShow = 16;
        double countTimerGame = 20.0;

        /// <summary>
        /// Localised UI strings. Each vi_/en_ pair has the same length and order, and LoadLang
        /// picks one side of the pair from Global.lang.
        /// </summary>
        private string[] vi_Text_Menu = { "Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại" };
        private string[] en_Text_Menu = { "Countinue", "Restart level", "Choose level", "Main menu" };

        private string[] vi_Text_Complet = { "Hoàn thành màn chơi!", "Điểm:", "Điểm cao nhất:", "Thành tích:" };
        private string[] en_Text_Complet = { "Level Complete!", "Score:", "Best score:", "Achievements:" };

        private string[] vi_Text_BonusTime = { "Thêm thời gian (+5 giây)", "Dùng đồng hồ!", "Không, cảm ơn!" };
        private string[] en_Text_BonusTime = { "Bonus Time (+5 sec)", "Use Clocks!", "No, thanks!" };

        private string vi_Help = "Thu thập nhiều tiểu hành tinh nếu như bạn có thể! Khai thác chúng theo thừ tự tứ nhỏ đến lớn.";
        private string en_Help = "Collect as many asteroids as you can! Tap them in order from smallest to biggest.";

        private string vi_NhiemVu = "Tiểu hành tinh";
        private string en_NhiemVu = "Asteroids";

        /// <summary>
        /// Entry k describes achievement k+1. The first two entries get a remaining-count suffix
        /// appended by CheckAchievement and LoadLang; the last two are shown as they are.
        /// </summary>
        string[] vi_Text_NhiemVu = {"Astro Frog\nThu thập tổng cộng 300 tiểu hành tinh trong \"Launch the Frog\"",
                                    "Master Astro Frog\nThu thập tổng cộng 1000 tiểu hành tinh trong \"Launch the Frog\".",
                                    "Ribbit Warrior\nThu thập 85 tiểu hành tinh trong một trò chơi \"Launch the Frog\".",
                                    "Fast Counter\nThu thập 40 tiểu hành tinh trong 3 giây trong \"Launch the Frog\"."
                                   };
        string[] en_Text_NhiemVu = {"Astro Frog\nCollect 300 Asteroids total in \"Launch the Frog\"",
                                    "Master Astro Frog\n Collect 1000 asteroids total in \"Launch the Frog\".",
                                    "Ribbit Warrior\nCollect 85 asteroids in one \"Launch the Frog\" game.",
                                    "Fast Counter\nCollect the frist 40 asteroids in 3 seconds in \"Launch the Frog\"."
                                   };
        /// <summary>
        /// Popup titles; ShowUnlock(n) reads entry n-1.
        /// </summary>
        string[] vi_Text_UnlockAchievements = {"Astro Frog", "Master Astro Frog", "Ribbit Warrior", "Fast Counter" };
        string[] en_Text_UnlockAchievements = {"Astro Frog", "Master Astro Frog", "Ribbit Warrior",  "Fast Counter" };

        /// <summary>
        /// Submit panel strings in the order title, name label, submit button, cancel button.
        /// </summary>
        string[] en_TextSubmit = { "Submit your best Scores", "Your name:", "Submit", "Cancel" };
        string[] vi_TextSubmit = { "Gởi điểm cao nhất của bạn", "Tên của bạn:", "Gởi điểm", "Hủy bỏ" };
        /// <summary>
        /// GameBegin turns true on the first tap. The countdown does not run before then, and
        /// leaving pause or help restarts _timerGame only when this flag is true.
        /// </summary>
        bool GameBegin = false;
        /// <summary>
        /// Whether the single bonus-time offer has been used. Once it is true, the next time-out
        /// goes straight to the results screen.
        /// </summary>
        bool UseClock = false;
        int countCho = 0;
        int countAnDapAn2 = 0;
        int countAnDapAn = 0;
        int countSpaceEch = 0;
        int countSpaceBG = 0;
        /// <summary>
        /// Direction of the bobbing background: false moves the images up, true moves them down.
        /// </summary>
        bool TopBottom = false;
        /// <summary>
        /// Correct taps this game. This is the score that is counted up, saved and submitted.
        /// </summary>
        int FrogTapOK = 0;
        VibrateController vc = VibrateController.Default;

        /// <summary>
        /// Round number. ReloadLevel increments it after a completed round and uses it to choose
        /// the number range, the asteroid count and the rock image.
        /// </summary>
        int Level = 0;
        /// <summary>
        /// Whether the round that just ended was completed. _timerCho passes it to ReloadLevel, so
        /// true advances Level and false repeats the same tier with new numbers.
        /// </summary>
        bool dung = true;
        /// <summary>
        /// True while _timerAnDapAn is holding a grid. A second tap inside that 100 ms window uses
        /// the other hide timer instead.
        /// </summary>
        bool timerAnDapAnRunning = false;
        /// <summary>
        /// Last line read from the cached scores file by LoadScore.
        /// </summary>
        private string DataScore="";
        /// <summary>
        /// The overlay the back key acts on: 0 while playing, 1 on the results screen, 2 with the
        /// submit panel open, 3 with the scores list open.
        /// </summary>
        int Backpage = 0;
        /// <summary>
        /// Only wires each timer's Tick handler and interval; no timer starts here. Game state and
        /// the slot arrays are set up later, when the page's Loaded handler runs.
        /// </summary>
        public Game3()
        {
            InitializeComponent();

            _timerNewLevelUnlock.Tick += new EventHandler(_timerNewLevelUnlock_Tick);
            _timerNewLevelUnlock.Interval = TimeSpan.FromMilliseconds(30);

            _timerShowUnlockAchivements.Tick += new EventHandler(_timerShowUnlockAchivements_Tick);
            _timerShowUnlockAchivements.Interval = TimeSpan.FromSeconds(SpeedShowUnlockAchivements);

            _timerThanhTichSoConAnDuoc.Tick += new EventHandler(_timerThanhTichSoConAnDuoc_Tick);
            _timerThanhTichSoConAnDuoc.Interval = TimeSpan.FromMilliseconds(SpeedThanhTichSoConAnDuoc);

            _timerAddTime.Tick += new EventHandler(_timerAddTime_Tick);
            // The add-time animation reuses SpeedTimeUpShow, so both pop-up animations step every
            // 30 ms.
            _timerAddTime.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);

            _timerTimeUpShow.Tick += new EventHandler(_timerTimeUpShow_Tick);
            _timerTimeUpShow.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);

            _timerInsertTimer.Tick += new EventHandler(_timerInsertTimer_Tick);
            _timerInsertTimer.Interval = TimeSpan.FromMilliseconds(SpeedInsertTimer);

            _timerGame.Tick += new EventHandler(_timerGame_Tick);
            _timerGame.Interval = TimeSpan.FromMilliseconds(SpeedTimerGame);

            _timerCho.Tick += new EventHandler(_timerCho_Tick);
            _timerCho.Interval = TimeSpan.FromMilliseconds(SpeedCho);

            _timerAnDapAn2.Tick += new EventHandler(_timerAnDapAn2_Tick);
            _timerAnDapAn2.Interval = TimeSpan.FromMilliseconds(SpeedAndapan);

            _timerAnDapAn.Tick += new EventHandler(_timerAnDapAn_Tick);
            _timerAnDapAn.Interval = TimeSpan.FromMilliseconds(SpeedAndapan);

            _timerSpaceEch.Tick += new EventHandler(_timerSpaceEch_Tick);
            _timerSpaceEch.Interval = TimeSpan.FromMilliseconds(SpeedSpaceEch);

            _timerSpaceBG.Tick += new EventHandler(_timerSpaceBG_Tick);
            _timerSpaceBG.Interval = TimeSpan.FromMilliseconds(SpeedSpaceBG);

            _timerSpaceRun.Tick += new EventHandler(_timerSpaceRun_Tick);
            _timerSpaceRun.Interval = TimeSpan.FromMilliseconds(SpeedSpaceRun);
        }

        /// <summary>
        /// Slides the stage-unlock banner right 3 px per 30 ms tick while cycling 18 frames, and
        /// stops once its left margin reaches 1100. Every 300 px of travel takes 100 ticks, about 3
        /// seconds.
        /// </summary>
        void _timerNewLevelUnlock_Tick(object sender, EventArgs e)
        {
            if (this.imgNewLevelUnLock.Margin.Left<1100)
            {
                countNewUnLock++;
                // Frames wrap from 18 back to 1. countNewUnLock is never reset, so a later showing
                // resumes at the frame where the last one stopped.
                if (countNewUnLock > 18) countNewUnLock = 1;

                this.imgNewLevelUnLock.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_bangmokhoa" + countNewUnLock + ".png", UriKind.RelativeOrAbsolute));
                this.imgNewLevelUnLock.Margin = new Thickness(this.imgNewLevelUnLock.Margin.Left + 3,
                                                                  this.imgNewLevelUnLock.Margin.Top,
                                                                      this.imgNewLevelUnLock.Margin.Right,
                                                                          this.imgNewLevelUnLock.Margin.Bottom);
            }else
            {
             _timerNewLevelUnlock.Stop();   
            }
        }

        /// <summary>
        /// Stops the gameplay and background timers before the results screen. It leaves
        /// _timerThanhTichSoConAnDuoc alone because ShowBangThanhTich starts it right afterwards.
        /// Unlike StopPage, it does not touch the sounds.
        /// </summary>
        void StopTimer()
        {
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();

            _timerShowUnlockAchivements.Stop();

            _timerSpaceEch.Stop();
            _timerSpaceBG.Stop();
            _timerSpaceRun.Stop();
            _timerAnDapAn.Stop();
            _timerAnDapAn2.Stop();
            _timerCho.Stop();
        }

        

        /// <summary>
        /// With a 1-second interval, the popup is hidden on the fourth tick, about 4 seconds after
        /// ShowUnlock started the timer.
        /// </summary>
        void _timerShowUnlockAchivements_Tick(object sender, EventArgs e)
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
        /// Runs the results screen in phases, one step per 20 ms tick. Ticks 1 to FrogTapOK show
        /// the running count. Tick FrogTapOK+1 plays the final counter sound. After that, countSao
        /// counts further ticks: stars are awarded at 5, 10, 15, 20 and 25, scores are saved at 30,
        /// and the screen finishes at 32. A score of 50 takes 50 + 1 + 32 = 83 ticks, about 1.7
        /// seconds.
        /// </summary>
        void _timerThanhTichSoConAnDuoc_Tick(object sender, EventArgs e)
        {
            countThanhTichSoConAnDuoc++;
            // With a score of 0 the count-up phase is empty, and the very first tick plays the
            // final counter sound.
            if (countThanhTichSoConAnDuoc > FrogTapOK)
            {
                if (countThanhTichSoConAnDuoc == FrogTapOK + 1)
                {
                    PlaySoundEF2("audio/counter-last.wav");
                }
                else
                {                    
                    countSao++;                    
                    if (countSao == 5)
                    {
                        // Each star is checked against its own threshold in Global.ansao3. Sao
                        // ends as the highest index whose threshold was met, and that index later
                        // selects the claps sound.
                        if (FrogTapOK >= Global.ansao3[0])
                        {
                            Sao = 1;
                            PlaySoundEF2("audio/star-gain.wav");
                            this.imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }else if (countSao == 10)
                    {
                        if (FrogTapOK >= Global.ansao3[1])
                        {
                            Sao = 2;
                            PlaySoundEF2("audio/star-gain.wav");
                            this.imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }else if (countSao == 15)
                    {
                        if (FrogTapOK >= Global.ansao3[2])
                        {
                            Sao = 3;
                            PlaySoundEF2("audio/star-gain.wav");
                            this.imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }else if (countSao == 20)
                    {
                        if (FrogTapOK >= Global.ansao3[3])
                        {
                            Sao = 4;
                            PlaySoundEF2("audio/star-gain.wav");
                            this.imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }else if (countSao == 25)
                    {
                        if (FrogTapOK >= Global.ansao3[4])
                        {
                            Sao = 5;
                            PlaySoundEF2("audio/star-gain.wav");
                            this.imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.RelativeOrAbsolute));
                        }
                    }else if (countSao == 30)
                    {
                        // Only a better score is persisted and opens the submit panel. Backpage 2
                        // makes the back key close that panel, and the stage-unlock banner waits
                        // until the panel closes.
                        if (FrogTapOK > Global.HighscoreLevel3)
                        {
                            UpdateFile("highscorelevel3", FrogTapOK.ToString());
                            Global.HighscoreLevel3 = FrogTapOK;
                            this.tblNumBestScore1.Text = Global.HighscoreLevel3.ToString();
                            this.tblNumBestScore2.Text = Global.HighscoreLevel3.ToString();

                            this.PlaySoundEF2("audio/counter-last.wav");
                            this.grdSubmit.Visibility = Visibility.Visible;
                            Backpage = 2;
                        }
                        // ScoreLevel3 is kept in its own file, separate from the high score, and
                        // is also raised only by a better result.
                        if (FrogTapOK > Global.ScoreLevel3)
                        {
                            UpdateFile("Scorelevel3", FrogTapOK.ToString());
                            Global.ScoreLevel3 = FrogTapOK;
                        }

                        // The running asteroid total keeps growing only while it is below 1000.
                        // The addition can pass 1000: 990 + 50 stores 1040, and later games then
                        // add nothing.
                        if (Global.AchievementsLV3Item12 < 1000)
                        {
                            Global.AchievementsLV3Item12 += FrogTapOK;
                            UpdateFile("AchievementsLV3Item12", Global.AchievementsLV3Item12.ToString());
                        }
                    }else if (countSao >= 32)
                    {
                        // Sao is 0 when no star was earned, and then no claps play. Otherwise Sao
                        // picks claps1 to claps5.
                        if (Sao != 0)
                        {
                            PlaySoundEF2("audio/claps" + Sao + ".wav");
                        }
                        countSao = 0;
                        Sao = 0;
                        countThanhTichSoConAnDuoc = 0;
                        _timerThanhTichSoConAnDuoc.Stop();

                        // This runs after the high score was saved at countSao 30, because
                        // CheckStar recomputes TotalStar from the saved high scores.
                        CheckAchievement();
                        CheckStar();

                        // At most one stage unlocks per game. The else-if chain only tests the
                        // threshold that matches the current Global.Cua, so even a large jump in
                        // stars moves Cua forward by one.
                        if (Global.Cua ==1 && Global.TotalStar >= Global.DKMoKhoa[0])
                        {
                            Global.Cua = 2;
                            ShowNewLevelUnLock = true;
                        }else if (Global.Cua ==2 && Global.TotalStar >= Global.DKMoKhoa[1])
                        {
                            Global.Cua = 3;
                            ShowNewLevelUnLock = true;
                        }else if (Global.Cua ==3 && Global.TotalStar >= Global.DKMoKhoa[2])
                        {
                            Global.Cua = 4;
                            ShowNewLevelUnLock = true;
                        }else if (Global.Cua ==4 && Global.TotalStar >= Global.DKMoKhoa[3])
                        {
                            Global.Cua = 5;
                            ShowNewLevelUnLock = true;
                        }else if (Global.Cua ==5 && Global.TotalStar >= Global.DKMoKhoa[4])
                        {
                            Global.Cua = 6;
                            ShowNewLevelUnLock = true;
                        }
                        // With the submit panel closed or never opened, the unlock is shown now.
                        if (Backpage != 2) CheckShowNewLevelUnLock();

                        
                        // 25 is five levels times five stars, the most CheckStar can count.
                        this.tblStar1.Text = Global.TotalStar.ToString() + "/25";
                        this.tblStar2.Text = Global.TotalStar.ToString() + "/25";                        
                    }
                }
            }
            else
            {
                // Count-up phase: the displayed score follows the tick counter up to FrogTapOK,
                // with a counter sound on each step.
                this.tblScore1.Text = countThanhTichSoConAnDuoc.ToString();
                this.tblScore2.Text = countThanhTichSoConAnDuoc.ToString();
                PlaySoundEF2("audio/counter.wav");
            }
        }

        /// <summary>
        /// Recounts every star from scratch. For each of the five levels and each of its five
        /// thresholds, a high score at or above the threshold adds one, so TotalStar ranges from 0
        /// to 25. A level whose high score meets only its first three thresholds contributes 3.
        /// </summary>
        void CheckStar()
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
        /// Refreshes the two progress texts and the four achievement badges from the stored totals.
        /// A suffix appears only while the total is under its target: a total of 120 gives 180 left
        /// toward 300 and 880 left toward 1000. At 300 or more the first suffix is empty.
        /// </summary>
        void CheckAchievement()
        {
            string Con1, Con2;

            if (Global.lang == "vi")
            {
                 Con1 = "";
                Con2 = "";
                if (Global.AchievementsLV3Item12 < 300)
                {
                    int Con = 300 - Global.AchievementsLV3Item12;
                    Con1 = " Còn " + Con + ".";
                }
                if (Global.AchievementsLV3Item12 < 1000)
                {
                    int Con = 1000 - Global.AchievementsLV3Item12;
                    Con2 = " Còn " + Con + ".";
                }
                this.tblThanhTich1.Text = vi_Text_NhiemVu[0] + Con1;
                this.tblThanhTich2.Text = vi_Text_NhiemVu[1] + Con2;
            }
            else
            {
                Con1 = "";
                Con2 = "";
                if (Global.AchievementsLV3Item12 < 300)
                {
                    int Con = 300 - Global.AchievementsLV3Item12;
                    Con1 = " " + Con + " left.";
                }
                if (Global.AchievementsLV3Item12 < 1000)
                {
                    int Con = 1000 - Global.AchievementsLV3Item12;
                    Con2 = " " + Con + " left.";
                }
                this.tblThanhTich1.Text = en_Text_NhiemVu[0] + Con1;
                this.tblThanhTich2.Text = en_Text_NhiemVu[1] + Con2;
            }

            // Badges are only ever switched to the earned image here; nothing in this method
            // switches them back.
            if (Global.AchievementsLV3Item12 >= 300)
                this.imgAchievements1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item1.png", UriKind.RelativeOrAbsolute)); 
            if (Global.AchievementsLV3Item12 >= 1000)
                this.imgAchievements2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item2.png", UriKind.RelativeOrAbsolute)); 
            if (Global.AchievementsLV3Item3 >= 85)
                this.imgAchievements3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item3.png", UriKind.RelativeOrAbsolute)); 
            if (Global.AchievementsLV3Item4 != 0)
                this.imgAchievements4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item4.png", UriKind.RelativeOrAbsolute));          
        }

        /// <summary>
        /// Hides the achievement popup and clears its texts and image. It also stops the popup
        /// timer itself, so dismissing the popup early by tapping cancels the pending timeout too.
        /// </summary>
        void SetDefaultUnlock()
        {
            this.GrdUnlockAchivements.Visibility = Visibility.Collapsed;
            this.imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.RelativeOrAbsolute));
            this.tblUnlockAchivements1.Text = "";
            this.tblUnlockAchivements2.Text = "";

            _timerShowUnlockAchivements.Stop();
            countShowUnlockAchivements = 0;

        }

        /// <summary>
        /// Shows the popup for achievement number 1 to 4. The number picks the title at index
        /// number-1 and the badge file AchievementLV3Item{number}.png, then the 1-second timer
        /// hides the popup after about 4 seconds.
        /// </summary>
        void ShowUnlock(int number)
        {
            if (Global.lang == "vi")
            {
                this.tblUnlockAchivements1.Text = vi_Text_UnlockAchievements[number-1];
                this.tblUnlockAchivements2.Text = vi_Text_UnlockAchievements[number-1];
            }
            else
            {
                this.tblUnlockAchivements1.Text = en_Text_UnlockAchievements[number-1];
                this.tblUnlockAchivements2.Text = en_Text_UnlockAchievements[number-1];
            }
            this.imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item" + number + ".png", UriKind.RelativeOrAbsolute)); 
            this.PlaySoundEF2("audio/newachiev.wav");
            this.GrdUnlockAchivements.Visibility = Visibility.Visible;
            _timerShowUnlockAchivements.Start();
        }

        /// <summary>
        /// Runs after each completed round, so popups appear as soon as a milestone is crossed
        /// during play. The first two milestones test the stored total plus this game's taps: with
        /// 280 stored and 20 taps, 300 is reached and popup 1 shows. The file gets that sum, but
        /// Global.AchievementsLV3Item12 stays at 280, so the results screen adds FrogTapOK to it
        /// exactly once.
        /// </summary>
        void CheckShowUnlock()
        {
            if (!A1)
                if (Global.AchievementsLV3Item12 + FrogTapOK >= 300)
                    if (Global.AchievementsLV3Item12 < 300)
                    {
                        ShowUnlock(1);
                        A1 = true;
                        UpdateFile("AchievementsLV3Item12", (Global.AchievementsLV3Item12 + FrogTapOK).ToString());
                    }

            if (!A2)
                if (Global.AchievementsLV3Item12 + FrogTapOK >= 1000)
                    if (Global.AchievementsLV3Item12 < 1000)
                    {
                        ShowUnlock(2);
                        A2 = true;
                        UpdateFile("AchievementsLV3Item12", (Global.AchievementsLV3Item12 + FrogTapOK).ToString());
                    }

            // Achievement 3 is judged against the saved high score, so it shows only if no earlier
            // game reached 85.
            if (!A3)
                if (FrogTapOK >= 85)
                    if (Global.HighscoreLevel3 < 85)
                    {
                        ShowUnlock(3);
                        A3 = true;
                        UpdateFile("AchievementsLV3Item3", FrogTapOK.ToString());
                        Global.AchievementsLV3Item3 = FrogTapOK;
                    }
            if (Global.AchievementsLV3Item4 == 0)
                if (Hoanthanhnhiemvu4 == true)
                {
                    ShowUnlock(4);
                    Global.AchievementsLV3Item4 = FrogTapOK;
                    UpdateFile("AchievementsLV3Item4", Global.AchievementsLV3Item4.ToString());             
                }

        }
        /// <summary>
        /// Tapping the popup dismisses it early.
        /// </summary>
        private void imgUnlock_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SetDefaultUnlock();
        }

        

        /// <summary>
        /// Plays the bonus-time badge after a completed round, one step per 30 ms. Tick 1 adds 3.3
        /// seconds and turns the timer text green. Ticks 1 to 3 and 10 to 13 change frames, and
        /// ticks 4 to 9 hold the third frame. The tick after 13 restores white text and stops the
        /// timer. The whole run is 14 ticks, about 0.4 seconds.
        /// </summary>
        void _timerInsertTimer_Tick(object sender, EventArgs e)
        {
            countInsertTimer++;
            if (countInsertTimer == 1)
            {
                // The bonus is added only on the tick where the counter is 1, so it is granted
                // once per run of the animation.
                countTimerGame += 3.3;
                this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 35, 255, 0));
                this.imgInsertTimer.Visibility = Visibility.Visible;
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB3.png", UriKind.RelativeOrAbsolute));
            }
            else if (countInsertTimer == 2) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB2.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 3) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB.png", UriKind.RelativeOrAbsolute));

            else if (countInsertTimer == 10) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB4.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 11) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB5.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 12) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB6.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer == 13) imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB7.png", UriKind.RelativeOrAbsolute));
            else if (countInsertTimer > 13)
            {
                this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 254, 255, 255));
                countInsertTimer = 0;
                this.imgInsertTimer.Visibility = Visibility.Collapsed;
                _timerInsertTimer.Stop();
            }
        }

        /// <summary>
        /// Steps the add-time panel background through addtimer2, 4, 6 and 8 at 30 ms per frame. On
        /// the fifth tick it resets the image to frame 1 and makes grdAddTimeHD visible.
        /// </summary>
        void _timerAddTime_Tick(object sender, EventArgs e)
        {
            countaddTime += 2;
            if (countaddTime >= 10)
            {
                _timerAddTime.Stop();
                countaddTime = 0;
                this.imgBGAddTime.Visibility = Visibility.Collapsed;
                this.imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer1.png", UriKind.RelativeOrAbsolute));
                this.grdAddTimeHD.Visibility = Visibility.Visible;
            }
            else
            {
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer" + countaddTime + ".png", UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// Plays the time-up banner. countTimeUpShow goes 14, 12, and so on down to 2, showing
        /// those frames. It then holds the last frame while the counter falls from 0 to -18, and at
        /// -20 it hands over to the bonus-time panel. That is 18 ticks of 30 ms, about 0.54
        /// seconds.
        /// </summary>
        void _timerTimeUpShow_Tick(object sender, EventArgs e)
        {
            countTimeUpShow -= 2;
            if (countTimeUpShow <= -20)
            {
                _timerTimeUpShow.Stop();
                // Reset to 16 so that a later showing starts from the first frame again.
                countTimeUpShow = 16;
                this.grdTimeUp.Visibility = Visibility.Collapsed;
                this.grdAddTime.Visibility = Visibility.Visible;
                this.imgBGAddTime.Visibility = Visibility.Visible;
                _timerAddTime.Start();
                _timerGame.Stop();
            }
            else if (countTimeUpShow > 0)
            {
                this.imgTimeUp.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_timeup" + countTimeUpShow + ".png", UriKind.RelativeOrAbsolute));
            }

        }

        /// <summary>
        /// Counts down by 0.1 s on every 100 ms tick and refreshes both timer texts. Repeatedly
        /// subtracting 0.1 in a double drifts away from exact decimals, so each flash point is a
        /// half-open range one tick wide, such as 4.8 &lt; t &lt;= 4.9. Exactly one tick falls in
        /// each range, whereas an equality test could be missed.
        /// </summary>
        void _timerGame_Tick(object sender, EventArgs e)
        {
            countTimerGame -= 0.1;
            // The "#0.00" format keeps at least one integer digit and two decimals: 19.9 shows as
            // 19.90.
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            // Fast Counter is recorded live the first time 40 correct taps are reached while 17 or
            // more seconds remain. Bonus seconds from completed rounds count toward the remaining
            // time.
            if (Global.AchievementsLV3Item4 == 0)
                if ((FrogTapOK >= 40) && (countTimerGame >= 17) && (Hoanthanhnhiemvu4 == false))
                {
                    Global.AchievementsLV3Item4 = FrogTapOK;
                    UpdateFile("AchievementsLV3Item4", Global.AchievementsLV3Item4.ToString());   
                    Hoanthanhnhiemvu4 = true;
                    ShowUnlock(4);
                }

            // In the last five seconds the timer text turns red with a warning sound near each
            // whole second, then returns to white about 0.4 s later.
            if (countTimerGame <= 5)
            {
                if (countTimerGame <= 4.9 && countTimerGame > 4.8)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 4.5 && countTimerGame > 4.4)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 3.9 && countTimerGame > 3.8)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 3.5 && countTimerGame > 3.4)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 2.9 && countTimerGame > 2.8)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 2.5 && countTimerGame > 2.4)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 1.9 && countTimerGame > 1.8)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else if (countTimerGame <= 1.5 && countTimerGame > 1.4)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else if (countTimerGame <= 0.9 && countTimerGame > 0.8)
                {
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                // Time out. The rotations are paused rather than stopped so that QuayTiep can
                // resume them after a bonus. The first time-out of a game shows the time-up banner
                // and then the bonus offer; a second one goes straight to the results screen.
                if (countTimerGame <= 0)
                {
                    PlaySoundEF2("audio/timer-stop.wav");
                    this.tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    _timerGame.Stop();
                    DungQuay();

                    if (!UseClock)
                    {
                        UseClock = true;
                        this.grdTimeUp.Visibility = Visibility.Visible;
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
        /// Press state only: shows the pressed image with a sound and a buzz. The action runs on
        /// Tap, and MouseLeave restores the normal image.
        /// </summary>
        private void imgNoAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgNoAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
             this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Declining the bonus ends the game and opens the results screen.
        /// </summary>
        private void imgNoAddTime_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        /// <summary>
        /// Pressed look for the accept option; the matching caption handlers below set the same
        /// image.
        /// </summary>
        private void imgAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.RelativeOrAbsolute));
        }
        /// <summary>
        /// Spends one stored clock and saves the new count under "usertime".
        /// </summary>
        void UpdateUseClock()
        {
            Global.UseClock--;
            UpdateFile("usertime", Global.UseClock.ToString());   
        }

        /// <summary>
        /// Only tells the player that no clocks are left; the bonus panel stays open, so they can
        /// still decline.
        /// </summary>
        void BuyUseClock()
        {
            string TB = "You no longer bonus time to use!";
            if (Global.lang == "vi") TB = "Bạn không còn thời gian cộng thêm để dùng!";

            MessageBox.Show(TB);   
        }

        /// <summary>
        /// Accepts the bonus. With at least one clock, it spends the clock, adds 5 seconds, closes
        /// the panel, refreshes the timer texts, and restarts both the countdown and the paused
        /// rotations. UseClock is set here as well, so any later time-out ends the game.
        /// </summary>
        void UserClockOK()
        {
            if (Global.UseClock > 0)
            {
                UpdateUseClock();
                countTimerGame += 5;
                UseClock = true;
                this.grdAddTime.Visibility = Visibility.Collapsed;
                tblTimera.Text = countTimerGame.ToString("#0.00");
                tblTimerb.Text = countTimerGame.ToString("#0.00");
                _timerGame.Start();
                QuayTiep();
            }
            else
            {
                BuyUseClock();    
            }
        }

        /// <summary>
        /// The image and its caption, tblAddTimeB2, both lead to the same accept path.
        /// </summary>
        private void imgAddTime_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();
        }

        private void tblAddTimeB2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.RelativeOrAbsolute));
        }

        private void tblAddTimeB2_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.RelativeOrAbsolute));
        }

        private void tblAddTimeB2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();
        }

        private void tblAddTimeC2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.RelativeOrAbsolute));
        }

        private void tblAddTimeC2_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// The decline caption ends the game, the same as tapping imgNoAddTime.
        /// </summary>
        private void tblAddTimeC2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        /// <summary>
        /// Stops all twelve storyboards through both references. The array and the named fields
        /// hold the same objects, so each storyboard is stopped twice. Exceptions are swallowed.
        /// </summary>
        void StopQuay()
        {
            try
            {
                MyStory[0].Stop();
                MyStory[1].Stop();
                MyStory[2].Stop();
                MyStory[3].Stop();
                MyStory[4].Stop();
                MyStory[5].Stop();
                MyStory[6].Stop();
                MyStory[7].Stop();
                MyStory[8].Stop();
                MyStory[9].Stop();
                MyStory[10].Stop();
                MyStory[11].Stop();

                MyStory1.Stop();
                MyStory2.Stop();
                MyStory3.Stop();
                MyStory4.Stop();
                MyStory5.Stop();
                MyStory6.Stop();
                MyStory7.Stop();
                MyStory8.Stop();
                MyStory9.Stop();
                MyStory10.Stop();
                MyStory11.Stop();
                MyStory12.Stop();
            }
            catch { }
        }

        /// <summary>
        /// Pauses the rotations on time-out; QuayTiep resumes them if a bonus is taken.
        /// </summary>
        void DungQuay()
        {
            try
            {
                MyStory1.Pause();
                MyStory2.Pause();
                MyStory3.Pause();
                MyStory4.Pause();
                MyStory5.Pause();
                MyStory6.Pause();
                MyStory7.Pause();
                MyStory8.Pause();
                MyStory9.Pause();
                MyStory10.Pause();
                MyStory11.Pause();
                MyStory12.Pause();

            }
            catch
            {}
        }

        /// <summary>
        /// Resumes the twelve rotations paused by DungQuay, swallowing any exception.
        /// </summary>
        void QuayTiep()
        {
            try
            {
                MyStory1.Resume();
                MyStory2.Resume();
                MyStory3.Resume();
                MyStory4.Resume();
                MyStory5.Resume();
                MyStory6.Resume();
                MyStory7.Resume();
                MyStory8.Resume();
                MyStory9.Resume();
                MyStory10.Resume();
                MyStory11.Resume();
                MyStory12.Resume();
            }
            catch { }
        }

        /// <summary>
        /// Sets up a storyboard that spins a slot clockwise at a constant 45 degrees per second:
        /// 3,600,000 degrees over 80,000 seconds, one full turn every 8 seconds. A new
        /// RotateTransform, centred on the grid, becomes the grid's render transform.
        /// </summary>
        void Quay1(Storyboard MyStory, Grid grd)
        {
            try
            {
                MyStory.Pause();
                Duration Time = new Duration(TimeSpan.FromSeconds(80000));
                MyStory.Duration = Time;


                DoubleAnimation MyRotate = new DoubleAnimation();
                MyRotate.Duration = Time;
                MyStory.Children.Add(MyRotate);

                RotateTransform RT = new RotateTransform();
                Storyboard.SetTarget(MyRotate, RT);
                Storyboard.SetTargetProperty(MyRotate, new PropertyPath("Angle"));
                MyRotate.From = 0;
                MyRotate.To = 3600000;
                grd.RenderTransform = RT;
                grd.RenderTransformOrigin = new Point(0.5, 0.5);

                MyStory.Begin();
            }
            catch
            {
                // If any step throws, the storyboard is resumed as it stands instead of being
                // restarted.
                MyStory.Resume();
            }
        }
        /// <summary>
        /// Same as Quay1, but it animates to a negative angle, so the slot spins counter-clockwise
        /// at the same 45 degrees per second.
        /// </summary>
        void Quay2(Storyboard MyStory, Grid grd)
        {
            try
            {
                MyStory.Pause();
                Duration Time = new Duration(TimeSpan.FromSeconds(80000));
                MyStory.Duration = Time;

                DoubleAnimation MyRotate = new DoubleAnimation();
                MyRotate.Duration = Time;
                MyStory.Children.Add(MyRotate);

                RotateTransform RT = new RotateTransform();
                Storyboard.SetTarget(MyRotate, RT);
                Storyboard.SetTargetProperty(MyRotate, new PropertyPath("Angle"));
                MyRotate.From = 0;
                MyRotate.To = -3600000;
                grd.RenderTransform = RT;
                grd.RenderTransformOrigin = new Point(0.5, 0.5);

                MyStory.Begin();
            }
            catch
            {
                MyStory.Resume();
            }
        }
       
        /// <summary>
        /// Waits three 100 ms ticks, about 0.3 s, after a round ends, keeping the final O or X mark
        /// on screen. It then deals the next round, and dung decides whether Level advances.
        /// </summary>
        void _timerCho_Tick(object sender, EventArgs e)
        {
            countCho++;
            if (countCho == 3)
            {
                _timerCho.Stop();
                ReloadLevel(dung);
                countCho = 0;
            }
        }

        /// <summary>
        /// Hides the grid stored in grdtam2 on the first tick, 100 ms after the tap. The &gt;= 1
        /// test holds on every tick, so each run lasts exactly one tick.
        /// </summary>
        void _timerAnDapAn2_Tick(object sender, EventArgs e)
        {
            countAnDapAn2++;
            if (countAnDapAn2 >= 1)
            {
                _timerAnDapAn2.Stop();
                countAnDapAn2 = 0;
                grdtam2.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same as _timerAnDapAn2, but for grdtam1. It also frees that hide slot by clearing
        /// timerAnDapAnRunning.
        /// </summary>
        void _timerAnDapAn_Tick(object sender, EventArgs e)
        {
            countAnDapAn++;
            if (countAnDapAn >= 1)
            {
                _timerAnDapAn.Stop();
                countAnDapAn = 0;
                grdtam1.Visibility = Visibility.Collapsed;
                timerAnDapAnRunning = false;
            }
        }

        /// <summary>
        /// Loops the frog animation through 128 frames at 20 ms each, about 2.56 s per loop, with
        /// ribbit sounds at frames 78 and 108. After a reset the counter is 0, so the first tick
        /// shows frame 1.
        /// </summary>
        void _timerSpaceEch_Tick(object sender, EventArgs e)
        {
            countSpaceEch++;
            if (countSpaceEch == 78)
            PlaySoundEF2("audio/space-ribbit1.wav");

            if (countSpaceEch == 108)
                PlaySoundEF2("audio/space-ribbit2.wav");

            if (countSpaceEch > 128)
            {
                countSpaceEch = 1;
            }
            this.imgSpaceEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/e (" + countSpaceEch + ").png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Loops the background through space1 to space8 every 70 ms, about 0.56 s per cycle.
        /// </summary>
        void _timerSpaceBG_Tick(object sender, EventArgs e)
        {
            countSpaceBG++;
            if (countSpaceBG > 8)
            {
                countSpaceBG = 1;
            }
            this.imgSpace.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/space" + countSpaceBG + ".png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Bobs the three background images together by 1 px per 100 ms. They move up until
        /// imgSpace's top margin is at most 150, then down until it is at least 164. Moving all
        /// three by the same step keeps them aligned. Inside that band one full cycle takes about
        /// 28 ticks, 2.8 seconds.
        /// </summary>
        void _timerSpaceRun_Tick(object sender, EventArgs e)
        {
            if (TopBottom == false)
            {
                this.imgSpace.Margin = new Thickness(this.imgSpace.Margin.Left,
                                                           this.imgSpace.Margin.Top - 1,
                                                               this.imgSpace.Margin.Right,
                                                                   this.imgSpace.Margin.Bottom);
                this.imgSpaceEch.Margin = new Thickness(this.imgSpaceEch.Margin.Left,
                                                           this.imgSpaceEch.Margin.Top - 1,
                                                               this.imgSpaceEch.Margin.Right,
                                                                   this.imgSpaceEch.Margin.Bottom);
                this.imgSpaceBg.Margin = new Thickness(this.imgSpaceBg.Margin.Left,
                                                           this.imgSpaceBg.Margin.Top - 1,
                                                               this.imgSpaceBg.Margin.Right,
                                                                   this.imgSpaceBg.Margin.Bottom);
                if (this.imgSpace.Margin.Top <= 150)
                {
                    TopBottom = true;
                }
            }
            else
            {
                this.imgSpace.Margin = new Thickness(this.imgSpace.Margin.Left,
                                                           this.imgSpace.Margin.Top + 1,
                                                               this.imgSpace.Margin.Right,
                                                                   this.imgSpace.Margin.Bottom);

                this.imgSpaceEch.Margin = new Thickness(this.imgSpaceEch.Margin.Left,
                                                           this.imgSpaceEch.Margin.Top + 1,
                                                               this.imgSpaceEch.Margin.Right,
                                                                   this.imgSpaceEch.Margin.Bottom);

                this.imgSpaceBg.Margin = new Thickness(this.imgSpaceBg.Margin.Left,
                                                           this.imgSpaceBg.Margin.Top + 1,
                                                               this.imgSpaceBg.Margin.Right,
                                                                   this.imgSpaceBg.Margin.Bottom);
                if (this.imgSpace.Margin.Top >= 164)
                {
                    TopBottom = false;
                }
            }
        }

        /// <summary>
        /// Returns the first line of TapTheFrog\{filename}.sys from isolated storage, trimmed.
        /// </summary>
        private string DocFile(string filename)
        {
            string s = "";
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader sr = null;
            sr = new StreamReader(new IsolatedStorageFileStream(@"TapTheFrog\" + filename + ".sys",
                                                      FileMode.Open, store));
            s = sr.ReadLine().Trim();
            sr.Close();
            store.Dispose();

            return s;		
        }

        /// <summary>
        /// Replaces a one-line value file. The old file is deleted first because FileMode.CreateNew
        /// refuses a path that already exists. Every persisted value on this page, such as high
        /// scores, totals and clocks, goes through here.
        /// </summary>
        private void UpdateFile(string filename, string strvalue)
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            store.DeleteFile(@"TapTheFrog\" + filename + ".sys");
            StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(@"TapTheFrog\" + filename + ".sys",
                                                      FileMode.CreateNew, store));
            sw.WriteLine(strvalue);
            sw.Close();
            store.Dispose();
        }

        /// <summary>
        /// Fills the star threshold labels from Global.ansao3 and every localised caption. Each
        /// string is written to two text blocks (the 1/2 or A/B pairs), so a new caption must set
        /// both. The remaining-count suffixes repeat the logic of CheckAchievement.
        /// </summary>
        void LoadLang()
        {
            this.tblNVStar1.Text= Global.ansao3[0].ToString();
            this.tblNVStar2.Text= Global.ansao3[1].ToString();
            this.tblNVStar3.Text= Global.ansao3[2].ToString();
            this.tblNVStar4.Text= Global.ansao3[3].ToString();
            this.tblNVStar5.Text= Global.ansao3[4].ToString();

            if (Global.lang == "vi")
            {
                this.tblSumitScore1.Text = vi_TextSubmit[0];
                this.tblSumitScore2.Text = vi_TextSubmit[0];
                this.tblName2.Text = vi_TextSubmit[1];
                this.tblName1.Text = vi_TextSubmit[1];
                this.tblSubmitBtn1.Text = vi_TextSubmit[2];
                this.tblSubmitBtn2.Text = vi_TextSubmit[2];
                this.tblCancelSubmit1.Text = vi_TextSubmit[3];
                this.tblCancelSubmit2.Text = vi_TextSubmit[3];

                this.tblPauseMenu1A.Text = vi_Text_Menu[0];
                this.tblPauseMenu1B.Text = vi_Text_Menu[0];
                this.tblPauseMenu2A.Text = vi_Text_Menu[1];
                this.tblPauseMenu2B.Text = vi_Text_Menu[1];
                this.tblPauseMenu3A.Text = vi_Text_Menu[2];
                this.tblPauseMenu3B.Text = vi_Text_Menu[2];
                this.tblPauseMenu4A.Text = vi_Text_Menu[3];
                this.tblPauseMenu4B.Text = vi_Text_Menu[3];

                this.tblComplete1.Text = vi_Text_Complet[0];
                this.tblComplete2.Text = vi_Text_Complet[0];
                this.tblTitleScore1.Text = vi_Text_Complet[1];
                this.tblTitleScore2.Text = vi_Text_Complet[1];

                this.tblBestScore1.Text = vi_Text_Complet[2];
                this.tblBestScore2.Text = vi_Text_Complet[2];

                this.tblAchievements1.Text = vi_Text_Complet[3];
                this.tblAchievements2.Text = vi_Text_Complet[3];
                this.tblNV1.Text = vi_NhiemVu;
                this.tblNV2.Text = vi_NhiemVu;

                string Con1 = "";
                string Con2 = "";
                if (Global.AchievementsLV3Item12 < 300)
                {
                    int Con = 300 - Global.AchievementsLV3Item12;
                    Con1 = " Còn " + Con + ".";
                }
                if (Global.AchievementsLV3Item12 < 1000)
                {
                    int Con = 1000 - Global.AchievementsLV3Item12;
                    Con2 = " Còn " + Con + ".";
                }
                this.tblThanhTich1.Text = vi_Text_NhiemVu[0] + Con1;
                this.tblThanhTich2.Text = vi_Text_NhiemVu[1] + Con2;
                this.tblThanhTich3.Text = vi_Text_NhiemVu[2];
                this.tblThanhTich4.Text = vi_Text_NhiemVu[3];

                this.tblAddTimeA1.Text = vi_Text_BonusTime[0];
                this.tblAddTimeA2.Text = vi_Text_BonusTime[0];
                this.tblAddTimeB1.Text = vi_Text_BonusTime[1];
                this.tblAddTimeB2.Text = vi_Text_BonusTime[1];
                this.tblAddTimeC1.Text = vi_Text_BonusTime[2];
                this.tblAddTimeC2.Text = vi_Text_BonusTime[2];

                this.tblHelp1.Text = vi_Help;
                this.tblHelp2.Text = vi_Help;
            }
            else
            {
                this.tblSumitScore1.Text = en_TextSubmit[0];
                this.tblSumitScore2.Text = en_TextSubmit[0];
                this.tblName2.Text = en_TextSubmit[1];
                this.tblName1.Text = en_TextSubmit[1];
                this.tblSubmitBtn1.Text = en_TextSubmit[2];
                this.tblSubmitBtn2.Text = en_TextSubmit[2];
                this.tblCancelSubmit1.Text = en_TextSubmit[3];
                this.tblCancelSubmit2.Text = en_TextSubmit[3];

                this.tblPauseMenu1A.Text = en_Text_Menu[0];
                this.tblPauseMenu1B.Text = en_Text_Menu[0];
                this.tblPauseMenu2A.Text = en_Text_Menu[1];
                this.tblPauseMenu2B.Text = en_Text_Menu[1];
                this.tblPauseMenu3A.Text = en_Text_Menu[2];
                this.tblPauseMenu3B.Text = en_Text_Menu[2];
                this.tblPauseMenu4A.Text = en_Text_Menu[3];
                this.tblPauseMenu4B.Text = en_Text_Menu[3];

                this.tblComplete1.Text = en_Text_Complet[0];
                this.tblComplete2.Text = en_Text_Complet[0];
                this.tblTitleScore1.Text = en_Text_Complet[1];
                this.tblTitleScore2.Text = en_Text_Complet[1];

                this.tblBestScore1.Text = en_Text_Complet[2];
                this.tblBestScore2.Text = en_Text_Complet[2];

                this.tblAchievements1.Text = en_Text_Complet[3];
                this.tblAchievements2.Text = en_Text_Complet[3];
                this.tblNV1.Text = en_NhiemVu;
                this.tblNV2.Text = en_NhiemVu;

                string Con1 = "";
                string Con2 = "";
                if (Global.AchievementsLV3Item12 < 300)
                {
                    int Con = 300 - Global.AchievementsLV3Item12;
                    Con1 = " " + Con + " left.";
                }
                if (Global.AchievementsLV3Item12 < 1000)
                {
                    int Con = 1000 - Global.AchievementsLV3Item12;
                    Con2 = " " + Con + " left.";
                }
                this.tblThanhTich1.Text = en_Text_NhiemVu[0] + Con1;
                this.tblThanhTich2.Text = en_Text_NhiemVu[1] + Con2;
                this.tblThanhTich3.Text = en_Text_NhiemVu[2];
                this.tblThanhTich4.Text = en_Text_NhiemVu[3];

                this.tblAddTimeA1.Text = en_Text_BonusTime[0];
                this.tblAddTimeA2.Text = en_Text_BonusTime[0];
                this.tblAddTimeB1.Text = en_Text_BonusTime[1];
                this.tblAddTimeB2.Text = en_Text_BonusTime[1];
                this.tblAddTimeC1.Text = en_Text_BonusTime[2];
                this.tblAddTimeC2.Text = en_Text_BonusTime[2];

                this.tblHelp1.Text = en_Help;
                this.tblHelp2.Text = en_Help;
            }


        }
        /// <summary>
        /// Returns a value in [min, max). Each call builds a new, clock-seeded Random. The 30 ms
        /// sleep lets the clock move on, so back-to-back calls do not start from the same seed.
        /// ReloadLevel makes 2 × spt such calls, so dealing 9 asteroids sleeps about 540 ms on the
        /// calling thread.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {
            Thread.Sleep(30);
            Random Num = new Random();
            return Num.Next(min, max);
        }

        /// <summary>
        /// Loads a WAV resource from the application package into a SoundEffect. Only
        /// NullReferenceException is caught, and in that case Sound stays null.
        /// </summary>
        private void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            Sound = null;

            try
            {
                var SoundFileStreamInfo = Application.GetResourceStream(new Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(SoundFileStreamInfo.Stream);
                SoundFileStreamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
                // Deal with any missing files etc
            }
        }

        /// <summary>
        /// Adds a playable instance. If the load left Sound null, CreateInstance throws a
        /// NullReferenceException, which is caught and leaves SoundInstance null.
        /// </summary>
        private void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
        {
            Sound = null;
            SoundInstance = null;

            try
            {
                LoadSoundEF(SoundFilePath, out Sound);

                // Create An Instance To Play The Sound
                SoundInstance = Sound.CreateInstance();
            }
            catch (NullReferenceException)
            {
                // Deal with any missing files etc.
            }
        }

        /// <summary>
        /// Plays the level music looped at full volume, only while Global.sound is on. Each call
        /// reloads the file and overwrites both fields.
        /// </summary>
        void PlaySoundEF(string filename)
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
        /// Same loader as LoadSoundEF, used for the effect channel.
        /// </summary>
        private void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            Sound2 = null;

            try
            {
                var SoundFileStreamInfo2 = Application.GetResourceStream(new Uri(SoundFilePath2, UriKind.Relative));
                Sound2 = SoundEffect.FromStream(SoundFileStreamInfo2.Stream);
                SoundFileStreamInfo2.Stream.Close();
            }
            catch (NullReferenceException)
            {
                // Deal with any missing files etc
            }
        }

        private void LoadSoundInstanceEF2(string SoundFilePath2, out SoundEffect Sound2, out SoundEffectInstance SoundInstance2)
        {
            Sound2 = null;
            SoundInstance2 = null;

            try
            {
                LoadSoundEF2(SoundFilePath2, out Sound2);

                // Create An Instance To Play The Sound
                SoundInstance2 = Sound2.CreateInstance();
            }
            catch (NullReferenceException)
            {
                // Deal with any missing files etc.
            }
        }

        /// <summary>
        /// Plays a one-shot effect at full volume while Global.sound is on. A fresh instance is
        /// loaded on every call, so effects can overlap, but the fields keep only the latest one.
        /// </summary>
        void PlaySoundEF2(string filename2)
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
        /// Full teardown before leaving the page. It stops every timer, including the results
        /// count-up, then stops and disposes the music and the latest effect. The try block absorbs
        /// the exception raised when a sound was never loaded and its field is still null, for
        /// example with sound turned off.
        /// </summary>
        void StopPage()
        {
            _timerShowUnlockAchivements.Stop();
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            _timerThanhTichSoConAnDuoc.Stop();

            _timerSpaceEch.Stop();
            _timerSpaceBG.Stop();
            _timerSpaceRun.Stop();
            _timerAnDapAn.Stop();
            _timerAnDapAn2.Stop();
            _timerCho.Stop();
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
        /// <summary>
        /// Back key behaviour follows Backpage. On the results screen, or while the bonus panel is
        /// open, the page is torn down and navigation goes ahead. While playing, Back opens the
        /// pause menu, or closes pause or help, and stops or restarts the countdown. With the
        /// submit or scores panel open, Back only closes that panel and returns to state 1. All
        /// other branches cancel navigation.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            if (Backpage == 1 || this.grdAddTime.Visibility == Visibility.Visible)
            {
                StopPage();            
            }
            else if (Backpage == 0)
            {
                if (this.grdPause.Visibility == Visibility.Visible || this.grdHelp.Visibility == Visibility.Visible)
                {                    
                    PlaySoundEF2("audio/tap.wav");
                    this.grdPause.Visibility = Visibility.Collapsed;
                    this.grdHelp.Visibility = Visibility.Collapsed;
                    this.grdNum.Visibility = Visibility.Visible;
                    // The countdown resumes only if the first tap has already happened.
                    if (GameBegin == true)
                    {
                        _timerGame.Start();
                    }
                    e.Cancel = true;
                }
                else
                {                   
                    PlaySoundEF2("audio/tap.wav");
                    this.grdPause.Visibility = Visibility.Visible;
                    _timerGame.Stop();
                    e.Cancel = true;

                }
            }
            else if (Backpage == 2)
            {
                // Closing the submit panel is when a deferred stage unlock is shown.
                this.grdSubmit.Visibility = Visibility.Collapsed;
                CheckShowNewLevelUnLock();
                Backpage = 1;
                e.Cancel = true;
            }
            else if (Backpage == 3)
            {
                this.grdScores.Visibility = Visibility.Collapsed;
                Backpage = 1;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Resets the page to a new game. It creates fresh storyboards, which discards the old
        /// rotation animations, stops all timers, and returns every counter and flag to its start
        /// value. It clears the stars and score, restarts the background animations, and calls
        /// ReloadLevel(true), which moves Level from 0 to 1 and deals round 1. A1 to A3,
        /// Hoanthanhnhiemvu4 and ShowNewLevelUnLock are not reset here.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            Backpage = 0;
            Storyboard chuyenhinhanh1 = new Storyboard();
            Storyboard chuyenhinhanh2 = new Storyboard();
            Storyboard chuyenhinhanh3 = new Storyboard();
            Storyboard chuyenhinhanh4 = new Storyboard();
            Storyboard chuyenhinhanh5 = new Storyboard();
            Storyboard chuyenhinhanh6 = new Storyboard();
            Storyboard chuyenhinhanh7 = new Storyboard();
            Storyboard chuyenhinhanh8 = new Storyboard();
            Storyboard chuyenhinhanh9 = new Storyboard();
            Storyboard chuyenhinhanh10 = new Storyboard();
            Storyboard chuyenhinhanh11 = new Storyboard();
            Storyboard chuyenhinhanh12 = new Storyboard();
            // The array and the named fields must refer to the same objects, because ReloadLevel
            // spins storyboards by slot index while the tap handlers pause them by name.
            MyStory = new Storyboard[] { chuyenhinhanh1, chuyenhinhanh2, chuyenhinhanh3, chuyenhinhanh4, chuyenhinhanh5, chuyenhinhanh6, chuyenhinhanh7, chuyenhinhanh8, chuyenhinhanh9, chuyenhinhanh10, chuyenhinhanh11, chuyenhinhanh12 };
            MyStory1 = chuyenhinhanh1; MyStory2 = chuyenhinhanh2; MyStory3 = chuyenhinhanh3; MyStory4 = chuyenhinhanh4; MyStory5 = chuyenhinhanh5; MyStory6 = chuyenhinhanh6; MyStory7 = chuyenhinhanh7; MyStory8 = chuyenhinhanh8; MyStory9 = chuyenhinhanh9; MyStory10 = chuyenhinhanh10; MyStory11 = chuyenhinhanh11; MyStory12 = chuyenhinhanh12;
            this.grdNum.Visibility = Visibility.Visible;
            this.tblNumBestScore1.Text = Global.HighscoreLevel3.ToString();
            this.tblNumBestScore2.Text = Global.HighscoreLevel3.ToString();
            _timerShowUnlockAchivements.Stop();
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerReloadLevel.Stop();
            _timerThanhTichSoConAnDuoc.Stop();

            _timerSpaceEch.Stop();
            _timerSpaceBG.Stop();
            _timerSpaceRun.Stop();
            _timerAnDapAn.Stop();
            _timerAnDapAn2.Stop();
            _timerCho.Stop();
            FrogTapOK = 0;

            countShowUnlockAchivements = 0;
            countThanhTichSoConAnDuoc = 0;
            countSao = 0;
            Sao = 0;
            countInsertTimer = 0; countaddTime = 0; countTimeUpShow = 16;
            countTimerGame = 20.0;
            GameBegin = false;
            UseClock = false;
            countCho = 0;
            countAnDapAn2 = 0;
            countAnDapAn = 0;
            countSpaceEch = 0;
            countSpaceBG = 0;
            TopBottom = false;
            Level = 0;
            dung = true;
            timerAnDapAnRunning = false;
            // Shows how many stored clocks are available for the bonus offer.
            this.tblAddTime1.Text = Global.UseClock.ToString();
            this.tblAddTime2.Text = Global.UseClock.ToString();

            this.grdTimeUp.Visibility = Visibility.Collapsed;
            this.grdAddTimeHD.Visibility = Visibility.Collapsed;
            this.grdAddTime.Visibility = Visibility.Collapsed;

            this.grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements4.Visibility = Visibility.Collapsed;


            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");

            this.imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.RelativeOrAbsolute));
            this.imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.RelativeOrAbsolute));
            this.imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.RelativeOrAbsolute));
            this.imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.RelativeOrAbsolute));
            this.imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.RelativeOrAbsolute));

            this.tblScore1.Text = "0";
            this.tblScore2.Text = "0";

            _timerSpaceEch.Start();
            _timerSpaceBG.Start();
            _timerSpaceRun.Start();            
            ReloadLevel(true);
        }
        /// <summary>
        /// Page load. The per-slot arrays are built first, in slot order, because Khoitaolaigiatri
        /// deals the first round through them. Then the captions are set, a game starts, the
        /// achievement display is refreshed and the looping music begins.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            tblNumberA = new TextBlock[] { tblNumber1A, tblNumber2A, tblNumber3A, tblNumber4A, tblNumber5A, tblNumber6A, tblNumber7A, tblNumber8A, tblNumber9A, tblNumber10A, tblNumber11A, tblNumber12A };
            tblNumberB = new TextBlock[] { tblNumber1B, tblNumber2B, tblNumber3B, tblNumber4B, tblNumber5B, tblNumber6B, tblNumber7B, tblNumber8B, tblNumber9B, tblNumber10B, tblNumber11B, tblNumber12B };
            imgNumber = new Image[] { imgNumber1, imgNumber2, imgNumber3, imgNumber4, imgNumber5, imgNumber6, imgNumber7, imgNumber8, imgNumber9, imgNumber10, imgNumber11, imgNumber12 };
            grdNumber = new Grid[] { grdNumber1, grdNumber2, grdNumber3, grdNumber4, grdNumber5, grdNumber6, grdNumber7, grdNumber8, grdNumber9, grdNumber10, grdNumber11, grdNumber12 };
            LoadLang();
            Khoitaolaigiatri();
            CheckAchievement();
            PlaySoundEF("audio/musiclevel.wav");
            _timerSpaceEch.Start();
            _timerSpaceBG.Start();
            _timerSpaceRun.Start();            
            this.tblStar1.Text = Global.TotalStar.ToString() + "/25";
            this.tblStar2.Text = Global.TotalStar.ToString() + "/25";

        }

        /// <summary>
        /// Closing help restores the asteroid area and resumes the countdown only after the first
        /// tap.
        /// </summary>
        private void imgBgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.grdNum.Visibility = Visibility.Visible;
            if (GameBegin == true)
            {
                _timerGame.Start();
            }
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            this.grdHelp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opening help hides the asteroid area and stops the countdown; the rotations keep
        /// running.
        /// </summary>
        private void imgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.grdNum.Visibility = Visibility.Collapsed;
            _timerGame.Stop();
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            this.grdHelp.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Pausing stops only the countdown and hides grdNum; the asteroid rotations keep running.
        /// </summary>
        private void imgPause_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdNum.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            this.grdPause.Visibility = Visibility.Visible;
            _timerGame.Stop();
        }

        /// <summary>
        /// Continue from the pause menu; the countdown restarts only if play had begun.
        /// </summary>
        private void imgMenuPause1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdNum.Visibility = Visibility.Visible;
            PlaySoundEF2("audio/tap.wav");
            this.grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin == true)
            {
                _timerGame.Start();
            }
        }       

        /// <summary>
        /// Draws sophantucanlay distinct values from mang. Each pick takes a random index, then
        /// rebuilds mang without that value so it cannot be drawn again. Drawing two from {1,2,3,4}
        /// might pick 3, leaving {1,2,4}, then pick 1. It requires sophantucanlay &lt;= mang.Length
        /// and distinct values in mang, because the rebuild drops every copy of the picked value.
        /// </summary>
        private int[] NgauNhienTrongMangKhongTrung(int[] mang, int sophantucanlay)
        {
            int[] phantucngaunhien = new int[sophantucanlay];
            for (int j = 0; j < phantucngaunhien.Length; j++)
            {
                phantucngaunhien[j] = -1;
            }

            for (int i = 0; i < phantucngaunhien.Length; i++)
            {
                int indexphantuvitri = RandomNumber(0, mang.Length);
                phantucngaunhien[i] = mang[indexphantuvitri];

                int[] mang2 = new int[mang.Length - 1];
                int count = -1;
                for (int j = 0; j < mang.Length; j++)
                {
                    if (mang[j] != mang[indexphantuvitri])
                    {
                        count++;
                        mang2[count] = mang[j];
                    }
                }
                mang = mang2;
            }
            return phantucngaunhien;

        }
        /// <summary>
        /// Buzzes for 100 ms when vibration is enabled.
        /// </summary>
        void Vibrate()
        {
            if (Global.vibrate)
                vc.Start(TimeSpan.FromMilliseconds(100));             
        }
        
        private void imgMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Main menu from the results screen: sets Chooselevel to false and tears the page down
        /// fully before navigating back.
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
            this.imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgReplay_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Replay from the results screen starts a fresh game on this page and hides the results
        /// panel.
        /// </summary>
        private void imgReplay_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Khoitaolaigiatri();
            this.grdLevelComplete.Visibility = Visibility.Collapsed;
        }

        

        /// <summary>
        /// Hides every slot before a round is dealt; the new round shows again only the slots it
        /// uses.
        /// </summary>
        private void HiddenAllFrog()
        {            
            for (int i = 0; i < grdNumber.Length; i++)
                this.grdNumber[i].Visibility = Visibility.Collapsed;            
        }

        /// <summary>
        /// Returns sptcanlay distinct integers from [min, max). For example, (1, 30, 3) draws three
        /// of 1 to 29, and (0, 12, 5) draws five of the twelve slot indices.
        /// </summary>
        private int[] ngaunhiensokhongtrung(int min, int max, int sptcanlay)
        {
            int[] mang = new int[max - min];
            for (int i = 0; i < mang.Length; i++)
            {
                mang[i] = min + i;
            }

            return NgauNhienTrongMangKhongTrung(mang, sptcanlay);
        }

        /// <summary>
        /// Deals one round. It picks the tier from Level, draws spt distinct values and spt
        /// distinct slots, writes the values onto those slots with the tier's rock image, and
        /// starts each slot spinning. load is true after a completed round, so Level advances, and
        /// false after a wrong tap, so the tier stays the same with new numbers.
        /// </summary>
        private void ReloadLevel(bool load)
        {
            HiddenAllFrog();

            if (load) Level++;

            int max=30;
            int spt = 3;
            BitmapImage bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock1.png", UriKind.RelativeOrAbsolute));
           
                // Tiers change every two rounds, and values come from 1 to max-1. Rounds 1 and 2
                // deal 3 values below 30. Rounds 11 and 12 deal 8 values below 40. Round 17 onward
                // deals 8 values below 80. spt never exceeds 9, which stays under the 12 slots.
                if (Level < 3)
                {
                    max = 30;
                    spt = 3;               
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock1.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 5)
                {
                    max = 40;
                    spt = 4;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock2.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 7)
                {
                    max = 50;
                    spt = 5;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock3.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 9)
                {
                    max = 60;
                    spt = 6;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock4.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 11)
                {
                    max = 70;
                    spt = 7;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock5.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 13)
                {
                    max = 40;
                    spt = 8;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock6.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 15)
                {
                    

                    max = 40;
                    spt = 9;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock7.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level < 17)
                {
                    max = 50;
                    spt = 9;                   
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock8.png", UriKind.RelativeOrAbsolute));
                }
                else if (Level >= 17)
                {
                    
                    max = 80;
                    spt = 8;                    
                    bmpRock = new BitmapImage(new Uri("/TapTheFrog;component/Images/rock9.png", UriKind.RelativeOrAbsolute));
                }
            
            // SapXepMangTangDan sorts Giatri in place and returns the same array. Giatri and
            // gtdasapxep are therefore one ascending array until the first correct tap replaces
            // gtdasapxep.
            Giatri = ngaunhiensokhongtrung(1, max, spt);
            gtdasapxep = SapXepMangTangDan(Giatri);
            // The slots are drawn at random, so although the values are written in ascending
            // order, their positions on screen are random.
            int[] tam = ngaunhiensokhongtrung(0, this.imgNumber.Length, spt);

            for (int i = 0; i < spt; i++)
            {
                this.tblNumberA[tam[i]].Text = Giatri[i].ToString();
                this.tblNumberA[tam[i]].Visibility = Visibility.Visible;
                // Re-enables taps that DisableCtr turned off after a wrong answer; only the dealt
                // slots are re-enabled.
                this.tblNumberA[tam[i]].IsHitTestVisible = true;
                this.tblNumberB[tam[i]].Text = Giatri[i].ToString();
                this.tblNumberB[tam[i]].Visibility = Visibility.Visible;
                this.imgNumber[tam[i]].Source = bmpRock;
                this.imgNumber[tam[i]].Visibility = Visibility.Visible;
                this.grdNumber[tam[i]].Visibility = Visibility.Visible;
                // The 1st, 3rd, 5th and later odd-numbered smallest values spin clockwise; the
                // others spin counter-clockwise.
                if (i % 2 == 0)
                    Quay1(MyStory[tam[i]], grdNumber[tam[i]]);
                else
                    Quay2(MyStory[tam[i]], grdNumber[tam[i]]);
            }
        }

        /// <summary>
        /// Sorts in place by swapping each position with any later, smaller value, and returns the
        /// same array instance. For {7,3,5}: i=0 swaps 7 and 3, giving {3,7,5}; i=1 swaps 7 and 5,
        /// giving {3,5,7}.
        /// </summary>
        private int[] SapXepMangTangDan(int[] mang)
        {
            
            for (int i = 0; i < mang.Length; i++)
            {
                for (int j = i + 1; j < mang.Length; j++)
                    if (mang[i] > mang[j])
                    {
                        int tam = mang[i];
                        mang[i] = mang[j];
                        mang[j] = tam;
                    }
            }
            return mang;
        }

        /// <summary>
        /// Handles a tap on one slot. The game's first tap starts the countdown. The tap hides the
        /// number, queues the grid to hide after 100 ms, and compares the value with the smallest
        /// value still due. A wrong value shows X, locks all slots, and re-deals the same tier
        /// after about 0.3 s. A right value shows O and scores a point; if it was the last value,
        /// it triggers the next level, the +3.3 s bonus and the achievement check.
        /// </summary>
        void NumClick(Grid grd, Storyboard sb, Image img, TextBlock tbl1, TextBlock tbl2)
        {
            if (GameBegin == false)
            {
                _timerGame.Start();
                GameBegin = true;
            }
            // The value is read back from the slot's B text block, which ReloadLevel filled with
            // the same number as the A block.
            int num = int.Parse(tbl2.Text);
            try
            {
                sb.Pause();
            }
            catch
            {
            }
                tbl1.Visibility = Visibility.Collapsed;
                tbl2.Visibility = Visibility.Collapsed;

            // Two hide slots let two quick taps each be hidden on time; the first tap of a pair
            // uses grdtam1.
            if (timerAnDapAnRunning == false)
            {
                grdtam1 = grd;
                _timerAnDapAn.Start();
                timerAnDapAnRunning = true;
            }
            else
            {
                grdtam2 = grd;
                _timerAnDapAn2.Start();
            }

            // Only gtdasapxep[0], the smallest value left, counts as correct. With {4,9,17} left,
            // tapping 9 is wrong.
            if (num != gtdasapxep[0]) {
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/spaceX.png", UriKind.RelativeOrAbsolute));

                PlaySoundEF2("audio/wrong.wav");
                DisableCtr();
                dung = false;
                _timerCho.Start();
            }
            else
            {
                PlaySoundEF2("audio/correct.wav");
                FrogTapOK++;
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/spaceO.png", UriKind.RelativeOrAbsolute));
                if (XoaPhanTuDauTienTrongMang(gtdasapxep))
                {
                    dung = true;
                    _timerCho.Start();
                    PlaySoundEF2("audio/time-pick.wav");
                    _timerInsertTimer.Start();
                    CheckShowUnlock();
                }
            }
        }

        /// <summary>
        /// Drops the first element by writing a shorter copy straight into gtdasapxep. It returns
        /// true when the input had exactly one element, which means the round is finished. {9,17}
        /// becomes {17} and returns false; {17} becomes an empty array and returns true. The input
        /// must not be empty.
        /// </summary>
        private bool XoaPhanTuDauTienTrongMang(int[] mang)
        {
            bool kq = true;
            gtdasapxep = new int[mang.Length - 1];
            if (mang.Length > 1)
            {
                for (int i = 1; i < mang.Length; i++)
                {
                    gtdasapxep[i - 1] = mang[i];
                }
                kq = false;
            }
            return kq;
        }

        /// <summary>
        /// Blocks further taps on every slot after a wrong answer, until ReloadLevel re-enables the
        /// dealt slots. Only the A text blocks receive taps, so only they are changed.
        /// </summary>
        private void DisableCtr()
        {
            for (int i = 0; i < tblNumberA.Length; i++)
            {             
                this.tblNumberA[i].IsHitTestVisible = false;
            }
        }
        /// <summary>
        /// Each slot's handler passes its own grid, storyboard, image and text blocks to NumClick;
        /// the same pattern repeats for slots 1 to 12.
        /// </summary>
        private void tblNumber1A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber1, MyStory1, this.imgNumber1, this.tblNumber1A, this.tblNumber1B);
           
        }

        private void tblNumber2A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber2, MyStory2, this.imgNumber2, this.tblNumber2A, this.tblNumber2B);
                        
        }

        private void tblNumber3A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber3, MyStory3, this.imgNumber3, this.tblNumber3A, this.tblNumber3B);
        }

        private void tblNumber4A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber4, MyStory4, this.imgNumber4, this.tblNumber4A, this.tblNumber4B);
        }

        private void tblNumber5A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber5, MyStory5, this.imgNumber5, this.tblNumber5A, this.tblNumber5B);
        }

        private void tblNumber6A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber6, MyStory6, this.imgNumber6, this.tblNumber6A, this.tblNumber6B);
        }

        private void tblNumber7A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber7, MyStory7, this.imgNumber7, this.tblNumber7A, this.tblNumber7B);
        }

        private void tblNumber8A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber8, MyStory8, this.imgNumber8, this.tblNumber8A, this.tblNumber8B);
        }

        private void tblNumber9A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber9, MyStory9, this.imgNumber9, this.tblNumber9A, this.tblNumber9B);
        }

        private void tblNumber10A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber10, MyStory10, this.imgNumber10, this.tblNumber10A, this.tblNumber10B);
        }

        private void tblNumber11A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber11, MyStory11, this.imgNumber11, this.tblNumber11A, this.tblNumber11B);
        }

        private void tblNumber12A_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumClick(this.grdNumber12, MyStory12, this.imgNumber12, this.tblNumber12A, this.tblNumber12B);
        }

        void HiddenAchievements()
        {
            this.grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements4.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the detail panel for achievement 1 to 4 after hiding the others, so at most one
        /// panel is open. Any other number only hides them all.
        /// </summary>
        void LoadAchievements(int Achie)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            HiddenAchievements();
            if (Achie==1)
            this.grdDetailsAchivements1.Visibility = Visibility.Visible;
            
            else if (Achie == 2)
            this.grdDetailsAchivements2.Visibility = Visibility.Visible;
            
            else if (Achie == 3)
            this.grdDetailsAchivements3.Visibility = Visibility.Visible;
            
            else if (Achie == 4)
            this.grdDetailsAchivements4.Visibility = Visibility.Visible;
           
        }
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

        /// <summary>
        /// Tapping the backdrop closes any open achievement detail.
        /// </summary>
        private void imgBGBlink_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            HiddenAchievements();         
        }

        /// <summary>
        /// Ends play and opens the results screen. It stops rotations and gameplay timers, starts
        /// the count-up that awards stars and saves scores, hides the bonus panel, and sets
        /// Backpage to 1.
        /// </summary>
        void ShowBangThanhTich()
        {
            StopQuay();
            StopTimer();
            _timerThanhTichSoConAnDuoc.Start();

            this.grdAddTime.Visibility = Visibility.Collapsed;
            this.grdLevelComplete.Visibility = Visibility.Visible;
            Backpage = 1;
        }

        private void tblPauseMenu1B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdNum.Visibility = Visibility.Visible;
            PlaySoundEF2("audio/tap.wav");
            this.grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin == true)
            {
                _timerGame.Start();
            }
        }

        /// <summary>
        /// Restart from the pause menu: Khoitaolaigiatri rebuilds the game without leaving the
        /// page.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        private void tblPauseMenu2B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        /// <summary>
        /// The two pause-menu exits, this one and the main-menu one, differ only in the value left
        /// in Global.Chooselevel before navigating back.
        /// </summary>
        private void imgMenuPause3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }

        private void tblPauseMenu3B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            this.grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            this.NavigationService.GoBack();
        }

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

        private void imgThanhTich_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgThanhTich_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Opens the cached online scores; Backpage 3 lets the back key close the list.
        /// </summary>
        private void imgThanhTich_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.grdScores.Visibility = Visibility.Visible;
            LoadScore();
            Backpage = 3;
        }
        
        private void tblSubmitBtn1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.RelativeOrAbsolute));
        }

        private void tblSubmitBtn1_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// First step of a score submission. It disables the submit button, so a second submission
        /// cannot start, then requests location data from the web service.
        /// </summary>
        private void checkLocation()
        {
            this.tblSubmitBtn1.IsHitTestVisible = false;
            WebClient client = new WebClient();
            client.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);
            client.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/ip.php", UriKind.Absolute));
        }

        /// <summary>
        /// Takes the location from the response text after the field name, up to the end of that
        /// line. If the name is absent, IndexOf returns -1, start becomes 26, and the check throws,
        /// so the error path runs. On success the whole response is kept in Global.strLocation, so
        /// later submissions skip this request.
        /// </summary>
        void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                string mavung = "geoplugin_countryName";
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string data = sr.ReadToEnd();
                sr.Close();
                int start = data.IndexOf(mavung) + 27;
                if (start < 27) throw new FormatException();
                Global.Location = data.Substring(start).Split('\n')[0].Trim();
                Global.strLocation = data;
                GoiDiem();
            }
            catch
            {
                // Re-enables submit so the player can try again.
                this.tblSubmitBtn1.IsHitTestVisible = true;
                string TB = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") TB = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";

                MessageBox.Show(TB);             
            }
        }

        /// <summary>
        /// Requires a non-blank name. The location lookup runs only while Global.strLocation is
        /// still empty.
        /// </summary>
        private void tblSubmitBtn1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (this.txtName.Text.Trim() != "")
            {
                if (Global.strLocation == "")
                {
                    checkLocation();
                }
                else
                    GoiDiem();        

            }
            else
            {
                string TB = "Please enter your name!";
                if (Global.lang == "vi") TB = "Vui lòng nhập vào tên của bạn!";

                 MessageBox.Show(TB);
            }
        }

        private void tblCancelSubmit1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.RelativeOrAbsolute));
        }

        private void tblCancelSubmit1_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Cancel acts like the back key here: it closes the panel, shows any deferred unlock and
        /// returns to the results state.
        /// </summary>
        private void tblCancelSubmit1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.grdSubmit.Visibility = Visibility.Collapsed;
            CheckShowNewLevelUnLock();
            Backpage = 1;
        }

        /// <summary>
        /// Shows a pending stage unlock once. It grants one extra clock, saves it, plays the sound
        /// and starts the sliding banner, then clears the flag so later calls do nothing.
        /// </summary>
        void CheckShowNewLevelUnLock()
        {
            if (ShowNewLevelUnLock)
            {
                Global.UseClock++;
                UpdateFile("usertime", Global.UseClock.ToString());
                PlaySoundEF2("audio/newunlock.wav");
                _timerNewLevelUnlock.Start();
                ShowNewLevelUnLock = false;            
            }        
        }

        /// <summary>
        /// Sends the score. Both buttons stay locked and the progress indicator stays visible until
        /// the reply arrives. The query carries the location, the device, two ids, the escaped
        /// name, FrogTapOK, 3 as both type and level, and the current second (0 to 59). Only the
        /// name is escaped. If building or starting the request throws, the page shows an error,
        /// tears down and navigates back.
        /// </summary>
        void GoiDiem()
        {
            this.tblSubmitBtn1.IsHitTestVisible = false;
            this.tblCancelSubmit1.IsHitTestVisible = false;
            this.processing2.Visibility = Visibility.Visible;
            string DEVICE = "";
            string Type = "3";
            
            try
            {
                DEVICE = DeviceStatus.DeviceManufacturer + "-" + DeviceStatus.DeviceName;
                WebClient client = new WebClient();
                client.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientI_OpenReadCompleted);
                client.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/sendscore.php?location=" + Global.Location
                                                                                            + "&device=" + DEVICE
                                                                                            + "&userid=" + Global.imei
                                                                                            + "&reg=" + Global.reg
                                                                                            + "&user=" + Uri.EscapeDataString(this.txtName.Text)
                                                                                            + "&score=" + FrogTapOK
                                                                                            + "&type=" + Type
                                                                                            + "&level=" + Type
                                                                                            + "&d=" + DateTime.Now.Second, UriKind.Absolute));
            }
            catch
            {
                MessageBox.Show("Error!");
                StopPage();
                this.NavigationService.GoBack();                
            }
        }

        /// <summary>
        /// Unlocks the buttons whatever the outcome. A non-empty reply is stored as scorelv3.sys,
        /// the file LoadScore reads, and closes the submit panel as a successful submission. An
        /// empty reply, or a failed request (reading e.Result then throws), only shows a message
        /// and leaves the panel open.
        /// </summary>
        private void webClientI_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            this.processing2.Visibility = Visibility.Collapsed;
            this.tblSubmitBtn1.IsHitTestVisible = true;
            this.tblCancelSubmit1.IsHitTestVisible = true;
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string data = sr.ReadToEnd();
                sr.Close();
                if (data != "")
                {
                    IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
                    string filename = "scorelv3.sys";
                    store.DeleteFile(@"TapTheFrog\" + filename);
                    StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(@"TapTheFrog\" + filename,
                                                              FileMode.CreateNew, store));
                    sw.WriteLine(data.Trim());
                    sw.Close();
                    store.Dispose();

                    this.grdSubmit.Visibility = Visibility.Collapsed;
                    CheckShowNewLevelUnLock();
                    Backpage = 1;
                }
                else
                {
                    string TB = "Fail to get data from server!";
                    if (Global.lang == "vi") TB = "Lỗi kết nối dữ liệu từ máy chủ!";

                    MessageBox.Show(TB);
                }
            }
            catch
            {
                string TB = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") TB = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";

                MessageBox.Show(TB);                             
            }
        }

        private void imgBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgBack_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Closes the scores list and returns to the results state.
        /// </summary>
        private void imgBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.grdScores.Visibility = Visibility.Collapsed;
            Backpage = 1;
        }

        private void imgReLoad_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.RelativeOrAbsolute));
        }

        private void imgReLoad_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.RelativeOrAbsolute));
        }

        private void imgReLoad_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            GetScores();
        }

        /// <summary>
        /// Requests level 3's scores. The current second is appended, so the URL differs between
        /// calls made in different seconds.
        /// </summary>
        void GetScores()
        {
            this.processing.Visibility = Visibility.Visible;

            WebClient client = new WebClient();
            client.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            client.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/getscore.php?type=3&timeget=" + DateTime.Now.Second, UriKind.Absolute));
        }

        /// <summary>
        /// Hides the progress indicator, stores a non-blank reply (trimmed) as scorelv3.sys and
        /// redisplays it. Failures only show a message and leave the old cache in place.
        /// </summary>
        private void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            this.processing.Visibility = Visibility.Collapsed;
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string data = sr.ReadToEnd();
                sr.Close();
                if (data.Trim() != "")
                {
                    IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
                    string filename = "scorelv3";
                    store.DeleteFile(@"TapTheFrog\" + filename + ".sys");
                    StreamWriter sw = new StreamWriter(new IsolatedStorageFileStream(@"TapTheFrog\" + filename + ".sys",
                                                              FileMode.CreateNew, store));
                    sw.WriteLine(data.Trim());
                    sw.Close();
                    store.Dispose();
                        LoadScore();
                }
                else
                {
                    string TB = "Fail to get data from server!";
                    if (Global.lang == "vi") TB = "Lỗi kết nối dữ liệu từ máy chủ!";

                    MessageBox.Show(TB);
                }
            }
            catch
            {
                string TB = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") TB = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";

                MessageBox.Show(TB);                
            }
        }

        /// <summary>
        /// Shows the cached scores. The file's first line holds entries separated by '~', each with
        /// fields separated by '^' in the order name, score, details. For "A^50^x~B^40^y" the list
        /// shows "1. A" with 50 and "2. B" with 40. An entry with fewer than three fields throws,
        /// is skipped, and still uses up its rank number.
        /// </summary>
        void LoadScore()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader sr = null;
            sr = new StreamReader(new IsolatedStorageFileStream(@"TapTheFrog\scorelv3.sys",
                                                      FileMode.Open, store));
            this.DataScore = sr.ReadLine();
            sr.Close();
            store.Dispose();

            string[] list = DataScore.Split('~');
            ObservableCollection<GetListData> sList = new ObservableCollection<GetListData>();

            for (int i = 0; i < list.Length; i++)
            {
                string[] fields = list[i].Split('^');

                try
                {
                    sList.Add(new GetListData() { Title = (i + 1).ToString() + ". " + fields[0], Details = fields[2], Score = fields[1] });
                }
                catch
                { }
            }
            
            this.lbxScore.ItemsSource = sList;

            // Scrolling to the last item throws on an empty list; the catch covers that case.
            try
            {
                this.lbxScore.UpdateLayout();
                this.lbxScore.Focus();
                this.lbxScore.ScrollIntoView(this.lbxScore.Items[this.lbxScore.Items.Count - 1]);
            }
            catch
            { }

            // An empty cache line splits into one empty entry, which is skipped. It triggers a
            // download, and GetScores calls back into LoadScore when the data arrives.
            if (DataScore == "")
            {
                GetScores();
            }
        }

        /// <summary>
        /// Row model for the scores list: Title holds the rank and name, while Score and Details
        /// hold the remaining fields.
        /// </summary>
        public class GetListData
        {
            public string Title { get; set; }
            public string Details { get; set; }
            public string Score { get; set; }
        }
    }
}
