/*
 * Runs one timed level of the game as a phone page. The player taps one of five fruit buttons to
 * match the front fruit on a six-slot conveyor belt, and each match feeds the frog, moves the belt
 * and adds a point. Every animation and the countdown is a DispatcherTimer whose Tick handler
 * steps a counter and swaps image frames, so all game state lives in fields shared by the handlers
 * on the UI thread, and Khoitaolaigiatri must reset them before each round. The first tap starts a
 * 20-second countdown, and at zero the player may spend one stored clock once for five more
 * seconds. ShowBangThanhTich then starts a count-up that awards stars, saves scores and
 * achievement totals to isolated storage and may unlock the next level. A Backpage state decides
 * what the hardware back key does, and WebClient requests send a new best score and fetch the
 * level's score list, which is cached in a local file.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Xna.Framework.Audio;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
using System.IO;
using Microsoft.Phone.Info;

namespace TapTheFrog
{
    public partial class Game4 : PhoneApplicationPage
    {
        /// <summary>
        /// Six belt images in on-screen order, front first; index 0 is the fruit the next correct
        /// tap eats. The array is built in the Loaded handler, so it is null until then, and
        /// HoanViImgFruit rotates its entries instead of moving pictures between controls.
        /// </summary>
        private Image[] imgFruit;
        /// <summary>
        /// Looped background music channel filled by PlaySoundEF; each call replaces both the
        /// effect and its instance.
        /// </summary>
        private SoundEffect ambienceSoundEF = null;
        private SoundEffectInstance ambienceInstanceEF = null;
        /// <summary>
        /// One-shot effect channel used by PlaySoundEF2 for taps, counters and most cues; each new
        /// sound replaces the held references, so StopPage can reach only the latest one.
        /// </summary>
        private SoundEffect ambienceSoundEF2 = null;
        private SoundEffectInstance ambienceInstanceEF2 = null;
        /// <summary>
        /// Third one-shot channel, used only for the time-pickup cue, so that cue does not replace
        /// the eat sound held by the second channel.
        /// </summary>
        private SoundEffect ambienceSoundEF3 = null;
        private SoundEffectInstance ambienceInstanceEF3 = null;
        #region Cửa đèn ngựa
        /// <summary>
        /// One storyboard per wheel image imgBX1 to imgBX7, recreated by Khoitaolaigiatri each
        /// round and resumed only while the belt moves.
        /// </summary>
        private Storyboard MyStory1, MyStory2, MyStory3, MyStory4, MyStory5, MyStory6, MyStory7;
        /// <summary>
        /// Output of XoaPhanTuDauTienTrongMang: its input array minus the first element.
        /// </summary>
        private int[] gtdasapxep;
        #endregion
        /// <summary>
        /// Wires each timer to its Tick handler and sets its interval; no timer is started here.
        /// Field initializers run before this body, so the Speed fields already hold their declared
        /// values, e.g. 90 ms for the game clock, which Khoitaolaigiatri later changes to 100 ms.
        /// </summary>
        public Game4()
        {
            InitializeComponent();
            #region Khởi tạo các bộ đếm thời gian
            _timerNewLevelUnlock.Tick += new EventHandler(_timerNewLevelUnlock_Tick);
            this._timerNewLevelUnlock.Interval = TimeSpan.FromMilliseconds(30);
            _timerShowUnlockAchivements.Tick += new EventHandler(_timerShowUnlockAchivements_Tick);
            // SpeedShowUnlockAchivements counts seconds, while the other Speed fields count
            // milliseconds.
            this._timerShowUnlockAchivements.Interval = TimeSpan.FromSeconds(SpeedShowUnlockAchivements);
            _timerThanhTichSoConAnDuoc.Tick += new EventHandler(_timerThanhTichSoConAnDuoc_Tick);
            this._timerThanhTichSoConAnDuoc.Interval = TimeSpan.FromMilliseconds(20);
            _timerTimeUpShow.Tick += new EventHandler(_timerTimeUpShow_Tick);
            this._timerTimeUpShow.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);
            _timerAddTime.Tick += new EventHandler(_timerAddTime_Tick);
            this._timerAddTime.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);
            _timerInsertTimer.Tick += new EventHandler(_timerInsertTimer_Tick);
            this._timerInsertTimer.Interval = TimeSpan.FromMilliseconds(SpeedInsertTimer);
            _timerGame.Tick += new EventHandler(_timerGame_Tick);
            this._timerGame.Interval = TimeSpan.FromMilliseconds(SpeedTimerGame);
            _timerFrogShow.Tick += new EventHandler(_timerFrogShow_Tick);
            this._timerFrogShow.Interval = TimeSpan.FromSeconds(1);
            _timerEchNhin.Tick += new EventHandler(_timerEchNhin_Tick);
            this._timerEchNhin.Interval = TimeSpan.FromMilliseconds(600);
            _timerEchKeu.Tick += new EventHandler(_timerEchKeu_Tick);
            this._timerEchKeu.Interval = TimeSpan.FromMilliseconds(20);
            _timerEchDiChuyen.Tick += new EventHandler(_timerEchDiChuyen_Tick);
            this._timerEchDiChuyen.Interval = TimeSpan.FromMilliseconds(20);
            _timerBangChuyen.Tick += new EventHandler(_timerBangChuyen_Tick);
            this._timerBangChuyen.Interval = TimeSpan.FromMilliseconds(20);
            _timerEchAn.Tick += new EventHandler(_timerEchAn_Tick);
            this._timerEchAn.Interval = TimeSpan.FromMilliseconds(20);
            #endregion
        }
        /// <summary>
        /// Slides the "new level unlocked" banner; started by CheckShowNewLevelUnLock.
        /// </summary>
        DispatcherTimer _timerNewLevelUnlock = new DispatcherTimer();
        int countNewUnLock = 0;
        /// <summary>
        /// Each 30 ms tick shows the next of 18 language-specific banner frames and moves the image
        /// 3 px right. The banner keeps animating until its left margin reaches 1100, and then the
        /// timer stops.
        /// </summary>
        private void _timerNewLevelUnlock_Tick(object sender, EventArgs e)
        {
            if (imgNewLevelUnLock.Margin.Left < 1100)
            {
                countNewUnLock++;
                // Wraps the frame number from 18 back to 1, so the frames loop for as long as the
                // banner moves.
                if (countNewUnLock > 18) countNewUnLock = 1;
                imgNewLevelUnLock.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_bangmokhoa" + countNewUnLock + ".png", UriKind.Relative));
                imgNewLevelUnLock.Margin = new Thickness(imgNewLevelUnLock.Margin.Left + 3, imgNewLevelUnLock.Margin.Top, imgNewLevelUnLock.Margin.Right, imgNewLevelUnLock.Margin.Bottom);
            }
            else
            {
                _timerNewLevelUnlock.Stop();
            }
        }
        #region Achievements
        /// <summary>
        /// Set the first time the Speed Eater condition is met on this page, so the game-clock
        /// check cannot record it twice.
        /// </summary>
        private bool Hoanthanhnhiemvu4 = false;
        /// <summary>
        /// Auto-hides the achievement popup a few seconds after ShowUnlock starts this timer.
        /// </summary>
        DispatcherTimer _timerShowUnlockAchivements = new DispatcherTimer();
        private int SpeedShowUnlockAchivements = 1;
        int countShowUnlockAchivements = 0;
        /// <summary>
        /// With a 1 s interval, the fourth tick pushes the count past 3 and calls SetDefaultUnlock,
        /// so the popup stays up for about 4 s unless the player taps it away first.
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
        /// Results count-up timer at 20 ms per tick, started by ShowBangThanhTich.
        /// </summary>
        DispatcherTimer _timerThanhTichSoConAnDuoc = new DispatcherTimer();
        /// <summary>
        /// countThanhTichSoConAnDuoc counts count-up ticks, countSao counts ticks after the final
        /// score appears, and Sao holds the last star threshold met, which picks the clap sound.
        /// </summary>
        private int countThanhTichSoConAnDuoc = 0, countSao = 0, Sao = 0;
        /// <summary>
        /// Set when a finished round advances Global.Cua; CheckShowNewLevelUnLock consumes it once
        /// the submit panel is out of the way.
        /// </summary>
        private bool ShowNewLevelUnLock = false;
        #endregion
        #region Ngôn ngữ
        /// <summary>
        /// Menu labels by language. LoadLang copies each entry to a pair of text blocks by index,
        /// so entries must stay in the order the code reads them.
        /// </summary>
        string[] vi_Text_Menu = new string[] { "Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại" };
        string[] en_Text_Menu = new string[] { "Countinue", "Restart level", "Choose level", "Main menu" };
        string[] vi_Text_Complet = new string[] { "Hoàn thành màn chơi!", "Điểm:", "Điểm cao nhất:", "Thành tích:" };
        string[] en_Text_Complet = new string[] { "Level Complete!", "Score:", "Best score:", "Achievements:" };
        /// <summary>
        /// Bonus-time panel labels; the "+5" text matches the 5 s that UserClockOK adds.
        /// </summary>
        string[] vi_Text_BonusTime = new string[] { "Thêm thời gian (+5 giây)", "Dùng đồng hồ!", "Không, cảm ơn!" };
        string[] en_Text_BonusTime = new string[] { "Bonus Time (+5 sec)", "Use Clocks!", "No, thanks!" };
        string vi_Help = "Ăn thật nhiều trái cây nếu như bạn có thể!\nChạm vào nút phù hợp với phần tiếp theo của trái cây trên băng chuyền.";
        string en_Help = "Eat as much fruit as you can!\nTap the button that matches the next piece of fruit on the belt.";
        string vi_NhiemVu = "Trái cây";
        string en_NhiemVu = "Fruit";
        /// <summary>
        /// Achievement descriptions for achievements 1 to 4 in order; LoadLang and CheckAchievement
        /// append a remaining-count suffix to the first two.
        /// </summary>
        string[] vi_Text_NhiemVu = new string[] { "Fruit-eater\nĂn 500 trái cây trong \"Feed the Frog\".",
                "Master Fruit-eater\nĂn 2000 trái cây trong \"Feed the Frog\" .",
                "Fast Food Master\nĂn 100 trái cây trong phần chơi \"Feed the Frog\".",
                "Speed Eater\nĂn 5 trái cây đầu tiên trong 2 giây hoặt ít hơn trong \"Feed the Frog\"."
            };
        string[] en_Text_NhiemVu = new string[] { "Fruit-eater\nEat 500 pieces of fruit in \"Feed the Frog\".",
                "Master Fruit-eater\nEat 2000 pieces of fruit in \"Feed the Frog\" .",
                "Fast Food Master \nEat 100 pieces of fruit in one \"Feed the Frog\" game.",
                "Speed Eater\nEat the frist 5 pieces of in 2 seconds or less in \"Feed the Frog\"."
            };
        /// <summary>
        /// Short achievement names used by ShowUnlock, indexed by achievement number minus one.
        /// </summary>
        string[] vi_Text_UnlockAchievements = new string[] { "Fruit-eater",
            "Master Fruit-eater",
            "Fast Food Master",
            "Speed Eater" };

        string[] en_Text_UnlockAchievements = new string[] { "Fruit-eater",
            "Master Fruit-eater",
            "Fast Food Master",
            "Speed Eater" };
        #endregion
        /// <summary>
        /// Fills every static label for the current language; any Global.lang other than "vi" falls
        /// back to English. It also shows the five score thresholds for this level's stars, and how
        /// many fruit remain for the two lifetime achievements. With AchievementsLV4Item12 at 320,
        /// the suffixes read 180 and 1680 left; at 500 or more the first suffix is empty.
        /// </summary>
        private void LoadLang()
        {
            tblNVStar1.Text = Global.ansao4[0].ToString();
            tblNVStar2.Text = Global.ansao4[1].ToString();
            tblNVStar3.Text = Global.ansao4[2].ToString();
            tblNVStar4.Text = Global.ansao4[3].ToString();
            tblNVStar5.Text = Global.ansao4[4].ToString();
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
                string left = "";
                string left2 = "";
                int remaining;
                // Remaining counts come from the stored lifetime total, which changes only when a
                // round's results are saved, not during play.
                if (Global.AchievementsLV4Item12 < 500)
                {
                    remaining = 500 - Global.AchievementsLV4Item12;
                    left = " Còn " + remaining + ".";
                }
                if (Global.AchievementsLV4Item12 < 2000)
                {
                    remaining = 2000 - Global.AchievementsLV4Item12;
                    left2 = " Còn " + remaining + ".";
                }
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + left;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + left2;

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
                string left = "";
                string left2 = "";
                int remaining;
                if (Global.AchievementsLV4Item12 < 500)
                {
                    remaining = 500 - Global.AchievementsLV4Item12;
                    left = " " + remaining + " left.";
                }
                if (Global.AchievementsLV4Item12 < 2000)
                {
                    remaining = 2000 - Global.AchievementsLV4Item12;
                    left2 = " " + remaining + " left.";
                }
                tblThanhTich1.Text = en_Text_NhiemVu[0] + left;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + left2;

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
        #region Ham dung cac Bo dem
        /// <summary>
        /// Stops the gameplay and animation timers. It leaves the results count-up, the unlock
        /// banner and the achievement popup timers alone; StopPage stops the count-up separately.
        /// </summary>
        private void StopTimer()
        {
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerGame.Stop();
            _timerInsertTimer.Stop();
            _timerFrogShow.Stop();
            _timerEchNhin.Stop();
            _timerEchKeu.Stop();
            _timerEchDiChuyen.Stop();
            _timerBangChuyen.Stop();
            _timerEchAn.Stop();
        }
        #endregion
        #region Đọc và lưu file
        /// <summary>
        /// Returns the first line of TapTheFrog\&lt;filename&gt;.sys from the app's isolated
        /// storage, trimmed. FileMode.Open makes a missing file throw, and an empty file makes
        /// ReadLine return null, so Trim throws.
        /// </summary>
        private string DocFile(string filename)
        {
            string returnFile = "";
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader var_GetValue = null;
            var_GetValue = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", FileMode.Open, iso));
            returnFile = var_GetValue.ReadLine().Trim();
            var_GetValue.Close();
            iso.Dispose();
            return returnFile;
        }
        /// <summary>
        /// Replaces the file's content with a single line holding strvalue, by deleting the file
        /// and creating it again at the same TapTheFrog\&lt;filename&gt;.sys path. Callers store
        /// numbers as text, so a best score of 42 becomes the line "42".
        /// </summary>
        private void UpdateFile(string filename, string strvalue)
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            iso.DeleteFile("TapTheFrog\\" + filename + ".sys");
            StreamWriter var_SaveValue = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", FileMode.Create, iso));
            var_SaveValue.WriteLine(strvalue);
            var_SaveValue.Close();
            iso.Dispose();
        }
        #endregion
        /// <summary>
        /// Runs every 20 ms after a round ends. Ticks 1 to FrogTapOK show the running score, tick
        /// FrogTapOK+1 plays the final count sound, and each later tick advances countSao. countSao
        /// checks stars at 5, 10, 15, 20 and 25, saves at 30 and finishes at 32. With FrogTapOK =
        /// 12, the score climbs over ticks 1 to 12, tick 13 sounds, star 1 is checked at tick 18,
        /// saving happens at tick 43 and the handler finishes at tick 45.
        /// </summary>
        private void _timerThanhTichSoConAnDuoc_Tick(object sender, EventArgs e)
        {
            countThanhTichSoConAnDuoc++;
            // With FrogTapOK = 0 the first tick already lands here, so the score label keeps the
            // "0" set by Khoitaolaigiatri.
            if (countThanhTichSoConAnDuoc > FrogTapOK)
            {
                if (countThanhTichSoConAnDuoc == FrogTapOK + 1)
                    PlaySoundEF2("audio/counter-last.wav");
                else
                {
                    countSao++;
                    // Each star needs the round's score to reach the matching entry of
                    // Global.ansao4. Sao is overwritten at every threshold met, so it ends at the
                    // last one reached in order, and each earned star turns gold.
                    if (countSao == 5)
                    {
                        if (FrogTapOK >= Global.ansao4[0])
                        {
                            Sao = 1;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", System.UriKind.Relative));
                        }
                    }
                    else if (countSao == 10)
                    {
                        if (FrogTapOK >= Global.ansao4[1])
                        {
                            Sao = 2;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", System.UriKind.Relative));
                        }
                    }
                    else if (countSao == 15)
                    {
                        if (FrogTapOK >= Global.ansao4[2])
                        {
                            Sao = 3;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", System.UriKind.Relative));
                        }
                    }
                    else if (countSao == 20)
                    {
                        if (FrogTapOK >= Global.ansao4[3])
                        {
                            Sao = 4;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", System.UriKind.Relative));
                        }
                    }
                    else if (countSao == 25)
                    {
                        if (FrogTapOK >= Global.ansao4[4])
                        {
                            Sao = 5;
                            PlaySoundEF2("audio/star-gain.wav");
                            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", System.UriKind.Relative));
                        }
                    }
                    else if (countSao == 30)
                    {
                        // Only a new best score opens the submit panel. Setting Backpage to 2 lets
                        // the back key close that panel, and it holds back the level-unlock banner
                        // until the panel closes.
                        if (FrogTapOK > Global.HighscoreLevel4)
                        {
                            UpdateFile("highscorelevel4", FrogTapOK.ToString());
                            Global.HighscoreLevel4 = FrogTapOK;
                            tblNumBestScore1.Text = Global.HighscoreLevel4.ToString();
                            tblNumBestScore2.Text = Global.HighscoreLevel4.ToString();
                            PlaySoundEF2("audio/counter-last.wav");
                            grdSubmit.Visibility = Visibility.Visible;
                            Backpage = 2;
                        }
                        // ScoreLevel4 is saved with the same greater-than rule as the best score
                        // but kept in its own file.
                        if (FrogTapOK > Global.ScoreLevel4)
                        {
                            UpdateFile("Scorelevel4", FrogTapOK.ToString());
                            Global.ScoreLevel4 = FrogTapOK;
                        }
                        #region Achievements
                        // The lifetime fruit total grows only while it is below 2000, so it stops
                        // changing once it has passed that mark. For example, 1990 plus a 30-fruit
                        // round gives 2020, and later rounds leave it at 2020.
                        if (Global.AchievementsLV4Item12 < 2000)
                        {
                            Global.AchievementsLV4Item12 = Global.AchievementsLV4Item12 + FrogTapOK;
                            UpdateFile("AchievementsLV4Item12", Global.AchievementsLV4Item12.ToString());
                        }
                        #endregion
                    }
                    else if (countSao >= 32)
                    {
                        // The clap file follows the star count, e.g. claps3.wav for three stars;
                        // no clap plays when no star was earned.
                        if (Sao != 0) PlaySoundEF2("audio/claps" + Sao + ".wav");
                        countSao = 0;
                        Sao = 0;
                        countThanhTichSoConAnDuoc = 0;
                        _timerThanhTichSoConAnDuoc.Stop();

                        #region Achievements
                        // Refreshes achievement texts and icons from the totals saved at countSao
                        // 30.
                        CheckAchievement();
                        #endregion

                        #region Kiem tra mo khoa level tiep theo
                        // Recomputes the star total over all five levels before testing the unlock
                        // conditions. The else-if chain moves Global.Cua forward by at most one
                        // step per finished round, even when the total meets several later
                        // conditions.
                        CheckStar();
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
                        // The denominator matches CheckStar's maximum: five levels with five
                        // thresholds each.
                        tblStar1.Text = Global.TotalStar.ToString() + "/25";
                        tblStar2.Text = Global.TotalStar.ToString() + "/25";
                        #endregion
                    }
                }
            }
            else
            {
                // During the count-up the label shows the tick count, so the score climbs by one
                // every 20 ms.
                tblScore1.Text = countThanhTichSoConAnDuoc.ToString();
                tblScore2.Text = countThanhTichSoConAnDuoc.ToString();
                PlaySoundEF2("audio/counter.wav");
            }
        }
        /// <summary>
        /// Counts one star for each of a level's five thresholds that the level's best score
        /// reaches, for all five levels, giving 0 to 25. For example, a level 4 best score that
        /// meets only its first three thresholds adds 3.
        /// </summary>
        private void CheckStar()
        {
            Global.TotalStar = 0;
            for (int i = 0; i < 5; i++)
            {
                if (Global.HighscoreLevel1>=Global.ansao1[i])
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
        /// Rebuilds the remaining-count text of the two lifetime achievements, the same way
        /// LoadLang does. It then swaps each achievement icon to its unlocked image once the stored
        /// value qualifies: lifetime fruit of 500 and of 2000, a stored single-round value of 100,
        /// and any nonzero Speed Eater value. Nothing here switches an icon back.
        /// </summary>
        private void CheckAchievement()
        {
            if (Global.lang == "vi")
            {
                string left = "";
                string left2 = "";
                int remaining;
                if (Global.AchievementsLV4Item12 < 500)
                {
                    remaining = 500 - Global.AchievementsLV4Item12;
                    left = " Còn " + remaining + ".";
                }
                if (Global.AchievementsLV4Item12 < 2000)
                {
                    remaining = 2000 - Global.AchievementsLV4Item12;
                    left2 = " Còn " + remaining + ".";
                }
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + left;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + left2;
            }
            else
            {
                string left = "";
                string left2 = "";
                int remaining;
                if (Global.AchievementsLV4Item12 < 500)
                {
                    remaining = 500 - Global.AchievementsLV4Item12;
                    left = " " + remaining + " left.";
                }
                if (Global.AchievementsLV4Item12 < 2000)
                {
                    remaining = 2000 - Global.AchievementsLV4Item12;
                    left2 = " " + remaining + " left.";
                }
                tblThanhTich1.Text = en_Text_NhiemVu[0] + left;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + left2;
            }

            if (Global.AchievementsLV4Item12 >= 500)
                imgAchievements1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item1.png", System.UriKind.Relative));
            if (Global.AchievementsLV4Item12 >= 2000)
                imgAchievements2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item2.png", System.UriKind.Relative));
            if (Global.AchievementsLV4Item3 >= 100)
                imgAchievements3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item3.png", System.UriKind.Relative));
            if (Global.AchievementsLV4Item4 != 0)
                imgAchievements4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item4.png", System.UriKind.Relative));
        }
        /// <summary>
        /// Frame counter for the time-up animation; it starts at 16 and falls by 2 per tick.
        /// </summary>
        private int SpeedTimeUpShow = 30;
        int countTimeUpShow = 16;
        DispatcherTimer _timerTimeUpShow = new DispatcherTimer();
        /// <summary>
        /// Shows frames 14, 12, ... down to 2 on the first seven ticks, then holds the last frame
        /// while the counter goes from 0 to -18. On the 18th tick (counter -20) it hides the
        /// time-up grid and opens the add-time panel with its animation, about 540 ms in all at 30
        /// ms per tick. The counter goes back to 16 so a later time-up replays from the start.
        /// </summary>
        private void _timerTimeUpShow_Tick(object sender, EventArgs e)
        {
            countTimeUpShow -= 2;
            if (countTimeUpShow <= -20)
            {
                _timerTimeUpShow.Stop();
                countTimeUpShow = 16;
                grdTimeUp.Visibility = Visibility.Collapsed;
                grdAddTime.Visibility = Visibility.Visible;
                imgBGAddTime.Visibility = Visibility.Visible;
                _timerAddTime.Start();
                _timerGame.Stop();
            }
            else if (countTimeUpShow > 0)
                imgTimeUp.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_timeup" + countTimeUpShow + ".png", System.UriKind.Relative));
        }
        private int SpeedInsertTimer = 30;
        int countaddTime = 0;
        DispatcherTimer _timerAddTime = new DispatcherTimer();
        /// <summary>
        /// Shows addtimer2, 4, 6 and 8 on the first four ticks. The fifth tick reaches 10, hides
        /// the background, resets its image to addtimer1 for the next showing and reveals
        /// grdAddTimeHD.
        /// </summary>
        private void _timerAddTime_Tick(object sender, EventArgs e)
        {
            countaddTime += 2;
            if (countaddTime >= 10)
            {
                _timerAddTime.Stop();
                countaddTime = 0;
                imgBGAddTime.Visibility = Visibility.Collapsed;
                imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer1.png", System.UriKind.Relative));
                grdAddTimeHD.Visibility = Visibility.Visible;
            }
            else imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer" + countaddTime + ".png", System.UriKind.Relative));
        }
        /// <summary>
        /// Counts correct eats toward the next time bonus; CheckEatFruit starts the bonus at 11 and
        /// resets the count to 0.
        /// </summary>
        int kiemtratangTimer = 0;
        int countInsertTimer = 0;
        DispatcherTimer _timerInsertTimer = new DispatcherTimer();
        /// <summary>
        /// Tick 1 adds 3 s to the countdown, turns the timer text green and shows the first +3
        /// frame. Ticks 2, 3 and 10 to 13 change the frame and the other ticks hold it. Tick 14
        /// restores white text, hides the overlay and stops the timer. The overlay lasts about 420
        /// ms, but the 3 s are credited at once on tick 1.
        /// </summary>
        private void _timerInsertTimer_Tick(object sender, EventArgs e)
        {
            countInsertTimer += 1;
            if (countInsertTimer == 1)
            {
                countTimerGame += 3;
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 35, 255, 0));
                imgInsertTimer.Visibility = Visibility.Visible;
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB3.png", System.UriKind.Relative));
            }
            else if (countInsertTimer == 2)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB2.png", System.UriKind.Relative));
            else if (countInsertTimer == 3)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB.png", System.UriKind.Relative));
            else if (countInsertTimer == 10)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB4.png", System.UriKind.Relative));
            else if (countInsertTimer == 11)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB5.png", System.UriKind.Relative));
            else if (countInsertTimer == 12)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB6.png", System.UriKind.Relative));
            else if (countInsertTimer == 13)
                imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecondB7.png", System.UriKind.Relative));
            else if (countInsertTimer > 13)
            {
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 254, 255, 255));
                countInsertTimer = 0;
                imgInsertTimer.Visibility = Visibility.Collapsed;
                _timerInsertTimer.Stop();
            }
        }
        /// <summary>
        /// Game clock interval in ms. Each tick takes 0.1 s off the countdown, so the 100 ms that
        /// Khoitaolaigiatri applies makes the countdown run at about real time.
        /// </summary>
        private int SpeedTimerGame = 90;
        /// <summary>
        /// Remaining seconds as a double. It starts at 20 on reset, rises by 3 at every eleventh
        /// correct eat and by 5 when a clock is spent.
        /// </summary>
        double countTimerGame = 0;
        /// <summary>
        /// False until the first fruit button press of a round. Pause, help and the back key
        /// restart the clock only when this is true, so the countdown never starts before the first
        /// tap.
        /// </summary>
        bool GameBegin = false;
        /// <summary>
        /// Latches so each of the first three achievement popups shows at most once on this page;
        /// Khoitaolaigiatri does not clear them.
        /// </summary>
        private bool A1 = false, A2 = false, A3 = false;
        DispatcherTimer _timerGame = new DispatcherTimer();
        /// <summary>
        /// Takes 0.1 s off the countdown each tick and shows it with two decimals, e.g. 19.90 after
        /// the first tick. Below 5 s the timer text flashes red with a beep near each whole second.
        /// At 0 the round either offers a bonus clock or goes to the results.
        /// </summary>
        private void _timerGame_Tick(object sender, EventArgs e)
        {
            countTimerGame -= 0.1;
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");

            //Achievements
            if (Global.AchievementsLV4Item4 == 0 && FrogTapOK >= 5 && countTimerGame >= 18 && !Hoanthanhnhiemvu4)
            {
                Global.AchievementsLV4Item4 = FrogTapOK;
                UpdateFile("AchievementsLV4Item4", Global.AchievementsLV4Item4.ToString());
                Hoanthanhnhiemvu4 = true;
                ShowUnlock(4);
            }

            if (countTimerGame <= 5)
            {
                #region Am thanh
                // Each band is 0.1 wide, the same as the step, so about one tick lands in it even
                // with rounding drift in the double. The text turns red with a beep near x.9 and
                // back to white near x.5.
                if (countTimerGame <= 4.9 && countTimerGame > 4.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else
                if (countTimerGame <= 4.5 && countTimerGame > 4.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else
                if (countTimerGame <= 3.9 && countTimerGame > 3.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else
                if (countTimerGame <= 3.5 && countTimerGame > 3.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else
                if (countTimerGame <= 2.9 && countTimerGame > 2.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else
                if (countTimerGame <= 2.5 && countTimerGame > 2.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else
                if (countTimerGame <= 1.9 && countTimerGame > 1.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                else
                if (countTimerGame <= 1.5 && countTimerGame > 1.4)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
                else
                if (countTimerGame <= 0.9 && countTimerGame > 0.8)
                {
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 210, 20, 20));
                    PlaySoundEF2("audio/timerout.wav");
                }
                #endregion
                // Clamps to exactly 0 so the display never shows a negative time.
                if (countTimerGame <= 0)
                {
                    countTimerGame = 0;
                    tblTimera.Text = countTimerGame.ToString("#0.00");
                    tblTimerb.Text = countTimerGame.ToString("#0.00");
                    PlaySoundEF2("audio/timer-stop.wav");
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    _timerGame.Stop();
                    // UseClock is set before the time-up animation plays, so any later expiry in
                    // the same round, after a clock was spent, goes straight to the results.
                    if (!UseClock)
                    {
                        UseClock = true;
                        grdTimeUp.Visibility = Visibility.Visible;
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
        /// Seconds since the last correct eat, counted by _timerFrogShow; CheckEatFruit resets it
        /// to 0.
        /// </summary>
        int counttimerFrogShow = 0;
        DispatcherTimer _timerFrogShow = new DispatcherTimer();
        /// <summary>
        /// Fires once a second. From the third tick on, about 3 s after the last correct eat, every
        /// tick rolls a new idle animation through FrogShow.
        /// </summary>
        private void _timerFrogShow_Tick(object sender, EventArgs e)
        {
            counttimerFrogShow++;
            if (counttimerFrogShow > 2)
            {
                FrogShow();
            }
        }
        /// <summary>
        /// Cancels all three idle animations, puts their counters back to their start values (26
        /// for the croak) and shows the resting frame w25, so an eat starts from a still frog.
        /// </summary>
        private void StopFrogShow()
        {
            countEchNhin = 0;
            _timerEchNhin.Stop();
            countEchKeu = 26;
            _timerEchKeu.Stop();
            countEchDiChuyen = 0;
            _timerEchDiChuyen.Stop();
            imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/w25.png", System.UriKind.Relative));
        }
        /// <summary>
        /// The croak counter starts at 26 because its frames are w27 to w39; the walk uses w1 to
        /// w23.
        /// </summary>
        int countEchNhin = 0, countEchKeu = 26, countEchDiChuyen = 0;
        /// <summary>
        /// RandomNumber(1, 7) yields 1 to 6. A 1 walks (1 in 6), a 2 or 3 croaks with one of ech1
        /// to ech4 (2 in 6), a 4 or 5 looks around (2 in 6), and a 6 does nothing.
        /// </summary>
        private void FrogShow()
        {
            int num = RandomNumber(1, 7);
            if (num == 1)
                _timerEchDiChuyen.Start();
            else if (num == 2 || num == 3)
            {
                _timerEchKeu.Start();
                PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
            }
            else if (num == 4 || num == 5)
            {
                _timerEchNhin.Start();
            }
        }
        DispatcherTimer _timerEchNhin = new DispatcherTimer();
        /// <summary>
        /// At 600 ms per tick it shows w24, w25, w24, w25 over four ticks, then resets and stops on
        /// the resting frame w25.
        /// </summary>
        private void _timerEchNhin_Tick(object sender, EventArgs e)
        {
            countEchNhin++;
            if (countEchNhin % 2 == 0)
            {
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/w25.png", System.UriKind.Relative));
            }
            else
            {
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/w24.png", System.UriKind.Relative));
            }
            if (countEchNhin >= 4)
            {
                countEchNhin = 0;
                _timerEchNhin.Stop();
            }
        }
        DispatcherTimer _timerEchKeu = new DispatcherTimer();
        /// <summary>
        /// Draws w27 to w39, one frame per 20 ms tick. The tick that reaches 40 puts the counter
        /// back to 26 and stops without drawing.
        /// </summary>
        private void _timerEchKeu_Tick(object sender, EventArgs e)
        {
            countEchKeu++;
            if (countEchKeu > 39)
            {
                countEchKeu = 26;
                _timerEchKeu.Stop();
            }
            else
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/w" + countEchKeu + ".png", System.UriKind.Relative));
        }
        DispatcherTimer _timerEchDiChuyen = new DispatcherTimer();
        /// <summary>
        /// Draws w1 to w23 at 20 ms per tick. The 24th tick resets the counter to 0 and stops, so
        /// w23 stays on screen.
        /// </summary>
        private void _timerEchDiChuyen_Tick(object sender, EventArgs e)
        {
            countEchDiChuyen++;
            if (countEchDiChuyen > 23)
            {
                countEchDiChuyen = 0;
                _timerEchDiChuyen.Stop();
            }
            else
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/w" + countEchDiChuyen + ".png", System.UriKind.Relative));
        }
        /// <summary>
        /// Eat animation frame: 0 after a reset, 1 after a finished animation, and 2 to 20 while
        /// one is playing.
        /// </summary>
        int countEchAn = 0;
        DispatcherTimer _timerEchAn = new DispatcherTimer();
        /// <summary>
        /// Shows eat frames up to eat20 at 20 ms per tick. The tick past 20 sets the counter to 1,
        /// stops the timer and still draws eat1, which stays as the image after eating.
        /// </summary>
        private void _timerEchAn_Tick(object sender, EventArgs e)
        {
            countEchAn++;
            if (countEchAn > 20)
            {
                countEchAn = 1;
                _timerEchAn.Stop();
            }
            imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/eat" + countEchAn + ".png", System.UriKind.Relative));
        }
        DispatcherTimer _timerBangChuyen = new DispatcherTimer();
        /// <summary>
        /// While the second fruit's left margin is above 278, every 20 ms tick moves all six fruit
        /// 25 px left, and the front fruit also drops 25 px while the rest stay at top 85. Once the
        /// second fruit reaches that spot, the wheels pause, the array rotates so that fruit
        /// becomes the front one, and taps are accepted again.
        /// </summary>
        private void _timerBangChuyen_Tick(object sender, EventArgs e)
        {
            if (imgFruit[1].Margin.Left > 278)
            {
                imgFruit[0].Margin = new Thickness(imgFruit[0].Margin.Left - 25, imgFruit[0].Margin.Top + 25, 0, 0);
                imgFruit[1].Margin = new Thickness(imgFruit[1].Margin.Left - 25, 85, 0, 0);
                imgFruit[2].Margin = new Thickness(imgFruit[2].Margin.Left - 25, 85, 0, 0);
                imgFruit[3].Margin = new Thickness(imgFruit[3].Margin.Left - 25, 85, 0, 0);
                imgFruit[4].Margin = new Thickness(imgFruit[4].Margin.Left - 25, 85, 0, 0);
                imgFruit[5].Margin = new Thickness(imgFruit[5].Margin.Left - 25, 85, 0, 0);
            }
            else
            {
                dungquaybanhxe();
                HoanViImgFruit(this.imgFruit);
                _timerBangChuyen.Stop();
                CheckClickFruit = false;
            }
        }
        /// <summary>
        /// Rotates the belt by one slot. Each Image reference and its FruitValue move down one
        /// index, and the old front image is reused as the last slot at left 888, top 85 with a new
        /// random fruit from 1 to 5. For example, values [3,1,4,2,5,2] become [1,4,2,5,2,n].
        /// Afterward imgFruit[i] still shows FruitValue[i], which CheckEatFruit depends on.
        /// </summary>
        private void HoanViImgFruit(Image[] img)
        {
            Image imgFruitTam = img[0];
            for (int i = 0; i < img.Length - 1; i++)
            {
                img[i] = img[i + 1];
                img[i].Margin = img[i + 1].Margin;
                FruitValue[i] = FruitValue[i + 1];
            }
            img[img.Length - 1] = imgFruitTam;
            img[img.Length - 1].Margin = new Thickness(888, 85, 0, 0);
            FruitValue[FruitValue.Length - 1] = RandomNumber(1, 6);
            imgFruit[FruitValue.Length - 1].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_" + FruitValue[FruitValue.Length - 1] + ".png", System.UriKind.Relative));
        }

        /// <summary>
        /// Returns a value from min to max - 1, because Random.Next excludes its upper bound, so
        /// (1, 6) gives 1 to 5. Each call sleeps 30 ms on the calling thread and then creates a
        /// Random whose default seed comes from the system clock. The sleep puts time between calls
        /// made back to back, such as the six in Khoitaolaigiatri, so their seeds can differ.
        /// </summary>
        static int RandomNumber(int min, int max)
        {
            System.Threading.Thread.Sleep(30);
            Random random = new Random();
            return random.Next(min, max);
        }
        #region Kiem Tra
        /// <summary>
        /// Returns sptcanlay distinct values drawn from min to max - 1; for example, (1, 5, 2)
        /// draws two different values from [1, 2, 3, 4]. The count must not exceed max - min.
        /// </summary>
        private int[] ngaunhiensokhongtrung(int min, int max, int sptcanlay)
        {
            int[] mang = new int[max - min];
            for (int i = 0; i < mang.Length; i++) mang[i] = min + i;
            return NgauNhienTrongMangKhongTrung(mang, sptcanlay);
        }
        /// <summary>
        /// Sorts in place in ascending order and returns the same array. For each position i it
        /// swaps in any later smaller element; for example, [3, 1, 2] becomes [1, 3, 2] and then
        /// [1, 2, 3].
        /// </summary>
        private int[] SapXepMangTangDan(int[] mang)
        {
            for (int i = 0; i < mang.Length; i++)
            {
                for (int j = i + 1; j < mang.Length; j++)
                {
                    if (mang[i] > mang[j])
                    {
                        int tam = mang[i];
                        mang[i] = mang[j];
                        mang[j] = tam;
                    }
                }
            }
            return mang;
        }
        /// <summary>
        /// Copies every element but the first into gtdasapxep and returns false; a one-element
        /// array leaves gtdasapxep empty and returns true. For example, [5, 7, 9] gives gtdasapxep
        /// [7, 9].
        /// </summary>
        private bool XoaPhanTuDauTienTrongMang(int[] mang)
        {
            bool a = true;
            gtdasapxep = new int[mang.Length - 1];
            if (mang.Length > 1)
            {
                for (int i = 1; i < mang.Length; i++)
                {
                    gtdasapxep[i - 1] = mang[i];
                }
                a = false;
            }
            return a;
        }
        /// <summary>
        /// Phát sinh số không bị trùng trong mảng
        /// </summary>
        /// <param name="mang">Mảng nguồn</param>
        /// <param name="sophantucanlay">Số phần tử cần lấy trong mảng nguồn</param>
        /// <returns>Trả về mảng các phần tử được lấy ngẫu nhiên</returns>
        private int[] NgauNhienTrongMangKhongTrung(int[] mang, int sophantucanlay)
        {
            int[] a = new int[sophantucanlay];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = -1;
            }
            // Each pass picks a random index into the remaining pool, records that value, then
            // rebuilds the pool one element shorter without it, so later passes cannot repeat it.
            // A removal drops every copy of the chosen value, so the source values must be
            // distinct.
            for (int i = 0; i < a.Length; i++)
            {
                int temp = RandomNumber(0, mang.Length);
                a[i] = mang[temp];
                int[] arr = new int[mang.Length - 1];
                int k = -1;
                for (int j = 0; j < mang.Length; j++)
                {
                    if (mang[j] != mang[temp])
                    {
                        k++;
                        arr[k] = mang[j];
                    }

                } mang = arr;
            }
            return a;
        }
        #endregion

        #region LoadSound
        /// <summary>
        /// Loads a WAV from the app package into a SoundEffect. Only a NullReferenceException is
        /// caught, and then Sound stays null; other exceptions from reading or decoding reach the
        /// caller.
        /// </summary>
        private void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            Sound = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo stream = Application.GetResourceStream(new Uri(SoundFilePath, System.UriKind.Relative));
                Sound = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Creates a playable instance from the loaded effect. If loading left Sound null,
        /// CreateInstance throws a NullReferenceException, which is caught and leaves both outputs
        /// null.
        /// </summary>
        private void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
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
        /// Plays a looped track at full volume on the first channel, only when sound is on; with
        /// sound off nothing is loaded and the fields keep their old values.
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
        /// Same loading steps as LoadSoundEF, writing to the second channel's out parameter.
        /// </summary>
        private void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            Sound2 = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo stream = Application.GetResourceStream(new Uri(SoundFilePath2, System.UriKind.Relative));
                Sound2 = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException) { }
        }
        private void LoadSoundInstanceEF2(string SoundFilePath2, out SoundEffect Sound2, out SoundEffectInstance SoundInstance2)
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
        /// Plays a one-shot effect. Each call loads the file again from the package and overwrites
        /// ambienceSoundEF2 and ambienceInstanceEF2, so the page drops its references to any sound
        /// still playing.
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
        /// Same loading steps as LoadSoundEF, for the third channel.
        /// </summary>
        private void LoadSoundEF3(string SoundFilePath3, out SoundEffect Sound3)
        {
            Sound3 = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo stream = Application.GetResourceStream(new Uri(SoundFilePath3, System.UriKind.Relative));
                Sound3 = SoundEffect.FromStream(stream.Stream);
                stream.Stream.Close();
            }
            catch (NullReferenceException) { }
        }
        private void LoadSoundInstanceEF3(string SoundFilePath3, out SoundEffect Sound3, out SoundEffectInstance SoundInstance3)
        {
            Sound3 = null;
            SoundInstance3 = null;
            try
            {
                LoadSoundEF3(SoundFilePath3, out Sound3);
                SoundInstance3 = Sound3.CreateInstance();
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// One-shot playback on the third channel, loading the file on each call like PlaySoundEF2.
        /// </summary>
        private void PlaySoundEF3(string filename3)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF3(filename3, out ambienceSoundEF3, out ambienceInstanceEF3);
                ambienceInstanceEF3.Volume = 1.0f;
                ambienceInstanceEF3.IsLooped = false;
                ambienceInstanceEF3.Play();
            }
        }
        #endregion
        /// <summary>
        /// Stops the gameplay timers and the results count-up, then stops and disposes the three
        /// sound channels in order. All the sound steps run inside one try, so an exception at any
        /// step, such as a channel never filled because sound was off, skips the remaining steps
        /// and is discarded.
        /// </summary>
        private void StopPage()
        {
            StopTimer();
            _timerThanhTichSoConAnDuoc.Stop();
            try
            {
                ambienceInstanceEF.Stop();
                ambienceInstanceEF.Dispose();
                ambienceSoundEF.Dispose();
                ambienceInstanceEF2.Stop();
                ambienceInstanceEF2.Dispose();
                ambienceSoundEF2.Dispose();
                ambienceInstanceEF3.Stop();
                ambienceInstanceEF3.Dispose();
                ambienceSoundEF3.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// Sets the back key's action: 0 during play toggles pause or closes pause and help, 1
        /// leaves the page, 2 closes the submit panel and 3 closes the score list.
        /// </summary>
        private int Backpage = 1;
        /// <summary>
        /// The page navigates back unless e.Cancel is set, so every branch that keeps the page open
        /// sets it. With Backpage 1, or whenever the add-time panel is visible, the page runs
        /// StopPage and is left.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            if (Backpage == 1||grdAddTime.Visibility==Visibility.Visible) StopPage();
            else
            {
                if (Backpage == 0)
                {
                    // An open pause or help grid is closed, and the clock restarts only if the
                    // round has begun; otherwise the press opens the pause menu and stops the
                    // clock.
                    if (grdPause.Visibility == Visibility.Visible||grdHelp.Visibility==Visibility.Visible)
                    {
                        PlaySoundEF2("audio/tap.wav");
                        grdPause.Visibility = Visibility.Collapsed;
                        grdHelp.Visibility = Visibility.Collapsed;
                        if (GameBegin)
                        {
                            this._timerGame.Start();
                        }
                        e.Cancel = true;
                    }
                    else 
                    {
                        PlaySoundEF2("audio/tap.wav");
                        grdPause.Visibility = Visibility.Visible;
                        this._timerGame.Stop();
                        e.Cancel = true;
                    }
                }
                else if (Backpage == 2)
                {
                    // Closing the submit panel releases a level-unlock banner held back while it
                    // was open.
                    grdSubmit.Visibility = Visibility.Collapsed;
                    CheckShowNewLevelUnLock();
                    Backpage = 1;
                    e.Cancel = true;
                }
                else if (Backpage == 3)
                {
                    grdScores.Visibility = Visibility.Collapsed;
                    Backpage = 1;
                    e.Cancel = true;
                }
            }
        }
        Microsoft.Devices.VibrateController vc = Microsoft.Devices.VibrateController.Default;
        /// <summary>
        /// Buzzes for 100 ms when vibration is enabled in Global settings.
        /// </summary>
        private void Vibrate()
        {
            if (Global.vibrate)
                vc.Start(TimeSpan.FromMilliseconds(100));
        }
        /// <summary>
        /// Fruit type from 1 to 5 for each belt slot, kept index-aligned with imgFruit;
        /// FruitValue[0] is the answer the next tap must match.
        /// </summary>
        private int[] FruitValue = new int[6];
        /// <summary>
        /// Correct eats this round, which is also the round's score.
        /// </summary>
        private int FrogTapOK = 0;
        /// <summary>
        /// Resets the page for a new round: play state, counters, timers, belt contents, a 20 s
        /// countdown and the labels. It needs imgFruit built first, so the Loaded handler creates
        /// the array before calling it. It starts the idle-frog timer, so the frog animates before
        /// the first tap, and sets Backpage to 0 so the back key pauses instead of leaving.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            Backpage = 0;
            #region Khoi dong lai cac cua
            try
            {
                // New storyboards each round. Quay2 adds a rotation to each and begins it, and
                // dungquaybanhxe pauses them at once, so the wheels stand still until the first
                // correct eat resumes them.
                MyStory1 = new Storyboard();
                MyStory2 = new Storyboard();
                MyStory3 = new Storyboard();
                MyStory4 = new Storyboard();
                MyStory5 = new Storyboard();
                MyStory6 = new Storyboard();
                MyStory7 = new Storyboard();
                Quay2(MyStory1, imgBX1);
                Quay2(MyStory2, imgBX2);
                Quay2(MyStory3, imgBX3);
                Quay2(MyStory4, imgBX4);
                Quay2(MyStory5, imgBX5);
                Quay2(MyStory6, imgBX6);
                Quay2(MyStory7, imgBX7);
            }
            catch { }
            #endregion
            dungquaybanhxe();
            _timerFrogShow.Start();
            this._timerShowUnlockAchivements.Stop();
            this._timerThanhTichSoConAnDuoc.Stop();
            this._timerAddTime.Stop();
            this._timerTimeUpShow.Stop();
            this._timerGame.Stop();
            this._timerInsertTimer.Stop();
            this.kiemtratangTimer = 0;

            GameBegin = false;
            this.FrogTapOK = 0;
            this.countTimerGame = 20;

            this.SpeedTimeUpShow = 30;
            this.SpeedInsertTimer = 30;
            // Applies the 100 ms interval to the game clock, replacing the 90 ms set in the
            // constructor.
            this.SpeedTimerGame = 100;
            this._timerGame.Interval = TimeSpan.FromMilliseconds(SpeedTimerGame);
            this.FrogTapOK = 0;
            this.countThanhTichSoConAnDuoc = 0;
            this.countSao = 0;
            this.Sao = 0;

            this.countTimeUpShow = 16;

            this.countaddTime = 0;
            this.kiemtratangTimer = 0;
            this.countInsertTimer = 0;
            countTimerGame = 20;
            GameBegin = false;
            counttimerFrogShow = 0;
            countEchNhin = 0;
            countEchKeu = 26;
            countEchDiChuyen = 0;
            countEchAn = 0;
            CheckClickFruit = false;
            UseClock = false;
            // Fills all six slots with random fruit from 1 to 5. Each RandomNumber call sleeps 30
            // ms, so this loop alone takes about 180 ms.
            for (int i = 0; i < FruitValue.Length; i++)
            {
                FruitValue[i] = RandomNumber(1, 6);
            }
            for (int i = 0; i < imgFruit.Length; i++)
            {
                imgFruit[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_" + FruitValue[i] + ".png", System.UriKind.Relative));
            }
            this.tblTimera.Text = countTimerGame.ToString("#0.00");
            this.tblTimerb.Text = countTimerGame.ToString("#0.00");

            tblNumBestScore1.Text = Global.HighscoreLevel4.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel4.ToString();
            // Shows how many stored clocks the player has for bonus time.
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();

            tblNumBestScore1.Text = Global.HighscoreLevel4.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel4.ToString();
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();

            this.grdTimeUp.Visibility = Visibility.Collapsed;
            this.grdAddTimeHD.Visibility = Visibility.Collapsed;
            this.grdAddTime.Visibility = Visibility.Collapsed;
            #region Ẩn bảng thành tích
            this.grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            this.grdDetailsAchivements4.Visibility = Visibility.Collapsed;
            #endregion
            // Blank star images replace the gold ones from the previous results.
            imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", System.UriKind.Relative));
            imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", System.UriKind.Relative));
            imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", System.UriKind.Relative));
            imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", System.UriKind.Relative));
            imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", System.UriKind.Relative));
            tblScore1.Text = "0";
            tblScore2.Text = "0";
        }

        /// <summary>
        /// Builds the fruit array before anything uses it. It then sets the labels, resets the
        /// round, starts the looped music, and shows the achievement state and current star total.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The order of the six controls sets the belt from front to back.
            imgFruit = new Image[] { this.imgFruit1, this.imgFruit2, this.imgFruit3, this.imgFruit4, this.imgFruit5, this.imgFruit6 };
            LoadLang();
            Khoitaolaigiatri();
            PlaySoundEF("audio/musiclevel.wav");
            CheckAchievement();
            tblStar1.Text = Global.TotalStar.ToString() + "/25";
            tblStar2.Text = Global.TotalStar.ToString() + "/25";
        }
        #region Tắt mở chuyển động bánh xe
        /// <summary>
        /// Resumes all seven wheel spins while the belt moves.
        /// </summary>
        private void quaybanhxe()
        {
            MyStory1.Resume();
            MyStory2.Resume();
            MyStory3.Resume();
            MyStory4.Resume();
            MyStory5.Resume();
            MyStory6.Resume();
            MyStory7.Resume();
        }
        /// <summary>
        /// Pauses the wheels where they are, so the next resume continues from the same angle.
        /// </summary>
        private void dungquaybanhxe()
        {
            MyStory1.Pause();
            MyStory2.Pause();
            MyStory3.Pause();
            MyStory4.Pause();
            MyStory5.Pause();
            MyStory6.Pause();
            MyStory7.Pause();
        }
        /// <summary>
        /// Stops the storyboards when the round ends. Stopping ends the animation and returns each
        /// wheel's angle to its base value.
        /// </summary>
        private void Stopquaybanhxe()
        {
            MyStory1.Stop();
            MyStory2.Stop();
            MyStory3.Stop();
            MyStory4.Stop();
            MyStory5.Stop();
            MyStory6.Stop();
            MyStory7.Stop();
        }
        #endregion
        /// <summary>
        /// True from an accepted tap until the belt finishes moving; while it is set, further taps
        /// are ignored, so the front fruit cannot be eaten twice.
        /// </summary>
        private bool CheckClickFruit = false;
        /// <summary>
        /// Handles a fruit button press with num from 1 to 5. The first press of a round starts the
        /// clock even if it is wrong. A press that matches FruitValue[0] while the belt is idle
        /// counts as an eat, and a wrong press does nothing.
        /// </summary>
        private void CheckEatFruit(int num)
        {
            if (!GameBegin)
            {
                this._timerGame.Start();
                GameBegin = true;
            }
            if (num == FruitValue[0] && !CheckClickFruit)
            {
                CheckClickFruit = true;
                kiemtratangTimer++;
                // Every eleventh correct eat starts the +3 s bonus. The counter drops back to 0,
                // so eats 11, 22 and 33 each add time.
                if (kiemtratangTimer >= 11)
                {
                    kiemtratangTimer = 0;
                    _timerInsertTimer.Start();
                    PlaySoundEF3("audio/time-pick.wav");
                }
                // Resetting the idle count puts the next idle animation about 3 s after this eat.
                counttimerFrogShow = 0;
                StopFrogShow();
                quaybanhxe();
                PlaySoundEF2("audio/an.wav");
                // If no eat animation has finished yet (counter 0) or one is still playing,
                // playback jumps to frame 7. After a finished animation the counter is 1, and
                // playback runs eat2 to eat20.
                if (countEchAn != 1)
                {
                    countEchAn = 7;
                    imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/eat7.png", System.UriKind.Relative));
                }
                _timerEchAn.Start();
                _timerBangChuyen.Start();
                FrogTapOK++;
                // CheckShowUnlock compares stored totals plus FrogTapOK, so it must run after the
                // increment.
                CheckShowUnlock();
            }
        }
        #region Chạm vào mỗi lần ăn
        /// <summary>
        /// Set once the round has run out for the first time, and again when a clock is spent;
        /// while it is set, a time-up skips the bonus offer.
        /// </summary>
        private bool UseClock = false;
        /// <summary>
        /// Closes the pause menu and restarts the clock only if the round has begun; the image and
        /// text versions of each pause item behave the same.
        /// </summary>
        private void tblPauseMenu1B_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                this._timerGame.Start();
            }
        }
        /// <summary>
        /// Restarts from the pause menu: hides the menu and resets everything for a new round
        /// without leaving the page.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        private void tblPauseMenu2B_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
        }

        /// <summary>
        /// Goes to level selection: sets Global.Chooselevel to true and runs StopPage, so the game
        /// timers and sounds stop before GoBack.
        /// </summary>
        private void imgMenuPause3_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            NavigationService.GoBack();
        }

        private void tblPauseMenu3B_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Global.Chooselevel = true;
            StopPage();
            NavigationService.GoBack();
        }

        /// <summary>
        /// Goes back to the main menu with the same teardown, with Global.Chooselevel set to false.
        /// </summary>
        private void imgMenuPause4_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }

        private void tblPauseMenu4B_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }

        private void imgMenuPause1_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                this._timerGame.Start();
            }
        }

        #endregion

        /// <summary>
        /// Closes help and restarts the clock if the round has begun.
        /// </summary>
        private void imgBgHelp_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            if (GameBegin)
            {
                this._timerGame.Start();
            }
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opening help stops the clock whether or not the round has started.
        /// </summary>
        private void imgHelp_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            this._timerGame.Stop();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Opens the pause menu and freezes the countdown; the idle and belt timers keep running.
        /// </summary>
        private void imgPause_Tap(object sender, GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Visible;
            this._timerGame.Stop();
        }
        /// <summary>
        /// Sets up a clockwise spin on img. One DoubleAnimation drives a new RotateTransform's
        /// Angle from 0 to 3,600,000 degrees over 10,000 s, which is 360 degrees per second, one
        /// full turn each second while running, about the image's centre. If setup throws, the
        /// storyboard is resumed instead.
        /// </summary>
        private void Quay1(Storyboard MyStory, Image img)
        {
            #region quay
            try
            {
                #region thuoc tinh
                MyStory.Pause();
                Duration duration = new Duration(TimeSpan.FromSeconds(10000));
                MyStory.Duration = duration;
                DoubleAnimation MyDoubleAnimation = new DoubleAnimation();
                MyDoubleAnimation.Duration = duration;
                MyStory.Children.Add(MyDoubleAnimation);
                #endregion
                #region xoay theo chieu kim dong ho
                RotateTransform rt = new RotateTransform();
                Storyboard.SetTarget(MyDoubleAnimation, rt);
                Storyboard.SetTargetProperty(MyDoubleAnimation, new PropertyPath("Angle"));
                MyDoubleAnimation.From = 0;
                MyDoubleAnimation.To = 360000 * 10;
                #endregion
                img.RenderTransform = rt;
                img.RenderTransformOrigin = new Point(0.5, 0.5);
                MyStory.Begin();
            }
            catch { MyStory.Resume(); }
            #endregion
        }
        /// <summary>
        /// Same as Quay1, but the angle goes to -3,600,000, so the wheel turns counter-clockwise at
        /// one turn per second; Khoitaolaigiatri uses this one for all seven wheels.
        /// </summary>
        private void Quay2(Storyboard MyStory, Image img)
        {
            #region quay
            try
            {
                #region thuoc tinh
                MyStory.Pause();
                Duration duration = new Duration(TimeSpan.FromSeconds(10000));
                MyStory.Duration = duration;
                DoubleAnimation MyDoubleAnimation = new DoubleAnimation();
                MyDoubleAnimation.Duration = duration;
                MyStory.Children.Add(MyDoubleAnimation);
                #endregion
                #region xoay theo huong nguoc chieu kim dong ho
                RotateTransform rt = new RotateTransform();
                Storyboard.SetTarget(MyDoubleAnimation, rt);
                Storyboard.SetTargetProperty(MyDoubleAnimation, new PropertyPath("Angle"));
                MyDoubleAnimation.From = 0;
                MyDoubleAnimation.To = 360000*-10;
                #endregion
                img.RenderTransform = rt;
                img.RenderTransformOrigin = new Point(0.5, 0.5);
                MyStory.Begin();
            }
            catch { MyStory.Resume(); }
            #endregion
        }

        /// <summary>
        /// Pressing a fruit button shows its pressed image and tests the press against the front
        /// fruit; button n answers fruit value n.
        /// </summary>
        private void imgBtnFruit1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgBtnFruit1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn1_b.png", System.UriKind.Relative));
            CheckEatFruit(1);
        }

        /// <summary>
        /// Leaving the button area restores its normal image.
        /// </summary>
        private void imgBtnFruit1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnFruit1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn1_a.png", System.UriKind.Relative));
        }

        private void imgBtnFruit2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgBtnFruit2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn2_b.png", System.UriKind.Relative));
            CheckEatFruit(2);
        }

        private void imgBtnFruit2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnFruit2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn2_a.png", System.UriKind.Relative));
        }

        private void imgBtnFruit3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgBtnFruit3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn3_b.png", System.UriKind.Relative));
            CheckEatFruit(3);
        }

        private void imgBtnFruit3_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnFruit3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn3_a.png", System.UriKind.Relative));
        }

        private void imgBtnFruit4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgBtnFruit4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn4_b.png", System.UriKind.Relative));
            CheckEatFruit(4);
        }

        private void imgBtnFruit4_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnFruit4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn4_a.png", System.UriKind.Relative));
        }

        private void imgBtnFruit5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgBtnFruit5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn5_b.png", System.UriKind.Relative));
            CheckEatFruit(5);
        }

        private void imgBtnFruit5_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnFruit5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/fruit_btn5_a.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Pressed look for the decline button, with tap sound and vibration; the decision itself
        /// happens on Tap.
        /// </summary>
        private void imgNoAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", System.UriKind.Relative));
        }

        private void imgNoAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Declining the bonus ends the round and starts the results.
        /// </summary>
        private void imgNoAddTime_Tap(object sender, GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        private void imgAddTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", System.UriKind.Relative));
        }

        private void imgAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", System.UriKind.Relative));
        }
        /// <summary>
        /// Spends one stored clock and saves the new count to usertime.
        /// </summary>
        private void UpdateUseClock()
        {
            Global.UseClock -= 1;
            UpdateFile("usertime", Global.UseClock.ToString());
        }
        /// <summary>
        /// Runs when no stored clock is left and only shows a message in the current language.
        /// </summary>
        private void BuyUseClock()
        {
            string err = "You no longer bonus time to use!";
            if (Global.lang == "vi") err = "Bạn không còn thời gian cộng thêm để dùng!";
            MessageBox.Show(err);
        }
        /// <summary>
        /// With at least one stored clock, it spends it, adds 5 s to the countdown (0.00 becomes
        /// 5.00), hides the add-time panel and restarts the clock. With none, only the message
        /// shows and the panel stays open.
        /// </summary>
        private void UserClockOK()
        {
            if (Global.UseClock > 0)
            {
                UpdateUseClock();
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
        private void imgAddTime_Tap(object sender, GestureEventArgs e)
        {
            UserClockOK();
        }

        /// <summary>
        /// The text inside the accept button gives the same pressed look and action as the accept
        /// image.
        /// </summary>
        private void tblAddTimeB2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", System.UriKind.Relative));
        }

        private void tblAddTimeB2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", System.UriKind.Relative));
        }

        private void tblAddTimeB2_Tap(object sender, GestureEventArgs e)
        {
            UserClockOK();
        }

        /// <summary>
        /// The text inside the decline button gives the same pressed look and action as the decline
        /// image.
        /// </summary>
        private void tblAddTimeC2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", System.UriKind.Relative));
        }

        private void tblAddTimeC2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", System.UriKind.Relative));
        }

        private void tblAddTimeC2_Tap(object sender, GestureEventArgs e)
        {
            ShowBangThanhTich();
        }
        #region Thanh Tich
        /// <summary>
        /// Hides all four achievement detail panels.
        /// </summary>
        private void HiddenAchievements()
        {
            grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Shows the detail panel for achievement 1 to 4 after hiding the others; any other number
        /// only hides them all.
        /// </summary>
        private void LoadAchievements(int Achie)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            HiddenAchievements();
            if (Achie == 1) grdDetailsAchivements1.Visibility = Visibility.Visible;
            else if (Achie == 2) grdDetailsAchivements2.Visibility = Visibility.Visible;
            else if (Achie == 3) grdDetailsAchivements3.Visibility = Visibility.Visible;
            else if (Achie == 4) grdDetailsAchivements4.Visibility = Visibility.Visible;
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
        private void imgBGBlink_Tap(object sender, GestureEventArgs e)
        {
            HiddenAchievements();
        }
        #endregion
        /// <summary>
        /// Ends play and starts the results: the wheels stop, the gameplay timers stop, the
        /// count-up starts and the results panel shows. Backpage 1 lets the back key leave, until
        /// the count-up switches it to 2 on a new best score.
        /// </summary>
        private void ShowBangThanhTich()
        {
            Stopquaybanhxe();
            StopTimer();
            _timerThanhTichSoConAnDuoc.Start();
            grdAddTime.Visibility = Visibility.Collapsed;
            grdLevelComplete.Visibility = Visibility.Visible;
            Backpage = 1;
        }

        private void imgMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", System.UriKind.Relative));
        }

        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Leaves the results for the main menu after StopPage.
        /// </summary>
        private void imgMenu_Tap(object sender, GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            NavigationService.GoBack();
        }

        private void imgReplay_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", System.UriKind.Relative));
        }

        private void imgReplay_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Starts a new round from the results panel; Khoitaolaigiatri also stops the count-up
        /// timer.
        /// </summary>
        private void imgReplay_Tap(object sender, GestureEventArgs e)
        {
            Khoitaolaigiatri();
            grdLevelComplete.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Hides the achievement popup, clears its image and texts, and stops and resets its timer,
        /// so the next ShowUnlock gets a full display period.
        /// </summary>
        private void SetDefaultUnlock()
        {
            GrdUnlockAchivements.Visibility = Visibility.Collapsed;
            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", System.UriKind.Relative));
            tblUnlockAchivements1.Text = "";
            tblUnlockAchivements2.Text = "";
            _timerShowUnlockAchivements.Stop();
            countShowUnlockAchivements = 0;
        }
        /// <summary>
        /// Shows the popup for achievement 1 to 4, using number - 1 for the name array and number
        /// for the icon file, plays the cue and starts the auto-hide timer.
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

            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item" + number + ".png", System.UriKind.Relative));
            this.PlaySoundEF2("audio/newachiev.wav");
            GrdUnlockAchivements.Visibility = Visibility.Visible;
            _timerShowUnlockAchivements.Start();
        }
        /// <summary>
        /// Runs after each correct eat to fire in-round achievement popups. A lifetime fruit
        /// achievement fires when the stored total plus this round's eats reaches 500 or 2000 and
        /// the stored total has not. The file gets the running total, but
        /// Global.AchievementsLV4Item12 stays unchanged, so the results count adds FrogTapOK to it
        /// only once. With 490 stored, the tenth eat gives 500, shows achievement 1 and writes 500.
        /// </summary>
        private void CheckShowUnlock()
        {
            if (!A1 && Global.AchievementsLV4Item12 + FrogTapOK >= 500 && Global.AchievementsLV4Item12 < 500)
            {
                ShowUnlock(1);
                A1 = true;
                UpdateFile("AchievementsLV4Item12", (Global.AchievementsLV4Item12 + FrogTapOK).ToString());
            }
            if (!A2 && Global.AchievementsLV4Item12 + FrogTapOK >= 2000 && Global.AchievementsLV4Item12 < 2000)
            {
                ShowUnlock(2);
                A2 = true;
                UpdateFile("AchievementsLV4Item12", (Global.AchievementsLV4Item12 + FrogTapOK).ToString());
            }
            // The 100-in-a-round popup fires at the 100th eat while the saved best score is still
            // under 100, and stores that count.
            if (!A3 && FrogTapOK >= 100 && Global.HighscoreLevel4 < 100)
            {
                ShowUnlock(3);
                A3 = true;
                UpdateFile("AchievementsLV4Item3", FrogTapOK.ToString());
                Global.AchievementsLV4Item3 = FrogTapOK;
            }
            // Shows the Speed Eater popup and records the current eat count when that condition is
            // flagged but no value is stored yet.
            if (Global.AchievementsLV4Item4 == 0 && Hoanthanhnhiemvu4 == true)
            {
                ShowUnlock(4);
                Global.AchievementsLV4Item4 = FrogTapOK;
                UpdateFile("AchievementsLV4Item4", Global.AchievementsLV4Item4.ToString());
            }
        }
        /// <summary>
        /// Tapping the popup dismisses it early.
        /// </summary>
        private void imgUnlock_Tap(object sender, GestureEventArgs e)
        {
            SetDefaultUnlock();
        }
        #region Bảng bên tay trái
        private void imgThanhTich_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore2.png", System.UriKind.Relative));
        }

        private void imgThanhTich_MouseLeave(object sender, MouseEventArgs e)
        {
            imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Opens the score list from the cached file and sets Backpage 3 so the back key closes it.
        /// </summary>
        private void imgThanhTich_Tap(object sender, GestureEventArgs e)
        {
            grdScores.Visibility = Visibility.Visible;
            LoadScore();
            Backpage = 3;
        }
        #endregion
        #region Bảng gửi điểm
        /// <summary>
        /// Submit panel labels by language, assigned by LoadLang to both text block pairs.
        /// </summary>
        string[] en_TextSubmit = new string[] { "Submit your best Scores", "Your name:", "Submit", "Cancel" };
        string[] vi_TextSubmit = new string[] { "Gởi điểm cao nhất của bạn", "Tên của bạn:", "Gởi điểm", "Hủy bỏ" };
        private void tblSubmitBtn1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", System.UriKind.Relative));
        }

        private void tblSubmitBtn1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", System.UriKind.Relative));
        }
        /// <summary>
        /// Looks up the player's country before the first submit. The submit button stays disabled
        /// until the response handler either goes on to GoiDiem or reports an error.
        /// </summary>
        private void checkLocation()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            WebClient webClientGetLocation = new WebClient();
            webClientGetLocation.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);
            webClientGetLocation.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/ip.php", System.UriKind.Absolute));
        }
        /// <summary>
        /// Finds the country key in the response and takes the rest of its line, starting a fixed
        /// offset from the key's first character. A missing key makes IndexOf return -1, which
        /// gives 26, and the check below 27 turns that into a FormatException. Any exception,
        /// including a failed request whose Result throws, re-enables the button and shows the
        /// error.
        /// </summary>
        void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {

                String countryKey = "geoplugin_countryName";
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                String str = sr.ReadToEnd();
                sr.Close();
                int Pos = str.IndexOf(countryKey) + 27;
                if (Pos < 27) throw new FormatException();
                Global.Location = str.Substring(Pos).Split('\n')[0].Trim();
                // Stores the raw response, which is non-empty once the key was found, so later
                // submits skip the lookup.
                Global.strLocation = str;
                this.GoiDiem();
            }
            catch
            {
                tblSubmitBtn1.IsHitTestVisible = true;
                if (Global.lang != "vi")
                    MessageBox.Show("Error connecting to server. May be the system is maintenance or connection problems on your network.");
                else
                    MessageBox.Show("Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.");

            }
        }
        /// <summary>
        /// Requires a non-blank name. While Global.strLocation is empty, the location lookup runs
        /// first and then calls GoiDiem; otherwise GoiDiem runs at once.
        /// </summary>
        private void tblSubmitBtn1_Tap(object sender, GestureEventArgs e)
        {
            if (txtName.Text.Trim() != "")
            {
                if (Global.strLocation == "")
                {
                    this.checkLocation();
                }
                else this.GoiDiem();
            }
            else
            {
                if (Global.lang != "vi")
                    MessageBox.Show("Please enter your name!");
                else
                    MessageBox.Show("Vui lòng nhập vào tên của bạn!");
            }
        }

        private void tblCancelSubmit1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", System.UriKind.Relative));
        }

        private void tblCancelSubmit1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", System.UriKind.Relative));
        }
        /// <summary>
        /// Closing the submit panel without sending releases any held level-unlock banner and lets
        /// the back key leave again.
        /// </summary>
        private void tblCancelSubmit1_Tap(object sender, GestureEventArgs e)
        {
            this.grdSubmit.Visibility = Visibility.Collapsed;
            CheckShowNewLevelUnLock();
            Backpage = 1;
        }
        /// <summary>
        /// Grants the unlock reward once per flag: one more stored clock saved to usertime, then
        /// the sound and the sliding banner. Clearing the flag keeps a second call from granting
        /// another clock.
        /// </summary>
        private void CheckShowNewLevelUnLock()
        {
            if (ShowNewLevelUnLock)
            {
                Global.UseClock += 1;
                UpdateFile("usertime", Global.UseClock.ToString());
                PlaySoundEF2("audio/newunlock.wav");
                _timerNewLevelUnlock.Start();
                ShowNewLevelUnLock = false;
            }
        }
        /// <summary>
        /// Sends the round's score as a GET query with location, device maker and name, Global.imei
        /// as userid, Global.reg and the entered name. Both panel buttons are disabled and the
        /// spinner shows until the response handler runs. Only the name goes through
        /// Uri.EscapeDataString; the other values are joined as they are. d is the current second
        /// (0 to 59), and type and level are both 4. If building or starting the request throws,
        /// the page shows an error and goes back.
        /// </summary>
        private void GoiDiem()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            tblCancelSubmit1.IsHitTestVisible = false;
            processing2.Visibility = System.Windows.Visibility.Visible;
            string device = "";
            string level = "4";
            try
            {
                device = DeviceStatus.DeviceManufacturer + "-" + DeviceStatus.DeviceName;
                WebClient webClientI = new WebClient();
                webClientI.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientI_OpenReadCompleted);
                webClientI.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/sendscore.php?location=" + Global.Location + "&device=" + device + "&userid=" + Global.imei + "&reg=" + Global.reg.ToString() + "&user=" + Uri.EscapeDataString(txtName.Text) + "&score=" + this.FrogTapOK.ToString() + "&type=" + level + "&level=" + level + "&d=" + DateTime.Now.Second.ToString(), UriKind.Absolute));

            }
            catch
            {
                MessageBox.Show("Error!");
                this.StopPage();
                NavigationService.GoBack();
            }
        }
        /// <summary>
        /// Re-enables the buttons and hides the spinner first, so they work again whatever the
        /// outcome. A non-empty reply is stored as scorelv4.sys, the same cache LoadScore reads;
        /// then the panel closes, any unlock banner plays and the back key leaves again. An empty
        /// reply or an exception leaves the panel open with a message.
        /// </summary>
        void webClientI_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing2.Visibility = System.Windows.Visibility.Collapsed;
            tblSubmitBtn1.IsHitTestVisible = true;
            tblCancelSubmit1.IsHitTestVisible = true;
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                String str = sr.ReadToEnd();
                sr.Close();
                if (str != "")
                {
                    IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
                    string filename = "scorelv4.sys";
                    iso.DeleteFile("TapTheFrog\\" + filename);
                    StreamWriter var_SaveValue = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename, FileMode.Create, iso));
                    var_SaveValue.WriteLine(str.Trim());
                    var_SaveValue.Close();
                    iso.Dispose();
                    this.grdSubmit.Visibility = Visibility.Collapsed;
                    this.CheckShowNewLevelUnLock();
                    Backpage = 1;
                }
                else
                {
                    if (Global.lang != "vi")
                        MessageBox.Show("Fail to get data from server!");
                    else
                        MessageBox.Show("Lỗi kết nối dữ liệu từ máy chủ!");
                }
            }
            catch
            {
                if (Global.lang != "vi")
                    MessageBox.Show("Error connecting to server. May be the system is maintenance or connection problems on your network.");
                else
                    MessageBox.Show("Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.");
            }
        }
        #endregion
        #region Bảng danh sách điểm cao
        private void imgBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", System.UriKind.Relative));
        }

        private void imgBack_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Closes the score list; Backpage 1 sets the back key back to leaving the page.
        /// </summary>
        private void imgBack_Tap(object sender, GestureEventArgs e)
        {
            this.grdScores.Visibility = Visibility.Collapsed;
            Backpage = 1;
        }

        private void imgReLoad_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", System.UriKind.Relative));
        }

        private void imgReLoad_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", System.UriKind.Relative));
        }

        /// <summary>
        /// Reload fetches the list from the server again.
        /// </summary>
        private void imgReLoad_Tap(object sender, GestureEventArgs e)
        {
            GetScores();
        }
        /// <summary>
        /// Requests the level-4 score list asynchronously, with timeget set to the current second;
        /// the spinner stays until the response handler runs.
        /// </summary>
        private void GetScores()
        {
            this.processing.Visibility = Visibility.Visible;
            WebClient webClient = new WebClient();
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            webClient.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/getscore.php?type=4&timeget=" + DateTime.Now.Second.ToString(), UriKind.Absolute));
        }

        /// <summary>
        /// A non-blank reply, trimmed, replaces scorelv4.sys and is shown through LoadScore; a
        /// blank reply or an error keeps the old list and shows a message.
        /// </summary>
        void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            this.processing.Visibility = Visibility.Collapsed;
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                String str = sr.ReadToEnd();
                sr.Close();
                if (str.Trim() != "")
                {
                    IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
                    iso.DeleteFile("TapTheFrog\\scorelv4.sys");
                    StreamWriter var_SaveValue = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\scorelv4.sys", FileMode.Create, iso));
                    var_SaveValue.WriteLine(str.Trim());
                    var_SaveValue.Close();
                    iso.Dispose();
                    LoadScore();
                }
                else
                {
                    if (Global.lang != "vi")
                        MessageBox.Show("Fail to get data from server!");
                    else
                        MessageBox.Show("Lỗi kết nối dữ liệu từ máy chủ!");
                }
            }
            catch
            {
                if (Global.lang != "vi")
                    MessageBox.Show("Error connecting to server. May be the system is maintenance or connection problems on your network.");
                else
                    MessageBox.Show("Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.");
            }
        }
        /// <summary>
        /// First line of the cached list, kept after LoadScore parses it.
        /// </summary>
        string DataScore = "";
        /// <summary>
        /// One row of the score list bound to lbxScore: position and name as Title, the score, and
        /// a details field.
        /// </summary>
        public class GetListData
        {
            public string Title { get; set; }
            public string Details { get; set; }
            public string Score { get; set; }
        }
        /// <summary>
        /// Reads the cached list from scorelv4.sys, which must exist because it is opened with
        /// FileMode.Open. Rows are split on '~' and fields on '^' as name, score and details. For
        /// example, "p^120^d~q^95^e" gives "1. p" with score 120 and "2. q" with 95. A row with
        /// fewer than three fields is skipped, but it still uses up a position number.
        /// </summary>
        private void LoadScore()
        {
            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader var_GetValue = null;
            var_GetValue = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\scorelv4.sys", FileMode.Open, iso));
            DataScore = var_GetValue.ReadLine();
            var_GetValue.Close();
            iso.Dispose();

            ObservableCollection<GetListData> GetDataList = new ObservableCollection<GetListData>();
            int stt = 0;
            foreach (var row in DataScore.Split('~'))
            {
                stt++;
                String[] tachchuoi = row.Split('^');
                try
                {
                    GetDataList.Add(new GetListData()
                    {
                        Title = stt.ToString() + ". " + tachchuoi[0],
                        Details = tachchuoi[2],
                        Score = tachchuoi[1]
                    });
                }
                catch { }
            }
            lbxScore.ItemsSource = GetDataList;
            #region load
            // Scrolls to the last row; with an empty list the index is -1, and the exception is
            // ignored.
            try
            {
                lbxScore.UpdateLayout();
                lbxScore.Focus();
                lbxScore.ScrollIntoView(lbxScore.Items[lbxScore.Items.Count - 1]);
            }
            catch { }
            #endregion
            // An empty cache line gives one empty row, which is skipped, and then starts a
            // download that calls LoadScore again if it succeeds.
            if (DataScore == "")
            {
                GetScores();
            }
        }
        #endregion
    }
}
