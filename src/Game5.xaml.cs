/*
 * Runs one timed level of a frog game: the player taps one of twelve logs laid out as a 4-by-3
 * grid to hop the frog onto a neighbouring log and eat the three candies placed at random,
 * refilling them after every third candy. A set of DispatcherTimers drives the whole flow: the
 * 20-second countdown, the jump, eat and croak animations, the time-up and bonus-time panels, and
 * the result screen. The result screen counts the score up, awards stars, saves high scores and
 * achievement totals as one-line isolated-storage files, and may unlock the next door. Fields such
 * as the frog cell, the candy array and Backpage carry state between handlers, and the back key
 * reads them to decide what to close. Best scores are sent to and fetched from a remote score
 * service over WebClient, with replies cached in scorelv5.sys.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using System.Resources;
using Microsoft.Phone.Info;
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Threading;
using Microsoft.Devices;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace TapTheFrog
{
    public partial class Game5 : PhoneApplicationPage
    {
        /// <summary>
        /// Pause-menu captions; LoadLang copies index 0 to 3 into the four pause rows in order,
        /// each into an A and a B text block. The English and Vietnamese arrays must keep the same
        /// length and order.
        /// </summary>
        String[] vi_Text_Menu = {"Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại"};
        String[] en_Text_Menu = {"Countinue", "Restart level", "Choose level", "Main menu"};

        /// <summary>
        /// Result-screen captions in the order title, score label, best-score label, achievements
        /// label, read by index in LoadLang.
        /// </summary>
        String[] vi_Text_Complet = {"Hoàn thành màn chơi!", "Điểm:", "Điểm cao nhất:", "Thành tích:"};
        String[] en_Text_Complet = { "Level Complete!", "Score:", "Best score:", "Achievements:" };

        /// <summary>
        /// Captions for the bonus-time panel: its title, the use-a-clock button and the decline
        /// button, at indexes 0, 1 and 2.
        /// </summary>
        String[] vi_Text_BonusTime = {"Thêm thời gian (+5 giây)", "Dùng đồng hồ!", "Không, cảm ơn!"};
        String[] en_Text_BonusTime = { "Bonus Time (+5 sec)", "Use Clocks!", "No, thanks!" };

        /// <summary>
        /// Help text shown in both help text blocks; the \n splits it into two lines.
        /// </summary>
        String vi_Help = "Ăn thật nhiều bánh kẹo nếu như bạn có thể!\nChạm vào nơi gần nhất để nhảy.";
        String en_Help = "Eat as much candy as you can!\nTap on the nearest log to jump.";

        String vi_NhiemVu = "Bánh kẹo";
        String en_NhiemVu = "Candies";

        /// <summary>
        /// Achievement descriptions, one per badge in badge order 1 to 4. For entries 0 and 1,
        /// LoadLang and CheckAchievement append a remaining-count suffix while the cumulative candy
        /// total is below the target.
        /// </summary>
        String[] vi_Text_NhiemVu = { "Candy Frog\nĂn tổng cộng 300 viên kẹo trong \"Treat the Frog\".",
            "Master Candy Frog\nĂn tổng cộng 1500 viên kẹo trong \"Treat the Frog\".",
            "Sweet Tooth\nĂn 170 viên kẹo trong một trò chơi \"Treat the Frog\".",
            "Sweet Gobbler\nĂn 9 viên kẹo đầu tiên trong 3 giây hoặc ít hơn trong \"Treat the Frog\"."};
        String[] en_Text_NhiemVu = { "Candy Frog\nEat 300 candies total in \"Treat the Frog\".",
            "Master Candy Frog\nEat 1500 candies total in \"Treat the Frog\".",
            "Sweet Tooth\nEat 170 candies in one \"Treat the Frog\" game.",
            "Sweet Gobbler\nEat the frist 9 candies in 3 seconds or less in \"Treat the Frog\"."};

        /// <summary>
        /// Titles shown on the unlock banner; ShowUnlock indexes this array with number - 1, so
        /// badge numbers 1 to 4 map to entries 0 to 3. Both language arrays hold the same four
        /// titles.
        /// </summary>
        String[] vi_Text_UnlockAchievements = { "Candy Frog",
            "Master Candy Frog",
            "Sweet Tooth",
            "Sweet Gobbler"};
        String[] en_Text_UnlockAchievements = { "Candy Frog",
            "Master Candy Frog",
            "Sweet Tooth",
            "Sweet Gobbler"};

        /// <summary>
        /// Submit-panel captions in the order heading, name label, submit button, cancel button,
        /// read by index in LoadLang.
        /// </summary>
        String[] en_TextSubmit = { "Submit your best Scores", "Your name:", "Submit", "Cancel" };
        String[] vi_TextSubmit = { "Gởi điểm cao nhất của bạn", "Tên của bạn:", "Gởi điểm", "Hủy bỏ" };

        /// <summary>
        /// Set once the game timer finds the quick-eating condition met. Khoitaolaigiatri does not
        /// clear it, so it stays set for the life of this page instance, across restarts.
        /// </summary>
        private bool Hoanthanhnhiemvu4 = false;

        /// <summary>
        /// Every timer below is wired up in the constructor and is started and stopped by the game
        /// logic; none runs until something calls Start. StopTimer stops all of them except
        /// _timerNewLevelUnlock and _timerShowUnlockAchivements.
        /// </summary>
        private DispatcherTimer _timerNewLevelUnlock = new DispatcherTimer();
        private DispatcherTimer _timerShowUnlockAchivements = new DispatcherTimer();
        private DispatcherTimer _timerThanhTichSoConAnDuoc = new DispatcherTimer();
        private DispatcherTimer _timerAddTime = new DispatcherTimer();
        private DispatcherTimer _timerTimeUpShow = new DispatcherTimer();
        private DispatcherTimer _timerClose = new DispatcherTimer();
        private DispatcherTimer _timerInsertTimer = new DispatcherTimer();
        private DispatcherTimer _timerFrogShow = new DispatcherTimer();
        private DispatcherTimer _timerEchAn = new DispatcherTimer();
        private DispatcherTimer _timerEchKeu = new DispatcherTimer();
        private DispatcherTimer _timerEchDi = new DispatcherTimer();
        private DispatcherTimer _timerGame = new DispatcherTimer();

        /// <summary>
        /// Frame counter for the unlock banner; it cycles 1 to 18 and is never reset, so the banner
        /// picks up its frame sequence where it left off.
        /// </summary>
        private int countNewUnLock = 0;
        private int countShowUnlockAchivements = 0;
        /// <summary>
        /// Per-page flags that keep each of the first three achievement banners from showing twice.
        /// Khoitaolaigiatri does not reset them, so a replay within the same page instance cannot
        /// show them again.
        /// </summary>
        private bool A1 = false, A2 = false, A3 = false;
        /// <summary>
        /// countThanhTichSoConAnDuoc is the score shown while it counts up on the result screen.
        /// countSao counts the ticks after the count-up ends. Sao holds the number of the highest
        /// star earned on that screen, 0 to 5, and picks the applause sound.
        /// </summary>
        private int countThanhTichSoConAnDuoc = 0, countSao = 0, Sao = 0;
        /// <summary>
        /// Set when the result screen opens a new door. It holds the banner and the bonus clock
        /// until CheckShowNewLevelUnLock runs, which may wait until the submit panel closes.
        /// </summary>
        private Boolean ShowNewLevelUnLock = false;
        /// <summary>
        /// countTimeUpShow starts at 16 and counts down by 2 per tick; the other three counters
        /// start at zero. Khoitaolaigiatri restores exactly these values.
        /// </summary>
        private int countaddTime = 0, countTimeUpShow = 16, countClose = 0, countInsertTimer = 0;
        private int countEchAn = 0, counttimerFrogShow = 0, countEchKeu = 0;
        /// <summary>
        /// Seconds left in the game, shown with two decimals. It starts at 20, drops by 0.1 every
        /// 100 ms tick, gains 1 per third candy eaten and 5 per bonus clock used.
        /// </summary>
        private double countTimerGame = 20;
        /// <summary>
        /// False until the first log tap, so the countdown does not run while the player reads the
        /// board; resume handlers restart the game timer only when this is true.
        /// </summary>
        private Boolean GameBegin = false;
        private VibrateController vc = VibrateController.Default;
        /// <summary>
        /// Per-game flag, separate from the stored clock count Global.UseClock: once true, the next
        /// time the countdown reaches zero it goes straight to the result screen instead of
        /// offering bonus time again.
        /// </summary>
        private Boolean UseClock = false;
        private int count_EchDi = 0;
        /// <summary>
        /// Direction code of the current jump as returned by KtraDDi: 0 means a hop in place, and 1
        /// to 8 index the ar_x/ar_y offsets plus one.
        /// </summary>
        private int KieuDiChuyen = 0;
        /// <summary>
        /// Candy per cell, indexed by cell number minus one: 0 means empty, and 1 to 8 pick the
        /// banh image. ReloadLevel fills exactly three cells.
        /// </summary>
        private int[] PT = new int[12];
        /// <summary>
        /// FrogTapOK is the number of candies eaten this game, which is also the score. An3 counts
        /// the candies eaten since the last refill, and the board refills when it reaches 3.
        /// </summary>
        private int FrogTapOK = 0, An3 = 0;
        /// <summary>
        /// Holds 12 nulls until the Loaded handler fills it with the named candy images, so
        /// ReloadLevel and CheckHidenReload can only index it after that point.
        /// </summary>
        private Image[] imgBanh = new Image[12];
        /// <summary>
        /// Cell number (1 to 12) of the log the frog is jumping to; the jump timer reads it on its
        /// last tick to check for candy there.
        /// </summary>
        private int CheckNum = 0;
        /// <summary>
        /// Current frog cell, 1 to 12, numbered left to right and top to bottom; the logic treats
        /// the frog as starting on cell 1. KtraDDi updates it the moment a move is accepted, before
        /// the jump animation plays.
        /// </summary>
        private int vitriEch = 1;
        /// <summary>
        /// Paired neighbour offsets: entry i moves the column by ar_x[i] and the row by ar_y[i],
        /// giving up, down, left, right, up-left, up-right, down-left and down-right. KtraDDi
        /// returns i + 1, and the jump timer's cases 1 to 8 move the frog image in these same
        /// directions.
        /// </summary>
        private int[] ar_x = { 0, 0, -1, 1, -1, 1, -1, 1 };
        private int[] ar_y = { -1, 1, 0, 0, -1, -1, 1, 1 };
        /// <summary>
        /// Last line read from scorelv5.sys: rows separated by '~', each row holding fields
        /// separated by '^'.
        /// </summary>
        private String DataScore = "";
        // Backpage = 0 thoat ra trang opHome
        // Backpage = 1 sau khi hien thi bang diem cuoi cung thi back se quay lai chinh no
        // Backpage = 2 hien thi grdSubmit
        // Backpage = 3 hien thi grdScores
        private int Backpage = 0;

        /// <summary>
        /// Attaches a tick handler and an interval to every timer. Nothing starts here; the Loaded
        /// handler begins the game, and it also builds imgBanh and sets up the first board.
        /// </summary>
        public Game5()
        {
            InitializeComponent();
            _timerNewLevelUnlock.Tick += new EventHandler(_timerNewLevelUnlock_Tick);
            _timerNewLevelUnlock.Interval = TimeSpan.FromMilliseconds(30);

            _timerShowUnlockAchivements.Tick += new EventHandler(_timerShowUnlockAchivements_Tick);
            _timerShowUnlockAchivements.Interval = TimeSpan.FromSeconds(1);

            _timerThanhTichSoConAnDuoc.Tick += new EventHandler(_timerThanhTichSoConAnDuoc_Tick);
            _timerThanhTichSoConAnDuoc.Interval = TimeSpan.FromMilliseconds(20);

            _timerAddTime.Tick += new EventHandler(_timerAddTime_Tick);
            _timerAddTime.Interval = TimeSpan.FromMilliseconds(30);

            _timerTimeUpShow.Tick += new EventHandler(_timerTimeUpShow_Tick);
            _timerTimeUpShow.Interval = TimeSpan.FromMilliseconds(30);

            _timerClose.Tick += new EventHandler(_timerClose_Tick);
            _timerClose.Interval = TimeSpan.FromMilliseconds(500);

            _timerInsertTimer.Tick += new EventHandler(_timerInsertTimer_Tick);
            _timerInsertTimer.Interval = TimeSpan.FromMilliseconds(30);

            _timerEchAn.Tick += new EventHandler(_timerEchAn_Tick);
            _timerEchAn.Interval = TimeSpan.FromMilliseconds(20);

            _timerFrogShow.Tick += new EventHandler(_timerFrogShow_Tick);
            _timerFrogShow.Interval = TimeSpan.FromSeconds(1);

            _timerEchKeu.Tick += new EventHandler(_timerEchKeu_Tick);
            _timerEchKeu.Interval = TimeSpan.FromMilliseconds(20);

            _timerGame.Tick += new EventHandler(_timerGame_Tick);
            _timerGame.Interval = TimeSpan.FromMilliseconds(100);

            _timerEchDi.Tick += new EventHandler(_timerEchDi_Tick);
            _timerEchDi.Interval = TimeSpan.FromMilliseconds(10);
        }

        /// <summary>
        /// Slides the unlock banner 3 px to the right every 30 ms while stepping its 18-frame image
        /// cycle, and stops once the left margin reaches 1100. The margin is never moved back, so
        /// starting this timer again later stops it on its first tick.
        /// </summary>
        private void _timerNewLevelUnlock_Tick(object sender, EventArgs e)
        {
            if (imgNewLevelUnLock.Margin.Left < 1100)
            {
                countNewUnLock++;
                // Wraps the frame number so it runs 1, 2, … 18, 1, matching images suffixed 1 to
                // 18.
                if (countNewUnLock > 18)
                    countNewUnLock = 1;
                this.imgNewLevelUnLock.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_bangmokhoa" + countNewUnLock + ".png", UriKind.Relative));
                imgNewLevelUnLock.Margin = new Thickness(imgNewLevelUnLock.Margin.Left + 3, imgNewLevelUnLock.Margin.Top, imgNewLevelUnLock.Margin.Right, imgNewLevelUnLock.Margin.Bottom);
            }
            else
            {
                _timerNewLevelUnlock.Stop();
            }
        }

        /// <summary>
        /// Each tick is one second; on the fourth tick the counter passes 3 and the achievement
        /// banner is cleared, so it stays up for about four seconds unless tapped away earlier.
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
        /// Hides the achievement banner and blanks its image and texts, and also stops its timer
        /// and zeroes the counter, so a banner closed early by a tap does not leave a pending hide.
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
        /// number is a badge number from 1 to 4; it selects both the title (number - 1) and the
        /// image AchievementLV5Item&lt;number&gt;.png. Starting the timer gives the banner its
        /// roughly four-second lifetime.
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

            imgUnlockAchievements.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item" + number + ".png", UriKind.Relative));

            PlaySoundEF2("audio/newachiev.wav");
            GrdUnlockAchivements.Visibility = Visibility.Visible;
            _timerShowUnlockAchivements.Start();
        }

        /// <summary>
        /// Runs after every candy eaten. Badges 1 and 2 compare the stored total plus this game's
        /// count with 300 and 1500; the stored-total check makes each fire only on the game that
        /// crosses the line. Example: stored 295, after the fifth candy 295 + 5 = 300, so badge 1
        /// shows and 300 is written to the file.
        /// </summary>
        private void CheckShowUnlock()
        {
            if (!A1) {
                if ((Global.AchievementsLV5Item12 + FrogTapOK) >= 300 && Global.AchievementsLV5Item12 < 300) {
                    ShowUnlock(1);
                    A1 = true;
                    // The file gets the running sum while Global.AchievementsLV5Item12 stays as it
                    // was; the result screen adds the game's final count to the global later and
                    // rewrites the file.
                    UpdateFile("AchievementsLV5Item12", (Global.AchievementsLV5Item12 + FrogTapOK).ToString());
                }
            }
            if (!A2) {
                if ((Global.AchievementsLV5Item12 + FrogTapOK) >= 1500 && Global.AchievementsLV5Item12 < 1500) {
                    ShowUnlock(2);
                    A2 = true;
                    UpdateFile("AchievementsLV5Item12", (Global.AchievementsLV5Item12 + FrogTapOK).ToString());
                }
            }
            if (!A3) {
                // Badge 3 fires when this game reaches 170 candies while the stored best score is
                // still below 170, and records the count reached.
                if (FrogTapOK >= 170 && Global.HighscoreLevel5 < 170) {
                    ShowUnlock(3);
                    A3 = true;
                    UpdateFile("AchievementsLV5Item3", FrogTapOK.ToString());
                    Global.AchievementsLV5Item3 = FrogTapOK;
                }
            }
            if (Global.AchievementsLV5Item4 == 0) {
                if (Hoanthanhnhiemvu4) {
                    ShowUnlock(4);
                    Global.AchievementsLV5Item4 = FrogTapOK;
                    UpdateFile("AchievementsLV5Item4", Global.AchievementsLV5Item4.ToString());
                }
            }
        }


        /// <summary>
        /// Tapping the banner dismisses it at once through the same reset the timer uses.
        /// </summary>
        private void imgUnlock_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SetDefaultUnlock();
        }

        /// <summary>
        /// Drives the result screen every 20 ms. First it counts the shown score up from 1 to
        /// FrogTapOK, one tick and counter sound each. One extra tick plays the final counter
        /// sound, and after that countSao advances on each tick to pace star checks, saving and the
        /// final wrap-up.
        /// </summary>
        private void _timerThanhTichSoConAnDuoc_Tick(object sender, EventArgs e)
        {
            countThanhTichSoConAnDuoc++;
            if (countThanhTichSoConAnDuoc > FrogTapOK)
            {
                // This tick only plays the closing sound and returns before countSao advances,
                // giving a one-tick pause between the count-up and the first star check.
                if (countThanhTichSoConAnDuoc == (FrogTapOK + 1))
                {
                    PlaySoundEF2("audio/counter-last.wav");
                    return;
                }
                // Stars are checked when countSao reaches 5, 10, 15, 20 and 25, so each star check
                // is 5 ticks (100 ms) after the last. Example: FrogTapOK = 3 shows 1, 2, 3 on
                // ticks 1 to 3, plays the last counter sound on tick 4, and checks star 1 on tick
                // 9.
                countSao++;

                if (countSao == 5)
                {
                    // Star k lights when the score meets ansao5[k-1]; Sao records the highest star
                    // lit so far, and later picks claps<Sao>.wav.
                    if (FrogTapOK >= Global.ansao5[0])
                    {
                        Sao = 1;
                        PlaySoundEF2("audio/star-gain.wav");
                        imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                    }
                }
                else if (countSao == 10)
                {
                    if (FrogTapOK >= Global.ansao5[1])
                    {
                        Sao = 2;
                        PlaySoundEF2("audio/star-gain.wav");
                        imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                    }
                }
                else if (countSao == 15)
                {
                    if (FrogTapOK >= Global.ansao5[2])
                    {
                        Sao = 3;
                        PlaySoundEF2("audio/star-gain.wav");
                        imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                    }
                }
                else if (countSao == 20)
                {
                    if (FrogTapOK >= Global.ansao5[3])
                    {
                        Sao = 4;
                        PlaySoundEF2("audio/star-gain.wav");
                        imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                    }
                }
                else if (countSao == 25)
                {
                    if (FrogTapOK >= Global.ansao5[4])
                    {
                        Sao = 5;
                        PlaySoundEF2("audio/star-gain.wav");
                        imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z1.png", UriKind.Relative));
                    }
                }
                else if (countSao == 30)
                {
                    // At countSao 30, once every star has been checked, the game results are
                    // saved. A new best score is written, shown and opens the submit panel;
                    // setting Backpage to 2 also makes the wrap-up below hold back the unlock
                    // banner.
                    if (FrogTapOK > Global.HighscoreLevel5)
                    {
                        UpdateFile("highscorelevel5", FrogTapOK.ToString());
                        Global.HighscoreLevel5 = FrogTapOK;
                        tblNumBestScore1.Text = Global.HighscoreLevel5.ToString();
                        tblNumBestScore2.Text = Global.HighscoreLevel5.ToString();
                        PlaySoundEF2("audio/counter-last.wav");
                        grdSubmit.Visibility = Visibility.Visible;
                        Backpage = 2;
                    }
                    // ScoreLevel5 keeps its own saved best, updated only when this game beats it.
                    if (FrogTapOK > Global.ScoreLevel5) {
                        UpdateFile("Scorelevel5", FrogTapOK.ToString());
                        Global.ScoreLevel5 = FrogTapOK;
                    }
                    // The cumulative candy total grows only while it is below 1500; once it
                    // reaches 1500 neither the global nor the file changes again.
                    if (Global.AchievementsLV5Item12 < 1500) {
                        Global.AchievementsLV5Item12 = Global.AchievementsLV5Item12 + FrogTapOK;
                        UpdateFile("AchievementsLV5Item12", Global.AchievementsLV5Item12.ToString());
                    }
                }
                else if (countSao >= 32)
                {
                    // Wrap-up, two ticks after saving. Applause plays only if at least one star
                    // lit, and the counters are cleared and the timer stopped so this branch runs
                    // once. CheckAchievement and CheckStar then refresh the badges and the star
                    // total before the door checks use Global.TotalStar.
                    if (Sao != 0)
                        PlaySoundEF2("audio/claps" + Sao + ".wav");
                    countSao = 0;
                    Sao = 0;

                    countThanhTichSoConAnDuoc = 0;
                    _timerThanhTichSoConAnDuoc.Stop();
                    CheckAchievement();
                    CheckStar();

                    // At most one further door opens per result screen, even if TotalStar already
                    // meets several later DKMoKhoa thresholds. ShowNewLevelUnLock only marks the
                    // unlock; the banner and the bonus clock follow below, or when the submit panel
                    // closes.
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
                    // The star total is shown out of 25: five levels with five thresholds each, as
                    // CheckStar counts them.
                    tblStar1.Text = Global.TotalStar + "/25";
                    tblStar2.Text = Global.TotalStar + "/25";
                }
            }
            else
            {
                tblScore1.Text = countThanhTichSoConAnDuoc.ToString();
                tblScore2.Text = countThanhTichSoConAnDuoc.ToString();
                PlaySoundEF2("audio/counter.wav");
            }
        }

        /// <summary>
        /// Rebuilds Global.TotalStar from scratch: for each of the five levels, every one of its
        /// five thresholds met by that level's best score adds one star. Example: a best score of
        /// 50 against thresholds 10, 20, 40, 60 and 80 adds 3.
        /// </summary>
        private void CheckStar()
        {
            Global.TotalStar = 0;
            for (int i = 0; i < 5; i++)
            {
                if (Global.HighscoreLevel1 >= Global.ansao1[i])
                    Global.TotalStar = Global.TotalStar + 1;
                if (Global.HighscoreLevel2 >= Global.ansao2[i])
                    Global.TotalStar = Global.TotalStar + 1;
                if (Global.HighscoreLevel3 >= Global.ansao3[i])
                    Global.TotalStar = Global.TotalStar + 1;
                if (Global.HighscoreLevel4 >= Global.ansao4[i])
                    Global.TotalStar = Global.TotalStar + 1;
                if (Global.HighscoreLevel5 >= Global.ansao5[i])
                    Global.TotalStar = Global.TotalStar + 1;
            }
        }

        /// <summary>
        /// Refreshes the two cumulative achievement texts with a remaining count and swaps in the
        /// badge images that are earned. Example: a stored total of 120 appends "180 left." to the
        /// first text and "1380 left." to the second. Once a target is reached its suffix stays
        /// empty. The text code matches the block in LoadLang.
        /// </summary>
        private void CheckAchievement()
        {
            if (Global.lang == "vi")
            {
                String TextCan = "";
                String TextCan2 = "";
                int Con;
                if (Global.AchievementsLV5Item12 < 300)
                {
                    Con = 300 - Global.AchievementsLV5Item12;
                    TextCan = " Còn " + Con + ".";
                }
                if (Global.AchievementsLV5Item12 < 1500)
                {
                    Con = 1500 - Global.AchievementsLV5Item12;
                    TextCan2 = " Còn " + Con + ".";
                }
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + TextCan;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + TextCan2;
            }
            else
            {
                String TextCan = "";
                String TextCan2 = "";
                int Con;
                if (Global.AchievementsLV5Item12 < 300)
                {
                    Con = 300 - Global.AchievementsLV5Item12;
                    TextCan = " " + Con + " left.";
                }
                if (Global.AchievementsLV5Item12 < 1500)
                {
                    Con = 1500 - Global.AchievementsLV5Item12;
                    TextCan2 = " " + Con + " left.";
                }
                tblThanhTich1.Text = en_Text_NhiemVu[0] + TextCan;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + TextCan2;
            }

            // Badge images are only ever switched on here; an unearned badge keeps the image it
            // was given in the page markup.
            if (Global.AchievementsLV5Item12 >= 300)
                imgAchievements1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item1.png", UriKind.Relative));
            if (Global.AchievementsLV5Item12 >= 1500)
                imgAchievements2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item2.png", UriKind.Relative));
            if (Global.AchievementsLV5Item3 >= 170)
                imgAchievements3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item3.png", UriKind.Relative));
            if (Global.AchievementsLV5Item4 != 0)
                imgAchievements4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item4.png", UriKind.Relative));
        }

        /// <summary>
        /// Reads the first line of TapTheFrog\&lt;filename&gt;.sys from the app's isolated storage
        /// and returns it trimmed. If the file is empty, ReadLine returns null and the Trim call
        /// throws; a missing file throws when the stream is opened.
        /// </summary>
        private String DocFile(String filename)
        {
            String s = "";
            System.IO.IsolatedStorage.IsolatedStorageFile isoStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", FileMode.Open, isoStore));
            s = reader.ReadLine().Trim();
            reader.Close();
            isoStore.Dispose();
            return s;
        }

        /// <summary>
        /// Each saved value lives in its own one-line file TapTheFrog\&lt;filename&gt;.sys. The old
        /// file is deleted and a new one created, so afterwards the file holds only strvalue and a
        /// line break. Callers pass numbers already formatted as strings.
        /// </summary>
        private void UpdateFile(String filename, String strvalue)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication();
            isoStore.DeleteFile("TapTheFrog\\" + filename + ".sys");
            StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename + ".sys", FileMode.Create, isoStore));
            writer.WriteLine(strvalue);
            writer.Close();
            isoStore.Dispose();
        }

        /// <summary>
        /// Plays the bonus-time background in steps of 2 (frames addtimer2, 4, 6 and 8, 30 ms
        /// apart). When the counter reaches 10 it hides the background, resets it to frame 1 for
        /// next time, and shows the panel's buttons in grdAddTimeHD.
        /// </summary>
        private void _timerAddTime_Tick(object sender, EventArgs e)
        {
            countaddTime = countaddTime + 2;
            if (countaddTime >= 10)
            {
                _timerAddTime.Stop();
                countaddTime = 0;
                this.imgBGAddTime.Visibility = Visibility.Collapsed;
                this.imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer1.png", UriKind.Relative));
                this.grdAddTimeHD.Visibility = Visibility.Visible;
            }
            else
            {
                this.imgBGAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimer" + countaddTime + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Shows the time-up frames 14, 12, … 2 as the counter drops by 2 every 30 ms. It then
        /// holds the last frame until -20, 18 ticks or about 540 ms after starting, before
        /// switching to the bonus-time panel and its animation.
        /// </summary>
        private void _timerTimeUpShow_Tick(object sender, EventArgs e)
        {
            countTimeUpShow = countTimeUpShow - 2;
            // Restores the counter to 16 so the animation can run again in a later game.
            if (countTimeUpShow <= -20)
            {
                _timerTimeUpShow.Stop();
                countTimeUpShow = 16;
                this.grdTimeUp.Visibility = Visibility.Collapsed;
                this.grdAddTime.Visibility = Visibility.Visible;
                this.imgBGAddTime.Visibility = Visibility.Visible;
                _timerAddTime.Start();
                _timerGame.Stop();
            }
            else
                if (countTimeUpShow > 0)
                    this.imgTimeUp.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_timeup" + countTimeUpShow + ".png", UriKind.Relative));
        }

        /// <summary>
        /// With a 500 ms interval, the second tick passes the check, so an X mark stays up for
        /// about one second before DisableClose hides it.
        /// </summary>
        private void _timerClose_Tick(object sender, EventArgs e)
        {
            countClose++;
            if (countClose > 1)
            {
                countClose = 0;
                _timerClose.Stop();
                DisableClose();
            }
        }

        /// <summary>
        /// Hides all twelve X marks; callers run it before EnableClose so at most one mark shows at
        /// a time.
        /// </summary>
        private void DisableClose()
        {
            imgX1.Visibility = Visibility.Collapsed;
            imgX2.Visibility = Visibility.Collapsed;
            imgX3.Visibility = Visibility.Collapsed;
            imgX4.Visibility = Visibility.Collapsed;
            imgX5.Visibility = Visibility.Collapsed;
            imgX6.Visibility = Visibility.Collapsed;
            imgX7.Visibility = Visibility.Collapsed;
            imgX8.Visibility = Visibility.Collapsed;
            imgX9.Visibility = Visibility.Collapsed;
            imgX10.Visibility = Visibility.Collapsed;
            imgX11.Visibility = Visibility.Collapsed;
            imgX12.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Shows the X mark on the tapped log (num 1 to 12) and starts the one-second timer that
        /// hides it; any other num shows nothing but still starts the timer.
        /// </summary>
        private void EnableClose(int num)
        {
            _timerClose.Start();
            if (num == 1)
                imgX1.Visibility = Visibility.Visible;
            else if (num == 2)
                imgX2.Visibility = Visibility.Visible;
            else if (num == 3)
                imgX3.Visibility = Visibility.Visible;
            else if (num == 4)
                imgX4.Visibility = Visibility.Visible;
            else if (num == 5)
                imgX5.Visibility = Visibility.Visible;
            else if (num == 6)
                imgX6.Visibility = Visibility.Visible;
            else if (num == 7)
                imgX7.Visibility = Visibility.Visible;
            else if (num == 8)
                imgX8.Visibility = Visibility.Visible;
            else if (num == 9)
                imgX9.Visibility = Visibility.Visible;
            else if (num == 10)
                imgX10.Visibility = Visibility.Visible;
            else if (num == 11)
                imgX11.Visibility = Visibility.Visible;
            else if (num == 12)
                imgX12.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Runs after every third candy. Its first tick adds one second to the countdown and turns
        /// the timer text green. It then shows the bonus-second image frames on ticks 1 to 3 and 10
        /// to 13. On tick 14, about 420 ms in, it restores the white text and hides the image.
        /// </summary>
        private void _timerInsertTimer_Tick(object sender, EventArgs e)
        {
            countInsertTimer++;
            if (countInsertTimer == 1)
            {
                // This is the only place the countdown gains time per candy; adding it on tick 1
                // means a second timer cannot add it twice, since each run starts from count 0.
                countTimerGame = countTimerGame + 1;
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 35, 255, 0));
                this.imgInsertTimer.Visibility = Visibility.Visible;
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond3.png", UriKind.Relative));
            }
            else
                if (countInsertTimer == 2)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond2.png", UriKind.Relative));
            else
                    if (countInsertTimer == 3)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond.png", UriKind.Relative));
            else
                        if (countInsertTimer == 10)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond4.png", UriKind.Relative));
            else
                            if (countInsertTimer == 11)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond5.png", UriKind.Relative));
            else
                                if (countInsertTimer == 12)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond6.png", UriKind.Relative));
            else
                                    if (countInsertTimer == 13)
                this.imgInsertTimer.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_insertsecond7.png", UriKind.Relative));
            else
                                        if (countInsertTimer > 13)
            {
                tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 254, 255, 255));
                countInsertTimer = 0;
                this.imgInsertTimer.Visibility = Visibility.Collapsed;
                _timerInsertTimer.Stop();
            }
        }

        /// <summary>
        /// Plays the 33-frame eating animation every 20 ms, then wraps to frame 1 and stops.
        /// Zeroing the idle counter on each tick keeps the croak from starting while the frog eats.
        /// </summary>
        private void _timerEchAn_Tick(object sender, EventArgs e)
        {
            counttimerFrogShow = 0;
            countEchAn++;
            // On the 34th tick the counter goes back to 1, so the last image set is echnhayan1,
            // the frog's resting eat frame.
            if (countEchAn > 33)
            {
                countEchAn = 1;
                _timerEchAn.Stop();
            }
            this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhayan" + countEchAn + ".png", UriKind.Relative));
        }

        /// <summary>
        /// Once a second, after the frog has been idle for at least two ticks, it rolls 1 to 3 and
        /// on a 2 or 3 (two chances in three) croaks with a random sound, ech1 to ech4. On a roll
        /// of 1 the counter stays above 1, so it rolls again on the next tick.
        /// </summary>
        private void _timerFrogShow_Tick(object sender, EventArgs e)
        {
            counttimerFrogShow++;
            if (counttimerFrogShow > 1)
            {
                // Random.Next excludes its upper bound, so RandomNumber(1, 4) yields 1, 2 or 3 and
                // RandomNumber(1, 5) picks sound 1 to 4.
                int rd = RandomNumber(1, 4);
                if (rd > 1)
                {
                    counttimerFrogShow = 0;
                    _timerEchKeu.Start();
                    PlaySoundEF2("audio/ech" + RandomNumber(1, 5) + ".wav");
                }
            }
        }

        /// <summary>
        /// Steps the croak images 1 to 14 every 20 ms; on the fifteenth tick it resets the counter
        /// and stops without changing the image.
        /// </summary>
        private void _timerEchKeu_Tick(object sender, EventArgs e)
        {
            countEchKeu++;
            if (countEchKeu > 14)
            {
                countEchKeu = 0;
                _timerEchKeu.Stop();
            }
            else
                this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhaykeu" + countEchKeu + ".png", UriKind.Relative));
        }

        /// <summary>
        /// Counts the game down by 0.1 second every 100 ms and shows it on both timer text blocks.
        /// It also checks the quick-eating achievement, flashes the timer red with a warning sound
        /// once per second over the last five seconds, and handles time running out.
        /// </summary>
        private void _timerGame_Tick(object sender, EventArgs e)
        {
            // Repeated subtraction of 0.1 in double arithmetic is not exact, so the checks below
            // use ranges one tick wide instead of equality.
            countTimerGame = countTimerGame - 0.1;
            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");

            // The quick-eating badge needs 9 candies while countTimerGame is still 17 or more,
            // that is within 3 seconds of the 20-second start, or a little later if eaten candies
            // added seconds. It is saved with the count at that moment and shown at once.
            if (Global.AchievementsLV5Item4 == 0)
                if (FrogTapOK >= 9 && countTimerGame >= 17)
                {
                    if (!Hoanthanhnhiemvu4)
                    {
                        Global.AchievementsLV5Item4 = FrogTapOK;
                        UpdateFile("AchievementsLV5Item4", Global.AchievementsLV5Item4.ToString());
                        Hoanthanhnhiemvu4 = true;
                        ShowUnlock(4);
                    }
                }

            if (countTimerGame <= 5)
            {
                // Each window such as (4.8, 4.9] spans one 0.1 step, so the red flash and warning
                // sound fire on one tick per second; the following (x.4, x.5] window turns the
                // text white again half a second later.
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

                // The time is clamped to 0 for display because the decrements may step past zero.
                if (countTimerGame <= 0)
                {
                    countTimerGame = 0;
                    tblTimera.Text = countTimerGame.ToString("#0.00");
                    tblTimerb.Text = countTimerGame.ToString("#0.00");

                    PlaySoundEF2("audio/timer-stop.wav");
                    tblTimerb.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));

                    _timerGame.Stop();

                    // The first time the countdown runs out in a game, the time-up animation leads
                    // to the bonus-time offer and UseClock is set straight away. Any later
                    // run-out, after bonus time or after the offer was taken, goes directly to the
                    // result screen.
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
        /// Pressed look for the decline button: plays the tap sound, vibrates and shows image 2;
        /// MouseLeave restores image 1. The tblAddTimeC2 handlers give its caption the same
        /// behaviour.
        /// </summary>
        private void imgNoAddTime_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.Relative));
        }

        private void imgNoAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.Relative));
        }

        /// <summary>
        /// Declining the bonus time ends the game and opens the result screen.
        /// </summary>
        private void imgNoAddTime_Tap(object sender,System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        private void imgAddTime_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.Relative));
        }

        private void imgAddTime_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.Relative));
        }

        /// <summary>
        /// Buzzes for 100 ms, only when vibration is switched on in the global settings.
        /// </summary>
        private void Vibrate()
        {
            if (Global.vibrate)
                vc.Start(TimeSpan.FromMilliseconds(100));
        }

        /// <summary>
        /// Uses up one stored bonus clock and writes the new count to the usertime file.
        /// </summary>
        private void UpdateUseClock()
        {
            Global.UseClock = Global.UseClock - 1;
            UpdateFile("usertime", Global.UseClock.ToString());
        }

        private void BuyUseClock()
        {
            String message = "You no longer bonus time to use!";
            if (Global.lang == "vi")
                message = "Bạn không còn thời gian cộng thêm để dùng!";
            MessageBox.Show(message);
        }

        /// <summary>
        /// With at least one stored clock, it spends one, adds 5 seconds, hides the offer and
        /// restarts the countdown. Example: at 0.00 it restarts from 5.00. With no clocks left it
        /// only shows a message, and the offer stays open so the player can still decline.
        /// </summary>
        private void UserClockOK()
        {
            if (Global.UseClock > 0)
            {
                UpdateUseClock();

                countTimerGame = countTimerGame + 5;
                UseClock = true;
                this.grdAddTime.Visibility = Visibility.Collapsed;
                tblTimera.Text = countTimerGame.ToString("#0.00");
                tblTimerb.Text = countTimerGame.ToString("#0.00");
                _timerGame.Start();
            }
            else
            {
                BuyUseClock();
            }
        }

        /// <summary>
        /// The add button and its caption tblAddTimeB2 both lead here, as do their press and leave
        /// image swaps.
        /// </summary>
        private void imgAddTime_Tap(object sender,System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();
        }

        private void tblAddTimeB2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd2.png", UriKind.Relative));
        }

        private void tblAddTimeB2_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeAdd1.png", UriKind.Relative));
        }

        private void tblAddTimeB2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            UserClockOK();
        }

        private void tblAddTimeC2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd2.png", UriKind.Relative));
        }

        private void tblAddTimeC2_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgNoAddTime.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/addtimeNoAdd1.png", UriKind.Relative));
        }

        private void tblAddTimeC2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ShowBangThanhTich();
        }

        /// <summary>
        /// Records the direction for the jump timer, starts it, and blocks all log and candy taps
        /// until the jump ends, so the frog position and the image move cannot get out of step.
        /// </summary>
        private void EchDi(int n)
        {
            KieuDiChuyen = n;
            _timerEchDi.Start();
            DisableCtr();
        }

        /// <summary>
        /// Every 10 ms, for directions 1 to 8, moves the frog image 31 px along the direction on
        /// each of the first four ticks (124 px in total, one grid step) while showing jump frames
        /// 2 to 5. The fifth tick restores frame 1, checks the landing cell for candy, re-enables
        /// taps and stops the timer.
        /// </summary>
        private void _timerEchDi_Tick(object sender, EventArgs e)
        {
            count_EchDi++;
            // The eight direction branches differ only in the sign of the margin change; a
            // direction added to ar_x/ar_y needs a matching branch here or the jump timer never
            // stops.
            if (KieuDiChuyen == 1)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left, imgEch.Margin.Top - 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 2)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left, imgEch.Margin.Top + 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 3)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left - 31, imgEch.Margin.Top, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 4)
            {

                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left + 31, imgEch.Margin.Top, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 5)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left - 31, imgEch.Margin.Top - 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 6)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left + 31, imgEch.Margin.Top - 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 7)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left - 31, imgEch.Margin.Top + 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 8)
            {
                if (count_EchDi <= 4)
                {
                    this.imgEch.Margin = new Thickness(imgEch.Margin.Left + 31, imgEch.Margin.Top + 31, imgEch.Margin.Right, imgEch.Margin.Bottom);
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    CheckHidenReload(CheckNum);
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
            else if (KieuDiChuyen == 0)
            {
                // Direction 0 is a tap on the frog's own log: the jump frames play in place, and
                // no candy check runs because the frog has not moved.
                if (count_EchDi <= 4)
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay" + (count_EchDi + 1) + ".png", UriKind.Relative));
                }
                else
                {
                    this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
                    EnableCtr();
                    count_EchDi = 0;
                    _timerEchDi.Stop();
                }
            }
        }

        /// <summary>
        /// Resets the per-game state for a new or restarted game. It stops the game timers, puts
        /// the counters and flags back to their start values, restarts the idle-croak timer, clears
        /// the stars, score and candy images, and re-enables taps. The frog keeps its cell and
        /// position, so ReloadLevel must follow to place new candy away from it.
        /// </summary>
        private void Khoitaolaigiatri()
        {
            Backpage = 0;
            // StopTimer runs before the counters are reset so no tick can land on a half-reset
            // state.
            StopTimer();
            countThanhTichSoConAnDuoc = 0;
            countSao = 0; Sao = 0;
            countaddTime = 0; countTimeUpShow = 16; countClose = 0; countInsertTimer = 0;
            countEchAn = 0; counttimerFrogShow = 0; countEchKeu = 0; countTimerGame = 20;
            GameBegin = false; UseClock = false;
            count_EchDi = 0; KieuDiChuyen = 0;
            FrogTapOK = 0; An3 = 0;
            CheckNum = 0;
            // The idle timer starts again here because StopTimer above stopped it.
            _timerFrogShow.Start();

            tblTimera.Text = countTimerGame.ToString("#0.00");
            tblTimerb.Text = countTimerGame.ToString("#0.00");
            tblNumBestScore1.Text = Global.HighscoreLevel5.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel5.ToString();
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();

            tblNumBestScore1.Text = Global.HighscoreLevel5.ToString();
            tblNumBestScore2.Text = Global.HighscoreLevel5.ToString();
            tblAddTime1.Text = Global.UseClock.ToString();
            tblAddTime2.Text = Global.UseClock.ToString();

            grdTimeUp.Visibility = Visibility.Collapsed;
            grdAddTimeHD.Visibility = Visibility.Collapsed;
            grdAddTime.Visibility = Visibility.Collapsed;

            grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = Visibility.Collapsed;
            

            this.imgStar1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            this.imgStar2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            this.imgStar3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            this.imgStar4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));
            this.imgStar5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/nensao.png", UriKind.Relative));

            tblScore1.Text = "0";
            tblScore2.Text = "0";
            this.imgBanh1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
            this.imgBanh12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));

            this.imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/echnhay1.png", UriKind.Relative));
            EnableCtr();
        }

        /// <summary>
        /// Returns a value from min up to max - 1. Each call sleeps 30 ms on the UI thread before
        /// creating a fresh Random, whose default seed comes from the system clock, so calls made
        /// back to back are spaced apart in time.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {
            System.Threading.Thread.Sleep(30);
            Random random = new Random();
            return random.Next(min, max);
        }

        /// <summary>
        /// Returns sptcanlay distinct integers taken at random from min to max - 1. Example: (0,
        /// 12, 3) builds the array 0 to 11 and draws three different cell indexes from it.
        /// </summary>
        int[] ngaunhiensokhongtrung(int min, int max, int sptcanlay)
        {
            // The range excludes max, so the temporary array holds max - min values.
            int[] mangtam = new int[max - min];
            for (int i = 0; i < mangtam.Length; i++)
                mangtam[i] = min + i;
            return NgauNhienTrongMangKhongTrung(mangtam, sptcanlay);
        }

        /// <summary>
        /// Draws sophantucanlay distinct values by picking a random index, keeping that value and
        /// rebuilding the array without it for the next round. Values are removed by comparison, so
        /// the input must hold no duplicates, and the count must not exceed its length.
        /// </summary>
        int[] NgauNhienTrongMangKhongTrung(int[] mang, int sophantucanlay)
        {
            int[] ketqua = new int[sophantucanlay];
            for (int i = 0; i < ketqua.Length; i++)
            {
                ketqua[i] = -1;
            }
            // Example: from 0 to 11, picking index 4 keeps 4 and leaves an 11-element array
            // without it; the next pick is then from those 11.
            for (int i = 0; i < ketqua.Length; i++)
            {
                int sodautien = RandomNumber(0, mang.Length);
                ketqua[i] = mang[sodautien];
                int[] mangtam = new int[mang.Length - 1];
                int dem = -1;
                for (int j = 0; j < mang.Length; j++)
                {
                    if (mang[j] != mang[sodautien])
                    {
                        dem++;
                        mangtam[dem] = mang[j];
                    }
                }
                mang = mangtam;
            }
            return ketqua;
        }

        /// <summary>
        /// Clears every cell's candy, then places candy on three distinct cells, none of them the
        /// frog's. Each cell gets a random type from 1 to 8 and its image. Only the PT entries are
        /// reset here; the images of the three old candies were already blanked as they were eaten
        /// or by Khoitaolaigiatri.
        /// </summary>
        private void ReloadLevel()
        {
            int[] rd = ngaunhiensokhongtrung(0, 12, 3);
            // Redraws all three cells whenever one of them is the frog's own cell (vitriEch is
            // 1-based, the draw is 0-based). Each draw clashes with probability 3 in 12 and costs
            // three 30 ms waits inside RandomNumber.
            while ((rd[0] == (vitriEch - 1)) || (rd[1] == (vitriEch - 1)) || (rd[2] == (vitriEch - 1)))
            {
                rd = ngaunhiensokhongtrung(0, 12, 3);
            }
            for (int i = 0; i < 12; i++)
                PT[i] = 0;
            // RandomNumber(1, 9) yields 1 to 8, naming images banh1_4 to banh8_4.
            PT[rd[0]] = RandomNumber(1, 9);
            PT[rd[1]] = RandomNumber(1, 9);
            PT[rd[2]] = RandomNumber(1, 9);
            imgBanh[rd[0]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/banh" + PT[rd[0]] + "_4.png", UriKind.Relative));
            imgBanh[rd[1]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/banh" + PT[rd[1]] + "_4.png", UriKind.Relative));
            imgBanh[rd[2]].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/banh" + PT[rd[2]] + "_4.png", UriKind.Relative));
        }


        /// <summary>
        /// Called with the 1-based landing cell when a jump ends. If that cell holds candy, it
        /// plays the eating animation and sound, clears the cell, counts the candy and checks
        /// achievements. Every third candy then adds a second to the clock and refills the board.
        /// </summary>
        private void CheckHidenReload(int num)
        {
            if (PT[num - 1] != 0)
            {
                countEchAn = 0;
                _timerEchAn.Start();
                PlaySoundEF2("audio/an.wav");
                PT[num - 1] = 0;
                imgBanh[num - 1].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                FrogTapOK++;
                An3++;
                CheckShowUnlock();
                // The board holds three candies and An3 counts those eaten since the last refill,
                // so reaching 3 means the board is empty and can be refilled without covering a
                // candy.
                if (An3 >= 3)
                {
                    _timerInsertTimer.Start();
                    // time-pick.wav goes through the third sound slot so it does not replace the
                    // EF2 fields that an.wav has just filled.
                    PlaySoundEF3("audio/time-pick.wav");
                    An3 = 0;
                    ReloadLevel();
                }
            }
        }

        /// <summary>
        /// Handles a tap on log num (1 to 12). The first tap of a game starts the countdown. A
        /// neighbouring log or the frog's own log starts a jump; any other log shows an X mark
        /// there and plays the wrong sound.
        /// </summary>
        private void TapVaoThanhGo(int num)
        {
            if(!GameBegin){
                _timerGame.Start();
                GameBegin = true;
            }
            // KtraDDi both validates the move and, when it accepts a different cell, updates
            // vitriEch straight away.
            int k = KtraDDi(num);
            if (k >= 0)
            {
                DisableClose();
                _timerEchAn.Stop();
                counttimerFrogShow = 0;
                EchDi(k);
                // CheckNum is set after EchDi starts the timer, which is fine because
                // DispatcherTimer ticks run on this same thread and none can run before this
                // handler returns.
                CheckNum = num;
                PlaySoundEF2("audio/wood-jump.wav");
            }
            else
            {
                DisableClose();
                EnableClose(num);
                PlaySoundEF2("audio/wrong.wav");
            }
        }

        /// <summary>
        /// Each of the twelve log buttons forwards its own cell number, 1 to 12, to TapVaoThanhGo.
        /// </summary>
        private void imgBtn1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(1);
        }

        private void imgBtn2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(2);
        }

        private void imgBtn3_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(3);
        }

        private void imgBtn4_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(4);
        }

        private void imgBtn5_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(5);
        }

        private void imgBtn6_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(6);
        }

        private void imgBtn7_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(7);
        }

        private void imgBtn8_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(8);
        }

        private void imgBtn9_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(9);
        }

        private void imgBtn10_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(10);
        }

        private void imgBtn11_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(11);
        }

        private void imgBtn12_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TapVaoThanhGo(12);
        }

        /// <summary>
        /// Turns a 1-based cell number into {column, row} on a grid four cells wide, each starting
        /// at 1. Example: 4 gives {4, 1}, 5 gives {1, 2}, and 12 gives {4, 3}.
        /// </summary>
        private int[] ar_vt(int vt)
        {
            int[] ar = new int[2];
            if (vt % 4 == 0)
            {
                ar[0] = 4;
                ar[1] = vt / 4;
            }
            else
            {
                ar[0] = vt % 4;
                ar[1] = (vt / 4) + 1;
            }
            return ar;
        }

        /// <summary>
        /// Returns 0 when vt is the frog's own cell, i + 1 when vt is the neighbour at offset i
        /// (one of the eight surrounding cells), and -1 otherwise. Example: frog on 6 = {2, 2}, tap
        /// 3 = {3, 1}: offset {+1, -1} is index 5, so it returns 6 (up-right) and vitriEch becomes
        /// 3.
        /// </summary>
        private int KtraDDi(int vt)
        {
            if (vitriEch != vt)
            {
                int[] frogPos = ar_vt(vitriEch);
                int[] tapPos = ar_vt(vt);
                for (int i = 0; i < ar_x.Length; i++)
                {
                    if (((frogPos[0] + ar_x[i]) == tapPos[0]) && ((frogPos[1] + ar_y[i]) == tapPos[1]))
                    {
                        vitriEch = vt;
                        return i + 1;
                    }
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sets the page up on load: starts the looping level music, fills imgBanh from the named
        /// images, applies the language texts, resets the game state, places the first candies and
        /// refreshes the badges. ReloadLevel needs imgBanh, and Khoitaolaigiatri must come before
        /// ReloadLevel.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            PlaySoundEF("audio/musiclevel.wav");

            imgBanh = new Image[12] { imgBanh1, imgBanh2, imgBanh3, imgBanh4, imgBanh5, imgBanh6, imgBanh7, imgBanh8, imgBanh9, imgBanh10, imgBanh11, imgBanh12 };

            LoadLang();
            Khoitaolaigiatri();
            ReloadLevel();
            CheckAchievement();

            this.tblStar1.Text = Global.TotalStar + "/" + 25;
            this.tblStar2.Text = Global.TotalStar + "/" + 25;
        }

        /// <summary>
        /// Fills the star thresholds and every caption from the arrays for the current language;
        /// any value of Global.lang other than "vi" gets English. It also builds the two cumulative
        /// achievement texts with their remaining counts, the same way CheckAchievement does.
        /// </summary>
        private void LoadLang()
        {
            tblNVStar1.Text = Global.ansao5[0].ToString();
            tblNVStar2.Text = Global.ansao5[1].ToString();
            tblNVStar3.Text = Global.ansao5[2].ToString();
            tblNVStar4.Text = Global.ansao5[3].ToString();
            tblNVStar5.Text = Global.ansao5[4].ToString(); 
            if (Global.lang == "vi")
            {
                tblSumitScore1.Text = vi_TextSubmit[0]; tblSumitScore2.Text = vi_TextSubmit[0];
                tblName2.Text = vi_TextSubmit[1]; tblName1.Text = vi_TextSubmit[1];
                tblSubmitBtn1.Text = vi_TextSubmit[2]; tblSubmitBtn2.Text = vi_TextSubmit[2]; tblCancelSubmit1.Text = vi_TextSubmit[3]; tblCancelSubmit2.Text = vi_TextSubmit[3];

                tblPauseMenu1A.Text = vi_Text_Menu[0]; tblPauseMenu1B.Text = vi_Text_Menu[0];
                tblPauseMenu2A.Text = vi_Text_Menu[1]; tblPauseMenu2B.Text = vi_Text_Menu[1];
                tblPauseMenu3A.Text = vi_Text_Menu[2]; tblPauseMenu3B.Text = vi_Text_Menu[2];
                tblPauseMenu4A.Text = vi_Text_Menu[3]; tblPauseMenu4B.Text = vi_Text_Menu[3];

                tblComplete1.Text = vi_Text_Complet[0]; tblComplete2.Text = vi_Text_Complet[0];
                tblTitleScore1.Text = vi_Text_Complet[1]; tblTitleScore2.Text = vi_Text_Complet[1];
                tblBestScore1.Text = vi_Text_Complet[2]; tblBestScore2.Text = vi_Text_Complet[2];
                tblAchievements1.Text = vi_Text_Complet[3]; tblAchievements2.Text = vi_Text_Complet[3];

                tblNV1.Text = vi_NhiemVu; tblNV2.Text = vi_NhiemVu;
                String TextCan = "";
                String TextCan2 = "";
                int Con;
                // Example: a stored total of 1000 gives no suffix for the first text, because 300
                // is reached, and "Còn 500." for the second.
                if (Global.AchievementsLV5Item12 < 300)
                {
                    Con = 300 - Global.AchievementsLV5Item12;
                    TextCan = " Còn " + Con + ".";
                }
                if (Global.AchievementsLV5Item12 < 1500)
                {
                    Con = 1500 - Global.AchievementsLV5Item12;
                    TextCan2 = " Còn " + Con + ".";
                }
                tblThanhTich1.Text = vi_Text_NhiemVu[0] + TextCan;
                tblThanhTich2.Text = vi_Text_NhiemVu[1] + TextCan2;
                tblThanhTich3.Text = vi_Text_NhiemVu[2];
                tblThanhTich4.Text = vi_Text_NhiemVu[3];
                tblAddTimeA1.Text = vi_Text_BonusTime[0]; tblAddTimeA2.Text = vi_Text_BonusTime[0];
                tblAddTimeB1.Text = vi_Text_BonusTime[1]; tblAddTimeB2.Text = vi_Text_BonusTime[1];
                tblAddTimeC1.Text = vi_Text_BonusTime[2]; tblAddTimeC2.Text = vi_Text_BonusTime[2];

                tblHelp1.Text = vi_Help; tblHelp2.Text = vi_Help;
            }
            else
            {
                tblSumitScore1.Text = en_TextSubmit[0]; tblSumitScore2.Text = en_TextSubmit[0];
                tblName2.Text = en_TextSubmit[1]; tblName1.Text = en_TextSubmit[1];
                tblSubmitBtn1.Text = en_TextSubmit[2]; tblSubmitBtn2.Text = en_TextSubmit[2]; tblCancelSubmit1.Text = en_TextSubmit[3]; tblCancelSubmit2.Text = en_TextSubmit[3];

                tblPauseMenu1A.Text = en_Text_Menu[0]; tblPauseMenu1B.Text = en_Text_Menu[0];
                tblPauseMenu2A.Text = en_Text_Menu[1]; tblPauseMenu2B.Text = en_Text_Menu[1];
                tblPauseMenu3A.Text = en_Text_Menu[2]; tblPauseMenu3B.Text = en_Text_Menu[2];
                tblPauseMenu4A.Text = en_Text_Menu[3]; tblPauseMenu4B.Text = en_Text_Menu[3];

                tblComplete1.Text = en_Text_Complet[0]; tblComplete2.Text = en_Text_Complet[0];
                tblTitleScore1.Text = en_Text_Complet[1]; tblTitleScore2.Text = en_Text_Complet[1];
                tblBestScore1.Text = en_Text_Complet[2]; tblBestScore2.Text = en_Text_Complet[2];
                tblAchievements1.Text = en_Text_Complet[3]; tblAchievements2.Text = en_Text_Complet[3];

                tblNV1.Text = en_NhiemVu; tblNV2.Text = en_NhiemVu;
                String TextCan = "";
                String TextCan2 = "";
                int Con;
                if (Global.AchievementsLV5Item12 < 300)
                {
                    Con = 300 - Global.AchievementsLV5Item12;
                    TextCan = " " + Con + " left.";
                }
                if (Global.AchievementsLV5Item12 < 1500)
                {
                    Con = 1500 - Global.AchievementsLV5Item12;
                    TextCan2 = " " + Con + " left.";
                }
                tblThanhTich1.Text = en_Text_NhiemVu[0] + TextCan;
                tblThanhTich2.Text = en_Text_NhiemVu[1] + TextCan2;
                tblThanhTich3.Text = en_Text_NhiemVu[2];
                tblThanhTich4.Text = en_Text_NhiemVu[3];
                tblAddTimeA1.Text = en_Text_BonusTime[0]; tblAddTimeA2.Text = en_Text_BonusTime[0];
                tblAddTimeB1.Text = en_Text_BonusTime[1]; tblAddTimeB2.Text = en_Text_BonusTime[1];
                tblAddTimeC1.Text = en_Text_BonusTime[2]; tblAddTimeC2.Text = en_Text_BonusTime[2];

                tblHelp1.Text = en_Help; tblHelp2.Text = en_Help;
            }
        }

        /// <summary>
        /// Turns off hit testing on all twelve logs and all twelve candy images so no tap starts a
        /// second jump mid-air. EnableCtr undoes it when the jump ends or the game resets.
        /// </summary>
        private void DisableCtr()
        {
            imgBtn1.IsHitTestVisible = false;
            imgBtn2.IsHitTestVisible = false;
            imgBtn3.IsHitTestVisible = false;
            imgBtn4.IsHitTestVisible = false;
            imgBtn5.IsHitTestVisible = false;
            imgBtn6.IsHitTestVisible = false;
            imgBtn7.IsHitTestVisible = false;
            imgBtn8.IsHitTestVisible = false;
            imgBtn9.IsHitTestVisible = false;
            imgBtn10.IsHitTestVisible = false;
            imgBtn11.IsHitTestVisible = false;
            imgBtn12.IsHitTestVisible = false;

            imgBanh1.IsHitTestVisible = false;
            imgBanh2.IsHitTestVisible = false;
            imgBanh3.IsHitTestVisible = false;
            imgBanh4.IsHitTestVisible = false;
            imgBanh5.IsHitTestVisible = false;
            imgBanh6.IsHitTestVisible = false;
            imgBanh7.IsHitTestVisible = false;
            imgBanh8.IsHitTestVisible = false;
            imgBanh9.IsHitTestVisible = false;
            imgBanh10.IsHitTestVisible = false;
            imgBanh11.IsHitTestVisible = false;
            imgBanh12.IsHitTestVisible = false;
        }

        private void EnableCtr()
        {
            imgBtn1.IsHitTestVisible = true;
            imgBtn2.IsHitTestVisible = true;
            imgBtn3.IsHitTestVisible = true;
            imgBtn4.IsHitTestVisible = true;
            imgBtn5.IsHitTestVisible = true;
            imgBtn6.IsHitTestVisible = true;
            imgBtn7.IsHitTestVisible = true;
            imgBtn8.IsHitTestVisible = true;
            imgBtn9.IsHitTestVisible = true;
            imgBtn10.IsHitTestVisible = true;
            imgBtn11.IsHitTestVisible = true;
            imgBtn12.IsHitTestVisible = true;

            imgBanh1.IsHitTestVisible = true;
            imgBanh2.IsHitTestVisible = true;
            imgBanh3.IsHitTestVisible = true;
            imgBanh4.IsHitTestVisible = true;
            imgBanh5.IsHitTestVisible = true;
            imgBanh6.IsHitTestVisible = true;
            imgBanh7.IsHitTestVisible = true;
            imgBanh8.IsHitTestVisible = true;
            imgBanh9.IsHitTestVisible = true;
            imgBanh10.IsHitTestVisible = true;
            imgBanh11.IsHitTestVisible = true;
            imgBanh12.IsHitTestVisible = true;
        }

        // Sound
        SoundEffect ambienceSoundEF;
        /// <summary>
        /// Slot 1 holds the looping background music, slot 2 most one-shot effects and slot 3 the
        /// time-pick effect. Each play replaces the slot's fields, and StopPage stops and disposes
        /// only what the fields hold at that moment.
        /// </summary>
        SoundEffectInstance ambienceInstanceEF;
        /// <summary>
        /// Loads a WAV from the app package into a SoundEffect; a NullReferenceException is
        /// swallowed and leaves Sound null.
        /// </summary>
        private void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            Sound = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo streamInfo = Application.GetResourceStream(new Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(streamInfo.Stream);
                streamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Loads the sound and creates a playable instance; if loading left Sound null,
        /// CreateInstance throws a NullReferenceException, which is caught, so both outputs stay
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
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Plays the file as a looping sound at full volume, only when sound is on; with sound off
        /// the slot fields are never filled.
        /// </summary>
        private void PlaySoundEF(string filename)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF(filename, out ambienceSoundEF, out ambienceInstanceEF);
                ambienceInstanceEF.Volume = 1;
                ambienceInstanceEF.IsLooped = true;
                ambienceInstanceEF.Play();
            }
        }

        // Sound 2
        SoundEffect ambienceSoundEF2;
        SoundEffectInstance ambienceInstanceEF2;
        private void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            Sound2 = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo streamInfo = Application.GetResourceStream(new Uri(SoundFilePath2, UriKind.Relative));
                Sound2 = SoundEffect.FromStream(streamInfo.Stream);
                streamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
            }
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
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Plays a one-shot effect at full volume when sound is on. Each call loads the file again
        /// and overwrites the slot fields without stopping the instance they held before.
        /// </summary>
        private void PlaySoundEF2(string filename2)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF2(filename2, out ambienceSoundEF2, out ambienceInstanceEF2);
                ambienceInstanceEF2.Volume = 1;
                ambienceInstanceEF2.IsLooped = false;
                ambienceInstanceEF2.Play();
            }
        }

        // Sound 3
        SoundEffect ambienceSoundEF3;
        SoundEffectInstance ambienceInstanceEF3;
        private void LoadSoundEF3(string SoundFilePath3, out SoundEffect Sound3)
        {
            Sound3 = null;
            try
            {
                System.Windows.Resources.StreamResourceInfo streamInfo = Application.GetResourceStream(new Uri(SoundFilePath3, UriKind.Relative));
                Sound3 = SoundEffect.FromStream(streamInfo.Stream);
                streamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
            }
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
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Same one-shot playback through the third slot, used for the bonus-second sound.
        /// </summary>
        private void PlaySoundEF3(string filename3)
        {
            if (Global.sound)
            {
                LoadSoundInstanceEF3(filename3, out ambienceSoundEF3, out ambienceInstanceEF3);
                ambienceInstanceEF3.Volume = 1;
                ambienceInstanceEF3.IsLooped = false;
                ambienceInstanceEF3.Play();
            }
        }

        /// <summary>
        /// Back key routing. On the result screen (Backpage 1) or with the bonus offer open, the
        /// page stops its timers and sounds and lets the back navigation go ahead. Otherwise the
        /// key is cancelled and used to toggle pause or help during play, or to close the submit or
        /// scores panel.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            if (Backpage == 1 || grdAddTime.Visibility == Visibility.Visible)
            {
                StopPage();
            }
            else
            {
                if (Backpage == 0)
                {
                    // Help and pause both close on back; the countdown resumes only if the first
                    // tap has happened.
                    if (grdPause.Visibility == Visibility.Visible || grdHelp.Visibility == Visibility.Visible)
                    {
                        PlaySoundEF2("audio/tap.wav");
                        grdPause.Visibility = Visibility.Collapsed;
                        grdHelp.Visibility = Visibility.Collapsed;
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
                        e.Cancel = true;
                    }
                }
                else if (Backpage == 2)
                {
                    // Closing the submit panel shows any held-back level unlock and returns the
                    // screen to the result state.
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

        /// <summary>
        /// Stops all game timers and releases the three sound slots. Slots never filled, because
        /// sound was off, are null; the resulting exception is swallowed by the empty catch, which
        /// also skips the rest of the releases.
        /// </summary>
        private void StopPage()
        {
            StopTimer();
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
            catch { }
        }

        /// <summary>
        /// Stops every gameplay and result-screen timer; the two banner timers keep running.
        /// </summary>
        private void StopTimer()
        {
            _timerThanhTichSoConAnDuoc.Stop();
            _timerAddTime.Stop();
            _timerTimeUpShow.Stop();
            _timerClose.Stop();
            _timerInsertTimer.Stop();
            _timerFrogShow.Stop();
            _timerEchAn.Stop();
            _timerEchKeu.Stop();
            _timerEchDi.Stop();
            _timerGame.Stop();
        }

        private void HiddenAchievements()
        {
            grdDetailsAchivements1.Visibility = Visibility.Collapsed;
            grdDetailsAchivements2.Visibility = Visibility.Collapsed;
            grdDetailsAchivements3.Visibility = Visibility.Collapsed;
            grdDetailsAchivements4.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Plays the tap feedback and shows the details panel for badge 1 to 4 after hiding the
        /// others; any other number only hides them all.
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

        /// <summary>
        /// Tapping the blinking background closes any open badge details.
        /// </summary>
        private void imgBGBlink_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            HiddenAchievements();
        }

        /// <summary>
        /// Ends play and opens the result screen. Stopping every timer first keeps a running
        /// countdown or animation from acting after the game ends. The count-up timer then takes
        /// over, and Backpage 1 lets the back key leave the page.
        /// </summary>
        private void ShowBangThanhTich()
        {
            StopTimer();
            _timerThanhTichSoConAnDuoc.Start();
            grdAddTime.Visibility = Visibility.Collapsed;
            grdLevelComplete.Visibility = Visibility.Visible;
            Backpage = 1;
        }

        /// <summary>
        /// Pressed look for the menu button; the replay, scores, submit, cancel, back and reload
        /// buttons follow the same pattern of image 2 on press and image 1 on leave.
        /// </summary>
        private void imgMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu2.png", UriKind.Relative));
        }

        private void imgMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgMenu.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsmenu1.png", UriKind.Relative));
        }

        /// <summary>
        /// Leaves the level and returns to the previous page with Chooselevel false, after stopping
        /// the timers and sounds.
        /// </summary>
        private void imgMenu_Tap(object sender,System.Windows.Input.GestureEventArgs e)
        {
            Global.Chooselevel = false;
            StopPage();
            this.NavigationService.GoBack();
        }

        private void imgReplay_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.Relative));
        }

        private void imgReplay_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgReplay.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.Relative));
        }

        /// <summary>
        /// Replays from the result screen: resets the game state and the board, then hides the
        /// result grid. Backpage returns to 0 through Khoitaolaigiatri.
        /// </summary>
        private void imgReplay_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Khoitaolaigiatri();
            ReloadLevel();            
            grdLevelComplete.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Resume from the pause menu; the countdown restarts only if the game had begun.
        /// </summary>
        private void tblPauseMenu1B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                _timerGame.Start();
            }
        }

        /// <summary>
        /// Restart from the pause menu: hides it, then resets the state and places new candies, as
        /// replay does.
        /// </summary>
        private void imgMenuPause2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
        }

        private void tblPauseMenu2B_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            grdPause.Visibility = Visibility.Collapsed;
            PlaySoundEF2("audio/tap.wav");
            Khoitaolaigiatri();
            ReloadLevel();
        }

        /// <summary>
        /// Choose level: sets Global.Chooselevel to true before stopping the page and navigating
        /// back.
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
        /// Main menu: navigates back with Chooselevel false; unlike the other pause buttons these
        /// two give no tap sound or vibration.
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

        private void imgMenuPause1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Collapsed;
            if (GameBegin)
            {
                _timerGame.Start();
            }
        }

        /// <summary>
        /// Closing help restarts the countdown only if the game had begun, matching the back-key
        /// path.
        /// </summary>
        private void imgBgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            if (GameBegin)
            {
                _timerGame.Start();
            }
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opening help pauses the countdown; GameBegin is left as it was, so closing help knows
        /// whether to resume.
        /// </summary>
        private void imgHelp_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            _timerGame.Stop();
            PlaySoundEF2("audio/tap.wav");
            grdHelp.Visibility = Visibility.Visible;
        }

        private void imgPause_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdPause.Visibility = Visibility.Visible;
            _timerGame.Stop();
        }

        private void imgThanhTich_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore2.png", UriKind.Relative));
        }

        private void imgThanhTich_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgThanhTich.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsscore1.png", UriKind.Relative));
        }

        /// <summary>
        /// Opens the leaderboard from the cached scorelv5.sys and sets Backpage 3 so the back key
        /// closes it.
        /// </summary>
        private void imgThanhTich_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            grdScores.Visibility = Visibility.Visible;
            LoadScore();
            Backpage = 3;
        }

        private void tblSubmitBtn1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.Relative));
        }

        private void tblSubmitBtn1_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.Relative));
        }

        /// <summary>
        /// Fetches the location reply before the first score submission. The submit button stays
        /// disabled until the request fails; on success the flow goes on to GoiDiem, which keeps it
        /// disabled until the submit reply arrives.
        /// </summary>
        private void checkLocation()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            //Down Location
            WebClient webClientGetLocation = new WebClient();
            webClientGetLocation.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);
            webClientGetLocation.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/ip.php"));
        }

        /// <summary>
        /// e.Result throws when the request failed, so network errors reach the catch below
        /// together with parsing errors.
        /// </summary>
        private void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                String searchTAG = "geoplugin_countryName";
                StreamReader reader = null;
                reader = new StreamReader(e.Result);    // Get data from server and put values on Reader
                String rowdata = reader.ReadToEnd();
                reader.Close();
              
                // The country name is read from the raw reply by position: it starts 6 characters
                // after the end of the geoplugin_countryName tag, runs to the end of its line, and
                // is then trimmed. The reply is kept as fetched only once it is parsed.
                int SearchTAGNumber = rowdata.IndexOf(searchTAG) + searchTAG.Length + 6;
                // When the tag is missing, IndexOf returns -1, so SearchTAGNumber becomes -1 + 21
                // + 6 = 26, just below 27, and the reply is rejected.
                if (SearchTAGNumber < searchTAG.Length + 6) throw new FormatException();
                String strBoThua = rowdata.Substring(SearchTAGNumber).Split('\n')[0];
                Global.Location = strBoThua.Trim();
                // Once strLocation is no longer empty, later submits skip the location request and
                // reuse Global.Location.
                Global.strLocation = rowdata;
                GoiDiem(); // Update OK Send Server Score
            }
            catch
            {
                tblSubmitBtn1.IsHitTestVisible = true;
                String message = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi")
                    message = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// A name that is empty after trimming is refused with a message. The first submit fetches
        /// the location first, and later submits send the score at once.
        /// </summary>
        private void tblSubmitBtn1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (txtName.Text.Trim() != "")
            {
                //Get Location
                if (Global.strLocation == "")// get location first time
                {
                    //Update Location First Time
                    checkLocation();
                }
                else // Diem
                    GoiDiem();
            }
            else
            {
                String message = "Please enter your name!";
                if (Global.lang == "vi")
                    message = "Vui lòng nhập vào tên của bạn!";
                MessageBox.Show(message);
            }
        }

        private void tblCancelSubmit1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.Relative));
        }

        private void tblCancelSubmit1_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.Relative));
        }

        /// <summary>
        /// Cancel closes the submit panel and shows any held-back level unlock, like the back key
        /// does.
        /// </summary>
        private void tblCancelSubmit1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            grdSubmit.Visibility = Visibility.Collapsed;
            CheckShowNewLevelUnLock();
            Backpage = 1;
        }

        /// <summary>
        /// Grants one bonus clock for the new door, saves the count, plays the unlock sound and
        /// starts the sliding banner. Clearing the flag makes this run once per unlock, even though
        /// the back key, cancel and a successful submit can each call it.
        /// </summary>
        private void CheckShowNewLevelUnLock() {
            if (ShowNewLevelUnLock) {
                Global.UseClock = Global.UseClock + 1;
                UpdateFile("usertime", Global.UseClock.ToString());
                PlaySoundEF2("audio/newunlock.wav");
                _timerNewLevelUnlock.Start();
                ShowNewLevelUnLock = false;
            }
        }

        /// <summary>
        /// Disables both submit-panel buttons and shows the progress indicator, then sends the
        /// score as a GET request with the level fixed at 5. A synchronous failure while building
        /// or starting the request shows an error and leaves the page.
        /// </summary>
        private void GoiDiem()
        {
            tblSubmitBtn1.IsHitTestVisible = false;
            tblCancelSubmit1.IsHitTestVisible = false;
            processing2.Visibility = Visibility.Visible;
            String device = "";
            String level = "5";

            try
            {
                // The device name is built from the manufacturer and model reported by
                // DeviceStatus.
                device = DeviceStatus.DeviceManufacturer + "-" + DeviceStatus.DeviceName;
                WebClient webClientI = new WebClient();
                webClientI.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientI_OpenReadCompleted);
                // Only the player's name is escaped with Uri.EscapeDataString; the d parameter
                // takes the current second (0 to 59), so requests made in different seconds have
                // different URIs.
                webClientI.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/sendscore.php?location=" + Global.Location + "&device=" + device + "&userid=" + Global.imei + "&reg=" + Global.reg + "&user=" + Uri.EscapeDataString(txtName.Text) + "&score=" + FrogTapOK + "&type=" + level + "&level=" + level + "&d=" + DateTime.Now.Second));
            }
            catch
            {
                MessageBox.Show("Error!");
                StopPage();
                this.NavigationService.GoBack();
            }
        }

        /// <summary>
        /// Re-enables the buttons and hides the progress indicator whatever the outcome. A
        /// non-empty reply is stored as the new leaderboard cache and closes the submit panel; an
        /// empty reply or a failed request leaves the panel open with a message.
        /// </summary>
        private void webClientI_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing2.Visibility = Visibility.Collapsed;
            tblSubmitBtn1.IsHitTestVisible = true;
            tblCancelSubmit1.IsHitTestVisible = true;
            try
            {
                StreamReader reader = null;
                reader = new StreamReader(e.Result);    // Get data from server and put values on Reader
                String strInforServer = reader.ReadToEnd();
                reader.Close();
                // The reply is tested before trimming here, but it is stored trimmed.
                if (strInforServer != "")
                {
                    IsolatedStorageFile isoStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                    String filename = "scorelv5.sys";
                    isoStore.DeleteFile("TapTheFrog\\" + filename);
                    StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename, FileMode.Create, isoStore));
                    writer.WriteLine(strInforServer.Trim());
                    writer.Close();
                    isoStore.Dispose();
                    grdSubmit.Visibility = Visibility.Collapsed;
                    CheckShowNewLevelUnLock();  // Update New Level Complete
                    Backpage = 1;
                }
                else
                {
                    String message = "Fail to get data from server!";
                    if (Global.lang == "vi")
                        message = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(message);
                }
            }
            catch
            {
                String message = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi")
                    message = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(message);
            }
        }

        private void imgBack_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.Relative));
        }

        private void imgBack_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.Relative));
        }

        /// <summary>
        /// Closing the leaderboard returns to the result state so the next back press leaves the
        /// page.
        /// </summary>
        private void imgBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            grdScores.Visibility = Visibility.Collapsed;
            Backpage = 1;
        }

        private void imgReLoad_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            this.imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry2.png", UriKind.Relative));
        }

        private void imgReLoad_MouseLeave(object sender, MouseEventArgs e)
        {
            this.imgReLoad.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsretry1.png", UriKind.Relative));
        }

        /// <summary>
        /// Reload asks the server for fresh leaderboard data.
        /// </summary>
        private void imgReLoad_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            GetScores();
        }

        /// <summary>
        /// Shows the progress indicator and requests the level-5 leaderboard; the completion
        /// handler caches the reply and redraws the list.
        /// </summary>
        private void GetScores()  // Update Latest Highscore from Server
        {
            processing.Visibility = Visibility.Visible;
            WebClient webClient = new WebClient();
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            webClient.OpenReadAsync(new Uri("http://scores.example/api/tapthefrog2/getscore.php?type=5&timeget=" + DateTime.Now.Second));
        }

        /// <summary>
        /// Hides the progress indicator first so it clears on every outcome. A non-empty reply
        /// replaces scorelv5.sys and is shown through LoadScore; a failed request makes e.Result
        /// throw into the catch.
        /// </summary>
        private void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            processing.Visibility = Visibility.Collapsed;
            try
            {
                StreamReader reader = null;
                reader = new StreamReader(e.Result);    // Get data from server and put values on Reader
                String strInforServer = reader.ReadToEnd();
                reader.Close();
                if (strInforServer.Trim() != "")
                {
                    IsolatedStorageFile isoStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                    String filename = "scorelv5.sys";
                    isoStore.DeleteFile("TapTheFrog\\" + filename);
                    StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog\\" + filename, FileMode.Create, isoStore));
                    writer.WriteLine(strInforServer.Trim());
                    writer.Close();
                    isoStore.Dispose();
                    LoadScore();
                }
                else
                {
                    String message = "Fail to get data from server!";
                    if (Global.lang == "vi")
                        message = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(message);
                }
            }
            catch
            {
                String message = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi")
                    message = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Reads the cached leaderboard line and binds it to the list box, one item per '~' row
        /// with fields name^score^details. Example: "Ann^120^Hanoi~Bo^90^X" gives "1. Ann" with
        /// score 120 and "2. Bo" with score 90. It then scrolls to the last entry, and fetches from
        /// the server when the cache is empty.
        /// </summary>
        private void LoadScore()
        {
            //Read Data From scorelv5.sys
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog\\scorelv5.sys", FileMode.Open, isoStore));
            this.DataScore = reader.ReadLine();
            reader.Close();
            isoStore.Dispose();

            //Put Score on listbox
            string[] dataArray = DataScore.Split(new Char[] { '~' });
            // A row with fewer than three '^' fields throws on rowdata[2] and is skipped, but
            // numbering follows the row's position, so later rows keep their original numbers.
            var listdata = new ObservableCollection<GetListData>();
            for (int i = 0; i < dataArray.Length; i++)
            {
                string[] rowdata = dataArray[i].Split(new Char[] { '^' });
                try
                {
                    listdata.Add(new GetListData()
                    {
                        Title = (i + 1) + ". " + rowdata[0],
                        Details = rowdata[2],
                        Score = rowdata[1]
                    });
                }
                catch { }
            }
            this.lbxScore.ItemsSource = listdata;
            try
            {
                this.lbxScore.UpdateLayout();
                this.lbxScore.Focus();

                // With an empty list, Count - 1 is -1 and the indexer throws; the catch below
                // swallows it.
                this.lbxScore.ScrollIntoView(this.lbxScore.Items[this.lbxScore.Items.Count - 1]);

            }
            catch { }
            // An empty cache splits into one empty row, which is skipped, so the list is empty and
            // a fresh download is started. On success that download calls LoadScore again.
            if (DataScore == "") // Update Highscore
            {
                GetScores();
            }

        }

        /// <summary>
        /// Item bound to each leaderboard row: Title holds the rank and name, Score the score field
        /// and Details the third field.
        /// </summary>
        public class GetListData
        {
            public string Title { get; set; }
            public string Details { get; set; }

            public string Score { get; set; }
        }

    }
}
