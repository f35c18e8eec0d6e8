/*
 * Sets up the state and timers for a tap-the-frog game page on Windows Phone. The page holds two
 * XNA sound effects, paired Vietnamese and English text arrays, interval settings, and a set of
 * DispatcherTimer objects with matching counters. It also keeps twenty numbered slots of per-frog
 * counters and values. The constructor loads the XAML, then gives every timer its Tick handler and
 * its interval. No timer is started here, so each DispatcherTimer stays idle until some code calls
 * Start on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using Microsoft.Devices;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Audio;

namespace TapTheFrog
{
    public partial class Game1 : PhoneApplicationPage
    {

        /////////////////////////////////Am thanh////////////////////////////////////////  

        SoundEffect ambienceSoundEF;
        /// <summary>
        /// A SoundEffectInstance gives controllable playback of a SoundEffect, such as looping,
        /// pausing and stopping. The constructor assigns neither of these first two fields, so both
        /// stay null after construction.
        /// </summary>
        SoundEffectInstance ambienceInstanceEF;

        /// <summary>
        /// A second effect and instance pair, kept separate from the first so the two can be
        /// controlled independently. The constructor also leaves these null.
        /// </summary>
        SoundEffect ambienceSoundEF2;
        SoundEffectInstance ambienceInstanceEF2;

        //////////////////////////////Ngon Ngu/////////////////////////

        string[] vi_Text_Menu = new string[] { "Tiếp tục", "Chơi lại", "Chọn màn chơi", "Quay lại" };
        /// <summary>
        /// Entries in each vi_/en_ pair match by position, so index 2 is the choose-level entry in
        /// both languages. Reordering or resizing one array without the other would put the wrong
        /// text under the same index.
        /// </summary>
        string[] en_Text_Menu = new string[] { "Countinue", "Restart level", "Choose level", "Main menu" };

        /// <summary>
        /// Four entries: a completion heading followed by three labels for score, best score and
        /// achievements. The English array below follows the same order.
        /// </summary>
        string[] vi_Text_Complet = new string[] {"Hoàn thành màn chơi!",    
                                                       "Điểm:",
                                                       "Điểm cao nhất:",
                                                       "Thành tích:"};

        string[] en_Text_Complet = new string[] { "Level Complete!",
                                                  "Score:",
                                                  "Best score:",
                                                  "Achievements:"};

        /// <summary>
        /// Three entries: the +5 second bonus offer and two answers to it. The English array below
        /// keeps the same positions.
        /// </summary>
        string[] vi_Text_BonusTime = new string[] {"Thêm thời gian (+5 giây)",   
                                                          "Dùng đồng hồ!",
                                                          "Không, cảm ơn!"};

        string[] en_Text_BonusTime = new string[] {"Bonus Time (+5 sec)",    
                                                         "Use Clocks!",
                                                         "No, thanks!"};

        /// <summary>
        /// A single-string pair for the help line, one string per language, not an array.
        /// </summary>
        string vi_Help = "Bắt thật nhiều chú ếch nếu như bạn có thể!";
        string en_Help = "Pop as many frogs as you can!";

        /// <summary>
        /// Four achievement descriptions, each a title, a newline, then the goal text. The
        /// thresholds (100 and 1000 total, 170 in one game, 20 in the first 5 seconds) are literal
        /// text here, not values the code compares against.
        /// </summary>
        string[] vi_Text_NhiemVu = new string[] {"Frog Popper\nBắt tổng cộng 100 chú ếch trong \"Pop the Frog\".",
                                                        "Master Frog Popper\nBắt tổng cộng 1000 chú ếch trong \"Pop the Frog\".",
                                                        "Quick Frog Popper\nBắt 170 chú ếch trong một trò chơi \"Pop the Frog\".",
                                                        "Pop Frenzy\nBắt 20 chú ếch trong 5 giây đầu tiên trong \"Pop the Frog\"."};

        /// <summary>
        /// The same four descriptions in English, in the same order as the Vietnamese array.
        /// </summary>
        string[] en_Text_NhiemVu = new string[] {"Frog Popper\nPop 100 frogs total in \"Pop the Frog\".",
                                                        "Master Frog Popper\nPop 1000 frogs total in \"Pop the Frog\".",
                                                        "Quick Frog Popper\nPop 170 frogs in one \"Pop the Frog\" game.",
                                                       "Pop Frenzy\nPop 20 frogs in the first 5 seconds in \"Pop the Frog\"."};  

        /// <summary>
        /// The label string pair for frogs, one per language.
        /// </summary>
        string vi_NhiemVu = "Ếch";
        string en_NhiemVu = "Frogs";
        /// <summary>
        /// Holds the same four achievement names as the title lines of the description arrays
        /// above, in the same order. The text is identical in both languages.
        /// </summary>
        string[] vi_Text_UnlockAchievements = new string[] { "Frog Popper", "Master Frog Popper", "Quick Frog Popper", "Pop Frenzy"};    

        string[] en_Text_UnlockAchievements = new string[] { "Frog Popper", "Master Frog Popper", "Quick Frog Popper", "Pop Frenzy" };

        /// <summary>
        /// Four entries: a heading, a name prompt and two button captions for submitting a score.
        /// The Vietnamese array below uses the same positions.
        /// </summary>
        string[] en_TextSubmit = new string[] { "Submit your best Scores", "Your name:", "Submit", "Cancel" };

        string[] vi_TextSubmit = new string[] { "Gởi điểm cao nhất của bạn", "Tên của bạn:", "Gởi điểm", "Hủy bỏ" };     

        //////////////////////////////////////////////////////////////

        bool UseClock = false;

        /// <summary>
        /// Stays null after construction, because nothing in the constructor assigns it.
        /// </summary>
        int[] levearr;
        int SpeedBum = 20; //thời gian giãy khi bị ăn
        int SpeedChange = 20; //thời gian đổi từ mất mặt cười sang còn mặt cười
        int SpeedReload = 50; //thời gian chuyển sang màn chơi mới.
        int SpeeddLoadSmile = 500;//Thơì gian hiện ra mặt cười khi new màn chơi
        /// <summary>
        /// Interval of _timerGame in milliseconds. At 110 ms the timer asks to tick about 9 times
        /// per second (1000 / 110 ≈ 9.09). A DispatcherTimer tick can arrive late when the UI
        /// thread is busy, but never early.
        /// </summary>
        int SpeedTimerGame = 110;
        int SpeedInsertTimer = 30;///thời gian dùng đồng hổ thêm thời gian
        int SpeedTimeUpShow = 30;////thời gian hiện lên thông báo hết giờ
        int SpeedThanhTichSoConAnDuoc = 20;//thời gian thành tích số con ếch ăn được
        /// <summary>
        /// This is the one Speed field converted with TimeSpan.FromSeconds rather than
        /// FromMilliseconds. The value 1 therefore means one second, not one millisecond.
        /// </summary>
        int SpeedShowUnlockAchivements = 1;//thời gian show thành tích

        /// <summary>
        /// All DispatcherTimer fields are created with the page and start disabled. Their Tick
        /// events run on the UI thread, so the handlers can touch page elements directly.
        /// </summary>
        DispatcherTimer _timerShowUnlockAchivements = new DispatcherTimer();
        /// <summary>
        /// These counters all start at zero. The constructor does not reset them, so any reset
        /// between levels must happen where the timers are started or stopped.
        /// </summary>
        int countNewUnLock = 0;
        int countShowUnlockAchivements = 0;
        int countThanhTichSoConAnDuoc = 0;
        int countSao = 0;
        int Sao = 0;
        bool ShowNewLevelUnLock = false;
        int countaddTime = 0;
        /// <summary>
        /// The constructor gives this timer a 20 ms interval taken from SpeedThanhTichSoConAnDuoc.
        /// </summary>
        DispatcherTimer _timerThanhTichSoConAnDuoc = new DispatcherTimer();
        /// <summary>
        /// This timer gets the 30 ms interval stored in SpeedTimeUpShow, the same value used for
        /// _timerTimeUpShow, not a Speed field of its own.
        /// </summary>
        DispatcherTimer _timerAddTime = new DispatcherTimer();
        DispatcherTimer _timerTimeUpShow = new DispatcherTimer();
        /// <summary>
        /// Main game timer, ticking at the SpeedTimerGame interval of 110 ms.
        /// </summary>
        DispatcherTimer _timerGame = new DispatcherTimer();
        DispatcherTimer _timerInsertTimer = new DispatcherTimer();
        DispatcherTimer _timerReloadLevel = new DispatcherTimer();
        DispatcherTimer _timerLoadSmile = new DispatcherTimer();
        /// <summary>
        /// Twenty timers numbered 1 to 20. Each one gets the SpeedBum interval of 20 ms and its own
        /// same-numbered Tick handler. The number suffix is the only link between a timer, its
        /// handler and the same-numbered counters below.
        /// </summary>
        DispatcherTimer _timerFrogBum1 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum2 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum3 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum4 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum5 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum6 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum7 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum8 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum9 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum10 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum11 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum12 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum13 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum14 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum15 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum16 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum17 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum18 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum19 = new DispatcherTimer();
        DispatcherTimer _timerFrogBum20 = new DispatcherTimer();
        /// <summary>
        /// Twenty more numbered timers at the SpeedChange interval of 20 ms. Each one is wired to
        /// its same-numbered _timerFrogChangeN_Tick handler in the constructor.
        /// </summary>
        DispatcherTimer _timerFrogChange1 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange2 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange3 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange4 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange5 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange6 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange7 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange8 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange9 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange10 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange11 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange12 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange13 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange14 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange15 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange16 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange17 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange18 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange19 = new DispatcherTimer();
        DispatcherTimer _timerFrogChange20 = new DispatcherTimer();
        /// <summary>
        /// This timer's interval comes from the literal 30 ms set in the constructor, not from one
        /// of the Speed fields. Changing a Speed field does not affect it.
        /// </summary>
        DispatcherTimer _timerNewLevelUnlock = new DispatcherTimer();
        bool GameBegin = false;
        /// <summary>
        /// Unlike the other counters, which start at 0, this one starts at 16.
        /// </summary>
        int countTimeUpShow = 16;
        int countInsertTimer = 0;
        int countReload = 0;
        /// <summary>
        /// Twenty counters, suffixed 1 to 20, matching the _timerFrogChange timers by number.
        /// Adding or removing a slot means changing every numbered set together: timers, counters,
        /// CapEch, MauEch and the wiring in the constructor.
        /// </summary>
        int countFrogChange1 = 0;
        int countFrogChange2 = 0;
        int countFrogChange3 = 0;
        int countFrogChange4 = 0;
        int countFrogChange5 = 0;
        int countFrogChange6 = 0;
        int countFrogChange7 = 0;
        int countFrogChange8 = 0;
        int countFrogChange9 = 0;
        int countFrogChange10 = 0;
        int countFrogChange11 = 0;
        int countFrogChange12 = 0;
        int countFrogChange13 = 0;
        int countFrogChange14 = 0;
        int countFrogChange15 = 0;
        int countFrogChange16 = 0;
        int countFrogChange17 = 0;
        int countFrogChange18 = 0;
        int countFrogChange19 = 0;
        int countFrogChange20 = 0;
        /// <summary>
        /// Twenty counters matching the _timerFrogBum timers by number. All of them start at zero.
        /// </summary>
        int countFrogBum1 = 0;
        int countFrogBum2 = 0;
        int countFrogBum3 = 0;
        int countFrogBum4 = 0;
        int countFrogBum5 = 0;
        int countFrogBum6 = 0;
        int countFrogBum7 = 0;
        int countFrogBum8 = 0;
        int countFrogBum9 = 0;
        int countFrogBum10 = 0;
        int countFrogBum11 = 0;
        int countFrogBum12 = 0;
        int countFrogBum13 = 0;
        int countFrogBum14 = 0;
        int countFrogBum15 = 0;
        int countFrogBum16 = 0;
        int countFrogBum17 = 0;
        int countFrogBum18 = 0;
        int countFrogBum19 = 0;
        int countFrogBum20 = 0;
        /// <summary>
        /// Twenty per-slot integers, all starting at 0. They use the same 1 to 20 numbering as the
        /// timers and counters above.
        /// </summary>
        int CapEch1 = 0;
        int CapEch2 = 0;
        int CapEch3 = 0;
        int CapEch4 = 0;
        int CapEch5 = 0;
        int CapEch6 = 0;
        int CapEch7 = 0;
        int CapEch8 = 0;
        int CapEch9 = 0;
        int CapEch10 = 0;
        int CapEch11 = 0;
        int CapEch12 = 0;
        int CapEch13 = 0;
        int CapEch14 = 0;
        int CapEch15 = 0;
        int CapEch16 = 0;
        int CapEch17 = 0;
        int CapEch18 = 0;
        int CapEch19 = 0;
        int CapEch20 = 0;
        /// <summary>
        /// A further twenty per-slot integers, numbered 1 to 20 like the sets above. All start at
        /// 0.
        /// </summary>
        int MauEch1 = 0;
        int MauEch2 = 0;
        int MauEch3 = 0;
        int MauEch4 = 0;
        int MauEch5 = 0;
        int MauEch6 = 0;
        int MauEch7 = 0;
        int MauEch8 = 0;
        int MauEch9 = 0;
        int MauEch10 = 0;
        int MauEch11 = 0;
        int MauEch12 = 0;
        int MauEch13 = 0;
        int MauEch14 = 0;
        int MauEch15 = 0;
        int MauEch16 = 0;
        int MauEch17 = 0;
        int MauEch18 = 0;
        int MauEch19 = 0;
        int MauEch20 = 0;
        int FrogTapOK = 0;      
        int Level = 0;  
        int countFrog = 0;
        int FrogLevel = 0;
        /// <summary>
        /// Declared as a double, not an int, and starts at 20. This lets it hold fractional values
        /// if it is changed in steps smaller than one.
        /// </summary>
        double countTimerGame = 20;
        /// <summary>
        /// VibrateController.Default is the phone's vibration controller from Microsoft.Devices.
        /// This field holds a reference to it and does not start any vibration on its own.
        /// </summary>
        VibrateController vc = VibrateController.Default;
        bool A1 = false;
        bool A2 = false;
        bool A3 = false;      
        int U1 = 0;
        int U3 = 0;
        int U4 = 0;
        bool Hoanthanhnhiemvu4 = false;
        string DataScore = "";
        int Backpage = 0;

        /// <summary>
        /// Builds the page by loading its XAML and then wiring every timer. Each Tick handler is
        /// attached exactly once with +=, so rerunning this wiring on the same instance would make
        /// every handler fire twice per tick. Each Interval is computed from the Speed fields at
        /// this moment. Changing a Speed field later has no effect unless Interval is assigned
        /// again.
        /// </summary>
        public Game1()
        {
            // This call loads the XAML and creates the named page elements. The timer wiring below
            // does not use those elements, so the handlers can only reach them once the timers are
            // started.
            InitializeComponent();

            _timerNewLevelUnlock.Tick += new EventHandler(_timerNewLevelUnlock_Tick);
            _timerNewLevelUnlock.Interval = TimeSpan.FromMilliseconds(30);

            _timerShowUnlockAchivements.Tick += new EventHandler(_timerShowUnlockAchivements_Tick);
            // FromSeconds(1) gives a one-second interval, far longer than the 20 to 500 ms
            // intervals of the other timers.
            _timerShowUnlockAchivements.Interval = TimeSpan.FromSeconds(SpeedShowUnlockAchivements);

            _timerThanhTichSoConAnDuoc.Tick += new EventHandler(_timerThanhTichSoConAnDuoc_Tick);
            _timerThanhTichSoConAnDuoc.Interval = TimeSpan.FromMilliseconds(SpeedThanhTichSoConAnDuoc);

            _timerAddTime.Tick += new EventHandler(_timerAddTime_Tick);
            // The interval comes from SpeedTimeUpShow (30 ms). Editing SpeedTimeUpShow changes
            // both this timer and _timerTimeUpShow.
            _timerAddTime.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);
            
            _timerTimeUpShow.Tick += new EventHandler(_timerTimeUpShow_Tick);
            _timerTimeUpShow.Interval = TimeSpan.FromMilliseconds(SpeedTimeUpShow);

            _timerInsertTimer.Tick += new EventHandler(_timerInsertTimer_Tick);
            _timerInsertTimer.Interval = TimeSpan.FromMilliseconds(SpeedInsertTimer);

            _timerGame.Tick += new EventHandler(_timerGame_Tick);
            // A 110 ms interval, so about 9 ticks per second of wall time when the UI thread keeps
            // up.
            _timerGame.Interval = TimeSpan.FromMilliseconds(SpeedTimerGame);

            _timerReloadLevel.Tick += new EventHandler(_timerReloadLevel_Tick);
            // SpeedReload is 50 ms, which allows about 20 ticks per second.
            _timerReloadLevel.Interval = TimeSpan.FromMilliseconds(SpeedReload);

            _timerLoadSmile.Tick += new EventHandler(_timerLoadSmile_Tick);
            // SpeeddLoadSmile is 500 ms, so this timer ticks twice per second. It is the slowest
            // of the millisecond-based timers.
            _timerLoadSmile.Interval = TimeSpan.FromMilliseconds(SpeeddLoadSmile);
            

            // Twenty identical two-line blocks follow. Each binds _timerFrogChangeN to
            // _timerFrogChangeN_Tick at the 20 ms SpeedChange interval. Binding a timer to a
            // handler with a different number would drive the wrong slot.
            _timerFrogChange1.Tick += new EventHandler(_timerFrogChange1_Tick);
            _timerFrogChange1.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange2.Tick += new EventHandler(_timerFrogChange2_Tick);
            _timerFrogChange2.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange3.Tick += new EventHandler(_timerFrogChange3_Tick);
            _timerFrogChange3.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange4.Tick += new EventHandler(_timerFrogChange4_Tick);
            _timerFrogChange4.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange5.Tick += new EventHandler(_timerFrogChange5_Tick);
            _timerFrogChange5.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange6.Tick += new EventHandler(_timerFrogChange6_Tick);
            _timerFrogChange6.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange7.Tick += new EventHandler(_timerFrogChange7_Tick);
            _timerFrogChange7.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange8.Tick += new EventHandler(_timerFrogChange8_Tick);
            _timerFrogChange8.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange9.Tick += new EventHandler(_timerFrogChange9_Tick);
            _timerFrogChange9.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange10.Tick += new EventHandler(_timerFrogChange10_Tick);
            _timerFrogChange10.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange11.Tick += new EventHandler(_timerFrogChange11_Tick);
            _timerFrogChange11.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange12.Tick += new EventHandler(_timerFrogChange12_Tick);
            _timerFrogChange12.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange13.Tick += new EventHandler(_timerFrogChange13_Tick);
            _timerFrogChange13.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange14.Tick += new EventHandler(_timerFrogChange14_Tick);
            _timerFrogChange14.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange15.Tick += new EventHandler(_timerFrogChange15_Tick);
            _timerFrogChange15.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange16.Tick += new EventHandler(_timerFrogChange16_Tick);
            _timerFrogChange16.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange17.Tick += new EventHandler(_timerFrogChange17_Tick);
            _timerFrogChange17.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange18.Tick += new EventHandler(_timerFrogChange18_Tick);
            _timerFrogChange18.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange19.Tick += new EventHandler(_timerFrogChange19_Tick);
            _timerFrogChange19.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            _timerFrogChange20.Tick += new EventHandler(_timerFrogChange20_Tick);
            _timerFrogChange20.Interval = TimeSpan.FromMilliseconds(SpeedChange);

            // Twenty more blocks, binding each _timerFrogBumN to _timerFrogBumN_Tick at the 20 ms
            // SpeedBum interval. The pairing by number must stay consistent, as with the change
            // timers above.
            _timerFrogBum1.Tick += new EventHandler(_timerFrogBum1_Tick);
            _timerFrogBum1.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum2.Tick += new EventHandler(_timerFrogBum2_Tick);
            _timerFrogBum2.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum3.Tick += new EventHandler(_timerFrogBum3_Tick);
            _timerFrogBum3.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum4.Tick += new EventHandler(_timerFrogBum4_Tick);
            _timerFrogBum4.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum5.Tick += new EventHandler(_timerFrogBum5_Tick);
            _timerFrogBum5.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum6.Tick += new EventHandler(_timerFrogBum6_Tick);
            _timerFrogBum6.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum7.Tick += new EventHandler(_timerFrogBum7_Tick);
            _timerFrogBum7.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum8.Tick += new EventHandler(_timerFrogBum8_Tick);
            _timerFrogBum8.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum9.Tick += new EventHandler(_timerFrogBum9_Tick);
            _timerFrogBum9.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum10.Tick += new EventHandler(_timerFrogBum10_Tick);
            _timerFrogBum10.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum11.Tick += new EventHandler(_timerFrogBum11_Tick);
            _timerFrogBum11.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum12.Tick += new EventHandler(_timerFrogBum12_Tick);
            _timerFrogBum12.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum13.Tick += new EventHandler(_timerFrogBum13_Tick);
            _timerFrogBum13.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum14.Tick += new EventHandler(_timerFrogBum14_Tick);
            _timerFrogBum14.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum15.Tick += new EventHandler(_timerFrogBum15_Tick);
            _timerFrogBum15.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum16.Tick += new EventHandler(_timerFrogBum16_Tick);
            _timerFrogBum16.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum17.Tick += new EventHandler(_timerFrogBum17_Tick);
            _timerFrogBum17.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum18.Tick += new EventHandler(_timerFrogBum18_Tick);
            _timerFrogBum18.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum19.Tick += new EventHandler(_timerFrogBum19_Tick);
            _timerFrogBum19.Interval = TimeSpan.FromMilliseconds(SpeedBum);

            _timerFrogBum20.Tick += new EventHandler(_timerFrogBum20_Tick);
            // The last of the numbered timers. After this line all timers have an interval and a
            // handler, but every one of them is still stopped.
            _timerFrogBum20.Interval = TimeSpan.FromMilliseconds(SpeedBum);
        }
    }
}
