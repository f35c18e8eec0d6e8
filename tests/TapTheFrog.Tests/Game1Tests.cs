/*
 * Plays level 1 using the same taps and waits a player would, and reads the screen back through
 * Handset's Find, Text and Shown. The helpers build on one another: AtGame1 opens the level, Board
 * lists the frogs still tappable, and ClearBoard taps each of them until it pops. PlayToResults
 * repeats boards, waits for the time-up offer and declines it. Tests that submit scores start
 * ServerFixture inside a using block, or call NoServer first to exercise the failure path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>Level 1 "Pop the Frog", reached from the menu the way a player does.</summary>
    public class Game1Tests
    {
        /// <summary>
        /// Opens level 1 from the level list, checks that the page is Game1, and lets 1000 ms pass
        /// so the first board is in place.
        /// </summary>
        static Handset AtGame1(string store)
        {
            Handset phone = TestPhone.AtLevels(store);
            Assert.Contains("page Game1", phone.Do("tap Level1"));
            phone.Do("wait 1000");
            return phone;
        }

        /// <summary>The frogs of the board still waiting to be popped.</summary>
        static List<int> Board(Handset phone)
        {
            List<int> frogs = new List<int>();
            for (int n = 1; n <= 20; n++)
            {
                Image img = phone.Find<Image>("imgEch" + n);
                // A frog counts only when it is both visible and hit-testable, so one just tapped
                // but still fading out is left out, as the test after tapping imgEch3 relies on.
                if (img.Visibility == Visibility.Visible && img.IsHitTestVisible) frogs.Add(n);
            }
            return frogs;
        }

        /// <summary>Taps every frog until it pops, lets the next board come, and gives the taps each frog took.</summary>
        static List<int> ClearBoard(Handset phone)
        {
            List<int> taps = new List<int>();
            foreach (int n in Board(phone))
            {
                int t = 0;
                // Five taps is the cap, so a frog that never pops cannot loop forever. Its count
                // of 5 then fails the at-most-three check of the hat test.
                while (phone.Find<Image>("imgEch" + n).IsHitTestVisible && t < 5) { phone.Do("tap imgEch" + n); t++; }
                taps.Add(t);
            }
            // 1200 ms lets the popped frogs go and the next board appear before the next Board
            // call reads it.
            phone.Do("wait 1200");
            return taps;
        }

        static double Clock(Handset phone)
        {
            return double.Parse(phone.Text("tblTimerb"), CultureInfo.InvariantCulture);
        }

        static string Picture(Handset phone, string name)
        {
            return ((BitmapImage)phone.Find<Image>(name).Source).UriSource.OriginalString;
        }

        static void WaitForOffer(Handset phone)
        {
            // Waits in steps of 1000 ms, at most 60 of them, then fails if the time-up offer never
            // showed.
            for (int i = 0; i < 60 && !phone.Shown("grdAddTimeHD"); i++) phone.Do("wait 1000");
            Assert.True(phone.Shown("grdAddTimeHD"));
        }

        /// <summary>Plays boards until at least <paramref name="pops"/> frogs are popped, then waits for time-up and declines the bonus.</summary>
        static void PlayToResults(Handset phone, int pops)
        {
            int popped = 0;
            while (popped < pops) popped += ClearBoard(phone).Count;
            WaitForOffer(phone);
            phone.Do("tap imgNoAddTime");
            phone.Do("wait " + (popped * 20 + 1000));
        }

        [Fact]
        public void ClearingTheBoardBringsTheNextLayoutAndAddsTime()
        {
            Handset phone = AtGame1(TestPhone.NewStore());
            // The first board must hold frogs 3, 4, 11 and 12, with the clock at 20.00.
            Assert.Equal(new[] { 3, 4, 11, 12 }, Board(phone));
            Assert.Equal("20.00", phone.Text("tblTimerb"));

            phone.Do("tap imgEch3");
            Assert.Equal(new[] { 4, 11, 12 }, Board(phone));
            phone.Do("wait 550");
            Assert.False(phone.Shown("imgEch3"));
            Assert.True(Clock(phone) < 20);

            phone.Do("tap imgEch4");
            phone.Do("tap imgEch11");
            phone.Do("tap imgEch12");
            phone.Do("wait 1200");
            Assert.Equal(new[] { 3, 4, 5, 11, 12, 13 }, Board(phone));
            // 15 ticks (1.5 s) ran and 1.3 s came back for the cleared board.
            Assert.InRange(Clock(phone), 19.75, 19.85);
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }

        [Fact]
        public void GreenHatsTakeOneExtraTapAndYellowHatsTwo()
        {
            Handset phone = AtGame1(TestPhone.NewStore());
            int[] green = { 1, 2, 3, 3 };
            for (int level = 1; level <= 9; level++)
            {
                List<int> taps = ClearBoard(phone);
                int twice = taps.FindAll(t => t == 2).Count, thrice = taps.FindAll(t => t == 3).Count;
                // Boards 5 to 8 must hold 1, 2, 3 and 3 two-tap frogs, board 9 must hold two
                // three-tap frogs and none needing two, and boards 1 to 4 must hold neither.
                Assert.Equal(level >= 5 && level <= 8 ? green[level - 5] : 0, twice);
                Assert.Equal(level == 9 ? 2 : 0, thrice);
                // Every frog on every board must pop within three taps.
                Assert.Equal(taps.Count, taps.FindAll(t => t <= 3).Count);
            }
        }

        [Fact]
        public void TimeUpOffersOneBonusClockThenTheResults()
        {
            string store = TestPhone.NewStore();
            Handset phone = AtGame1(store);
            ClearBoard(phone);
            WaitForOffer(phone);
            // The offer shows 3; taking it must leave 2 in usertime.sys and Global.UseClock and
            // set the clock to about 5 seconds.
            Assert.Equal("3", phone.Text("tblAddTime2"));

            phone.Do("tap imgAddTime");
            Assert.False(phone.Shown("grdAddTime"));
            Assert.Equal("2", TestPhone.Read(store, "usertime.sys"));
            Assert.Equal(2, Global.UseClock);
            Assert.InRange(Clock(phone), 4.9, 5.1);

            // After 4000 ms the bonus time must still be running; 2000 ms more must pass its end.
            phone.Do("wait 4000");
            Assert.False(phone.Shown("grdLevelComplete"));
            phone.Do("wait 2000");
            // The second time-up goes straight to the results, with no second offer.
            Assert.False(phone.Shown("grdAddTime"));
            Assert.True(phone.Shown("grdLevelComplete"));
            Assert.Equal("2", TestPhone.Read(store, "usertime.sys"));
        }

        [Fact]
        public void ANewBestIsSavedAndTheMenuShowsItsStars()
        {
            string store = TestPhone.NewStore();
            Handset phone = AtGame1(store);
            PlayToResults(phone, 27);

            // For 27 pops, the score and the best both read 27, and the best, last-score and
            // achievement files all hold 27.
            Assert.Equal("27", phone.Text("tblScore2"));
            Assert.Equal("27", phone.Text("tblNumBestScore2"));
            Assert.Equal("27", TestPhone.Read(store, "highscorelevel1.sys"));
            Assert.Equal("27", TestPhone.Read(store, "Scorelevel1.sys"));
            Assert.Equal("27", TestPhone.Read(store, "AchievementsLV1Item12.sys"));
            Assert.EndsWith("z1.png", Picture(phone, "imgStar1"));
            Assert.EndsWith("nensao.png", Picture(phone, "imgStar2"));
            Assert.Equal("1/25", phone.Text("tblStar2"));
            Assert.True(phone.Shown("grdSubmit"));

            phone.Do("tap tblCancelSubmit1");
            Assert.Contains("page Page1", phone.Do("tap imgMenu"));
            phone.Do("tap imgEch");
            // The menu's level-1 star pictures come from the new best, not from the results
            // screen's pictures.
            Assert.EndsWith("z13.png", Picture(phone, "imgLV1Star1"));
            Assert.EndsWith("z0.png", Picture(phone, "imgLV1Star2"));
            Assert.Equal(27, Global.HighscoreLevel1);
        }

        [Fact]
        public void ALowerScoreKeepsTheBestAndOffersNoSubmit()
        {
            string store = TestPhone.NewStore();
            // The store is launched once before the best of 19 is written, and the level opened
            // afterwards must show 19 as its best.
            TestPhone.Launch(store).Do("wait 2000");
            TestPhone.Save(store, "highscorelevel1.sys", "19");
            Handset phone = AtGame1(store);
            Assert.Equal("19", phone.Text("tblNumBestScore2"));
            PlayToResults(phone, 4);

            Assert.Equal("4", phone.Text("tblScore2"));
            Assert.Equal("19", TestPhone.Read(store, "highscorelevel1.sys"));
            Assert.False(phone.Shown("grdSubmit"));
            Assert.EndsWith("nensao.png", Picture(phone, "imgStar1"));
        }

        [Fact]
        public void OneGameOf170PopsShowsTheQuickPopperAchievementOnTheResults()
        {
            string store = TestPhone.NewStore();
            Handset phone = AtGame1(store);
            PlayToResults(phone, 170);

            // 170 is only a floor, since whole boards are cleared, so the counter is compared with
            // its saved file rather than with 170.
            Assert.True(int.Parse(phone.Text("tblScore2")) >= 170);
            Assert.True(Global.AchievementsLV1Item3 >= 170);
            Assert.Equal(Global.AchievementsLV1Item3.ToString(), TestPhone.Read(store, "AchievementsLV1Item3.sys"));
            Assert.EndsWith("AchievementLV1Item3.png", Picture(phone, "imgAchievements3"));
            Assert.EndsWith("AchievementLV1Item1.png", Picture(phone, "imgAchievements1"));
        }

        [Fact]
        public void BackKeyPausesResumesAndStepsBackFromSubmitAndResults()
        {
            Handset phone = AtGame1(TestPhone.NewStore());
            phone.Do("tap imgEch3");
            phone.Do("back");
            Assert.True(phone.Shown("grdPause"));
            Assert.Equal("Countinue", phone.Text("tblPauseMenu1B"));
            double paused = Clock(phone);
            phone.Do("wait 2000");
            // While paused, 2000 ms pass without the clock moving; after the second back, 1000 ms
            // must lower it.
            Assert.Equal(paused, Clock(phone));

            phone.Do("back");
            Assert.False(phone.Shown("grdPause"));
            phone.Do("wait 1000");
            Assert.True(Clock(phone) < paused);

            phone.Do("tap imgHelp");
            Assert.Equal("Pop as many frogs as you can!", phone.Text("tblHelp2"));
            // Help must stop the clock too, and back must close it.
            paused = Clock(phone);
            phone.Do("wait 1000");
            Assert.Equal(paused, Clock(phone));
            phone.Do("back");
            Assert.False(phone.Shown("grdHelp"));

            PlayToResults(phone, 3);
            Assert.True(phone.Shown("grdSubmit"));
            // The output of back and of a fresh show are joined, so Game1 is found whichever of
            // them prints the page.
            Assert.Contains("page Game1", phone.Do("back") + phone.Do("show"));
            Assert.False(phone.Shown("grdSubmit"));
            Assert.True(phone.Shown("grdLevelComplete"));
            // From the results, one more back leaves for Page1.
            Assert.Contains("page Page1", phone.Do("back"));
        }

        [Fact]
        public void PauseRestartRightAfterAPopStartsAgainAtTheFirstBoard()
        {
            Handset phone = AtGame1(TestPhone.NewStore());
            phone.Do("tap imgEch3");
            phone.Do("tap imgEch4");
            phone.Do("tap imgEch11");
            phone.Do("tap imgEch12");
            // Pausing and restarting right after the first board is cleared must bring back that
            // first board and a full 20.00 clock once 1200 ms have passed.
            phone.Do("tap imgPause");
            phone.Do("tap tblPauseMenu2B");
            phone.Do("wait 1200");
            Assert.Equal(new[] { 3, 4, 11, 12 }, Board(phone));
            Assert.Equal("20.00", phone.Text("tblTimerb"));

            phone.Do("tap imgPause");
            // The third pause entry must leave for the menu with the level list open.
            Assert.Contains("page Page1", phone.Do("tap tblPauseMenu3B"));
            Assert.True(phone.Shown("grdLevel"));
        }

        [Fact]
        public void ANewBestIsSentWithTheTypedNameAndTheScoresListShowsIt()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                string store = TestPhone.NewStore();
                Handset phone = AtGame1(store);
                PlayToResults(phone, 4);
                phone.Do("type txtName Bob");
                phone.Do("tap tblSubmitBtn1");
                phone.Do("wait 1000");
                Assert.False(phone.Shown("grdSubmit"));
                // The sent score is stored in scorelv1.sys as name, score and country joined by ^.
                Assert.Contains("Bob^4^", TestPhone.Read(store, "scorelv1.sys"));
                // The list opens on the tap and fills after the wait, so all three outputs are
                // searched together.
                Assert.Contains("lbxScore {1. Bob 4", phone.Do("tap imgThanhTich") + phone.Do("wait 1000") + phone.Do("show"));
                Assert.Contains("- grdScores", phone.Do("back"));
                Assert.Contains("page Page1", phone.Do("back"));
            }
        }

        [Fact]
        public void TheCountryLookedUpOnSubmitIsSentWholeWhenLongerThanSevenLetters()
        {
            // With no server while the level opens, the menu's country look-up fails. The server
            // is started only for the submit, which must look the country up again and send all 13
            // characters of United States followed by a space.
            ServerFixture.NoServer();
            string store = TestPhone.NewStore();
            Handset phone = AtGame1(store);   // the menu's look-up failed, so submit asks again
            PlayToResults(phone, 4);
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                server.Country = "United States";
                phone.Do("type txtName Bob");
                phone.Do("tap tblSubmitBtn1");
                phone.Do("wait 1000");
                Assert.Contains("Bob^4^United States ", TestPhone.Read(store, "scorelv1.sys"));
            }
        }

        [Fact]
        public void WithoutTheServerSubmitShowsTheErrorAndTheResultsStay()
        {
            ServerFixture.NoServer();
            Handset phone = AtGame1(TestPhone.NewStore());
            PlayToResults(phone, 4);
            phone.Do("type txtName Bob");
            // The tap and the wait after it are joined, so the error counts whichever step prints
            // it.
            Assert.Contains("[message] Error connecting to server", phone.Do("tap tblSubmitBtn1") + phone.Do("wait 1000"));
            Assert.True(phone.Shown("grdSubmit"));
            // After the error the submit button must still be tappable and the game must not have
            // ended.
            Assert.True(phone.Find<TextBlock>("tblSubmitBtn1").IsHitTestVisible);
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }
    }
}
