/*
 * Runs the frog-painting game page: it holds English and Vietnamese interface text, the tile
 * layouts for 29 levels, and a set of DispatcherTimers that animate the 32 board tiles. The
 * constructor attaches every timer to its Tick handler and sets its interval, but starts none of
 * them. Each tile n has two timers: a colour-change timer that steps the frog image imgEchN
 * through twenty frames, and a "Bum" timer that plays a short overlay on imgBgEchN. Each handler
 * counts ticks in its own field, builds a resource URI from the tile's value in VLEch and that
 * count, stops itself on the last frame and resets its counter to 0. VLEch is read on every tick,
 * so the frames always follow the tile's current colour value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Phone.Shell;
using System.Windows.Threading;
using Microsoft.Devices;

namespace TapTheFrog
{
    public partial class Game2 : PhoneApplicationPage
    {
        /// <summary>
        /// Pause-menu captions: the vi_ and en_ arrays hold the same four entries in the same
        /// order, so one index picks the same button in either language.
        /// </summary>
        string[] vi_Text_Menu = new string[] { "Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại" };
        string[] en_Text_Menu = new string[] { "Countinue", "Restart level", "Choose level", "Main menu" };
        /// <summary>
        /// Captions for the bonus-time offer: a title and two choices, three entries in each
        /// language, in matching order.
        /// </summary>
        string[] vi_Text_BonusTime = new string[] { "Thêm thời gian (+5 giây)", "Dùng đồng hồ!", "Không, cảm ơn!" };
        string[] en_Text_BonusTime = new string[] { "Bonus Time (+5 sec)", "Use Clocks!", "No, thanks!" };
        /// <summary>
        /// One-line help text shown in either language; both strings state the same goal.
        /// </summary>
        string vi_Help = "Sơn tất cả các chú ếch cùng một màu nhanh nhất có thể!";
        string en_Help = "Paint all the frogs one colour as fast as you can!";
        /// <summary>
        /// Achievement texts: each entry is a title, a "\n" line break, then the rule. The rules
        /// set thresholds of 500 and 2000 frogs in total, 250 in one game, and 20 in the first 5
        /// seconds. The vi_ and en_ arrays keep the same four achievements at the same indexes.
        /// </summary>
        string[] vi_Text_NhiemVu = new string[] {"Frog Painter\nSơn tổng cộng 500 chú ếch trong \"Paint the Frog\".",
                                                 "Master Frog Painter\nSơn tổng cộng 2000 chú ếch trong \"Paint the Frog\".",
                                                 "Quick Frog Painter\nSơn 250 chú ếch trong một trò chơi \"Paint the Frog\".",
                                                 "Colorizer\nSơn 20 chú ếch trong 5 giây đầu tiên trong \"Paint the Frog\"."};
        string[] en_Text_NhiemVu = new string[] {"Frog Painter\nPaint 500 frogs total in \"Paint the Frog\".",
                                                 "Master Frog Painter\nPaint 2000 frogs total in \"Paint the Frog\".",
                                                 "Quick Frog Painter\nPaint 250 frogs in one \"Paint the Frog\" game.",
                                                 "Colorizer\nPaint 20 frogs in the first 5 seconds in \"Paint the Frog\"."};
        /// <summary>
        /// One-word label pair, one string for each language.
        /// </summary>
        string vi_NhiemVu = "Ếch";
        string en_NhiemVu = "Frogs";
        /// <summary>
        /// Short achievement titles; both arrays hold identical English strings in the same order
        /// as the entries of vi_Text_NhiemVu and en_Text_NhiemVu.
        /// </summary>
        string[] vi_Text_UnlockAchievements = new string[] { "Frog Painter", "Master Frog Painter", "Quick Frog Painter", "Colorizer" };
        string[] en_Text_UnlockAchievements = new string[] { "Frog Painter", "Master Frog Painter", "Quick Frog Painter", "Colorizer" };
        /// <summary>
        /// Score-submission dialog text: heading, name prompt and two button captions, in the same
        /// order in both arrays.
        /// </summary>
        string[] en_TextSubmit = new string[] { "Submit your best Scores", "Your name:", "Submit", "Cancel" };
        string[] vi_TextSubmit = new string[] { "Gởi điểm cao nhất của bạn", "Tên của bạn:", "Gởi điểm", "Hủy bỏ" };

        /// <summary>
        /// Nine general-purpose timers come first, declared on this line and the next two, ending
        /// with _timerLoadSmile. Per-tile timers follow: 32 _timerFrogChange timers and 32
        /// _timerFrogBum timers, numbered 1 to 32 to match the tile numbers, 73 timers in all.
        /// </summary>
        DispatcherTimer _timerNewLevelUnlock = new DispatcherTimer(), _timerShowUnlockAchivements = new DispatcherTimer(), _timerThanhTichSoConAnDuoc = new DispatcherTimer(), _timerAddTime = new DispatcherTimer();
        DispatcherTimer _timerTimeUpShow = new DispatcherTimer(), _timerGame = new DispatcherTimer(), _timerInsertTimer = new DispatcherTimer(), _timerReloadLevel = new DispatcherTimer();
        /// <summary>
        /// _timerLoadSmile is the last of the general timers; from _timerFrogChange1 on, every
        /// timer belongs to one tile.
        /// </summary>
        DispatcherTimer _timerLoadSmile = new DispatcherTimer(), _timerFrogChange1 = new DispatcherTimer(), _timerFrogChange2 = new DispatcherTimer(), _timerFrogChange3 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange4 = new DispatcherTimer(), _timerFrogChange5 = new DispatcherTimer(), _timerFrogChange6 = new DispatcherTimer(), _timerFrogChange7 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange8 = new DispatcherTimer(), _timerFrogChange9 = new DispatcherTimer(), _timerFrogChange10 = new DispatcherTimer(), _timerFrogChange11 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange12 = new DispatcherTimer(), _timerFrogChange13 = new DispatcherTimer(), _timerFrogChange14 = new DispatcherTimer(), _timerFrogChange15 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange16 = new DispatcherTimer(), _timerFrogChange17 = new DispatcherTimer(), _timerFrogChange18 = new DispatcherTimer(), _timerFrogChange19 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange20 = new DispatcherTimer(), _timerFrogChange21 = new DispatcherTimer(), _timerFrogChange22 = new DispatcherTimer(), _timerFrogChange23 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange24 = new DispatcherTimer(), _timerFrogChange25 = new DispatcherTimer(), _timerFrogChange26 = new DispatcherTimer(), _timerFrogChange27 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange28 = new DispatcherTimer(), _timerFrogChange29 = new DispatcherTimer(), _timerFrogChange30 = new DispatcherTimer(), _timerFrogChange31 = new DispatcherTimer();
        /// <summary>
        /// The _timerFrogBum series starts here, one per tile. Each drives the overlay animation on
        /// the imgBgEch image of the same number.
        /// </summary>
        DispatcherTimer _timerFrogChange32 = new DispatcherTimer(), _timerFrogBum1 = new DispatcherTimer(), _timerFrogBum2 = new DispatcherTimer(), _timerFrogBum3 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum4 = new DispatcherTimer(), _timerFrogBum5 = new DispatcherTimer(), _timerFrogBum6 = new DispatcherTimer(), _timerFrogBum7 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum8 = new DispatcherTimer(), _timerFrogBum9 = new DispatcherTimer(), _timerFrogBum10 = new DispatcherTimer(), _timerFrogBum11 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum12 = new DispatcherTimer(), _timerFrogBum13 = new DispatcherTimer(), _timerFrogBum14 = new DispatcherTimer(), _timerFrogBum15 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum16 = new DispatcherTimer(), _timerFrogBum17 = new DispatcherTimer(), _timerFrogBum18 = new DispatcherTimer(), _timerFrogBum19 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum20 = new DispatcherTimer(), _timerFrogBum21 = new DispatcherTimer(), _timerFrogBum22 = new DispatcherTimer(), _timerFrogBum23 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum24 = new DispatcherTimer(), _timerFrogBum25 = new DispatcherTimer(), _timerFrogBum26 = new DispatcherTimer(), _timerFrogBum27 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum28 = new DispatcherTimer(), _timerFrogBum29 = new DispatcherTimer(), _timerFrogBum30 = new DispatcherTimer(), _timerFrogBum31 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum32 = new DispatcherTimer();
        /// <summary>
        /// Frame counters for the colour-change timers, one per tile. Each handler raises its
        /// counter once per tick and puts it back to 0 after frame 20, so between runs it reads 0.
        /// </summary>
        int countFrogChange1 = 0, countFrogChange2 = 0, countFrogChange3 = 0, countFrogChange4 = 0, countFrogChange5 = 0, countFrogChange6 = 0, countFrogChange7 = 0, countFrogChange8 = 0;
        int countFrogChange9 = 0, countFrogChange10 = 0, countFrogChange11 = 0, countFrogChange12 = 0, countFrogChange13 = 0, countFrogChange14 = 0, countFrogChange15 = 0, countFrogChange16 = 0;
        int countFrogChange17 = 0, countFrogChange18 = 0, countFrogChange19 = 0, countFrogChange20 = 0, countFrogChange21 = 0, countFrogChange22 = 0, countFrogChange23 = 0, countFrogChange24 = 0;
        int countFrogChange25 = 0, countFrogChange26 = 0, countFrogChange27 = 0, countFrogChange28 = 0, countFrogChange29 = 0, countFrogChange30 = 0, countFrogChange31 = 0, countFrogChange32 = 0;
        /// <summary>
        /// Frame counters for the Bum timers. A handler counts 1 to 9 while animating and puts its
        /// counter back to 0 on the tenth tick.
        /// </summary>
        int countFrogBum1 = 0, countFrogBum2 = 0, countFrogBum3 = 0, countFrogBum4 = 0, countFrogBum5 = 0, countFrogBum6 = 0, countFrogBum7 = 0, countFrogBum8 = 0;
        int countFrogBum9 = 0, countFrogBum10 = 0, countFrogBum11 = 0, countFrogBum12 = 0, countFrogBum13 = 0, countFrogBum14 = 0, countFrogBum15 = 0, countFrogBum16 = 0;
        int countFrogBum17 = 0, countFrogBum18 = 0, countFrogBum19 = 0, countFrogBum20 = 0, countFrogBum21 = 0, countFrogBum22 = 0, countFrogBum23 = 0, countFrogBum24 = 0;
        int countFrogBum25 = 0, countFrogBum26 = 0, countFrogBum27 = 0, countFrogBum28 = 0, countFrogBum29 = 0, countFrogBum30 = 0, countFrogBum31 = 0, countFrogBum32 = 0;
        /// <summary>
        /// Counters and totals used by the general timers; all start at 0.
        /// </summary>
        int countNewUnLock = 0, countShowUnlockAchivements = 0, countThanhTichSoConAnDuoc = 0, countSao = 0, Sao = 0;
        /// <summary>
        /// countTimeUpShow starts at 16, unlike the other counters on this line, which start at 0.
        /// </summary>
        int countaddTime = 0, countTimeUpShow = 16, countInsertTimer = 0, countReload = 0;
        /// <summary>
        /// Game-state integers; all start at 0 when the page is constructed.
        /// </summary>
        int FrogTapOK = 0, Level = 0, countFrog = 0, FrogLevel = 0, Backpage = 0, U1 = 0, U3 = 0, U4 = 0;
        /// <summary>
        /// countTimerGame is a double starting at 20. The game timer that ticks every 110 ms is the
        /// one set up alongside it.
        /// </summary>
        double countTimerGame = 20;
        /// <summary>
        /// Game-state flags; each starts false on a new page instance.
        /// </summary>
        bool ShowNewLevelUnLock = false, UseClock = false, GameBegin = false, Hoanthanhnhiemvu4 = false, A1 = false, A2 = false, A3 = false;
        /// <summary>
        /// Shared vibration controller of the device, taken once when the page is created.
        /// </summary>
        VibrateController vc = VibrateController.Default;
        string DataScore = "";
        // Colour ids 1-4 as GetFileNameColor maps them; two are drawn for each board.
        int[] mangmau = { 1, 2, 3, 4 };
        /// <summary>
        /// Fields paired with mangmau for the board's colours; all four start at 0.
        /// </summary>
        int m_Mau1 = 0, m_Mau2 = 0, m_Somau1 = 0, m_Somau2 = 0;
        // Board layouts: tiles of the 8 x 4 board (1-32) shown on each level; 12, 13, 20 and 21 are
        // the centre tiles whose first tap starts the clock.
        int[] xam;
        /// <summary>
        /// The layouts assume 8 tiles per row, numbered row by row from 1: tile n sits in row
        /// (n-1)/8 and column (n-1)%8. For example, tile 12 is row 1, column 3, and tile 13 is row
        /// 1, column 4, which is why 12, 13, 20 and 21 form the middle block. This first level
        /// shows only that block of 4 tiles.
        /// </summary>
        int[] numberLV1 = { 12, 13, 20, 21 };
        /// <summary>
        /// Eight tiles. Each off-centre pair is a left-right mirror: tile 3 (column 2) matches tile
        /// 6 (column 5) in the top row, and tiles 27 and 30 do the same in the bottom row.
        /// </summary>
        int[] numberLV2 = { 3, 6, 12, 13, 20, 21, 27, 30 };
        /// <summary>
        /// Also eight tiles, but the extra four sit beside the centre block in rows 1 and 2
        /// (columns 1 and 6) instead of in the top and bottom rows.
        /// </summary>
        int[] numberLV3 = { 10, 12, 13, 15, 18, 20, 21, 23 };
        /// <summary>
        /// From level 4 the layouts grow to 12 tiles. Levels 4 to 6 each list 12 numbers, always
        /// including the four centre tiles.
        /// </summary>
        int[] numberLV4 = { 2, 7, 9, 12, 13, 16, 17, 20, 21, 24, 26, 31 };
        int[] numberLV5 = { 1, 8, 9, 12, 13, 16, 17, 20, 21, 24, 25, 32 };
        int[] numberLV6 = { 1, 8, 11, 12, 13, 14, 19, 20, 21, 22, 25, 32 };
        /// <summary>
        /// Levels 7 to 9 each list 16 tiles. Level 7 fills columns 2 to 5 of every row, a solid
        /// four-wide band.
        /// </summary>
        int[] numberLV7 = { 3, 4, 5, 6, 11, 12, 13, 14, 19, 20, 21, 22, 27, 28, 29, 30 };
        int[] numberLV8 = { 3, 4, 5, 6, 10, 12, 13, 15, 18, 20, 21, 23, 27, 28, 29, 30 };
        int[] numberLV9 = { 2, 3, 6, 7, 10, 12, 13, 15, 18, 20, 21, 23, 26, 27, 30, 31 };
        /// <summary>
        /// Levels 10 to 12 each list 20 tiles.
        /// </summary>
        int[] numberLV10 = { 1, 2, 7, 8, 9, 10, 12, 13, 15, 16, 17, 18, 20, 21, 23, 24, 25, 26, 31, 32 };
        int[] numberLV11 = { 1, 2, 7, 8, 9, 11, 12, 13, 14, 16, 17, 19, 20, 21, 22, 24, 25, 26, 31, 32 };
        int[] numberLV12 = { 1, 4, 5, 8, 9, 11, 12, 13, 14, 16, 17, 19, 20, 21, 22, 24, 25, 28, 29, 32 };
        /// <summary>
        /// Levels 13 to 16 each list 24 tiles. Level 14 fills columns 1 to 6 of every row, leaving
        /// only the two outer columns empty.
        /// </summary>
        int[] numberLV13 = { 1, 3, 4, 5, 6, 8, 10, 11, 12, 13, 14, 15, 18, 19, 20, 21, 22, 23, 25, 27, 28, 29, 30, 32 };
        int[] numberLV14 = { 2, 3, 4, 5, 6, 7, 10, 11, 12, 13, 14, 15, 18, 19, 20, 21, 22, 23, 26, 27, 28, 29, 30, 31 };
        int[] numberLV15 = { 2, 3, 4, 5, 6, 7, 9, 10, 12, 13, 15, 16, 17, 18, 20, 21, 23, 24, 26, 27, 28, 29, 30, 31 };
        int[] numberLV16 = { 1, 2, 3, 6, 7, 8, 9, 10, 12, 13, 15, 16, 17, 18, 20, 21, 23, 24, 25, 26, 27, 30, 31, 32 };
        /// <summary>
        /// Levels 17 to 21 each list 28 tiles, so only four tiles stay empty on each board.
        /// </summary>
        int[] numberLV17 = { 1, 2, 4, 5, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 28, 29, 31, 32 };
        int[] numberLV18 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 16, 17, 19, 20, 21, 22, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV19 = { 1, 3, 4, 5, 6, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 27, 28, 29, 30, 32 };
        int[] numberLV20 = { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13, 14, 15, 18, 19, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV21 = { 2, 3, 4, 5, 6, 7, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 26, 27, 28, 29, 30, 31 };
        /// <summary>
        /// Levels 22 to 29 all list every tile from 1 to 32, so from level 22 on the whole board is
        /// in play.
        /// </summary>
        int[] numberLV22 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV23 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV24 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV25 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV26 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV27 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV28 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
        int[] numberLV29 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };

        /// <summary>
        /// Builds the page and attaches a Tick handler and an interval to every timer. No timer is
        /// started here, so no animation runs until other code calls Start. DispatcherTimer raises
        /// Tick on the UI thread, so each handler can set Image.Source directly.
        /// </summary>
        public Game2()
        {
            // Loads the page's markup and creates the named controls (imgEch1..32, imgBgEch1..32)
            // that the tick handlers later update. It must run before any timer is started.
            InitializeComponent();

            // Each timer gets its handler through Tick += before its interval is set. The interval
            // only takes effect once the timer runs, so the order within each line does not
            // matter.
            _timerNewLevelUnlock.Tick += new EventHandler(_timerNewLevelUnlock_Tick); _timerNewLevelUnlock.Interval = TimeSpan.FromMilliseconds(30);
            // This timer ticks once per second, far slower than the 20–50 ms animation timers
            // around it.
            _timerShowUnlockAchivements.Tick += new EventHandler(_timerShowUnlockAchivements_Tick); _timerShowUnlockAchivements.Interval = TimeSpan.FromSeconds(1);
            _timerThanhTichSoConAnDuoc.Tick += new EventHandler(_timerThanhTichSoConAnDuoc_Tick); _timerThanhTichSoConAnDuoc.Interval = TimeSpan.FromMilliseconds(20);
            _timerAddTime.Tick += new EventHandler(_timerAddTime_Tick); _timerAddTime.Interval = TimeSpan.FromMilliseconds(30);
            _timerTimeUpShow.Tick += new EventHandler(_timerTimeUpShow_Tick); _timerTimeUpShow.Interval = TimeSpan.FromMilliseconds(30);
            // The game timer ticks every 110 ms, the only timer with that interval.
            _timerGame.Tick += new EventHandler(_timerGame_Tick); _timerGame.Interval = TimeSpan.FromMilliseconds(110);
            _timerInsertTimer.Tick += new EventHandler(_timerInsertTimer_Tick); _timerInsertTimer.Interval = TimeSpan.FromMilliseconds(30);
            _timerReloadLevel.Tick += new EventHandler(_timerReloadLevel_Tick); _timerReloadLevel.Interval = TimeSpan.FromMilliseconds(50);
            // 500 ms interval, the slowest timer after the one-second timer.
            _timerLoadSmile.Tick += new EventHandler(_timerLoadSmile_Tick); _timerLoadSmile.Interval = TimeSpan.FromMilliseconds(500);
            // Every colour-change timer uses 20 ms. With 21 ticks per run, one run of the handlers
            // shown here lasts about 420 ms; DispatcherTimer does not guarantee exact spacing, so
            // the real time can be longer.
            _timerFrogChange1.Tick += new EventHandler(_timerFrogChange1_Tick); _timerFrogChange1.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange2.Tick += new EventHandler(_timerFrogChange2_Tick); _timerFrogChange2.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange3.Tick += new EventHandler(_timerFrogChange3_Tick); _timerFrogChange3.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange4.Tick += new EventHandler(_timerFrogChange4_Tick); _timerFrogChange4.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange5.Tick += new EventHandler(_timerFrogChange5_Tick); _timerFrogChange5.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange6.Tick += new EventHandler(_timerFrogChange6_Tick); _timerFrogChange6.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange7.Tick += new EventHandler(_timerFrogChange7_Tick); _timerFrogChange7.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange8.Tick += new EventHandler(_timerFrogChange8_Tick); _timerFrogChange8.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange9.Tick += new EventHandler(_timerFrogChange9_Tick); _timerFrogChange9.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange10.Tick += new EventHandler(_timerFrogChange10_Tick); _timerFrogChange10.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange11.Tick += new EventHandler(_timerFrogChange11_Tick); _timerFrogChange11.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange12.Tick += new EventHandler(_timerFrogChange12_Tick); _timerFrogChange12.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange13.Tick += new EventHandler(_timerFrogChange13_Tick); _timerFrogChange13.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange14.Tick += new EventHandler(_timerFrogChange14_Tick); _timerFrogChange14.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange15.Tick += new EventHandler(_timerFrogChange15_Tick); _timerFrogChange15.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange16.Tick += new EventHandler(_timerFrogChange16_Tick); _timerFrogChange16.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange17.Tick += new EventHandler(_timerFrogChange17_Tick); _timerFrogChange17.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange18.Tick += new EventHandler(_timerFrogChange18_Tick); _timerFrogChange18.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange19.Tick += new EventHandler(_timerFrogChange19_Tick); _timerFrogChange19.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange20.Tick += new EventHandler(_timerFrogChange20_Tick); _timerFrogChange20.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange21.Tick += new EventHandler(_timerFrogChange21_Tick); _timerFrogChange21.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange22.Tick += new EventHandler(_timerFrogChange22_Tick); _timerFrogChange22.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange23.Tick += new EventHandler(_timerFrogChange23_Tick); _timerFrogChange23.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange24.Tick += new EventHandler(_timerFrogChange24_Tick); _timerFrogChange24.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange25.Tick += new EventHandler(_timerFrogChange25_Tick); _timerFrogChange25.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange26.Tick += new EventHandler(_timerFrogChange26_Tick); _timerFrogChange26.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange27.Tick += new EventHandler(_timerFrogChange27_Tick); _timerFrogChange27.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange28.Tick += new EventHandler(_timerFrogChange28_Tick); _timerFrogChange28.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange29.Tick += new EventHandler(_timerFrogChange29_Tick); _timerFrogChange29.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange30.Tick += new EventHandler(_timerFrogChange30_Tick); _timerFrogChange30.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange31.Tick += new EventHandler(_timerFrogChange31_Tick); _timerFrogChange31.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogChange32.Tick += new EventHandler(_timerFrogChange32_Tick); _timerFrogChange32.Interval = TimeSpan.FromMilliseconds(20);
            // Every Bum timer also uses 20 ms. Its handler needs 10 ticks per run, so one overlay
            // animation lasts about 200 ms.
            _timerFrogBum1.Tick += new EventHandler(_timerFrogBum1_Tick); _timerFrogBum1.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum2.Tick += new EventHandler(_timerFrogBum2_Tick); _timerFrogBum2.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum3.Tick += new EventHandler(_timerFrogBum3_Tick); _timerFrogBum3.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum4.Tick += new EventHandler(_timerFrogBum4_Tick); _timerFrogBum4.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum5.Tick += new EventHandler(_timerFrogBum5_Tick); _timerFrogBum5.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum6.Tick += new EventHandler(_timerFrogBum6_Tick); _timerFrogBum6.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum7.Tick += new EventHandler(_timerFrogBum7_Tick); _timerFrogBum7.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum8.Tick += new EventHandler(_timerFrogBum8_Tick); _timerFrogBum8.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum9.Tick += new EventHandler(_timerFrogBum9_Tick); _timerFrogBum9.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum10.Tick += new EventHandler(_timerFrogBum10_Tick); _timerFrogBum10.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum11.Tick += new EventHandler(_timerFrogBum11_Tick); _timerFrogBum11.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum12.Tick += new EventHandler(_timerFrogBum12_Tick); _timerFrogBum12.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum13.Tick += new EventHandler(_timerFrogBum13_Tick); _timerFrogBum13.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum14.Tick += new EventHandler(_timerFrogBum14_Tick); _timerFrogBum14.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum15.Tick += new EventHandler(_timerFrogBum15_Tick); _timerFrogBum15.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum16.Tick += new EventHandler(_timerFrogBum16_Tick); _timerFrogBum16.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum17.Tick += new EventHandler(_timerFrogBum17_Tick); _timerFrogBum17.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum18.Tick += new EventHandler(_timerFrogBum18_Tick); _timerFrogBum18.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum19.Tick += new EventHandler(_timerFrogBum19_Tick); _timerFrogBum19.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum20.Tick += new EventHandler(_timerFrogBum20_Tick); _timerFrogBum20.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum21.Tick += new EventHandler(_timerFrogBum21_Tick); _timerFrogBum21.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum22.Tick += new EventHandler(_timerFrogBum22_Tick); _timerFrogBum22.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum23.Tick += new EventHandler(_timerFrogBum23_Tick); _timerFrogBum23.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum24.Tick += new EventHandler(_timerFrogBum24_Tick); _timerFrogBum24.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum25.Tick += new EventHandler(_timerFrogBum25_Tick); _timerFrogBum25.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum26.Tick += new EventHandler(_timerFrogBum26_Tick); _timerFrogBum26.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum27.Tick += new EventHandler(_timerFrogBum27_Tick); _timerFrogBum27.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum28.Tick += new EventHandler(_timerFrogBum28_Tick); _timerFrogBum28.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum29.Tick += new EventHandler(_timerFrogBum29_Tick); _timerFrogBum29.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum30.Tick += new EventHandler(_timerFrogBum30_Tick); _timerFrogBum30.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum31.Tick += new EventHandler(_timerFrogBum31_Tick); _timerFrogBum31.Interval = TimeSpan.FromMilliseconds(20);
            _timerFrogBum32.Tick += new EventHandler(_timerFrogBum32_Tick); _timerFrogBum32.Interval = TimeSpan.FromMilliseconds(20);
        }

        /// <summary>
        /// Steps tile 24's frog through its colour-change frames. With P =
        /// GetFileNameColor(VLEch[24]), ticks 1–20 show "P1.png" to "P20.png". Tick 21 stops the
        /// timer, shows "P1.png" again and resets the counter. The prefix is recomputed on each
        /// tick, so a change to VLEch[24] during the run switches the colour mid-animation.
        /// </summary>
        private void _timerFrogChange24_Tick(object sender, EventArgs e)
        {
            // The counter goes up before it is tested, so the first tick shows frame 1, not frame
            // 0.
            countFrogChange24++;
            // Values 1 to 20 are frame numbers. 21 is the first value with no frame, so it ends
            // the run instead of building "P21.png".
            if (countFrogChange24 > 20)
            {
                // Stop inside Tick means this timer raises no more ticks until something starts it
                // again.
                _timerFrogChange24.Stop();
                // After the run the frog goes back to frame 1 of its current colour, the same
                // image as the first frame.
                imgEch24.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[24]) + "1.png", UriKind.Relative));
                // Putting the counter back to 0 lets the next Start replay the full 20 frames from
                // frame 1.
                countFrogChange24 = 0;
            }
            else
            {
                // Frame path: resource folder, colour prefix, then the tick count. For example,
                // count 7 gives "P7.png".
                imgEch24.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[24]) + countFrogChange24 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Same 20-frame sequence for tile 25, reading VLEch[25] and using its own counter, so it
        /// runs independently of the other tiles.
        /// </summary>
        private void _timerFrogChange25_Tick(object sender, EventArgs e)
        {
            countFrogChange25++;
            if (countFrogChange25 > 20)
            {
                _timerFrogChange25.Stop();
                // The final frame is frame 1 of the colour VLEch[25] holds at that moment.
                imgEch25.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[25]) + "1.png", UriKind.Relative));
                countFrogChange25 = 0;
            }
            else
            {
                imgEch25.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[25]) + countFrogChange25 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 26 colour change: 21 ticks per run, frames 1–20 of GetFileNameColor(VLEch[26]),
        /// then back to frame 1.
        /// </summary>
        private void _timerFrogChange26_Tick(object sender, EventArgs e)
        {
            countFrogChange26++;
            if (countFrogChange26 > 20)
            {
                _timerFrogChange26.Stop();
                imgEch26.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[26]) + "1.png", UriKind.Relative));
                // Without this reset, the next start would begin at 21 and end at once after
                // showing frame 1.
                countFrogChange26 = 0;
            }
            else
            {
                imgEch26.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[26]) + countFrogChange26 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 27 colour change, with the same frame rule: count c from 1 to 20 shows frame c, and
        /// count 21 restores frame 1 and stops.
        /// </summary>
        private void _timerFrogChange27_Tick(object sender, EventArgs e)
        {
            countFrogChange27++;
            if (countFrogChange27 > 20)
            {
                _timerFrogChange27.Stop();
                imgEch27.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[27]) + "1.png", UriKind.Relative));
                countFrogChange27 = 0;
            }
            else
            {
                imgEch27.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[27]) + countFrogChange27 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 28 colour change. Only imgEch28 is touched; the background image of the tile is
        /// left as it is.
        /// </summary>
        private void _timerFrogChange28_Tick(object sender, EventArgs e)
        {
            countFrogChange28++;
            if (countFrogChange28 > 20)
            {
                _timerFrogChange28.Stop();
                imgEch28.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[28]) + "1.png", UriKind.Relative));
                countFrogChange28 = 0;
            }
            else
            {
                imgEch28.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[28]) + countFrogChange28 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 29 colour change, driven by countFrogChange29 and VLEch[29].
        /// </summary>
        private void _timerFrogChange29_Tick(object sender, EventArgs e)
        {
            countFrogChange29++;
            if (countFrogChange29 > 20)
            {
                _timerFrogChange29.Stop();
                imgEch29.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[29]) + "1.png", UriKind.Relative));
                countFrogChange29 = 0;
            }
            else
            {
                imgEch29.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[29]) + countFrogChange29 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 30 colour change. The handler never reads another tile's counter or timer, so tiles
        /// can animate at the same time.
        /// </summary>
        private void _timerFrogChange30_Tick(object sender, EventArgs e)
        {
            countFrogChange30++;
            if (countFrogChange30 > 20)
            {
                _timerFrogChange30.Stop();
                imgEch30.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[30]) + "1.png", UriKind.Relative));
                countFrogChange30 = 0;
            }
            else
            {
                imgEch30.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[30]) + countFrogChange30 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 31 colour change, same 20-frame run ending on frame 1.
        /// </summary>
        private void _timerFrogChange31_Tick(object sender, EventArgs e)
        {
            countFrogChange31++;
            if (countFrogChange31 > 20)
            {
                _timerFrogChange31.Stop();
                imgEch31.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[31]) + "1.png", UriKind.Relative));
                countFrogChange31 = 0;
            }
            else
            {
                imgEch31.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[31]) + countFrogChange31 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Tile 32 colour change. VLEch[32] is indexed directly by tile number, so VLEch needs at
        /// least 33 entries.
        /// </summary>
        private void _timerFrogChange32_Tick(object sender, EventArgs e)
        {
            countFrogChange32++;
            if (countFrogChange32 > 20)
            {
                _timerFrogChange32.Stop();
                imgEch32.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[32]) + "1.png", UriKind.Relative));
                countFrogChange32 = 0;
            }
            else
            {
                imgEch32.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                            GetFileNameColor(VLEch[32]) + countFrogChange32 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Plays tile 1's overlay burst on imgBgEch1 and refreshes its frog image. Ticks 1–4 and
        /// 6–9 show "cl_V_k.png", where V is VLEch[1] as written, not passed through
        /// GetFileNameColor. Tick 5 instead sets imgEch1 to frame 1 of its colour, so no
        /// "cl_V_5.png" is ever requested. Tick 10 stops the timer, shows "null.png" on the overlay
        /// and sets the frog to frame 1 again.
        /// </summary>
        private void _timerFrogBum1_Tick(object sender, EventArgs e)
        {
            countFrogBum1++;
            // Counts 1–9 are animation steps. 10 is the first value past them and ends the run.
            if (countFrogBum1 > 9)
            {
                // The counter is reset before Stop; both happen in the same tick on the UI thread,
                // so their order does not change the result.
                countFrogBum1 = 0;
                _timerFrogBum1.Stop();
                // The overlay image is replaced with "null.png" rather than set to null, so the
                // overlay always holds an image source.
                imgBgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                // The frog image is set to frame 1 again on the last tick, as it was on tick 5, so
                // it follows VLEch[1] if that changed during the burst.
                imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[1]) + "1.png", UriKind.Relative));
            }
            else
            {
                // Tick 5 is the halfway point: it updates the frog image and leaves the overlay on
                // its frame-4 image for one extra tick.
                if (countFrogBum1 == 5)
                    imgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[1]) + "1.png", UriKind.Relative));
                else
                    imgBgEch1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[1] + "_" + countFrogBum1 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 2: ten ticks, overlay frames from VLEch[2], frog reset at tick 5
        /// and again at tick 10.
        /// </summary>
        private void _timerFrogBum2_Tick(object sender, EventArgs e)
        {
            countFrogBum2++;
            if (countFrogBum2 > 9)
            {
                countFrogBum2 = 0;
                _timerFrogBum2.Stop();
                // Clearing imgBgEch2 at the end leaves only the frog image visible on tile 2.
                imgBgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[2]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum2 == 5)
                    imgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[2]) + "1.png", UriKind.Relative));
                else
                    imgBgEch2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[2] + "_" + countFrogBum2 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 3, reading countFrogBum3 and VLEch[3] only.
        /// </summary>
        private void _timerFrogBum3_Tick(object sender, EventArgs e)
        {
            countFrogBum3++;
            if (countFrogBum3 > 9)
            {
                countFrogBum3 = 0;
                _timerFrogBum3.Stop();
                imgBgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[3]) + "1.png", UriKind.Relative));
            }
            else
            {
                // For tile 3, step 5 again swaps the frog image instead of showing an overlay
                // frame.
                if (countFrogBum3 == 5)
                    imgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[3]) + "1.png", UriKind.Relative));
                else
                    imgBgEch3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[3] + "_" + countFrogBum3 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 4. With VLEch[4] = 2 the overlay shows cl_2_1 to cl_2_4, then
        /// cl_2_6 to cl_2_9.
        /// </summary>
        private void _timerFrogBum4_Tick(object sender, EventArgs e)
        {
            countFrogBum4++;
            if (countFrogBum4 > 9)
            {
                countFrogBum4 = 0;
                _timerFrogBum4.Stop();
                imgBgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[4]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum4 == 5)
                    imgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[4]) + "1.png", UriKind.Relative));
                else
                    imgBgEch4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[4] + "_" + countFrogBum4 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 5; each run takes 10 ticks of 20 ms.
        /// </summary>
        private void _timerFrogBum5_Tick(object sender, EventArgs e)
        {
            countFrogBum5++;
            if (countFrogBum5 > 9)
            {
                // The reset to 0 means the next Start replays the burst from step 1.
                countFrogBum5 = 0;
                _timerFrogBum5.Stop();
                imgBgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[5]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum5 == 5)
                    imgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[5]) + "1.png", UriKind.Relative));
                else
                    imgBgEch5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[5] + "_" + countFrogBum5 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 6. It touches imgBgEch6 and imgEch6, while its colour-change
        /// timer also writes imgEch6.
        /// </summary>
        private void _timerFrogBum6_Tick(object sender, EventArgs e)
        {
            countFrogBum6++;
            if (countFrogBum6 > 9)
            {
                countFrogBum6 = 0;
                _timerFrogBum6.Stop();
                imgBgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[6]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum6 == 5)
                    imgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[6]) + "1.png", UriKind.Relative));
                else
                    imgBgEch6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[6] + "_" + countFrogBum6 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 7, using the same step rule: 1–4 and 6–9 show the overlay, 5
        /// shows the frog, 10 ends the run.
        /// </summary>
        private void _timerFrogBum7_Tick(object sender, EventArgs e)
        {
            countFrogBum7++;
            if (countFrogBum7 > 9)
            {
                countFrogBum7 = 0;
                _timerFrogBum7.Stop();
                imgBgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[7]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum7 == 5)
                    imgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[7]) + "1.png", UriKind.Relative));
                else
                    imgBgEch7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[7] + "_" + countFrogBum7 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 8, driven by its own counter, so bursts on other tiles do not
        /// affect it.
        /// </summary>
        private void _timerFrogBum8_Tick(object sender, EventArgs e)
        {
            countFrogBum8++;
            if (countFrogBum8 > 9)
            {
                countFrogBum8 = 0;
                _timerFrogBum8.Stop();
                imgBgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[8]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum8 == 5)
                    imgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[8]) + "1.png", UriKind.Relative));
                else
                    imgBgEch8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[8] + "_" + countFrogBum8 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 9. The overlay file name takes VLEch[9] as it is, while the frog
        /// image goes through GetFileNameColor.
        /// </summary>
        private void _timerFrogBum9_Tick(object sender, EventArgs e)
        {
            countFrogBum9++;
            if (countFrogBum9 > 9)
            {
                countFrogBum9 = 0;
                _timerFrogBum9.Stop();
                imgBgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[9]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum9 == 5)
                    imgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[9]) + "1.png", UriKind.Relative));
                else
                    imgBgEch9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[9] + "_" + countFrogBum9 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 10; the last tick leaves imgBgEch10 showing "null.png" and
        /// imgEch10 on frame 1.
        /// </summary>
        private void _timerFrogBum10_Tick(object sender, EventArgs e)
        {
            countFrogBum10++;
            if (countFrogBum10 > 9)
            {
                countFrogBum10 = 0;
                _timerFrogBum10.Stop();
                imgBgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[10]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum10 == 5)
                    imgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[10]) + "1.png", UriKind.Relative));
                else
                    imgBgEch10.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[10] + "_" + countFrogBum10 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 11, same ten-tick sequence.
        /// </summary>
        private void _timerFrogBum11_Tick(object sender, EventArgs e)
        {
            countFrogBum11++;
            if (countFrogBum11 > 9)
            {
                countFrogBum11 = 0;
                _timerFrogBum11.Stop();
                imgBgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[11]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum11 == 5)
                    imgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[11]) + "1.png", UriKind.Relative));
                else
                    imgBgEch11.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[11] + "_" + countFrogBum11 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 12, one of the four centre tiles that appear in every level
        /// layout.
        /// </summary>
        private void _timerFrogBum12_Tick(object sender, EventArgs e)
        {
            countFrogBum12++;
            if (countFrogBum12 > 9)
            {
                countFrogBum12 = 0;
                _timerFrogBum12.Stop();
                imgBgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[12]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum12 == 5)
                    imgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[12]) + "1.png", UriKind.Relative));
                else
                    imgBgEch12.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[12] + "_" + countFrogBum12 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 13, also a centre tile, with the same steps as the others.
        /// </summary>
        private void _timerFrogBum13_Tick(object sender, EventArgs e)
        {
            countFrogBum13++;
            if (countFrogBum13 > 9)
            {
                countFrogBum13 = 0;
                _timerFrogBum13.Stop();
                imgBgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[13]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum13 == 5)
                    imgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[13]) + "1.png", UriKind.Relative));
                else
                    imgBgEch13.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[13] + "_" + countFrogBum13 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 14. Each tick builds a new BitmapImage from the path rather than
        /// reusing one.
        /// </summary>
        private void _timerFrogBum14_Tick(object sender, EventArgs e)
        {
            countFrogBum14++;
            if (countFrogBum14 > 9)
            {
                countFrogBum14 = 0;
                _timerFrogBum14.Stop();
                imgBgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[14]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum14 == 5)
                    imgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[14]) + "1.png", UriKind.Relative));
                else
                    imgBgEch14.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[14] + "_" + countFrogBum14 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 15; VLEch[15] is read again on every tick for both image paths.
        /// </summary>
        private void _timerFrogBum15_Tick(object sender, EventArgs e)
        {
            countFrogBum15++;
            if (countFrogBum15 > 9)
            {
                countFrogBum15 = 0;
                _timerFrogBum15.Stop();
                imgBgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[15]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum15 == 5)
                    imgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[15]) + "1.png", UriKind.Relative));
                else
                    imgBgEch15.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[15] + "_" + countFrogBum15 + ".png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Overlay burst for tile 16, the last tile of the second row of eight. Steps 1–4 and 6–9
        /// show overlay frames, step 5 shows frog frame 1, and step 10 clears the overlay and
        /// stops.
        /// </summary>
        private void _timerFrogBum16_Tick(object sender, EventArgs e)
        {
            countFrogBum16++;
            if (countFrogBum16 > 9)
            {
                countFrogBum16 = 0;
                _timerFrogBum16.Stop();
                imgBgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/null.png", UriKind.Relative));
                imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[16]) + "1.png", UriKind.Relative));
            }
            else
            {
                if (countFrogBum16 == 5)
                    imgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                GetFileNameColor(VLEch[16]) + "1.png", UriKind.Relative));
                else
                    imgBgEch16.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" +
                                    "cl_" + VLEch[16] + "_" + countFrogBum16 + ".png", UriKind.Relative));
            }
        }

    }
}
