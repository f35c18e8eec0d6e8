/*
 * Drives level 5, a board of 12 logs read as four columns by three rows, where the frog hops to
 * neighbouring logs to eat candy. Open writes best scores and, on request, clocks, a candy total
 * and a cached score list, then launches and taps to Level5. Candy and Frog read pictures and
 * margins; Hop taps a log and reports whether it held candy, and Eat walks toward the nearest
 * candy with them. TimeUp polls for the bonus offer and Results declines it and waits for results.
 * Licence.Paid is set back to false after each fact.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    // Level 5 (hop the frog to the candy), reached from the menu as a player does.
    public class Game5Tests : IDisposable
    {
        readonly string store = TestPhone.NewStore();
        Handset phone;

        // Files as Page1 reads them: best scores of levels 1-4 give 20 stars (level 5 needs 18).
        // The licence is the test's own call, made before the start.
        void Open(bool paid = true, int best5 = 0, string clocks = null, string candiesTotal = null, string cache = null)
        {
            // The first four bests give 20 stars. The level-5 best is always written, as "0" by
            // default.
            string[] best = { "150", "200", "80", "80", best5.ToString() };
            for (int i = 0; i < 5; i++)
                TestPhone.Save(store, "highscorelevel" + (i + 1) + ".sys", best[i]);
            if (clocks != null) TestPhone.Save(store, "usertime.sys", clocks);
            if (candiesTotal != null) TestPhone.Save(store, "AchievementsLV5Item12.sys", candiesTotal);
            if (cache != null) TestPhone.Save(store, "scorelv5.sys", cache);
            // Here the paid flag is passed to Launch, where the level-3 and level-4 files set
            // Licence.Paid themselves.
            phone = TestPhone.Launch(store, paid);
            Do("wait 2000");
            // This level's menu route taps grdCap2345, where the other files tap imgEch2345.
            Do("tap grdCap2345");
            Do("pivot PV1 4");
            Do("tap Level5");
        }

        public void Dispose() { Licence.Paid = false; }

        string Stored(string name) { return TestPhone.Read(store, name + ".sys"); }
        string Do(string cmd) { return phone.Do(cmd); }
        string Src(string name)
        {
            BitmapImage b = phone.Find<Image>(name).Source as BitmapImage;
            // Non-bitmap sources and bitmaps without a UriSource give "", so Contains and EndsWith
            // checks never throw.
            return b == null || b.UriSource == null ? "" : b.UriSource.OriginalString;
        }
        Thickness At(string name) { return phone.Find<Image>(name).Margin; }
        /// <summary>
        /// A log holds candy when its picture path contains "/banh".
        /// </summary>
        bool Candy(int log) { return Src("imgBanh" + log).Contains("/banh"); }
        int[] Candies() { return Enumerable.Range(1, 12).Where(Candy).ToArray(); }
        /// <summary>
        /// Thickness equality compares all four sides. Single throws unless exactly one button
        /// margin matches the frog's.
        /// </summary>
        int Frog() { return Enumerable.Range(1, 12).Single(n => At("imgBtn" + n).Equals(At("imgEch"))); }

        // One hop on the logs; true when the frog lands on candy.
        bool Hop(int log)
        {
            // Read before the tap, because landing eats the candy and changes the picture.
            bool candy = Candy(log);
            Do("tap imgBtn" + log);
            Do("wait 60");
            return candy;
        }

        // Hops toward the nearest candy until n candies are eaten.
        void Eat(int n)
        {
            for (int eaten = 0; eaten < n;)
            {
                // For logs 1 to 12, fc is the column (0 to 3) and fr the row (0 to 2). For
                // example, log 6 is column 1, row 1.
                int f = Frog(), fc = (f - 1) % 4, fr = (f - 1) / 4;
                // The nearest candy is measured by the larger of the column and row gaps, since a
                // hop can be diagonal. Ties go to the lowest log number. First throws if no candy
                // is shown.
                int t = Candies().OrderBy(c => Math.Max(Math.Abs((c - 1) % 4 - fc), Math.Abs((c - 1) / 4 - fr))).First();
                // Moves one step toward the target in each axis with Math.Sign. For example, from
                // log 1 (0,0) toward log 11 (2,2), the row becomes 1 and the column 1, giving 1*4
                // + 1 + 1 = log 6.
                int step = (fr + Math.Sign((t - 1) / 4 - fr)) * 4 + fc + Math.Sign((t - 1) % 4 - fc) + 1;
                // Only hops that land on candy count, so the loop runs until n candies are eaten.
                if (Hop(step)) eaten++;
            }
        }

        // Lets the clock run out and waits for the bonus-clock offer.
        void TimeUp()
        {
            // Waits a second at a time for at most 60 seconds, stopping once the offer shows.
            for (int i = 0; i < 60 && !phone.Shown("grdAddTimeHD"); i++) Do("wait 1000");
            Assert.True(phone.Shown("grdAddTimeHD"));
        }

        void Results()
        {
            // Declining the bonus, then three seconds for the results grid.
            Do("tap imgNoAddTime");
            Do("wait 3000");
            Assert.True(phone.Shown("grdLevelComplete"));
        }

        [Fact]
        public void UnpaidMenuShowsTheBuyOverlayInsteadOfThePage()
        {
            Open(paid: false);
            Assert.IsNotType<Game5>(phone.Page);
            Assert.True(phone.Shown("grdBuy"));
        }

        [Fact]
        public void FrogHopsToANeighbouringLogInPlaceOnItsOwnAndAnXMarksAnyOther()
        {
            Open();
            Assert.IsType<Game5>(phone.Page);
            Assert.Equal(1, Frog());
            // A fresh board has three candies, none under the frog's starting log.
            Assert.Equal(3, Candies().Length);
            Assert.DoesNotContain(1, Candies());
            Do("wait 1000");
            Assert.Equal("20.00", phone.Text("tblTimerb"));   // the clock waits for the first tap
            // Log 3 is two columns from log 1, so the tap shows an X there and the frog stays. The
            // X is gone 1.1 seconds later.
            Do("tap imgBtn3");
            Assert.True(phone.Shown("imgX3"));
            Assert.Equal(1, Frog());
            Do("wait 1100");
            Assert.False(phone.Shown("imgX3"));
            // Tapping its own log leaves the frog where it is. Log 6 is a diagonal neighbour, and
            // 7, 3 and 8 each lie one step from the previous log.
            Hop(1);
            Assert.Equal(1, Frog());
            Hop(6);
            Assert.Equal(6, Frog());
            Hop(7);
            Hop(3);
            Hop(8);
            Assert.Equal(8, Frog());
            // Log 6 is two columns from log 8, so this is refused with an X.
            Do("tap imgBtn6");
            Assert.True(phone.Shown("imgX6"));
            Assert.Equal(8, Frog());
            Assert.NotEqual("20.00", phone.Text("tblTimerb"));
        }

        [Fact]
        public void LandingOnCandyEatsItAndEveryThirdAddsASecondAndThreeNewCandies()
        {
            Open();
            // Two candies eaten leave one of the first three.
            Eat(2);
            Assert.Single(Candies());
            double clock = double.Parse(phone.Text("tblTimera"));
            // The third candy brings three new ones, none under the frog, and the timer shown in
            // tblTimera rises by more than half a second.
            Eat(1);
            Assert.Equal(3, Candies().Length);
            Assert.DoesNotContain(Frog(), Candies());
            Do("wait 150");
            Assert.True(phone.Shown("imgInsertTimer"));
            Assert.True(double.Parse(phone.Text("tblTimera")) > clock + 0.5);
        }

        [Fact]
        public void TimeUpOffersABonusClockAndTheSecondTimeUpShowsResults()
        {
            Open();
            Hop(1);
            // Hop(1) started the clock, so 20.15 seconds pass its end and the time-up grid shows
            // first.
            Do("wait 20150");
            Assert.True(phone.Shown("grdTimeUp"));
            // The offer follows the time-up grid after 800 ms more.
            Do("wait 800");
            Assert.True(phone.Shown("grdAddTimeHD"));
            Assert.Equal("3", phone.Text("tblAddTime2"));
            Do("tap imgAddTime");
            Assert.False(phone.Shown("grdAddTime"));
            Assert.Equal("5.00", phone.Text("tblTimerb"));
            Assert.Equal("2", Stored("usertime"));
            // 5.2 seconds outlast the 5-second bonus, and results replace the time-up grid.
            Do("wait 5200");
            Assert.False(phone.Shown("grdTimeUp"));
            Assert.True(phone.Shown("grdLevelComplete"));
        }

        [Fact]
        public void WithoutClocksTheBonusOfferSaysSoAndNoTimeIsAdded()
        {
            Open(clocks: "0");
            Hop(1);
            TimeUp();
            Assert.Contains("You no longer bonus time to use!", Do("tap imgAddTime"));
            Assert.True(phone.Shown("grdAddTime"));
            // No time is added: the timer stays at 0.00 and the saved clocks stay at "0".
            Assert.Equal("0.00", phone.Text("tblTimerb"));
            Assert.Equal("0", Stored("usertime"));
        }

        [Fact]
        public void ResultsGiveStarsAgainstAnsao5AndSaveBestScoreAndTotals()
        {
            Open();
            Eat(20);
            TimeUp();
            Results();
            Assert.Equal("20", phone.Text("tblScore2"));
            Assert.EndsWith("z1.png", Src("imgStar1"));
            Assert.EndsWith("nensao.png", Src("imgStar2"));
            // 21/25 is the 20 saved stars plus one for a score of 20.
            Assert.Equal("21/25", phone.Text("tblStar2"));
            Assert.Equal("20", phone.Text("tblNumBestScore2"));
            Assert.Equal("20", Stored("highscorelevel5"));
            Assert.Equal("20", Stored("Scorelevel5"));
            Assert.Equal("20", Stored("AchievementsLV5Item12"));
            Assert.True(phone.Shown("grdSubmit"));
        }

        [Fact]
        public void AScoreBelowTheBestKeepsTheBestAndAsksNoSubmit()
        {
            Open(best5: 30);
            Eat(3);
            TimeUp();
            Results();
            Assert.Equal("3", phone.Text("tblScore2"));
            Assert.EndsWith("nensao.png", Src("imgStar1"));
            Assert.Equal("30", Stored("highscorelevel5"));
            // The candy total adds this game's candies to the saved total, here 0 + 3.
            Assert.Equal("3", Stored("AchievementsLV5Item12"));
            Assert.False(phone.Shown("grdSubmit"));
        }

        [Fact]
        public void CandyFrogAndSweetGobblerAreAnnouncedAndSaved()
        {
            // The total starts at 299, so the first candy brings it to 300, which the announcement
            // and the saved file show.
            Open(candiesTotal: "299");
            Eat(1);
            Assert.True(phone.Shown("GrdUnlockAchivements"));
            Assert.Equal("Candy Frog", phone.Text("tblUnlockAchivements2"));
            Assert.Equal("300", Stored("AchievementsLV5Item12"));
            // Eight more make 9 candies in this game, saved under item 4 with the Sweet Gobbler
            // announcement.
            Eat(8);
            Do("wait 100");
            Assert.Equal("Sweet Gobbler", phone.Text("tblUnlockAchivements2"));
            Assert.Equal("9", Stored("AchievementsLV5Item4"));
            Do("tap imgUnlock");
            Assert.False(phone.Shown("GrdUnlockAchivements"));
        }

        [Fact]
        public void ThirdStarOpensTheLastDoorAndGrantsAClockWhenSubmitCloses()
        {
            Open(best5: 40);   // 22 stars: level 6 needs 23
            Eat(60);
            TimeUp();
            Results();
            Assert.EndsWith("z1.png", Src("imgStar3"));
            Assert.Equal("23/25", phone.Text("tblStar2"));
            // Clocks read 3 before the submit panel closes. Closing it raises them to 4.
            Assert.Equal("3", Stored("usertime"));
            Do("tap tblCancelSubmit1");
            Assert.False(phone.Shown("grdSubmit"));
            Assert.Equal("4", Stored("usertime"));
            // Within 300 ms the unlock picture's left margin grows, and Global.Cua reads 6
            // afterwards.
            double left = At("imgNewLevelUnLock").Left;
            Do("wait 300");
            Assert.True(At("imgNewLevelUnLock").Left > left);
            Assert.Equal(6, Global.Cua);
        }

        [Fact]
        public void TheBackKeyClosingSubmitAlsoOpensTheDoorAndGrantsAClock()
        {
            Open(best5: 40);
            Eat(60);
            TimeUp();
            Results();
            // Back instead of the cancel tap gives the same clock and the same unlock movement.
            Do("back");
            Assert.False(phone.Shown("grdSubmit"));
            Assert.IsType<Game5>(phone.Page);
            Assert.Equal("4", Stored("usertime"));
            double left = At("imgNewLevelUnLock").Left;
            Do("wait 300");
            Assert.True(At("imgNewLevelUnLock").Left > left);
        }

        [Fact]
        public void PauseAndHelpHoldTheClockAndThePauseMenuWorks()
        {
            Open();
            Hop(1);
            Do("tap imgPause");
            // The reply of "show" is the screen text, which is checked for the pause menu's first
            // entry.
            Assert.Contains("Countinue", Do("show"));
            string t = phone.Text("tblTimerb");
            Do("wait 1000");
            Assert.Equal(t, phone.Text("tblTimerb"));
            Do("tap tblPauseMenu1B");
            Do("wait 1000");
            Assert.NotEqual(t, phone.Text("tblTimerb"));
            Do("tap imgHelp");
            Assert.Contains("Eat as much candy as you can!", Do("show"));
            t = phone.Text("tblTimerb");
            Do("wait 1000");
            Assert.Equal(t, phone.Text("tblTimerb"));
            Do("tap imgBgHelp");
            Assert.False(phone.Shown("grdHelp"));
            Do("tap imgPause");
            Do("tap imgMenuPause2");   // restart: clock back to 20 and waiting for a tap
            Assert.False(phone.Shown("grdPause"));
            Do("wait 1000");
            Assert.Equal("20.00", phone.Text("tblTimerb"));
            Do("tap imgPause");
            Do("tap tblPauseMenu3B");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdLevel"));
            // Returning from the level list needs the pivot and the Level5 tap again.
            Do("pivot PV1 4");
            Do("tap Level5");
            Do("tap imgPause");
            Do("tap imgMenuPause4");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdMainMenu"));
        }

        [Fact]
        public void BackKeyPausesInPlayClosesPanelsAndLeavesFromResults()
        {
            // The cached list holds two rows joined by '~', with name, score and device joined by
            // '^'.
            Open(cache: "ann^50^Lumia~bob^40^HTC");
            Hop(1);
            Do("back");
            Assert.True(phone.Shown("grdPause"));
            Do("back");
            Assert.False(phone.Shown("grdPause"));
            Assert.IsType<Game5>(phone.Page);
            Eat(1);
            TimeUp();
            Results();
            Assert.True(phone.Shown("grdSubmit"));
            Do("back");
            Assert.False(phone.Shown("grdSubmit"));
            Do("tap imgThanhTich");
            Assert.True(phone.Shown("grdScores"));
            // The scores panel lists both cached rows, ann first.
            Assert.Equal(2, phone.Find<ListBox>("lbxScore").Items.Count);
            Assert.Contains("1. ann", Do("show"));
            Do("back");
            Assert.False(phone.Shown("grdScores"));
            Assert.IsType<Game5>(phone.Page);
            // Back from the scores panel only closes it. From results, a further back leaves for
            // Page1.
            Do("back");
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void BackKeyAtTheBonusOfferLeavesThePage()
        {
            Open();
            Hop(1);
            TimeUp();
            // Back at the bonus offer leaves the page at once.
            Do("back");
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void SubmitWithoutANameAsksForOne()
        {
            Open();
            Eat(1);
            TimeUp();
            Results();
            Assert.Contains("Please enter your name!", Do("tap tblSubmitBtn1"));
            Assert.True(phone.Shown("grdSubmit"));
        }

        // Online jobs: last, against the server stand-in (stubs/ScoreServer).
        [Fact]
        public void ANewBestIsSentOnlineAndTheScoresListComesFromTheServer()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                // Seeds a 9 for level 5, so this game's 3 ranks second.
                ServerFixture.Send(server, 5, "Minh", 9);
                Open();
                Eat(3);
                TimeUp();
                Results();
                Do("type txtName Lan");
                Do("tap tblSubmitBtn1");
                Do("wait 1000");
                Assert.False(phone.Ended, phone.Failure?.ToString());
                Assert.False(phone.Shown("grdSubmit"));
                // The server has two sendscore.php requests: the seeding Send and this submit.
                Assert.Equal(2, server.Asked.FindAll(p => p.EndsWith("sendscore.php")).Count);
                Assert.StartsWith("Minh^9^", Stored("scorelv5"));
                Assert.Contains("Lan^3^", Stored("scorelv5"));
                Assert.Contains("lbxScore {1. Minh Vietnam Nokia-Lumia 9 | 2. Lan", Do("tap imgThanhTich"));
                // A later seeded 12 shows only after imgReLoad fetches the list again.
                ServerFixture.Send(server, 5, "Hoa", 12);
                Assert.Contains("lbxScore {1. Hoa Vietnam Nokia-Lumia 12 | 2. Minh", Do("tap imgReLoad") + Do("wait 1000"));
            }
        }

        [Fact]
        public void AnEmptyCacheFetchesTheListFromTheServer()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                ServerFixture.Send(server, 5, "Minh", 9);
                // A best of 30 means one candy gives no new best. No cache file was written, so
                // opening the list must make exactly one more getscore.php request.
                Open(best5: 30);
                Eat(1);
                TimeUp();
                Results();
                int asked = server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count;
                Assert.Contains("lbxScore {1. Minh Vietnam Nokia-Lumia 9}", Do("tap imgThanhTich") + Do("wait 1000"));
                Assert.Equal(asked + 1, server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count);
            }
        }

        [Fact]
        public void WithoutTheServerSubmitAndScoresShowTheConnectionError()
        {
            ServerFixture.NoServer();
            Open();
            Eat(1);
            TimeUp();
            Results();
            Do("type txtName Lan");
            Assert.Contains("[message] Error connecting to server.", Do("tap tblSubmitBtn1") + Do("wait 1000"));
            Assert.True(phone.Shown("grdSubmit"));
            // Cancel still closes the submit panel after the failed send, so the scores tap can be
            // reached.
            Do("tap tblCancelSubmit1");
            Assert.Contains("[message] Error connecting to server.", Do("tap imgThanhTich") + Do("wait 1000"));
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }
    }
}
