/*
 * Runs the game's main menu page. It creates default settings and progress files in isolated
 * storage, reads them into the shared Global state, and works out stars, unlocked levels, rank and
 * achievements from the stored high scores. The page switches between overlay grids (menu, level
 * select, achievements, high scores, settings, credits, reset, quit, purchase) by toggling their
 * Visibility, and BackPage records which overlay is open so the hardware back key can close them
 * one layer at a time. DispatcherTimers swap image URIs to animate frames, two sound slots play
 * looped music and one-shot effects, and WebClient callbacks fill in location, purchase status,
 * SMS syntax and a cached leaderboard. PhoneApplicationPage_Loaded_1 fixes the start order: files
 * first, then reads, key checks, texts and finally star state.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Devices;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
using System.IO;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using System.Resources;
using System.Windows.Resources;
using Microsoft.Phone.Marketplace;
using System.Collections.ObjectModel;
using Microsoft.Phone.Info;
using Microsoft.Phone.Tasks;

namespace TapTheFrog
{
    public partial class Page1 : PhoneApplicationPage
    {
        #region Variable
        // Sound Effect ============================================================
        private SoundEffect ambienceSoundEF = null;
        /// <summary>
        /// Slot one, this instance with ambienceSoundEF, holds the looped menu music from
        /// PlaySoundEF. Each call replaces both fields, so the Stop and Dispose calls elsewhere
        /// reach only the pair stored last.
        /// </summary>
        private SoundEffectInstance ambienceInstanceEF = null;
        /// <summary>
        /// Slot two holds the one-shot effects (tap, croak) from PlaySoundEF2 and is replaced the
        /// same way on every play.
        /// </summary>
        private SoundEffect ambienceSoundEF2 = null;
        private SoundEffectInstance ambienceInstanceEF2 = null;
        /// <summary>
        /// Drives the loading overlay: 30 ticks of 50 ms, about 1.5 s, cycling frames l1 to l9.
        /// </summary>
        private DispatcherTimer _timerLoading = new DispatcherTimer();

        // Image ========================================================================================
        private Image[] imgLevel1Star, imgLevel2Star, imgLevel3Star, imgLevel4Star, imgLevel5Star;

        // Variable loading ==========================================
        private DispatcherTimer _timerFlag = new DispatcherTimer();
        /// <summary>
        /// These five timers animate the menu frogs frame by frame. _timerEchKeu fires every 1500
        /// ms and decides from Global.Cua which of the others to start.
        /// </summary>
        private DispatcherTimer _timerQueen = new DispatcherTimer();
        private DispatcherTimer _timerEch3 = new DispatcherTimer();
        private DispatcherTimer _timerEch2 = new DispatcherTimer();
        private DispatcherTimer _timerEch = new DispatcherTimer();
        private DispatcherTimer _timerEchKeu = new DispatcherTimer();
        /// <summary>
        /// Base64 text of the device unique id. GetDeviceUniqueID sets it from the constructor, and
        /// GetVirtualIMEI turns it into digits.
        /// </summary>
        public static string val;
        /// <summary>
        /// Scratch buffer for GetVirtualIMEI, one decimal character code per character of val.
        /// Slots never written stay null and add nothing when the buffer is joined, so only the
        /// first 1000 characters of val can be held.
        /// </summary>
        private string[] UserID = new string[1000];
        /// <summary>
        /// 17-digit string derived from val. Seventeen digits always fit in a long, so long.Parse
        /// in checkMasterNormalKey cannot overflow on it.
        /// </summary>
        private string imei = "";
        /// <summary>
        /// Becomes true only when a stored key matches in checkMasterNormalKey. Global.reg is set
        /// at the same moment, and the level taps read Global.reg.
        /// </summary>
        private bool reg = false;
        /// <summary>
        /// First line of TapTheFrog/bin.sys, read by ReadFileIMEI and compared with the six
        /// characters built in checkMasterNormalKey.
        /// </summary>
        private string Keycode = "";

        /// <summary>
        /// Flag frame counter: values 1 to 10 pick the frame, 11 stops _timerFlag and resets the
        /// counter to 0.
        /// </summary>
        private int countFlag = 0;
        /// <summary>
        /// Ticks since the loading overlay started; at 30 the overlay closes.
        /// </summary>
        private int loadingTicks = 0;
        /// <summary>
        /// Loading frame index. The first tick finds it outside 1..9 and snaps it to 1, so the
        /// frames run l1 to l9 and then wrap.
        /// </summary>
        private int countloading = -10;
        /// <summary>
        /// Queen eye run: MaxeysQueen is the last frame, countQueen the current frame and
        /// TypeEyeQueen the image set. _timerEchKeu_Tick sets all three before it starts
        /// _timerQueen.
        /// </summary>
        private int MaxeysQueen = 1;
        private int countQueen = 0;
        private int TypeEyeQueen = 1;
        /// <summary>
        /// Same triple for the rank-6 sumo eye on imgFrogEye2, animated by _timerEch3.
        /// </summary>
        private int MaxeysFrog3 = 1;
        private int countEch3 = 0;
        private int TypeEyeFrog3 = 2;
        /// <summary>
        /// Same triple for the rank 2 to 5 sumo eye on imgFrogEye1, animated by _timerEch2.
        /// </summary>
        private int MaxeysFrog2 = 1;
        private int countEch2 = 0;
        private int TypeEyeFrog2 = 2;
        /// <summary>
        /// Big frog frame index for _timerEch. It starts at 1, so the first tick shows frame 2, and
        /// it returns to 1 when a run ends.
        /// </summary>
        private int countEch = 1;
        /// <summary>
        /// Set by CheckZuneNotifyUser when outside music was playing. It stops Loaded from turning
        /// sound back on from the saved setting.
        /// </summary>
        private bool ZunePlay = false;

        /// <summary>
        /// Trimmed body of the purchase-status reply; only "0" has an effect, and that effect is
        /// setting Global.reg.
        /// </summary>
        private string marketTest = "";

        /// <summary>
        /// Shared vibration controller used by Vibrate.
        /// </summary>
        private VibrateController vc = VibrateController.Default;

        // Text Achievements =========================================================================
        private string[] vi_Text_NhiemVu1 = { "Bắt tổng cộng 100 chú ếch trong \"Pop the Frog\".",
            "Bắt tổng cộng 1000 chú ếch trong \"Pop the Frog\".",
            "Bắt 170 chú ếch trong một trò chơi \"Pop the Frog\".",
            "Bắt 20 chú ếch trong 5 giây đầu tiên trong \"Pop the Frog\"."};
        /// <summary>
        /// Achievement texts per minigame come in vi/en pairs of four-entry arrays. Index k of the
        /// task text, index k of the unlock title and the image AchievementLV{n}Item{k+1} all
        /// describe the same achievement, and the thresholds in CheckStar match the numbers in
        /// these sentences.
        /// </summary>
        private string[] en_Text_NhiemVu1 = { "Pop 100 frogs total in \"Pop the Frog\".",
            "Pop 1000 frogs total in \"Pop the Frog\".",
            "Pop 170 frogs in one \"Pop the Frog\" game.",
            "Pop 20 frogs in the first 5 seconds in \"Pop the Frog\"."};

        /// <summary>
        /// Unlock titles, indexed like the task texts; the vi and en arrays hold the same names.
        /// </summary>
        private string[] vi_Text_UnlockAchievements1 = { "Frog Popper", "Master Frog Popper", "Quick Frog Popper", "Pop Frenzy" };
        private string[] en_Text_UnlockAchievements1 = { "Frog Popper", "Master Frog Popper", "Quick Frog Popper", "Pop Frenzy" };

        private string[] vi_Text_NhiemVu2 = { "Sơn tổng cộng 500 chú ếch trong \"Paint the Frog\".",
            "Sơn tổng cộng 2000 chú ếch trong \"Paint the Frog\".",
            "Sơn 250 chú ếch trong một trò chơi \"Paint the Frog\".",
            "Sơn 20 chú ếch trong 5 giây đầu tiên trong \"Paint the Frog\"."};
        /// <summary>
        /// Paint the Frog texts; CheckStar unlocks the first three at 500 and 2000 in total and at
        /// 250 in one game.
        /// </summary>
        private string[] en_Text_NhiemVu2 = { "Paint 500 frogs total in \"Paint the Frog\".",
            "Paint 2000 frogs total in \"Paint the Frog\".",
            "Paint 250 frogs in one \"Paint the Frog\" game.",
            "Paint 20 frogs in the first 5 seconds in \"Paint the Frog\"."};

        private string[] vi_Text_UnlockAchievements2 = { "Frog Painter", "Master Frog Painter", "Quick Frog Painter", "Colorizer" };
        private string[] en_Text_UnlockAchievements2 = { "Frog Painter", "Master Frog Painter", "Quick Frog Painter", "Colorizer" };

        private string[] vi_Text_NhiemVu3 = { "Thu thập tổng cộng 300 tiểu hành tinh trong \"Launch the Frog\"",
            "Thu thập tổng cộng 1000 tiểu hành tinh trong \"Launch the Frog\".",
            "Thu thập 85 tiểu hành tinh trong một trò chơi \"Launch the Frog\".",
            "Thu thập 40 tiểu hành tinh trong 3 giây trong \"Launch the Frog\"."};
        /// <summary>
        /// Launch the Frog texts; CheckStar uses 300 and 1000 in total and 85 in one game.
        /// </summary>
        private string[] en_Text_NhiemVu3 = { "Collect 300 Asteroids total in \"Launch the Frog\"",
            "Collect 1000 asteroids total in \"Launch the Frog\".",
            "Collect 85 asteroids in one \"Launch the Frog\" game.",
            "Collect the frist 40 asteroids in 3 seconds in \"Launch the Frog\"."};

        private string[] vi_Text_UnlockAchievements3 = { "Astro Frog", "Master Astro Frog", "Ribbit Warrior", "Fast Counter" };
        private string[] en_Text_UnlockAchievements3 = { "Astro Frog", "Master Astro Frog", "Ribbit Warrior", "Fast Counter" };

        private string[] vi_Text_NhiemVu4 = { "Ăn 500 trái cây trong \"Feed the Frog\".",
            "Ăn 2000 trái cây trong \"Feed the Frog\" .",
            "Ăn 100 trái cây trong phần chơi \"Feed the Frog\".",
            "Ăn 5 trái cây đầu tiên trong 2 giây hoặt ít hơn trong \"Feed the Frog\"."};
        /// <summary>
        /// Feed the Frog texts; CheckStar uses 500 and 2000 in total and 100 in one game.
        /// </summary>
        private string[] en_Text_NhiemVu4 = { "Eat 500 pieces of fruit in \"Feed the Frog\".",
            "Eat 2000 pieces of fruit in \"Feed the Frog\" .",
            "Eat 100 pieces of fruit in one \"Feed the Frog\" game.",
            "Eat the frist 5 pieces of in 2 seconds or less in \"Feed the Frog\"."};

        private string[] vi_Text_UnlockAchievements4 = { "Fruit-eater", "Master Fruit-eater", "Fast Food Master", "Speed Eater" };
        private string[] en_Text_UnlockAchievements4 = { "Fruit-eater", "Master Fruit-eater", "Fast Food Master", "Speed Eater" };

        private string[] vi_Text_NhiemVu5 = { "Ăn tổng cộng 300 viên kẹo trong \"Treat the Frog\".",
            "Ăn tổng cộng 1500 viên kẹo trong \"Treat the Frog\".",
            "Ăn 170 viên kẹo trong một trò chơi \"Treat the Frog\".",
            "Ăn 9 viên kẹo đầu tiên trong 3 giây hoặc ít hơn trong \"Treat the Frog\"."};
        /// <summary>
        /// Treat the Frog texts; CheckStar uses 300 and 1500 in total and 170 in one game.
        /// </summary>
        private string[] en_Text_NhiemVu5 = { "Eat 300 candies total in \"Treat the Frog\".",
            "Eat 1500 candies total in \"Treat the Frog\".",
            "Eat 170 candies in one \"Treat the Frog\" game.",
            "Eat the frist 9 candies in 3 seconds or less in \"Treat the Frog\"."};

        private string[] vi_Text_UnlockAchievements5 = { "Candy Frog", "Master Candy Frog", "Sweet Tooth", "Sweet Gobbler" };
        private string[] en_Text_UnlockAchievements5 = { "Candy Frog", "Master Candy Frog", "Sweet Tooth", "Sweet Gobbler" };
        /// <summary>
        /// Settings labels by index: 0 language, 1 and 2 sound on and off, 3 and 4 vibrate on and
        /// off, 5 credits, 6 reset. LoadLang picks 1 or 2 and 3 or 4 from the current Global flags.
        /// </summary>
        private string[] vi_Settings = { "Ngôn ngữ: Vi", "Âm thanh: Bật", "Âm thanh: Tắt", "Rung: Bật", "Rung: Tắt", "Thông tin", "Thiết lập lại trò chơi" };
        private string[] en_Settings = { "Language: En", "Sound: On", "Sound: Off", "Vibrate: On", "Vibrate: Off", "Credits", "Reset game" };

        private string vi_HelpMain = "Chạm vào chú ếch để chơi";
        private string en_HelpMain = "Tap the frog to play";

        private string vi_AC = "Thành tích đã mở khóa: ";
        private string en_AC = "Achievements unlocked: ";

        private string vi_Fl = "Theo dõi trò chơi";
        private string en_Fl = "Follow the Frog";

        /// <summary>
        /// Reset prompt strings in order: title, warning, confirm label, cancel label.
        /// </summary>
        private string[] vi_Reset = { "Thiết lập lại trò chơi", "Tất cả các tiến trình của trò chơi, bao gồm cả thành tích và xếp hạng, sẽ được thiết lập lại. Bạn có chắc chắn?", "Thiết lập lại", "Hủy bỏ" };
        private string[] en_Reset = { "Progress Reset", "All game progress, including achievements and ranks, will be reset. Are you sure?", "Reset", "Cancel" };

        /// <summary>
        /// Quit prompt strings in order: question, yes label, no label.
        /// </summary>
        private string[] vi_Quit = { "Ribbit! Bạn có chắc chắn muốn thoát trò chơi?", "Có", "Không" };
        private string[] en_Quit = { "Ribbit! Are you sure you want to quit the game?", "Yes", "No" };
        /// <summary>
        /// Minigame whose leaderboard GetScores requested last. The download callback writes the
        /// cache file for this level.
        /// </summary>
        private int scoreLevel = 1;
        /// <summary>
        /// Raw cached leaderboard line from the last LoadScore; rows are split on '~' and fields on
        /// '^'.
        /// </summary>
        private string DataScore = "";


        /// <summary>
        /// Unlock flags for the twenty achievements, named ac{minigame}_{index}. CheckStar only
        /// sets them true, tblRS_Tap clears them all, and the achievement taps pass them to
        /// ShowDetailAC to choose between the real picture and the locked one.
        /// </summary>
        private bool ac1_1 = false;
        private bool ac1_2 = false;
        private bool ac1_3 = false;
        private bool ac1_4 = false;

        private bool ac2_1 = false;
        private bool ac2_2 = false;
        private bool ac2_3 = false;
        private bool ac2_4 = false;

        private bool ac3_1 = false;
        private bool ac3_2 = false;
        private bool ac3_3 = false;
        private bool ac3_4 = false;

        private bool ac4_1 = false;
        private bool ac4_2 = false;
        private bool ac4_3 = false;
        private bool ac4_4 = false;

        private bool ac5_1 = false;
        private bool ac5_2 = false;
        private bool ac5_3 = false;
        private bool ac5_4 = false;

        // page back press
        int BackPage = 0;
        #endregion

        #region Variables MAGIC KEY & Bank
        /// <summary>
        /// Purchase overlay strings, heading and price line, which LoadLang copies into grdBuy's
        /// text blocks.
        /// </summary>
        private string[] vi_TextMKey = { "Mua trò chơi", "Chỉ cần 0.99$ cho Tap The Frog Pro bạn sẽ được mở khóa tất cả trò chơi minigames." };
        private string[] en_TextMKey = { "Using Magic Key or Buy Full Game", "Only $ 0.99 for Tap The Frog Pro instantly unlocks all minigames." };
        #endregion
        /// <summary>
        /// Sets Global.reg from the trial state, fills val with the device id, and wires every
        /// timer to its handler and interval. No timer starts here: Loaded starts the loading and
        /// croak timers, and later handlers start the rest.
        /// </summary>
        public Page1()
        {
            InitializeComponent();

            if (App.IsTrial)
            {
                Global.reg = false;
            }
            else
            { 
                Global.reg = true;
            }

            // Called only to fill val; the returned bytes are discarded.
            GetDeviceUniqueID();

            _timerLoading.Tick += new EventHandler(_timerLoading_Tick);
            _timerLoading.Interval = TimeSpan.FromMilliseconds(50);

            _timerFlag.Tick += new EventHandler(_timerFlag_Tick);
            _timerFlag.Interval = TimeSpan.FromMilliseconds(30);

            _timerQueen.Tick += new EventHandler(_timerQueen_Tick);
            _timerQueen.Interval = TimeSpan.FromMilliseconds(40);

            _timerEch3.Tick += new EventHandler(_timerEch3_Tick);
            _timerEch3.Interval = TimeSpan.FromMilliseconds(30);

            _timerEch2.Tick += new EventHandler(_timerEch2_Tick);
            _timerEch2.Interval = TimeSpan.FromMilliseconds(35);

            _timerEch.Tick += new EventHandler(_timerEch_Tick);
            // At 20 ms per frame, the 15-frame big frog run lasts about 0.3 s.
            _timerEch.Interval = TimeSpan.FromMilliseconds(20);

            _timerEchKeu.Tick += new EventHandler(_timerEchKeu_Tick);
            // Every 1.5 s _timerEchKeu_Tick rolls whether to start one of the frog animations.
            _timerEchKeu.Interval = TimeSpan.FromMilliseconds(1500);
        }

        // Lay id may
        public static byte[] GetDeviceUniqueID()
        {
            // Reads the platform's DeviceUniqueId extended property as bytes and stores their
            // Base64 text in the static val, which GetVirtualIMEI needs later.
            byte[] result = null;
            object uniqueId;
            if (DeviceExtendedProperties.TryGetValue("DeviceUniqueId", out uniqueId))
            {
                result = (byte[])uniqueId;
            }
            val = Convert.ToBase64String(result);
            return result;
        }

        // Read Key file ========================================================
        private void ReadFileIMEI()
        {
            // Loads the first line of TapTheFrog/bin.sys into Keycode. It must run after CheckFile
            // has created the file, because FileMode.Open throws on a missing file, and before
            // checkMasterNormalKey compares against Keycode.
            IsolatedStorageFile dir = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog/bin.sys", FileMode.Open, dir));
            Keycode = reader.ReadLine();
            reader.Close();
        }

        // Get IMEI---------------------------------------------------------
        private void GetVirtualIMEI()
        {
            // Turns val into a digit string by replacing each character with its decimal character
            // code. For example "Ab+" gives 65, 98 and 43, joined as "659843". Base64 characters
            // have codes from 43 to 122, so every character adds two or three digits and the first
            // digit is never 0.
            int i = 0;
            foreach (char c in val)
            {
                UserID[i] = Convert.ToInt32(c).ToString();
                i++;
            }
            // Joining all 1000 slots is harmless because the null entries add nothing.
            string StrConvert = "";
            for (int i2 = 0; i2 < UserID.Length; i2++)
            {
                StrConvert = StrConvert + UserID[i2];
            }
            // Keeps the first 17 digits, and Global.imei receives the same value for other pages.
            imei = StrConvert.Substring(0, 17); // get IMEI
            Global.imei = imei;
        }
        // Check key =======================================================
        private void checkMasterNormalKey(long sobaomat)
        {
            // Adds the supplied constant to the 17-digit number. Because imei has no leading zero,
            // the sum has at least 17 digits, so the last-ten substring below always exists.
            long t = long.Parse(imei) + sobaomat;
            string t2 = t.ToString();
            // Takes the last ten digits of the sum and splits them into single characters in
            // stemp.
            string tsobaomat = t2.Substring(t2.Length - 10, 10);
            string[] stemp = new string[10];
            for (int i2 = 0; i2 < 10; i2++) stemp[i2] = tsobaomat.Substring(i2, 1);
            string result;
            // Picks six of those digits in the order 9, 6, 3, 2, 5, 8; for last ten digits
            // 0123456789 the result is 963258. A match with Keycode registers the game in both reg
            // and Global.reg, and a mismatch changes nothing, so a second call can still succeed.
            result = stemp[9] + stemp[6] + stemp[3] + stemp[2] + stemp[5] + stemp[8];
            if (result == Keycode)
            {
                reg = true;
                Global.reg = true;
            }
        }
        /// <summary>
        /// Returns a value from min up to but not including max. Each call builds a new Random, and
        /// Random() without a seed takes it from the clock. The 20 ms sleep, which blocks the
        /// calling UI thread, spaces successive calls apart and so makes equal seeds, and therefore
        /// equal results, less likely.
        /// </summary>
        private static int RandomNumber(int min, int max)
        {
            System.Threading.Thread.Sleep(20);
            Random random = new Random();
            return random.Next(min, max);
        }
        // Flag animation --------------------------------------------
        private void _timerFlag_Tick(object sender, EventArgs e)
        {
            // Shows frames {lang}_flag1 to {lang}_flag10 over ten 30 ms ticks, then stops on the
            // eleventh tick and resets the counter so the next start replays from frame 1.
            // Global.lang is read on every tick, so after a language toggle the frames come from
            // the new language's set.
            countFlag++;
            if (countFlag > 10)
            {
                _timerFlag.Stop();
                countFlag = 0;
            }
            else
            {
                imgFlag.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + Global.lang + "_flag" + countFlag + ".png", UriKind.Relative));
            }
        }

        // Loading ==================================================
        private void _timerLoading_Tick(object sender, EventArgs e)
        {
            // Both counters advance every 50 ms. When countloading is outside 1..9 it snaps back
            // to 1: the first tick after a start moves -10 to -9 and shows l1, frames l2 to l9
            // follow, and the tenth tick wraps to l1 again.
            loadingTicks++; countloading++;
            if ((countloading > 0) && (countloading < 10))
            {
                imgLoading.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/l" + countloading + ".png", UriKind.Relative));
            }
            else
            {
                countloading = 1;
                imgLoading.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/l1.png", UriKind.Relative));
            }
            // After 30 ticks, about 1.5 s, the overlay hides, both counters return to their start
            // values so a later run behaves the same, and the looped menu music starts.
            if (loadingTicks >= 30)
            {
                loadingTicks = 0;
                countloading=-10;
                _timerLoading.Stop();
                grdLoading.Visibility = Visibility.Collapsed;
                PlaySoundEF("audio/music1.wav");
            }
        }

        // Frog animation by rank --------------------------------
        private void _timerEchKeu_Tick(object sender, EventArgs e)
        {
            // Rank 1 (Global.Cua 1): RandomNumber(0, 3) returns 0, 1 or 2, so two beats in three
            // play the croak and start the big frog run.
            if (Global.Cua == 1)
            {
                if (RandomNumber(0, 3) != 1)
                {
                    PlaySoundEF2("audio/ech1.wav");
                    _timerEch.Start();
                }
            }
            else if ((Global.Cua > 1) && (Global.Cua < 6))
            {
                // Ranks 2 to 5: RandomNumber(2, 5) gives 2, 3 or 4. A 2 plays eye set 2 for 15
                // frames, a 3 plays eye set 3 for 9 frames, and a 4 leaves the frog still;
                // resetting countEch2 to 0 makes each run begin at frame 1.
                int random = RandomNumber(2, 5);
                if (random == 2)
                {
                    MaxeysFrog2 = 15;
                    countEch2 = 0;
                    TypeEyeFrog2 = 2;
                    _timerEch2.Start();
                }
                else if (random == 3)
                {
                    MaxeysFrog2 = 9;
                    countEch2 = 0;
                    TypeEyeFrog2 = 3;
                    _timerEch2.Start();
                }
            }
            else if (Global.Cua == 6)
            {
                // Rank 6: RandomNumber(1, 8) gives 1 to 7. A 2 or 3 animates the sumo eye; a 4, 5
                // or 6 picks queen eye set 1, 2 or 3 with 6, 16 or 9 frames; a 1 or 7 does nothing
                // this beat.
                int random = RandomNumber(1, 8);
                if (random == 2)
                {
                    MaxeysFrog3 = 15;
                    countEch3 = 0;
                    TypeEyeFrog3 = 2;
                    _timerEch3.Start();
                }
                else if (random == 3)
                {
                    MaxeysFrog3 = 9;
                    countEch3 = 0;
                    TypeEyeFrog3 = 3;
                    _timerEch3.Start();
                }
                else if (random == 4)
                {
                    MaxeysQueen = 6;
                    countQueen = 0;
                    TypeEyeQueen = 1;
                    _timerQueen.Start();
                }
                else if (random == 5)
                {
                    MaxeysQueen = 16;
                    countQueen = 0;
                    TypeEyeQueen = 2;
                    _timerQueen.Start();
                }
                else if (random == 6)
                {
                    MaxeysQueen = 9;
                    countQueen = 0;
                    TypeEyeQueen = 3;
                    _timerQueen.Start();
                }
            }
        }

        private void _timerQueen_Tick(object sender, EventArgs e)
        {
            // Shows frames 1 to MaxeysQueen of set TypeEyeQueen, one per 40 ms tick. The tick
            // after the last frame puts frame 1 back and stops the timer, so with MaxeysQueen 6
            // there are seven ticks and the eye ends on frame 1.
            countQueen++;
            if (countQueen > MaxeysQueen)
            {
                countQueen = 1;
                imgQueenEye.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/queeneye" + TypeEyeQueen.ToString() + "_" + countQueen + ".png", UriKind.Relative));
                _timerQueen.Stop();
            }
            else
            {
                imgQueenEye.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/queeneye" + TypeEyeQueen.ToString() + "_" + countQueen + ".png", UriKind.Relative));
            }
        }

        private void _timerEch3_Tick(object sender, EventArgs e)
        {
            // Same frame run as the queen, at 30 ms per tick, on imgFrogEye2 with sumo_eye images;
            // a 15-frame run takes 16 ticks, about 0.5 s.
            countEch3++;
            if (countEch3 > MaxeysFrog3)
            {
                countEch3 = 1;
                imgFrogEye2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/sumo_eye" + TypeEyeFrog3.ToString() + "_" + countEch3 + ".png", UriKind.Relative));
                _timerEch3.Stop();
            }
            else
            {
                imgFrogEye2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/sumo_eye" + TypeEyeFrog3.ToString() + "_" + countEch3 + ".png", UriKind.Relative));
            }
        }

        private void _timerEch2_Tick(object sender, EventArgs e)
        {
            // Same run for imgFrogEye1 at 35 ms per tick; TypeEyeFrog2 and MaxeysFrog2 come from
            // _timerEchKeu_Tick.
            countEch2++;
            if (countEch2 > MaxeysFrog2)
            {
                countEch2 = 1;
                imgFrogEye1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/sumo_eye" + TypeEyeFrog2.ToString() + "_" + countEch2 + ".png", UriKind.Relative));
                _timerEch2.Stop();
            }
            else
            {
                imgFrogEye1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/sumo_eye" + TypeEyeFrog2.ToString() + "_" + countEch2 + ".png", UriKind.Relative));
            }
        }

        private void _timerEch_Tick(object sender, EventArgs e)
        {
            // countEch runs 2 to 16 and shows BigFrog{LevelEch}_lv2 to _lv16. At 17 it returns to
            // 1, restores the _lv2 rest frame that Loaded also sets, and stops. Global.LevelEch is
            // read on every tick as part of the image path.
            countEch++;
            if (countEch > 16)
            {
                countEch = 1;
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/BigFrog" + Global.LevelEch + "_lv2.png", UriKind.Relative));
                _timerEch.Stop();
            }
            else
            {
                imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/BigFrog" + Global.LevelEch + "_lv" + countEch + ".png", UriKind.Relative));
            }
        }

        // Sound ==============================================================
        /// <summary>
        /// Load sound
        /// </summary>
        /// <param name="SoundFilePath"></param>
        /// <param name="Sound"></param>
        private void LoadSoundEF(string SoundFilePath, out SoundEffect Sound)
        {
            // Reads a packaged WAV through the application resource stream and decodes it into a
            // SoundEffect. Application.GetResourceStream yields null for an unknown path, so the
            // Stream access then throws NullReferenceException; the catch leaves Sound null. Other
            // exceptions, such as a decode failure, propagate to the caller.
            Sound = null;
            try
            {
                StreamResourceInfo StreamInfo = Application.GetResourceStream(new Uri(SoundFilePath, UriKind.Relative));
                Sound = SoundEffect.FromStream(StreamInfo.Stream);
                StreamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
                return;
            }
        }
        /// <summary>
        /// Load sound instance
        /// </summary>
        /// <param name="SoundFilePath"></param>
        /// <param name="Sound"></param>
        /// <param name="SoundInstance"></param>
        private void LoadSoundInstanceEF(string SoundFilePath, out SoundEffect Sound, out SoundEffectInstance SoundInstance)
        {
            // Loads the effect and creates one playable instance from it. When loading left Sound
            // null, CreateInstance throws NullReferenceException, and the catch leaves both
            // outputs null.
            Sound = null;
            SoundInstance = null;
            try
            {
                LoadSoundEF(SoundFilePath, out Sound);
                SoundInstance = Sound.CreateInstance();
            }
            catch (NullReferenceException)
            {
                return;
            }
        }
        /// <summary>
        /// Play Sound
        /// </summary>
        /// <param name="filename"></param>
        private void PlaySoundEF(String filename)
        {
            // Does nothing while Global.sound is off. Otherwise it loads a fresh effect into slot
            // one, sets full volume (1 is the maximum) and loops it; the previous pair in the
            // fields is replaced without being stopped here.
            if (Global.sound)
            {
                LoadSoundInstanceEF(filename, out ambienceSoundEF, out ambienceInstanceEF);
                ambienceInstanceEF.Volume = 1f;//Maximum volume is 1
                ambienceInstanceEF.IsLooped = true;// Y/o is Looped?
                ambienceInstanceEF.Play();
            }
        }

        private void LoadSoundEF2(string SoundFilePath2, out SoundEffect Sound2)
        {
            // Same loading rules as LoadSoundEF, kept separate for the effect slot.
            Sound2 = null;
            try
            {
                StreamResourceInfo StreamInfo = Application.GetResourceStream(new Uri(SoundFilePath2, UriKind.Relative));
                Sound2 = SoundEffect.FromStream(StreamInfo.Stream);
                StreamInfo.Stream.Close();
            }
            catch (NullReferenceException)
            {
                return;
            }
        }
        private void LoadSoundInstanceEF2(string SoundFilePath2, out SoundEffect Sound2, out SoundEffectInstance SoundInstance2)
        {
            // Same as LoadSoundInstanceEF, for the effect slot.
            Sound2 = null;
            SoundInstance2 = null;
            try
            {
                LoadSoundEF2(SoundFilePath2, out Sound2);
                SoundInstance2 = Sound2.CreateInstance();
            }
            catch (NullReferenceException)
            {
                return;
            }
        }
        private void PlaySoundEF2(String filename2)
        {
            // One-shot effect: skipped while sound is off, otherwise loaded into slot two and
            // played once at full volume. Every tap loads and decodes the WAV again.
            if (Global.sound)
            {
                LoadSoundInstanceEF2(filename2, out ambienceSoundEF2, out ambienceInstanceEF2);
                ambienceInstanceEF2.Volume = 1f;//Maximum volume is 1
                ambienceInstanceEF2.IsLooped = false;// Y/o is Looped?
                ambienceInstanceEF2.Play();
            }
        }

        private void StopPage()
        {
            // Runs before every navigation away from the menu: stops the croak scheduler and the
            // big frog run, then stops and disposes both sound slots. The empty catch absorbs
            // failures such as a slot that was never filled because sound was off; the calls run
            // in order, so one failure skips the rest.
            _timerEch.Stop();
            _timerEchKeu.Stop();
            try
            {
                ambienceInstanceEF.Stop();
                ambienceInstanceEF2.Stop();
                ambienceInstanceEF.Dispose();
                ambienceInstanceEF2.Dispose();
                ambienceSoundEF.Dispose();
                ambienceSoundEF2.Dispose();
            }
            catch
            { }
        }
        // ==================================================================================
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // BackPage names the open overlay: 0 main menu, -1 quit prompt, 1 achievements, 2
            // achievement detail, 3 high scores, 4 settings, 5 credits, 6 reset prompt, 7 level
            // select. Each press closes one layer and moves to its parent's code, so from the menu
            // the quit prompt opens and a second press closes it.
            if (BackPage == 0)
            {
                grdQuit.Visibility = Visibility.Visible;
                // Back from the menu only raises the prompt; the page is left through tblQ1_Tap.
                BackPage = -1;
            }
            else if (BackPage == 1)
            {
                // Returning to the menu restarts the croak timer that opening achievements
                // stopped.
                _timerEchKeu.Start();
                grdMainMenu.Visibility = Visibility.Visible;
                grdAchievements.Visibility = Visibility.Collapsed;
                BackPage = 0;
            }
            else if (BackPage == 2)
            {
                PlaySoundEF2("audio/tap.wav");
                grdShowAC.Visibility = Visibility.Collapsed;
                // Closing the detail card returns to the achievements list, which stayed visible
                // underneath.
                BackPage = 1;
            }
            else if (BackPage == 3)
            {
                grdHighScore.Visibility = Visibility.Collapsed;
                grdMainMenu.Visibility = Visibility.Visible;
                BackPage = 0;
            }
            else if (BackPage == 4)
            {
                grdSettings.Visibility = Visibility.Collapsed;
                grdMainMenu.Visibility = Visibility.Visible;
                BackPage = 0;
            }
            else if (BackPage == 5)
            {
                grdCredits.Visibility = Visibility.Collapsed;
                // Credits and the reset prompt sit over the settings grid, so closing either
                // returns to code 4.
                BackPage = 4;
            }
            else if (BackPage == 6)
            {
                grdReset.Visibility = Visibility.Collapsed;
                BackPage = 4;
            }
            else if (BackPage == 7)
            {
                // Leaving level select clears Global.Chooselevel, which Loaded reads, and also
                // hides a purchase overlay opened from a locked level.
                _timerEchKeu.Start();
                grdMainMenu.Visibility = Visibility.Visible;
                grdLevel.Visibility = Visibility.Collapsed;
                grdBuy.Visibility = Visibility.Collapsed;
                Global.Chooselevel = false;
                BackPage = 0;
            }

            // BackPage = -1 -----------------------------------------------------
            else if (BackPage == -1)
            {
                // The assignment after the chain also cancels every other case, so the back key
                // never leaves the page by itself, and an unmatched BackPage value changes
                // nothing.
                grdQuit.Visibility = Visibility.Collapsed;
                e.Cancel = true;
                BackPage = 0;
            }

            // End ==================
            e.Cancel = true;
        }

        private void CheckFile()
        {
            // Creates each missing file under TapTheFrog with its default first line and leaves
            // existing files untouched. bin.sys gets a six-character line, lang.sys "en",
            // sound.sys and vibrate.sys "1", high scores, scores and achievement counters "0",
            // scorelv1 to 5 an empty line, and usertime.sys "3". DocFile, LoadScore, ReadFileIMEI
            // and UpdateFile open these paths without checking, so this must run first in Loaded.
            IsolatedStorageFile dir = IsolatedStorageFile.GetUserStoreForApplication();
            if (!dir.FileExists("TapTheFrog/bin.sys"))   // Bin
            {
                // Each block creates the directory before its own write, so any single missing
                // file can be recreated on its own.
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/bin.sys", FileMode.Create, dir));
                writer.WriteLine("000000");
                writer.Close();
            }

            if (!dir.FileExists("TapTheFrog/lang.sys"))   // Language
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/lang.sys", FileMode.Create, dir));
                writer.WriteLine("en");
                writer.Close();
            }

            if (!dir.FileExists("TapTheFrog/sound.sys"))  // sound
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/sound.sys", FileMode.Create, dir));
                writer.WriteLine("1");
                writer.Close();
            }

            if (!dir.FileExists("TapTheFrog/vibrate.sys"))  // Vibrate
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/vibrate.sys", FileMode.Create, dir));
                writer.WriteLine("1");
                writer.Close();
            }

            // Lv HighscoreLevel1 -------------------
            if (!dir.FileExists("TapTheFrog/highscorelevel1.sys"))  
            {
                // Best score per minigame; CheckStar compares these with the star thresholds.
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/highscorelevel1.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv HighscoreLevel2 -------------------
            if (!dir.FileExists("TapTheFrog/highscorelevel2.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/highscorelevel2.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv HighscoreLevel3 -------------------
            if (!dir.FileExists("TapTheFrog/highscorelevel3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/highscorelevel3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv HighscoreLevel4 -------------------
            if (!dir.FileExists("TapTheFrog/highscorelevel4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/highscorelevel4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv HighscoreLevel5 -------------------
            if (!dir.FileExists("TapTheFrog/highscorelevel5.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/highscorelevel5.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv ScoreLevel1 -------------------
            if (!dir.FileExists("TapTheFrog/Scorelevel1.sys"))
            {
                // Per-minigame values that Loaded reads into Global.ScoreLevel1 to 5.
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/Scorelevel1.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv ScoreLevel2 -------------------
            if (!dir.FileExists("TapTheFrog/Scorelevel2.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/Scorelevel2.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv ScoreLevel3 -------------------
            if (!dir.FileExists("TapTheFrog/Scorelevel3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/Scorelevel3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv ScoreLevel4 -------------------
            if (!dir.FileExists("TapTheFrog/Scorelevel4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/Scorelevel4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Lv ScoreLevel5 -------------------
            if (!dir.FileExists("TapTheFrog/Scorelevel5.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/Scorelevel5.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Achievements LV1 -------------------1
            if (!dir.FileExists("TapTheFrog/AchievementsLV1Item12.sys"))
            {
                // Achievement counters per minigame. In CheckStar, Item12 feeds the first two
                // achievements through two totals, Item3 is compared with the one-game target, and
                // Item4 is only tested for nonzero.
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV1Item12.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            // 2
            if (!dir.FileExists("TapTheFrog/AchievementsLV1Item3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV1Item3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            // 3
            if (!dir.FileExists("TapTheFrog/AchievementsLV1Item4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV1Item4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Achievements LV2 ------------------- 2
            if (!dir.FileExists("TapTheFrog/AchievementsLV2Item12.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV2Item12.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV2Item3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV2Item3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV2Item4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV2Item4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Achievements LV3 ------------------- 3
            if (!dir.FileExists("TapTheFrog/AchievementsLV3Item12.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV3Item12.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV3Item3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV3Item3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV3Item4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV3Item4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Achievements LV4 ------------------- 4
            if (!dir.FileExists("TapTheFrog/AchievementsLV4Item12.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV4Item12.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV4Item3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV4Item3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV4Item4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV4Item4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Achievements LV5 ------------------ 5
            if (!dir.FileExists("TapTheFrog/AchievementsLV5Item12.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV5Item12.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV5Item3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV5Item3.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }
            if (!dir.FileExists("TapTheFrog/AchievementsLV5Item4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/AchievementsLV5Item4.sys", FileMode.Create, dir));
                writer.WriteLine("0");
                writer.Close();
            }

            // Score lv1
            if (!dir.FileExists("TapTheFrog/scorelv1.sys"))
            {
                // The leaderboard caches start as an empty line, not an empty file, so ReadLine in
                // LoadScore returns an empty string and a download follows.
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv1.sys", FileMode.Create, dir));
                writer.WriteLine("");
                writer.Close();
            }

            // Score lv2
            if (!dir.FileExists("TapTheFrog/scorelv2.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv2.sys", FileMode.Create, dir));
                writer.WriteLine("");
                writer.Close();
            }
            // Score lv3
            if (!dir.FileExists("TapTheFrog/scorelv3.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv3.sys", FileMode.Create, dir));
                writer.WriteLine("");
                writer.Close();
            }
            // Score lv4
            if (!dir.FileExists("TapTheFrog/scorelv4.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv4.sys", FileMode.Create, dir));
                writer.WriteLine("");
                writer.Close();
            }
            // Score lv5
            if (!dir.FileExists("TapTheFrog/scorelv5.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv5.sys", FileMode.Create, dir));
                writer.WriteLine("");
                writer.Close();
            }

            // usetime
            if (!dir.FileExists("TapTheFrog/usertime.sys"))
            {
                dir.CreateDirectory("TapTheFrog");
                StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/usertime.sys", FileMode.Create, dir));
                // usertime.sys also marks the first run. When it is missing it is created with 3
                // and, if Global.sound is on, the bundled video opens in landscape with pause and
                // stop controls. Global.sound here still holds its value from before Loaded reads
                // sound.sys.
                writer.WriteLine("3");
                writer.Close();
                // Show movie lan dau tien
                if (Global.sound)
                {
                    MediaPlayerLauncher mediaPlayerLauncher = new MediaPlayerLauncher();
                    mediaPlayerLauncher.Media = new Uri("DollyDo_JellyBen.wmv", UriKind.Relative);
                    mediaPlayerLauncher.Location = MediaLocationType.Install;
                    mediaPlayerLauncher.Controls = MediaPlaybackControls.Pause | MediaPlaybackControls.Stop;
                    mediaPlayerLauncher.Orientation = MediaPlayerOrientation.Landscape;
                    mediaPlayerLauncher.Show();
                }
            }
        }

        // Doc Gia tri tu file---------------------------------------------------
        private string DocFile(String filename)
        {
            // Returns the trimmed first line of TapTheFrog/{filename}.sys; for example,
            // DocFile("lang") reads lang.sys. The file must exist (FileMode.Open) and hold at
            // least one line, since ReadLine returns null at the end of the file and Trim would
            // then throw.
            string temp="";
            IsolatedStorageFile IsoStorage = IsolatedStorageFile.GetUserStoreForApplication();
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog/" + filename + ".sys", FileMode.Open, IsoStorage));
            temp = reader.ReadLine().Trim();
            reader.Close();
            IsoStorage.Dispose();
            return temp;
        }

        // Page Load
        public void CheckZuneNotifyUser()
        {
            // Runs when the phone's media player is playing music the game does not control. It
            // turns Global.sound and Global.music off, records ZunePlay and shows a notice;
            // Global.lang here is whatever it held before Loaded reads lang.sys. Both sound slots
            // are then stopped, and the empty catch covers slots that are still null.
            if (MediaPlayer.State == MediaState.Playing && !MediaPlayer.GameHasControl)
            {
                Global.sound = false;
                Global.music = false;
                ZunePlay = true;
                string message = "Zune is currently playing music.\nTap The Frog needs to stop Zune to play sound.\nPlease click Ok to continue and disable sound in game";
                if(Global.lang=="vi")
                    message = "Zune thì đang phát nhạc.\nTap The Frog cần dừng Zune để phát âm thanh.\nVui lòng click Ok để tiếp tục và vô hiệu hóa âm thanh trong trò chơi"; 
                MessageBox.Show(string.Format(message));
                try
                {
                    ambienceInstanceEF.Stop();
                    ambienceInstanceEF2.Stop();
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Runs on every load of the page, including returns from game pages. In order, it checks
        /// outside music, adjusts the lock-screen flag, ensures the files exist, reads the
        /// language, derives the device number, reads and checks the stored key, and starts the
        /// one-time network lookups. It then reads sound and vibrate, applies texts, picks the
        /// loading or music path and the menu or level view, loads scores and counters, and finally
        /// computes stars; later steps rely on earlier ones.
        /// </summary>
        private void PhoneApplicationPage_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Check Zune play
            CheckZuneNotifyUser();

            // Keep screen
            bool isPhoneLockingEnabled = !ApplicationIdleModeHelper.Current.RunsUnderLock;
            // isPhoneLockingEnabled is the opposite of the current run-under-lock flag. When it is
            // true, the agreement flag is set before that value is written back.
            if (isPhoneLockingEnabled)
            {
                if (!ApplicationIdleModeHelper.Current.HasUserAgreedToRunUnderLock)
                {
                    ApplicationIdleModeHelper.Current.HasUserAgreedToRunUnderLock = true;
                }
            }
            //Set the IdelAgent to keep the screen on, even if locked
            ApplicationIdleModeHelper.Current.RunsUnderLock = isPhoneLockingEnabled;

            // The files must exist before any DocFile call below.
            CheckFile();
            Global.lang = DocFile("lang");
            // GetVirtualIMEI needs val from the constructor and ReadFileIMEI loads Keycode; both
            // must run before the key checks.
            GetVirtualIMEI();
            ReadFileIMEI();
            // The second constant is tried only when the first did not match.
            checkMasterNormalKey(31201216260708L);
            if (reg == false) checkMasterNormalKey(11250811201313L);
            // Only a successful location reply sets Global.strLocation, so these three requests
            // run on every load until one such reply arrives.
            if (Global.strLocation == "")
            {
                checkLocation();
                GetMarketOnline();
                GetSynTaxSMS();
            }
            // Doc file sound
            if (!ZunePlay)
            {
                // Skipped when outside music was found, so sound stays off on this page even when
                // sound.sys holds "1".
                if (DocFile("sound") == "1") Global.sound = true;
                else Global.sound = false;
            }
            // Doc file vibrate
            if (DocFile("vibrate") == "1") Global.vibrate = true;
            else Global.vibrate = false;

            // Shows the last flag frame for the current language; any value other than "vi" uses
            // the English flag.
            if (Global.lang == "vi") imgFlag.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/vi_flag10.png", UriKind.Relative));
            else imgFlag.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/en_flag10.png", UriKind.Relative));

            LoadLang();
            // Rest frame of the big frog, the same frame _timerEch_Tick returns to.
            imgEch.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/BigFrog" + Global.LevelEch + "_lv2.png", UriKind.Relative));
           
            // Loading
            if (!Global.GameLoading)
            {
                // Global.GameLoading limits the loading overlay to the first load of the app
                // session, and the overlay's last tick starts the music. Later loads start the
                // music here instead.
                Global.GameLoading = true;
                grdLoading.Visibility = Visibility.Visible;
                _timerLoading.Start();
            }
            else PlaySoundEF("audio/music1.wav");

            // Hien Chon Level ----------------------------
            if (!Global.Chooselevel)
            {
                // With Global.Chooselevel false the menu shows and the croak timer runs; otherwise
                // level select reopens with back code 7 and the croak timer stays off.
                grdMainMenu.Visibility = Visibility.Visible;
                _timerEchKeu.Start();
                BackPage = 0;
            }
            else
            {
                grdMainMenu.Visibility = Visibility.Collapsed;
                grdLevel.Visibility = Visibility.Visible;
                BackPage = 7;
            }

            // Load diem so cac cap--------------------
            Global.HighscoreLevel1 = int.Parse(DocFile("highscorelevel1"));
            // int.Parse throws on text that is not a whole number, so these files must hold only
            // digits after trimming.
            Global.HighscoreLevel2 = int.Parse(DocFile("highscorelevel2"));
            Global.HighscoreLevel3 = int.Parse(DocFile("highscorelevel3"));
            Global.HighscoreLevel4 = int.Parse(DocFile("highscorelevel4"));
            Global.HighscoreLevel5 = int.Parse(DocFile("highscorelevel5"));

            // -------
            Global.ScoreLevel1 = int.Parse(DocFile("Scorelevel1"));
            Global.ScoreLevel2 = int.Parse(DocFile("Scorelevel2"));
            Global.ScoreLevel3 = int.Parse(DocFile("Scorelevel3"));
            Global.ScoreLevel4 = int.Parse(DocFile("Scorelevel4"));
            Global.ScoreLevel5 = int.Parse(DocFile("Scorelevel5"));


            // ---------------------
            Global.AchievementsLV1Item12 = int.Parse(DocFile("AchievementsLV1Item12"));
            Global.AchievementsLV1Item3 = int.Parse(DocFile("AchievementsLV1Item3"));
            Global.AchievementsLV1Item4 = int.Parse(DocFile("AchievementsLV1Item4"));

            Global.AchievementsLV2Item12 = int.Parse(DocFile("AchievementsLV2Item12"));
            Global.AchievementsLV2Item3 = int.Parse(DocFile("AchievementsLV2Item3"));
            Global.AchievementsLV2Item4 = int.Parse(DocFile("AchievementsLV2Item4"));


            Global.AchievementsLV3Item12 = int.Parse(DocFile("AchievementsLV3Item12"));
            Global.AchievementsLV3Item3 = int.Parse(DocFile("AchievementsLV3Item3"));
            Global.AchievementsLV3Item4 = int.Parse(DocFile("AchievementsLV3Item4"));


            Global.AchievementsLV4Item12 = int.Parse(DocFile("AchievementsLV4Item12"));
            Global.AchievementsLV4Item3 = int.Parse(DocFile("AchievementsLV4Item3"));
            Global.AchievementsLV4Item4 = int.Parse(DocFile("AchievementsLV4Item4"));


            Global.AchievementsLV5Item12 = int.Parse(DocFile("AchievementsLV5Item12"));
            Global.AchievementsLV5Item3 = int.Parse(DocFile("AchievementsLV5Item3"));
            Global.AchievementsLV5Item4 = int.Parse(DocFile("AchievementsLV5Item4"));

            Global.UseClock = int.Parse(DocFile("usertime"));

            // The star image arrays are built here, after InitializeComponent has created the
            // controls. CheckStar and tblRS_Tap index them from 0 to 4, so both need Loaded to
            // have run.
            imgLevel1Star = new Image[] { imgLV1Star1, imgLV1Star2, imgLV1Star3, imgLV1Star4, imgLV1Star5 };
            imgLevel2Star = new Image[] { imgLV2Star1, imgLV2Star2, imgLV2Star3, imgLV2Star4, imgLV2Star5 };
            imgLevel3Star = new Image[] { imgLV3Star1, imgLV3Star2, imgLV3Star3, imgLV3Star4, imgLV3Star5 };
            imgLevel4Star = new Image[] { imgLV4Star1, imgLV4Star2, imgLV4Star3, imgLV4Star4, imgLV4Star5 };
            imgLevel5Star = new Image[] { imgLV5Star1, imgLV5Star2, imgLV5Star3, imgLV5Star4, imgLV5Star5 };

            // Runs last because it needs the high scores, the counters and the star arrays loaded
            // above.
            CheckStar();
        }

        // Lay IP ----------------------------------------------
        private void checkLocation()
        {
            // Starts an asynchronous download; the reply is handled later in
            // webClientGetLocation_OpenReadCompleted.
            WebClient webClientGetLocation = new WebClient();
            webClientGetLocation.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetLocation_OpenReadCompleted);
            webClientGetLocation.OpenReadAsync(new Uri("http://frogstudio.example/api/tapthefrog2/ip.php", UriKind.Absolute));
        }
        /// <summary>
        /// Any failure, including a failed request that surfaces when e.Result is read, ends in the
        /// empty catch and leaves Global.Location and Global.strLocation unchanged.
        /// </summary>
        private void webClientGetLocation_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                string countryKey = "geoplugin_countryName";
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string s = sr.ReadToEnd();
                sr.Close();
                // Finds the country key and starts 27 characters after its first character, which
                // skips the 21-character key and 6 more. For example, a key at index 100 gives
                // text from index 127 up to the next newline. When the key is missing, IndexOf
                // gives -1, i becomes 26, and the thrown FormatException lands in the catch.
                int i = s.IndexOf(countryKey) + 27;
                if (i < 27) throw new FormatException();
                Global.Location = s.Substring(i).Split('\n')[0].Trim();
                // Storing the whole reply marks the lookup as done for later loads.
                Global.strLocation = s;
            }
            catch
            {
            }
        }

        // Check Marketplace -------------------------------------------
        private void GetMarketOnline()
        {
            // Asks the server for the purchase status; webClientGetMarketOnline_OpenReadCompleted
            // handles the reply.
            WebClient webClientGetMarketOnline = new WebClient();
            webClientGetMarketOnline.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetMarketOnline_OpenReadCompleted);
            webClientGetMarketOnline.OpenReadAsync(new Uri("http://frogstudio.example/api/tapthefrog2/checkmk.php", UriKind.Absolute));
        }
        private void webClientGetMarketOnline_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string s = sr.ReadToEnd();
                marketTest = s.Trim();
                // Only a trimmed body of exactly "0" changes anything: it sets Global.reg, which
                // opens levels 3 to 6 just as a matching key does. Other replies and failures
                // leave Global.reg as it was.
                if (marketTest == "0") Global.reg = true;
            }
            catch
            {
            }
        }

        // Get syntax sms
        private void GetSynTaxSMS()
        {
            // Fetches the SMS syntax and port, which this page only stores in Global.
            WebClient webClientGetSynTax = new WebClient();
            webClientGetSynTax.OpenReadCompleted += new OpenReadCompletedEventHandler(webClientGetSynTaxSMS_OpenReadCompleted);
            webClientGetSynTax.OpenReadAsync(new Uri("http://frogstudio.example/baokim/windowsphone/tapthefrog.php", UriKind.Absolute));
        }
        private void webClientGetSynTaxSMS_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string s = sr.ReadToEnd();
                string temp = "";
                temp = s.Trim();
                // The body is split on '~': the first part goes to Global.syntaxsms and the second
                // to Global.portsms, so "ABC~123" gives "ABC" and "123". With no '~', the second
                // index throws after syntaxsms is already set, and the catch keeps that partial
                // result.
                string[] x = temp.Split('~');
                Global.syntaxsms = x[0];
                Global.portsms = x[1];
            }
            catch
            {
            }
        }

        // Page Level============================================================================
        private void imgEch_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Tapping the big frog opens level select. The croak timer stops while the menu is
            // hidden, and BackPage 7 lets the back key return to the menu.
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            _timerEchKeu.Stop();
            grdMainMenu.Visibility = Visibility.Collapsed;
            grdLevel.Visibility = Visibility.Visible;
            BackPage = 7;
        }
        // Set Round
        private void setRoundLevel(int index)
        {
            // Marks the page dots for the level pivot. Index 0 to 8 shows radio2 on
            // imgRadio{index+1} and radio1 on the other eight, 9 and 10 show all nine as radio1,
            // and any other index only plays the tap sound.
            PlaySoundEF2("audio/tap.wav");
            if (index == 0)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 1)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 2)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 3)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 4)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 5)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 6)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 7)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 8)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
            }
            else if (index == 9)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 10)
            {
                imgRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio7.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio8.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgRadio9.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
        }
    
        private void PV1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Fires whenever the level pivot changes page, so every swipe plays the tap effect
            // too.
            setRoundLevel(PV1.SelectedIndex);
        }

        private void Level1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The first minigame has no star or purchase gate. Clearing Chooselevel resets the
            // flag Loaded reads, and StopPage releases the menu sound and timers before leaving.
            PlaySoundEF2("audio/tap.wav");
            grdLevel.Visibility = Visibility.Collapsed;
            Global.Chooselevel = false;
            StopPage();
            NavigationService.Navigate(new Uri("/Game1.xaml", UriKind.Relative));
        }
        // For vibrate---------------------------------------------------------------------------
        private void Vibrate()
        {
            // Buzzes for 100 ms, only when Global.vibrate is on; the press handlers of the buttons
            // call it.
            if (Global.vibrate) vc.Start(TimeSpan.FromMilliseconds(100));
        }

        // IMagenav ----------------------------------------------------
        private void imgBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Buttons follow one pattern: MouseLeftButtonDown plays the tap effect, vibrates and
            // shows the pressed image (suffix 2), MouseLeave restores the normal image (suffix 1),
            // and Tap performs the action.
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
            // Same result as the back key in code 7, except that the purchase overlay is not
            // hidden here.
            _timerEchKeu.Start();
            grdMainMenu.Visibility = Visibility.Visible;
            grdLevel.Visibility = Visibility.Collapsed;
            Global.Chooselevel = false;
            BackPage = 0;
        }

        private void imgCup_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgCup.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonscup2.png", UriKind.Relative));
        }

        private void imgCup_MouseLeave(object sender, MouseEventArgs e)
        {
            imgCup.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonscup1.png", UriKind.Relative));
        }

        private void imgCup_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Opens achievements; the croak timer stops while the menu is hidden and restarts on
            // the way back.
            _timerEchKeu.Stop();
            grdMainMenu.Visibility = Visibility.Collapsed;
            grdAchievements.Visibility = Visibility.Visible;
            BackPage = 1;
        }

        private void imgSettings_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgSettings.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonssetting2.png", UriKind.Relative));
        }

        private void imgSettings_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSettings.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonssetting1.png", UriKind.Relative));
        }

        private void imgSettings_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Opens settings without stopping the croak timer, unlike the achievements and level
            // views.
            grdMainMenu.Visibility = Visibility.Collapsed;
            grdSettings.Visibility = Visibility.Visible;
            BackPage = 4;
        }

        private void imgShop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgShop.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonshouse2.png", UriKind.Relative));
        }

        private void imgShop_MouseLeave(object sender, MouseEventArgs e)
        {
            imgShop.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonshouse1.png", UriKind.Relative));
        }

        private void imgShop_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }


        // Settings page
        private void imgLang_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The settings bars give press feedback here; the tbl*2 text blocks over them give the
            // same feedback on these bar images and carry the settings actions.
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgLang.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void imgLang_MouseLeave(object sender, MouseEventArgs e)
        {
            imgLang.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void imgLang_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }
        // Image sound
        private void imgSound_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgSound.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void imgSound_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSound.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void imgSound_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }
        // Image vibrate
        private void imgVibrate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgVibrate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void imgVibrate_MouseLeave(object sender, MouseEventArgs e)
        {
            imgVibrate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void imgVibrate_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }
        // Image about
        private void imgAbout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAbout.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void imgAbout_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAbout.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void imgAbout_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }
        // Reset
        private void imgReset_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void imgReset_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void imgReset_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }

        // IMage backsetting
        private void imgSettingsBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgSettingsBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.Relative));
        }

        private void imgSettingsBack_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSettingsBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.Relative));
        }

        private void imgSettingsBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 4.
            grdSettings.Visibility = Visibility.Collapsed;
            grdMainMenu.Visibility = Visibility.Visible;
            BackPage = 0;
        }

        private void imgMovie_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgMovie.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsvideo2.png", UriKind.Relative));
        }

        private void imgMovie_MouseLeave(object sender, MouseEventArgs e)
        {
            imgMovie.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsvideo1.png", UriKind.Relative));
        }

        private void imgMovie_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Plays the bundled video from the install folder in landscape with pause and stop
            // controls. This is the same launch CheckFile makes on the first run, but here
            // Global.sound is not checked.
            MediaPlayerLauncher mediaPlayerLauncher = new MediaPlayerLauncher();
            mediaPlayerLauncher.Media = new Uri("DollyDo_JellyBen.wmv", UriKind.Relative);
            mediaPlayerLauncher.Location = MediaLocationType.Install;
            mediaPlayerLauncher.Controls = MediaPlaybackControls.Pause | MediaPlaybackControls.Stop;
            mediaPlayerLauncher.Orientation = MediaPlayerOrientation.Landscape;
            mediaPlayerLauncher.Show();
        }

        // Update file ----------------------------------------------
        private void UpdateFile(String filename, string strvalue)
        {
            // Replaces TapTheFrog/{filename}.sys with a single line holding strvalue by deleting
            // the file and creating it again. DeleteFile throws when the file is missing, so this
            // relies on CheckFile having created every name passed here.
            IsolatedStorageFile dir = IsolatedStorageFile.GetUserStoreForApplication();
            dir.DeleteFile("TapTheFrog/" + filename + ".sys");
            StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/" + filename + ".sys", FileMode.Create, dir));
            writer.WriteLine(strvalue);
            writer.Close();
            dir.Dispose();
        }
        // Settings text -----------------------------------------------
        private void tblLang2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The text over the language bar gives the same press feedback on imgLang.
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgLang.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void tblLang2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgLang.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void tblLang2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Flips between "vi" and "en", and any other stored value becomes "vi". The flag
            // animation, the saved file and LoadLang all read the new Global.lang.
            if (Global.lang == "vi") Global.lang = "en";
            else Global.lang = "vi";
            _timerFlag.Start();
            UpdateFile("lang", Global.lang);
            LoadLang();
        }

        private void tblSound2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgSound.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void tblSound2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgSound.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void tblSound2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Flips Global.sound, refreshes the labels so the sound line shows the new state, and
            // saves "1" or "0". Turning sound off stops both current slots; turning it on starts
            // the looped music through PlaySoundEF, which now sees sound enabled.
            Global.sound = !Global.sound;
            LoadLang();
            string temp = "1";
            if (!Global.sound)
            {
                ambienceInstanceEF.Stop();
                ambienceInstanceEF2.Stop();
                temp = "0";
            }
            else
            {
                PlaySoundEF("audio/music1.wav");
                temp = "1";
            }
            UpdateFile("sound", temp);
        }

        private void tblVibrate2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgVibrate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void tblVibrate2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgVibrate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void tblVibrate2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Flips Global.vibrate, refreshes the labels and saves "1" or "0"; Vibrate reads the
            // flag on every press.
            Global.vibrate = !Global.vibrate;
            LoadLang();
            string temp = "1";
            if (!Global.vibrate) temp = "0";
            UpdateFile("vibrate", temp);
        }

        private void tblAbout2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgAbout.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void tblAbout2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgAbout.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void tblAbout2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Credits open over settings; the back key or the close button returns to code 4.
            grdCredits.Visibility = Visibility.Visible;
            BackPage = 5;
        }

        private void tblReset2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings2.png", UriKind.Relative));
        }

        private void tblReset2_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/barsettings1.png", UriKind.Relative));
        }

        private void tblReset2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Shows the reset prompt; tblRS_Tap confirms it and tblCancel_Tap dismisses it.
            grdReset.Visibility = Visibility.Visible;
            BackPage = 6;
        }

        private void Level2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Needs Global.TotalStar to reach Global.DKMoKhoa[0], but no purchase; below the
            // threshold the tap does nothing. The high score is read again from its file so Global
            // holds the saved value when the game page opens.
            if (Global.TotalStar >= Global.DKMoKhoa[0])
            {
                Global.HighscoreLevel2 = int.Parse(DocFile("highscorelevel2"));
                PlaySoundEF2("audio/tap.wav");
                grdLevel.Visibility = Visibility.Collapsed;
                Global.Chooselevel = false;
                StopPage();
                NavigationService.Navigate(new Uri("/Game2.xaml", UriKind.Relative));
            }
        }

        private void Level3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Levels 3 to 6 need both their star threshold (DKMoKhoa[1] to [4]) and Global.reg.
            // With enough stars but no registration, the purchase overlay grdBuy opens instead;
            // with too few stars nothing happens.
            if (Global.TotalStar >= Global.DKMoKhoa[1])
            {

                if (Global.reg)
                {
                    Global.HighscoreLevel3 = int.Parse(DocFile("highscorelevel3"));
                    PlaySoundEF2("audio/tap.wav");
                    grdLevel.Visibility = Visibility.Collapsed;
                    Global.Chooselevel = false;
                    StopPage();
                    NavigationService.Navigate(new Uri("/Game3.xaml", UriKind.Relative));
                }
                else
                {
                    // Show purchase package
                    grdBuy.Visibility = Visibility.Visible;
                }
            }
        }

        private void Level4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.TotalStar >= Global.DKMoKhoa[2])
            {

                if (Global.reg)
                {
                    Global.HighscoreLevel4 = int.Parse(DocFile("highscorelevel4"));
                    PlaySoundEF2("audio/tap.wav");
                    grdLevel.Visibility = Visibility.Collapsed;
                    Global.Chooselevel = false;
                    StopPage();
                    NavigationService.Navigate(new Uri("/Game4.xaml", UriKind.Relative));
                }
                else
                {
                    // Show purchase package
                    grdBuy.Visibility = Visibility.Visible;
                }

            }
        }

        private void Level5_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.TotalStar >= Global.DKMoKhoa[3])
            {

                if (Global.reg)
                {
                    Global.HighscoreLevel5 = int.Parse(DocFile("highscorelevel5"));
                    PlaySoundEF2("audio/tap.wav");
                    grdLevel.Visibility = Visibility.Collapsed;
                    Global.Chooselevel = false;
                    StopPage();
                    NavigationService.Navigate(new Uri("/Game5.xaml", UriKind.Relative));
                }
                else
                {
                    // Show purchase package
                    grdBuy.Visibility = Visibility.Visible;
                }
            }
        }

        private void Level6_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Unlike levels 2 to 5, no high score is read again before Game6 opens.
            if (Global.TotalStar >= Global.DKMoKhoa[4])
            {

                if (Global.reg)
                {
                    PlaySoundEF2("audio/tap.wav");
                    grdLevel.Visibility = Visibility.Collapsed;
                    Global.Chooselevel = false;
                    StopPage();
                    NavigationService.Navigate(new Uri("/Game6.xaml", UriKind.Relative));
                }
                else
                {
                    // Show purchase package
                    grdBuy.Visibility = Visibility.Visible;
                }
            }
        }

        // Grd Achievements
        private void imgACBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgACBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.Relative));
        }

        private void imgACBack_MouseLeave(object sender, MouseEventArgs e)
        {
            imgACBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.Relative));
        }

        private void imgACBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 1.
            _timerEchKeu.Start();
            grdMainMenu.Visibility = Visibility.Visible;
            grdAchievements.Visibility = Visibility.Collapsed;
            BackPage = 0;
        }

        private void PVAC1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            // The achievements pivot has two pages, and the radio pair marks the one shown; any
            // other index leaves the radios unchanged.
            if (PVAC1.SelectedIndex == 0)
            {
                imgACRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgACRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (PVAC1.SelectedIndex == 1)
            {
                imgACRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgACRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
            }
        }

        private void imgACClose_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 2.
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            grdShowAC.Visibility = Visibility.Collapsed;
            BackPage = 1;
        }

        // Show Achievements
        private void ShowDetailAC(string text1, string text2, string imagefilename, bool unlock)
        {
            // Fills the detail card: the title and the task text each go to both text block
            // copies. The image is the achievement's own picture only when unlock is true,
            // otherwise the shared locked picture. BackPage 2 makes the back key close only the
            // card.
            Vibrate();
            PlaySoundEF2("audio/tap.wav");
            tblTitleAC1.Text = text1;
            tblTitleAC2.Text = text1;
            tblDetailsAC1.Text = text2;
            tblDetailsAC2.Text = text2;
            if (unlock)
                imgShowAC.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/" + imagefilename + ".png", UriKind.Relative));
            else imgShowAC.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementsNon.png", UriKind.Relative));
            grdShowAC.Visibility = Visibility.Visible;
            BackPage = 2;
        }

        // Achievements1
        private void imgAchie1_1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Each achievement tap passes one index into the title and task arrays of the current
            // language, together with the image name and the flag CheckStar set; languages other
            // than "vi" use English.
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements1[0], vi_Text_NhiemVu1[0], "AchievementLV1Item1", ac1_1);
            else ShowDetailAC(en_Text_UnlockAchievements1[0], en_Text_NhiemVu1[0], "AchievementLV1Item1", ac1_1);
        }

        private void imgAchie1_2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements1[1], vi_Text_NhiemVu1[1], "AchievementLV1Item2", ac1_2);
            else ShowDetailAC(en_Text_UnlockAchievements1[1], en_Text_NhiemVu1[1], "AchievementLV1Item2", ac1_2);
        }

        private void imgAchie1_3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements1[2], vi_Text_NhiemVu1[2], "AchievementLV1Item3", ac1_3);
            else ShowDetailAC(en_Text_UnlockAchievements1[2], en_Text_NhiemVu1[2], "AchievementLV1Item3", ac1_3);
        }

        private void imgAchie1_4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements1[3], vi_Text_NhiemVu1[3], "AchievementLV1Item4", ac1_4);
            else ShowDetailAC(en_Text_UnlockAchievements1[3], en_Text_NhiemVu1[3], "AchievementLV1Item4", ac1_4);
        }

        // Achievements2
        private void imgAchie2_1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Paint the Frog achievements, using flags ac2_1 to ac2_4.
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements2[0], vi_Text_NhiemVu2[0], "AchievementLV2Item1", ac2_1);
            else ShowDetailAC(en_Text_UnlockAchievements2[0], en_Text_NhiemVu2[0], "AchievementLV2Item1", ac2_1);
        }

        private void imgAchie2_2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements2[1], vi_Text_NhiemVu2[1], "AchievementLV2Item2", ac2_2);
            else ShowDetailAC(en_Text_UnlockAchievements2[1], en_Text_NhiemVu2[1], "AchievementLV2Item2", ac2_2);
        }

        private void imgAchie2_3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements2[2], vi_Text_NhiemVu2[2], "AchievementLV2Item3", ac2_3);
            else ShowDetailAC(en_Text_UnlockAchievements2[2], en_Text_NhiemVu2[2], "AchievementLV2Item3", ac2_3);
        }

        private void imgAchie2_4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements2[3], vi_Text_NhiemVu2[3], "AchievementLV2Item4", ac2_4);
            else ShowDetailAC(en_Text_UnlockAchievements2[3], en_Text_NhiemVu2[3], "AchievementLV2Item4", ac2_4);
        }

        // Achievements3
        private void imgAchie3_1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Launch the Frog achievements, using flags ac3_1 to ac3_4.
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements3[0], vi_Text_NhiemVu3[0], "AchievementLV3Item1", ac3_1);
            else ShowDetailAC(en_Text_UnlockAchievements3[0], en_Text_NhiemVu3[0], "AchievementLV3Item1", ac3_1);
        }

        private void imgAchie3_2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements3[1], vi_Text_NhiemVu3[1], "AchievementLV3Item2", ac3_2);
            else ShowDetailAC(en_Text_UnlockAchievements3[1], en_Text_NhiemVu3[1], "AchievementLV3Item2", ac3_2);
        }

        private void imgAchie3_3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements3[2], vi_Text_NhiemVu3[2], "AchievementLV3Item3", ac3_3);
            else ShowDetailAC(en_Text_UnlockAchievements3[2], en_Text_NhiemVu3[2], "AchievementLV3Item3", ac3_3);
        }

        private void imgAchie3_4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements3[3], vi_Text_NhiemVu3[3], "AchievementLV3Item4", ac3_4);
            else ShowDetailAC(en_Text_UnlockAchievements3[3], en_Text_NhiemVu3[3], "AchievementLV3Item4", ac3_4);
        }

        // Achievements4
        private void imgAchie4_1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Feed the Frog achievements, using flags ac4_1 to ac4_4.
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements4[0], vi_Text_NhiemVu4[0], "AchievementLV4Item1", ac4_1);
            else ShowDetailAC(en_Text_UnlockAchievements4[0], en_Text_NhiemVu4[0], "AchievementLV4Item1", ac4_1);
        }

        private void imgAchie4_2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements4[1], vi_Text_NhiemVu4[1], "AchievementLV4Item2", ac4_2);
            else ShowDetailAC(en_Text_UnlockAchievements4[1], en_Text_NhiemVu4[1], "AchievementLV4Item2", ac4_2);
        }

        private void imgAchie4_3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements4[2], vi_Text_NhiemVu4[2], "AchievementLV4Item3", ac4_3);
            else ShowDetailAC(en_Text_UnlockAchievements4[2], en_Text_NhiemVu4[2], "AchievementLV4Item3", ac4_3);
        }

        private void imgAchie4_4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements4[3], vi_Text_NhiemVu4[3], "AchievementLV4Item4", ac4_4);
            else ShowDetailAC(en_Text_UnlockAchievements4[3], en_Text_NhiemVu4[3], "AchievementLV4Item4", ac4_4);
        }

        // Achievements5
        private void imgAchie5_1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Treat the Frog achievements, using flags ac5_1 to ac5_4.
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements5[0], vi_Text_NhiemVu5[0], "AchievementLV5Item1", ac5_1);
            else ShowDetailAC(en_Text_UnlockAchievements5[0], en_Text_NhiemVu5[0], "AchievementLV5Item1", ac5_1);
        }

        private void imgAchie5_2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements5[1], vi_Text_NhiemVu5[1], "AchievementLV5Item2", ac5_2);
            else ShowDetailAC(en_Text_UnlockAchievements5[1], en_Text_NhiemVu5[1], "AchievementLV5Item2", ac5_2);
        }

        private void imgAchie5_3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements5[2], vi_Text_NhiemVu5[2], "AchievementLV5Item3", ac5_3);
            else ShowDetailAC(en_Text_UnlockAchievements5[2], en_Text_NhiemVu5[2], "AchievementLV5Item3", ac5_3);
        }

        private void imgAchie5_4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (Global.lang == "vi")
                ShowDetailAC(vi_Text_UnlockAchievements5[3], vi_Text_NhiemVu5[3], "AchievementLV5Item4", ac5_4);
            else ShowDetailAC(en_Text_UnlockAchievements5[3], en_Text_NhiemVu5[3], "AchievementLV5Item4", ac5_4);
        }

        // Main Screen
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

        private void imgThanhTich_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Opens the leaderboards with back code 3; PVHightScrore_SelectionChanged loads a
            // level's list when the pivot changes page.
            grdMainMenu.Visibility = Visibility.Collapsed;
            grdHighScore.Visibility = Visibility.Visible;
            BackPage = 3;
        }

        // Face
        private void imgFace_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgFace.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/face2.png", UriKind.Relative));
        }

        private void imgFace_MouseLeave(object sender, MouseEventArgs e)
        {
            imgFace.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/face.png", UriKind.Relative));
        }
        private void imgFace_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            try
            {
                // WebBrowserTask opens the page in the phone's browser; the empty catch absorbs
                // failures from Show.
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.URL = "https://facebook.com/frogstudio";
                webBrowserTask.Show();
            }
            catch
            {
            }
        }

        private void Level7_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            try
            {
                // Same browser launch, for another web page.
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.URL = "http://frogstudio.example/game/pikachuxtreme.php";
                webBrowserTask.Show();
            }
            catch
            {
            }
        }

        private void Level8_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            try
            {
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.URL = "https://facebook.com/frogstudio";
                webBrowserTask.Show();
            }
            catch
            {
            }
        }

        // Load lang
        private void LoadLang()
        {
            // Buy grd
            if (Global.lang == "vi")
            {
                // Copies the current language's strings into every localized text block, with each
                // pair of numbered blocks getting the same text. The sound and vibrate labels
                // depend on the current flags, so the toggles call this again. Any language other
                // than "vi" gets English.
                tblMKeyA1.Text = vi_TextMKey[0];
                tblMKeyA2.Text = vi_TextMKey[0];
                tblMKeyB1.Text = vi_TextMKey[1];
                tblMKeyB2.Text = vi_TextMKey[1];
                tblDetailsQ1.Text = vi_Quit[0];
                tblDetailsQ2.Text = vi_Quit[0];
                tblQ1.Text = vi_Quit[1];
                tblQ2.Text = vi_Quit[1];
                tblN1.Text = vi_Quit[2];
                tblN2.Text = vi_Quit[2];

                tblRS1.Text = vi_Reset[0];
                tblRS2.Text = vi_Reset[0];
                tblDetailsReset1.Text = vi_Reset[1];
                tblDetailsReset2.Text = vi_Reset[1];
                tblRS.Text = vi_Reset[2];
                tblCancel.Text = vi_Reset[3];

                tblTextACa.Text = vi_AC;
                tblTextACb.Text = vi_AC;

                tblTextHDa.Text = vi_HelpMain;
                tblTextHDb.Text = vi_HelpMain;

                
                tblLang1.Text = vi_Settings[0];
                tblLang2.Text = vi_Settings[0];
                // Index 1 or 2 follows Global.sound, and below, 3 or 4 follows Global.vibrate.
                if (Global.sound)
                {
                    tblSound1.Text = vi_Settings[1];
                    tblSound2.Text = vi_Settings[1];
                }
                else
                {
                    tblSound1.Text = vi_Settings[2];
                    tblSound2.Text = vi_Settings[2];
                }
                if (Global.vibrate)
                {
                    tblVibrate1.Text = vi_Settings[3];
                    tblVibrate2.Text = vi_Settings[3];
                }
                else
                {
                    tblVibrate1.Text = vi_Settings[4];
                    tblVibrate2.Text = vi_Settings[4];
                }
                tblAbout1.Text = vi_Settings[5];
                tblAbout2.Text = vi_Settings[5];
                tblReset1.Text = vi_Settings[6];
                tblReset2.Text = vi_Settings[6];

                tblFB1.Text = vi_Fl;
                tblFB2.Text = vi_Fl;
            }
            else
            {
                // The English branch mirrors the Vietnamese one, index for index.
                tblMKeyA1.Text = en_TextMKey[0];
                tblMKeyA2.Text = en_TextMKey[0];
                tblMKeyB1.Text = en_TextMKey[1];
                tblMKeyB2.Text = en_TextMKey[1];
                tblDetailsQ1.Text = en_Quit[0];
                tblDetailsQ2.Text = en_Quit[0];
                tblQ1.Text = en_Quit[1];
                tblQ2.Text = en_Quit[1];
                tblN1.Text = en_Quit[2];
                tblN2.Text = en_Quit[2];

                tblRS1.Text = en_Reset[0];
                tblRS2.Text = en_Reset[0];
                tblDetailsReset1.Text = en_Reset[1];
                tblDetailsReset2.Text = en_Reset[1];
                tblRS.Text = en_Reset[2];
                tblCancel.Text = en_Reset[3];

                tblTextACa.Text = en_AC;
                tblTextACb.Text = en_AC;

                tblTextHDa.Text = en_HelpMain;
                tblTextHDb.Text = en_HelpMain;

                tblLang1.Text = en_Settings[0];
                tblLang2.Text = en_Settings[0];
                if (Global.sound)
                {
                    tblSound1.Text = en_Settings[1];
                    tblSound2.Text = en_Settings[1];
                }
                else
                {
                    tblSound1.Text = en_Settings[2];
                    tblSound2.Text = en_Settings[2];
                }
                if (Global.vibrate)
                {
                    tblVibrate1.Text = en_Settings[3];
                    tblVibrate2.Text = en_Settings[3];
                }
                else
                {
                    tblVibrate1.Text = en_Settings[4];
                    tblVibrate2.Text = en_Settings[4];
                }
                tblAbout1.Text = en_Settings[5];
                tblAbout2.Text = en_Settings[5];
                tblReset1.Text = en_Settings[6];
                tblReset2.Text = en_Settings[6];

                tblFB1.Text = en_Fl;
                tblFB2.Text = en_Fl;
            }
        }

        private void imgCreditsClose_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 5.
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            grdCredits.Visibility = Visibility.Collapsed;
            BackPage = 4;
        }

        private void tblRS_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgbtnReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam2.png", UriKind.Relative));
        }

        private void tblRS_MouseLeave(object sender, MouseEventArgs e)
        {
            imgbtnReset.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam1.png", UriKind.Relative));
        }

        private void tblRS_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Wipes progress. It clears the achievement flags, rewrites every score, high score
            // and counter file to 0 and usertime to 3, zeroes the matching Global values, and then
            // resets the visuals. Language, sound, vibrate, the stored key and the leaderboard
            // caches stay as they are, and back code 4 returns to settings.
            BackPage = 4;
            // Achivements
            ac1_1 = false;
            ac1_2 = false;
            ac1_3 = false;
            ac1_4 = false;

            ac2_1 = false;
            ac2_2 = false;
            ac2_3 = false;
            ac2_4 = false;

            ac3_1 = false;
            ac3_2 = false;
            ac3_3 = false;
            ac3_4 = false;

            ac4_1 = false;
            ac4_2 = false;
            ac4_3 = false;
            ac4_4 = false;

            ac5_1 = false;
            ac5_2 = false;
            ac5_3 = false;
            ac5_4 = false;

            // Save file
            UpdateFile("highscorelevel1", "0");
            // The files are rewritten before the Globals are zeroed; each UpdateFile deletes and
            // recreates its file.
            UpdateFile("highscorelevel2", "0");
            UpdateFile("highscorelevel3", "0");
            UpdateFile("highscorelevel4", "0");
            UpdateFile("highscorelevel5", "0");

            // Save file
            UpdateFile("Scorelevel1", "0");
            UpdateFile("Scorelevel2", "0");
            UpdateFile("Scorelevel3", "0");
            UpdateFile("Scorelevel4", "0");
            UpdateFile("Scorelevel5", "0");

            UpdateFile("AchievementsLV1Item12", "0");
            UpdateFile("AchievementsLV1Item3", "0");
            UpdateFile("AchievementsLV1Item4", "0");
            UpdateFile("AchievementsLV2Item12", "0");
            UpdateFile("AchievementsLV2Item3", "0");
            UpdateFile("AchievementsLV2Item4", "0");
            UpdateFile("AchievementsLV3Item12", "0");
            UpdateFile("AchievementsLV3Item3", "0");
            UpdateFile("AchievementsLV3Item4", "0");
            UpdateFile("AchievementsLV4Item12", "0");
            UpdateFile("AchievementsLV4Item3", "0");
            UpdateFile("AchievementsLV4Item4", "0");
            UpdateFile("AchievementsLV5Item12", "0");
            UpdateFile("AchievementsLV5Item3", "0");
            UpdateFile("AchievementsLV5Item4", "0");
            UpdateFile("usertime", "3");

            Global.HighscoreLevel1 = 0;
            Global.HighscoreLevel2 = 0;
            Global.HighscoreLevel3 = 0;
            Global.HighscoreLevel4 = 0;
            Global.HighscoreLevel5 = 0;

            Global.ScoreLevel1 = 0;
            Global.ScoreLevel2 = 0;
            Global.ScoreLevel3 = 0;
            Global.ScoreLevel4 = 0;
            Global.ScoreLevel5 = 0;

            Global.AchievementsLV1Item12 = 0;
            Global.AchievementsLV1Item3 = 0;
            Global.AchievementsLV1Item4 = 0;
            Global.AchievementsLV2Item12 = 0;
            Global.AchievementsLV2Item3 = 0;
            Global.AchievementsLV2Item4 = 0;
            Global.AchievementsLV3Item12 = 0;
            Global.AchievementsLV3Item3 = 0;
            Global.AchievementsLV3Item4 = 0;
            Global.AchievementsLV4Item12 = 0;
            Global.AchievementsLV4Item3 = 0;
            Global.AchievementsLV4Item4 = 0;
            Global.AchievementsLV5Item12 = 0;
            Global.AchievementsLV5Item3 = 0;
            Global.AchievementsLV5Item4 = 0;

            Global.UseClock = 3;

            // Update star
            for (int i = 0; i < 5; i++)
            {
                // CheckStar only lights images and sets flags for goals that are met and never
                // turns them off. So every star, lock image, achievement icon and lock overlay is
                // put back to its locked look here before CheckStar runs.
                imgLevel1Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z0.png", UriKind.Relative));
                imgLevel2Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z0.png", UriKind.Relative));
                imgLevel3Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z0.png", UriKind.Relative));
                imgLevel4Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z0.png", UriKind.Relative));
                imgLevel5Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z0.png", UriKind.Relative));
            }
            imgitemLV2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/levellock.png", UriKind.Relative));
            imgitemLV3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/levellock.png", UriKind.Relative));
            imgitemLV4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/levellock.png", UriKind.Relative));
            imgitemLV5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/levellock.png", UriKind.Relative));
            imgitemLV6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/levellock6.png", UriKind.Relative));
            foreach (Image img in new Image[] { imgAchie1_1, imgAchie1_2, imgAchie1_3, imgAchie1_4, imgAchie2_1, imgAchie2_2, imgAchie2_3, imgAchie2_4, imgAchie3_1, imgAchie3_2,
                imgAchie3_3, imgAchie3_4, imgAchie4_1, imgAchie4_2, imgAchie4_3, imgAchie4_4, imgAchie5_1, imgAchie5_2, imgAchie5_3, imgAchie5_4 })
                img.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementsNon.png", UriKind.Relative));
            grdL2.Visibility = Visibility.Visible;
            grdL3.Visibility = Visibility.Visible;
            grdL4.Visibility = Visibility.Visible;
            grdL5.Visibility = Visibility.Visible;
            grdL6.Visibility = Visibility.Visible;
            // Only CheckStar shows the rate button, at rank 6, so it is hidden first.
            imgRate.Visibility = Visibility.Collapsed;

            // Recomputes stars, rank and unlocks from the zeroed values.
            CheckStar();
            grdReset.Visibility = Visibility.Collapsed;
        }

        private void tblCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBtnCancel.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam2.png", UriKind.Relative));
        }

        private void tblCancel_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnCancel.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam1.png", UriKind.Relative));
        }

        private void tblCancel_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 6.
            grdReset.Visibility = Visibility.Collapsed;
            BackPage = 4;
        }

        // Quit Game
        private void tblQ1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh2.png", UriKind.Relative));
        }

        private void tblQ1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgbtnQ1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxanh1.png", UriKind.Relative));
        }

        private void tblQ1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Navigates back from this page; the back-key handler never does this by itself.
            NavigationService.GoBack();
        }

        private void tblN1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam2.png", UriKind.Relative));
        }

        private void tblN1_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBtnQ2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/btnxam1.png", UriKind.Relative));
        }

        private void tblN1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Dismisses the quit prompt and returns to the menu code.
            grdQuit.Visibility = Visibility.Collapsed;
            BackPage = 0;
        }

        // Rate
        private void imgRate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgRate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsh2.png", UriKind.Relative));
        }

        private void imgRate_MouseLeave(object sender, MouseEventArgs e)
        {
            imgRate.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsh1.png", UriKind.Relative));
        }

        private void imgRate_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            try
            {
                // Opens the store review page for this app; any failure is swallowed.
                Vibrate();
                MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
                marketplaceReviewTask.Show();
            }
            catch
            {
            }
        }

        // Grd HighScore
        private void imgHSBack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgHSBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback2.png", UriKind.Relative));
        }

        private void imgHSBack_MouseLeave(object sender, MouseEventArgs e)
        {
            imgHSBack.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsback1.png", UriKind.Relative));
        }

        private void imgHSBack_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same result as the back key in code 3.
            grdHighScore.Visibility = Visibility.Collapsed;
            grdMainMenu.Visibility = Visibility.Visible;
            BackPage = 0;
        }

        private void imgReloadScrore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            imgReloadScrore.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsreset2.png", UriKind.Relative));
        }

        private void imgReloadScrore_MouseLeave(object sender, MouseEventArgs e)
        {
            imgReloadScrore.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/buttonsreset1.png", UriKind.Relative));
        }

        private void imgReloadScrore_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Downloads the leaderboard again for the pivot's current page; SelectedIndex 0 maps
            // to minigame 1.
            GetScores(PVHightScrore.SelectedIndex+1);
        }

        // Set Round HighScores
        private void setRoundHighScores(int index)
        {
            // Loads the cached list for minigame index+1 first, which starts a download when the
            // cache is empty, then sets the title and marks radio index+1. The titles are English
            // in both languages.
            PlaySoundEF2("audio/tap.wav");
            LoadScore(index + 1);
                
            if (index == 0)
            {
                tblHSa.Text = "Pop the frog";
                tblHSb.Text = "Pop the frog";
                imgHSRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgHSRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 1)
            {
                tblHSa.Text = "Paint the Frog";
                tblHSb.Text = "Paint the Frog";
                imgHSRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgHSRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 2)
            {
                tblHSa.Text = "Launch the Frog";
                tblHSb.Text = "Launch the Frog";
                imgHSRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgHSRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 3)
            {
                tblHSa.Text = "Feed the Frog";
                tblHSb.Text = "Feed the Frog";
                imgHSRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
                imgHSRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
            }
            else if (index == 4)
            {
                tblHSa.Text = "Treat the Frog";
                tblHSb.Text = "Treat the Frog";
                imgHSRadio1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio1.png", UriKind.Relative));
                imgHSRadio5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/radio2.png", UriKind.Relative));
            }
        }
        private void PVHightScrore_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            setRoundHighScores(PVHightScrore.SelectedIndex);
        }

        // Get Scores ==========================================================
        private void GetScores(int lv)
        {
            // Shows the processing indicator and downloads the list for minigame lv. The current
            // second is appended to the query, so repeated requests usually use different URLs.
            // scoreLevel is set in this same call, so the callback writes to the level of the last
            // request started.
            processing.Visibility = Visibility.Visible;
            WebClient webClientGetScores = new WebClient();
            webClientGetScores.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            webClientGetScores.OpenReadAsync(new Uri("http://frogstudio.example/api/tapthefrog2/getscore.php?type=" + lv.ToString() + "&timeget=" + DateTime.Now.Second.ToString(), UriKind.Absolute));
            scoreLevel = lv;
        }
        private void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // Hides the indicator first, whatever the outcome. A failed request throws when
            // e.Result is read and reaches the catch, which shows the connection message in the
            // current language.
            processing.Visibility = Visibility.Collapsed;
            try
            {
                StreamReader sr = null;
                sr = new StreamReader(e.Result);
                string s = sr.ReadToEnd();
                sr.Close();
                // A non-empty body replaces the cache file for scoreLevel with the trimmed text
                // and shows it again. An empty body keeps the old cache and reports failure;
                // LoadScore is not called, so no further download starts.
                if (s.Trim() != "")
                {
                    IsolatedStorageFile dir = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                    dir.DeleteFile("TapTheFrog/scorelv" + scoreLevel.ToString() + ".sys");
                    StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TapTheFrog/scorelv" + scoreLevel.ToString() + ".sys", FileMode.Create, dir));
                    writer.WriteLine(s.Trim());
                    writer.Close();
                    dir.Dispose();
                    LoadScore(scoreLevel);
                }
                else
                {
                    string message = "Fail to get data from server!";
                    if (Global.lang == "vi") message = "Lỗi kết nối dữ liệu từ máy chủ!";
                    MessageBox.Show(message);
                }
            }
            catch
            {
                string message = "Error connecting to server. May be the system is maintenance or connection problems on your network.";
                if (Global.lang == "vi") message = "Lỗi kết nối đến máy chủ. Có thể hệ thống đang bảo trì hoặc có vấn đề về kết nối mạng trên máy bạn.";
                MessageBox.Show(message);
            }
        }

        // Load score
        private void LoadScore(int lv)
        {
            // Read file -------------------------------------------
            IsolatedStorageFile IsoStorage = IsolatedStorageFile.GetUserStoreForApplication();
            // Reads the cached first line for minigame lv, builds one list item per row and binds
            // the list to that level's list box. The cache file must exist, which CheckFile
            // ensures for levels 1 to 5.
            StreamReader reader = null;
            reader = new StreamReader(new IsolatedStorageFileStream("TapTheFrog/scorelv" + lv.ToString() + ".sys", FileMode.Open, IsoStorage));
            DataScore = reader.ReadLine();
            reader.Close();
            IsoStorage.Dispose();

            // Rows are split on '~' and fields on '^' as name, score, details.
            // "Ann^120^x~Bob^90^y" gives "1. Ann" with score 120 and "2. Bob" with score 90. A row
            // with fewer than three fields throws and is skipped, but its number is still used; an
            // empty cache gives one empty row that is skipped.
            string[] rows = DataScore.Split('~');
            ObservableCollection<GetListData> items = new ObservableCollection<GetListData>();
            for (int i = 0; i < rows.Length; i++)
            {
                string[] fields = rows[i].Split('^');
                try
                {
                    items.Add(new GetListData() { Title = (i+1).ToString() + ". " + fields[0], Details = fields[2], Score = fields[1] });
                }
                catch
                {
                    continue;
                }
            }

            //---------------------------------------------------
            if (lv == 1)
            {
                lbxScore1.ItemsSource = items;

                // Scrolls to the last item. With an empty list, Items[Count - 1] throws and the
                // catch ignores it.
                try
                {
                    lbxScore1.UpdateLayout();
                    lbxScore1.Focus();
                    lbxScore1.ScrollIntoView(lbxScore1.Items[lbxScore1.Items.Count - 1]);
                }
                catch
                {
                }
            }
            else if (lv == 2)
            {
                lbxScore2.ItemsSource = items;
                try
                {
                    lbxScore2.UpdateLayout();
                    lbxScore2.Focus();
                    lbxScore2.ScrollIntoView(lbxScore2.Items[lbxScore2.Items.Count - 1]);
                }
                catch
                {
                }
            }
            else if (lv == 3)
            {
                lbxScore3.ItemsSource = items;
                try
                {
                    lbxScore3.UpdateLayout();
                    lbxScore3.Focus();
                    lbxScore3.ScrollIntoView(lbxScore3.Items[lbxScore3.Items.Count - 1]);
                }
                catch
                {
                }
            }
            else if (lv == 4)
            {
                lbxScore4.ItemsSource = items;
                try
                {
                    lbxScore4.UpdateLayout();
                    lbxScore4.Focus();
                    lbxScore4.ScrollIntoView(lbxScore4.Items[lbxScore4.Items.Count - 1]);
                }
                catch
                {
                }
            }
            else if (lv == 5)
            {
                lbxScore5.ItemsSource = items;
                try
                {
                    lbxScore5.UpdateLayout();
                    lbxScore5.Focus();
                    lbxScore5.ScrollIntoView(lbxScore5.Items[lbxScore5.Items.Count - 1]);
                }
                catch
                {
                }
            }
            // An empty cache starts a download; the callback stores the reply and calls LoadScore
            // again.
            if (DataScore == "")
            {
                GetScores(lv);
            }
        }

        // Check Star
        private void CheckStar()
        {
            // Recomputes everything derived from saved progress: stars, unlocked levels, rank
            // (Global.Cua), rank artwork, the star and clock counters, and the achievement flags.
            // TotalStar and Cua restart at 0 and 1 on every call, while images are only switched
            // on here and never back off.
            Global.TotalStar = 0;
            Global.Cua = 1;
            // Five stars per minigame: star i is earned when that minigame's high score reaches
            // Global.ansaoN[i]. TotalStar therefore ranges from 0 to 25, matching the "/25" label.
            for (int i = 0; i < 5; i++)
            {
                // HighscoreLevel1--------------------------------
                if (Global.HighscoreLevel1 >= Global.ansao1[i])
                {
                    Global.TotalStar = Global.TotalStar + 1;
                    imgLevel1Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z13.png", UriKind.Relative));
                }

                // HighscoreLevel2--------------------------------
                if (Global.HighscoreLevel2 >= Global.ansao2[i])
                {
                    Global.TotalStar = Global.TotalStar + 1;
                    imgLevel2Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z13.png", UriKind.Relative));
                }

                // HighscoreLevel3--------------------------------
                if (Global.HighscoreLevel3 >= Global.ansao3[i])
                {
                    Global.TotalStar = Global.TotalStar + 1;
                    imgLevel3Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z13.png", UriKind.Relative));
                }

                // HighscoreLevel4--------------------------------
                if (Global.HighscoreLevel4 >= Global.ansao4[i])
                {
                    Global.TotalStar = Global.TotalStar + 1;
                    imgLevel4Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z13.png", UriKind.Relative));
                }

                // HighscoreLevel5--------------------------------
                if (Global.HighscoreLevel5 >= Global.ansao5[i])
                {
                    Global.TotalStar = Global.TotalStar + 1;
                    imgLevel5Star[i].Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/z13.png", UriKind.Relative));
                }
            }

            // Check mo khoa level----------------------------

            if (Global.TotalStar >= Global.DKMoKhoa[0])
            {
                // Each threshold DKMoKhoa[k] that is reached reveals level k+2 and sets Cua to
                // k+2. Later checks overwrite earlier ones, so Cua ends at the highest threshold
                // reached; with thresholds 3 and 8 and TotalStar 7, only the first applies and Cua
                // is 2.
                imgitemLV2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/itemLV2.png", UriKind.Relative));
                grdL2.Visibility = Visibility.Collapsed;
                Global.Cua = 2;
            }
            if (Global.TotalStar >= Global.DKMoKhoa[1])
            {
                imgitemLV3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/itemLV3.png", UriKind.Relative));
                grdL3.Visibility = Visibility.Collapsed;
                Global.Cua = 3;
            }
            if (Global.TotalStar >= Global.DKMoKhoa[2])
            {
                imgitemLV4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/itemLV4.png", UriKind.Relative));
                grdL4.Visibility = Visibility.Collapsed;
                Global.Cua = 4;
            }
            if (Global.TotalStar >= Global.DKMoKhoa[3])
            {
                imgitemLV5.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/itemLV5.png", UriKind.Relative));
                grdL5.Visibility = Visibility.Collapsed;
                Global.Cua = 5;
            }
            if (Global.TotalStar >= Global.DKMoKhoa[4])
            {
                imgitemLV6.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/itemLV6.png", UriKind.Relative));
                grdL6.Visibility = Visibility.Collapsed;
                Global.Cua = 6;
            }

            if (Global.Cua == 1)
            {
                // The rank picks the menu frog. Rank 1 shows grdCap1; ranks 2 to 5 show grdCap2345
                // with image rank{Cua-1}, so Cua 3 uses rank2.png; rank 6 shows grdCap6 and the
                // rate button. _timerEchKeu_Tick reads the same Cua to choose animations.
                grdCap1.Visibility = Visibility.Visible;
                grdCap2345.Visibility = Visibility.Collapsed;
                grdCap6.Visibility = Visibility.Collapsed;
            }
            else if ((Global.Cua > 1) && (Global.Cua < 6))
            {
                grdCap1.Visibility = Visibility.Collapsed;
                grdCap2345.Visibility = Visibility.Visible;
                grdCap6.Visibility = Visibility.Collapsed;
                imgEch2345.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/rank" + (Global.Cua - 1) + ".png", UriKind.Relative));
            }
            else if (Global.Cua == 6)
            {
                grdCap1.Visibility = Visibility.Collapsed;
                grdCap2345.Visibility = Visibility.Collapsed;
                grdCap6.Visibility = Visibility.Visible;
                imgRate.Visibility = Visibility.Visible;
            }
            // The four star labels and the four clock labels each show the same text, for example
            // "7/25" and "x3".
            tblStar1.Text = Global.TotalStar.ToString() + "/25";
            tblStar2.Text = Global.TotalStar.ToString() + "/25";
            tblStar3.Text = Global.TotalStar.ToString() + "/25";
            tblStar4.Text = Global.TotalStar.ToString() + "/25";

            tblClock1.Text = "x" + Global.UseClock.ToString();
            tblClock2.Text = "x" + Global.UseClock.ToString();
            tblClock3.Text = "x" + Global.UseClock.ToString();
            tblClock4.Text = "x" + Global.UseClock.ToString();
            // Achievements------------------
            //********************************
            if (Global.AchievementsLV1Item12 >= 100)
            {
                // Per minigame, the Item12 counter unlocks the first achievement at the lower
                // total and the second at the higher one (here 100 and 1000). Item3 unlocks the
                // third at its one-game target, and any nonzero Item4 unlocks the fourth.
                imgAchie1_1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item1.png", UriKind.Relative));
                ac1_1 = true;
            }
            if (Global.AchievementsLV1Item12 >= 1000)
            {
                imgAchie1_2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item2.png", UriKind.Relative));
                ac1_2 = true;
            }
            if (Global.AchievementsLV1Item3 >= 170)
            {
                imgAchie1_3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item3.png", UriKind.Relative));
                ac1_3 = true;
            }
            if (Global.AchievementsLV1Item4 != 0)
            {
                imgAchie1_4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV1Item4.png", UriKind.Relative));
                ac1_4 = true;
            }
            //********************************
            if (Global.AchievementsLV2Item12 >= 500)
            {
                // Paint the Frog thresholds: 500, 2000 and 250.
                imgAchie2_1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item1.png", UriKind.Relative));
                ac2_1 = true;
            }
            if (Global.AchievementsLV2Item12 >= 2000)
            {
                imgAchie2_2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item2.png", UriKind.Relative));
                ac2_2 = true;
            }
            if (Global.AchievementsLV2Item3 >= 250)
            {
                imgAchie2_3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item3.png", UriKind.Relative));
                ac2_3 = true;
            }
            if (Global.AchievementsLV2Item4 != 0)
            {
                imgAchie2_4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV2Item4.png", UriKind.Relative));
                ac2_4 = true;
            }
            //********************************
            if (Global.AchievementsLV3Item12 >= 300)
            {
                // Launch the Frog thresholds: 300, 1000 and 85.
                imgAchie3_1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item1.png", UriKind.Relative));
                ac3_1 = true;
            }
            if (Global.AchievementsLV3Item12 >= 1000)
            {
                imgAchie3_2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item2.png", UriKind.Relative));
                ac3_2 = true;
            }
            if (Global.AchievementsLV3Item3 >= 85)
            {
                imgAchie3_3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item3.png", UriKind.Relative));
                ac3_3 = true;
            }
            if (Global.AchievementsLV3Item4 != 0)
            {
                imgAchie3_4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV3Item4.png", UriKind.Relative));
                ac3_4 = true;
            }
            //********************************
            if (Global.AchievementsLV4Item12 >= 500)
            {
                // Feed the Frog thresholds: 500, 2000 and 100.
                imgAchie4_1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item1.png", UriKind.Relative));
                ac4_1 = true;
            }
            if (Global.AchievementsLV4Item12 >= 2000)
            {
                imgAchie4_2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item2.png", UriKind.Relative));
                ac4_2 = true;
            }
            if (Global.AchievementsLV4Item3 >= 100)
            {
                imgAchie4_3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item3.png", UriKind.Relative));
                ac4_3 = true;
            }
            if (Global.AchievementsLV4Item4 != 0)
            {
                imgAchie4_4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV4Item4.png", UriKind.Relative));
                ac4_4 = true;
            }
            //********************************
            if (Global.AchievementsLV5Item12 >= 300)
            {
                // Treat the Frog thresholds: 300, 1500 and 170.
                imgAchie5_1.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item1.png", UriKind.Relative));
                ac5_1 = true;
            }
            if (Global.AchievementsLV5Item12 >= 1500)
            {
                imgAchie5_2.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item2.png", UriKind.Relative));
                ac5_2 = true;
            }
            if (Global.AchievementsLV5Item3 >= 170)
            {
                imgAchie5_3.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item3.png", UriKind.Relative));
                ac5_3 = true;
            }
            if (Global.AchievementsLV5Item4 != 0)
            {
                imgAchie5_4.Source = new BitmapImage(new Uri("/TapTheFrog;component/Images/AchievementLV5Item4.png", UriKind.Relative));
                ac5_4 = true;
            }
        }
        //=======================================================================================
        // Click goto Smart phone Marketplace get Magic Key
        private void tblMKeyC1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Opens the store details page; with no content id set, the task shows this app's own
            // listing.
            Vibrate();
            try
            {
                MarketplaceDetailTask task = new MarketplaceDetailTask();
                task.Show();
            }
            catch
            { }
        }

        // Click goto magic key page
        private void tblMKeyD2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Closes the purchase and level views, clears Chooselevel, stops the menu audio and
            // timers through StopPage, and goes to the key entry page.
            Vibrate();
            grdBuy.Visibility = Visibility.Collapsed;
            grdLevel.Visibility = Visibility.Collapsed;
            Global.Chooselevel = false;
            StopPage();
            NavigationService.Navigate(new Uri("/EnterKey.xaml", UriKind.Relative));
        }

        // Close grdBuy
        private void imgMKeyClose_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Closes only the purchase overlay; level select stays open under it.
            Vibrate();
            grdBuy.Visibility = Visibility.Collapsed;
        }

        // Goto Pikachux
        private void Level9_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Same browser launch, for another web page.
            PlaySoundEF2("audio/tap.wav");
            Vibrate();
            try
            {
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.URL = "http://frogstudio.example/game/playmous/hd.php";
                webBrowserTask.Show();
            }
            catch
            {
            }
        }

        // High score list item
        public class GetListData
        {
            /// <summary>
            /// Row shown in the leaderboard lists: Title holds the position and name ("1. Ann"),
            /// Score the second field and Details the third.
            /// </summary>
            public string Title { get; set; }
            public string Details { get; set; }
            public string Score { get; set; }
        }
    }
}
