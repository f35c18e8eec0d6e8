using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;
namespace TapTheFrog
{
    /// <summary>
    /// Every member is static, so each page shares one copy of these settings for the life of the
    /// process.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Runs once, before the first use of any member, so these are the starting values on every
        /// launch. Any saved progress has to be loaded afterwards, or these values will overwrite
        /// it.
        /// </summary>
        static Global()
        {
            // reg and trial are separate flags that start out opposite. Nothing here keeps them in
            // step, so code that changes one must also change the other.
            reg = false;
            trial = true;
            sound = true;
            music = true;
            vibrate = true;
            idchude = -1;
            // These strings start out non-null, so their members can be called before any saved
            // value is loaded.
            imei = "";
            Notification = "";
            syntaxsms = "REG TAPTHEFROG";
            portsms = "1234";
            bgLevel = "";
            lang = "vi";
            Location = "Vietnam";
            strLocation = "";
            gameLoad = false;
            reloadgame = false;
            UnlockLevel = 6;
            LevelEch = 1;
            UseClock = 3;
            // Each ansaoN array holds five thresholds in ascending order. Keep all five arrays the
            // same length, and keep them in line with the five per-level score, high score and
            // achievement fields.
            ansao1 = new int[] { 20, 40, 70, 100, 150 };
            ansao2 = new int[] { 50, 80, 120, 150, 200 };
            // The steps in ansao3 narrow near the top, going from 75 to 80, unlike the other
            // arrays.
            ansao3 = new int[] { 20, 30, 50, 75, 80 };
            ansao4 = new int[] { 20, 30, 40, 60, 80 };
            ansao5 = new int[] { 20, 40, 60, 100, 150 };
            HighscoreLevel1 = 0;
            HighscoreLevel2 = 0;
            HighscoreLevel3 = 0;
            HighscoreLevel4 = 0;
            HighscoreLevel5 = 0;
            ScoreLevel1 = 0;
            ScoreLevel2 = 0;
            ScoreLevel3 = 0;
            ScoreLevel4 = 0;
            ScoreLevel5 = 0;
            AchievementsLV1Item12 = 0;
            AchievementsLV1Item3 = 0;
            AchievementsLV1Item4 = 0;
            AchievementsLV2Item12 = 0;
            AchievementsLV2Item3 = 0;
            AchievementsLV2Item4 = 0;
            AchievementsLV3Item12 = 0;
            AchievementsLV3Item3 = 0;
            AchievementsLV3Item4 = 0;
            AchievementsLV4Item12 = 0;
            AchievementsLV4Item3 = 0;
            AchievementsLV4Item4 = 0;
            AchievementsLV5Item12 = 0;
            AchievementsLV5Item3 = 0;
            AchievementsLV5Item4 = 0;
            TotalStar = 0;
            Cua = 1;
            // DKMoKhoa also holds five ascending values, so it matches the five levels the other
            // fields cover.
            DKMoKhoa = new int[] { 4, 8, 12, 18, 23 };
            GameLoading = false;
        }

        public static bool reloadgame { get; set; }// using to reload game
        public static bool reg { get; set; } //set game version full(true) or trial(false)
        public static bool trial { get; set; }  //set game version full(false) or trial(true)
        public static bool sound { get; set; } //set game sound on or off (true or false)
        public static bool music { get; set; } //set game music on or off (true or false)
        public static bool vibrate { get; set; } //using to set game vibrate on or off(true or false)
        public static int idchude { get; set; } //Using to set id background for select background
        public static string imei { get; set; } //using to save imei into setting

        //Setting CPN
        public static string Notification { get; set; }// thông báo
        public static string syntaxsms { get; set; } //cu phap sms 
        public static string portsms { get; set; } // đầu số sms
        public static string bgLevel { get; set; } //set backgroud choose level for player
        public static string lang { get; set; } // set language for game
        public static string Location { get; set; } // country code for game
        public static string strLocation { get; set; } // using to saving location and load to game
        public static bool gameLoad { get; set; } // using to check game load or not

        public static int UnlockLevel { get; set; } //using to unlock a level, default get level 6   set level 1
        public static int LevelEch { get; set; } //using to choose level for player (1,2,3,4,5)
        /// <summary>
        /// Chooselevel is not set in the constructor, so it starts false by default.
        /// </summary>
        public static bool Chooselevel { get; set; } //using to set info is level choose or level play
        public static int UseClock { get; set; } //using to set time for clock to add in level 2,3,4,5 default get is 3 and set 4 if player passed level 1
        /// <summary>
        /// The getter hands back the shared array itself. Writing to one of its elements changes
        /// the value for every reader, without going through the setter.
        /// </summary>
        public static int[] ansao1 { get; set; } // Achievements star for Level 1
        public static int[] ansao2 { get; set; } // Achievements star for Level 2
        public static int[] ansao3 { get; set; } // Achievements star for Level 3 
        public static int[] ansao4 { get; set; } // Achievements star for Level 4
        public static int[] ansao5 { get; set; } // Achievements star for Level 5
        public static int HighscoreLevel1 { get; set; } //Thanh tich level 1
        public static int HighscoreLevel2 { get; set; } //Thanh tich level 2
        public static int HighscoreLevel3 { get; set; } //Thanh tich level 3
        public static int HighscoreLevel4 { get; set; } //Thanh tich level 4
        public static int HighscoreLevel5 { get; set; } //Thanh tich level 5
        public static int ScoreLevel1 { get; set; }//diem level1
        public static int ScoreLevel2 { get; set; }//diem level2
        public static int ScoreLevel3 { get; set; }//diem level3
        public static int ScoreLevel4 { get; set; }//diem level4
        public static int ScoreLevel5 { get; set; }//diem level5
        /// <summary>
        /// There are three achievement fields per level, Item12, Item3 and Item4, for levels 1 to
        /// 5. Adding a level means adding its own set of three.
        /// </summary>
        public static int AchievementsLV1Item12 { get; set; }
        public static int AchievementsLV1Item3 { get; set; }
        public static int AchievementsLV1Item4 { get; set; }
        public static int AchievementsLV2Item12 { get; set; }
        public static int AchievementsLV2Item3 { get; set; }
        public static int AchievementsLV2Item4 { get; set; }
        public static int AchievementsLV3Item12 { get; set; }
        public static int AchievementsLV3Item3 { get; set; }
        public static int AchievementsLV3Item4 { get; set; }
        public static int AchievementsLV4Item12 { get; set; }
        public static int AchievementsLV4Item3 { get; set; }
        public static int AchievementsLV4Item4 { get; set; }
        public static int AchievementsLV5Item12 { get; set; }
        public static int AchievementsLV5Item3 { get; set; }
        public static int AchievementsLV5Item4 { get; set; }
        public static int TotalStar { get; set; }
        public static int Cua { get; set; }
        public static int[] DKMoKhoa { get; set; }
        public static bool GameLoading { get; set; }
    }
}
