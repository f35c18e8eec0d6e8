/*
 * Drives level 2 through a Handset, saving score files into a fresh store before each launch and
 * then tapping from the menu into Game2. Helper methods read the board through element names:
 * which of 32 frog images are shown, the first letter of each picture's file name as that frog's
 * colour, and the timer text. Solve uses these helpers to clear a board. The facts chain Open,
 * Solve and timed waits to reach each state they check: round change, time-up and bonus clock,
 * results, pause and help, restart, idle pictures and online scores.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>Level 2, "Paint the Frog": opened from the menu with 4 stars (a level-1 best of 100), played by tapping.</summary>
    public class Game2Tests
    {
        /// <summary>
        /// xUnit builds a new class instance for each fact, so each fact writes and reads its own
        /// store.
        /// </summary>
        private readonly string store = TestPhone.NewStore();
        /// <summary>
        /// Set only by Open, and every helper reads it, so each fact must call Open before using a
        /// helper.
        /// </summary>
        private Handset p;

        private void Open(string best2 = null)
        {
            TestPhone.Save(store, "highscorelevel1.sys", "100");
            // Without an argument no level-2 best is saved, so the first finished game is always a
            // new best.
            if (best2 != null) TestPhone.Save(store, "highscorelevel2.sys", best2);
            p = TestPhone.Launch(store);
            p.Do("wait 2000");
            p.Do("tap imgEch2345");
            Level2();
        }

        private void Level2()
        {
            // Kept apart from Open so a fact that has returned to the level list can come back to
            // Game2 without relaunching.
            p.Do("pivot PV1 1");
            p.Do("tap Level2");
            Assert.IsType<Game2>(p.Page);
        }

        /// <summary>
        /// Gives the seconds left as shown, for example "19.80" reads as 19.8. Facts compare
        /// readings taken before and after waits to tell whether the clock is running, held or
        /// raised.
        /// </summary>
        private double Clock() { return double.Parse(p.Text("tblTimerb")); }
        /// <summary>
        /// Takes only the file name of the image source, so a full path ending in "nensao.png"
        /// compares as "nensao.png".
        /// </summary>
        private string Picture(string name) { return Path.GetFileName(p.Find<Image>(name).Source.ToString()); }
        /// <summary>
        /// Checks slots 1 to 32 in order and returns the shown ones ascending. A fresh board gives
        /// 12, 13, 20, 21.
        /// </summary>
        private int[] Frogs() { return Enumerable.Range(1, 32).Where(i => p.Shown("imgEch" + i)).ToArray(); }
        /// <summary>
        /// The first character of the picture name is the colour key. For example, "g5.png" gives
        /// 'g'. The croak pattern further down accepts names starting with g, b, o or p.
        /// </summary>
        private char Colour(int i) { return Picture("imgEch" + i)[0]; }

        /// <summary>Paints the board one colour: taps every frog showing a centre frog's colour, centre first.</summary>
        private void Solve()
        {
            int[] frogs = Frogs();
            // First throws if none of the four middle slots is shown, so every layout is expected
            // to keep one of them. These are the same four frogs as a fresh board.
            int centre = frogs.First(i => i == 12 || i == 13 || i == 20 || i == 21);
            char c = Colour(centre);
            // OrderBy on a bool puts false first, so the centre is tapped first and the rest keep
            // their ascending order. ToList fixes the list before any tap, because taps change
            // colours and a lazy Where would re-read them. For example, with 12 and 20 green, 12
            // is tapped and then 20. The reply must lack "no visible", so each tapped frog is
            // still on the board.
            foreach (int i in frogs.Where(i => Colour(i) == c).OrderBy(i => i != centre).ToList())
                Assert.DoesNotContain("no visible", p.Do("tap imgEch" + i));
        }

        [Fact]
        public void RoundWaitsForACentreTapSwapsColoursAndAddsTimeAndTheNextLayoutWhenOneColour()
        {
            Open();
            Assert.Equal(new[] { 12, 13, 20, 21 }, Frogs());
            p.Do("wait 1000");
            // A second has passed with the clock still at 20.00, so the clock waits for the first
            // tap.
            Assert.Equal("20.00", p.Text("tblTimerb"));

            // The largest colour group is grouped by the colour character, and its first frog is
            // the one tapped.
            var big = Frogs().GroupBy(Colour).OrderByDescending(g => g.Count()).First();
            int frog = big.First();
            p.Do("tap imgEch" + frog);
            p.Do("wait 200");
            Assert.NotEqual(big.Key, Colour(frog));
            p.Do("wait 1000");
            Assert.True(Clock() < 20);
            // Tapping the same frog again brings back its first colour, as checked after the next
            // wait.
            p.Do("tap imgEch" + frog);
            p.Do("wait 200");
            Assert.Equal(big.Key, Colour(frog));

            Solve();
            // Once the board is one colour, tapping that frog replies "no visible": the cleared
            // frogs are no longer shown.
            Assert.Contains("no visible", p.Do("tap imgEch" + frog));
            double before = Clock();
            p.Do("wait 1000");
            // The clock rising while nothing is tapped shows time added for the cleared board.
            Assert.True(Clock() > before);
            // The next layout has 8 frogs, up from 4.
            Assert.Equal(8, Frogs().Length);
        }

        [Fact]
        public void TimeUpOffersTheBonusClockThenResultsSaveTheNewBestAndBackLeaves()
        {
            Open();
            Solve();
            // 26 seconds outlast the 20-second start plus the time added by one cleared board, so
            // the clock has run out.
            p.Do("wait 26000");
            Assert.True(p.Shown("grdAddTimeHD"));
            // With no usertime.sys saved, the offer shows 3 clocks. Taking one writes "2" and sets
            // the timer to 5.00.
            Assert.Equal("3", p.Text("tblAddTime2"));
            p.Do("tap imgAddTime");
            Assert.Equal("2", TestPhone.Read(store, "usertime.sys"));
            Assert.Equal("5.00", p.Text("tblTimerb"));

            // Six seconds outlast the 5-second bonus. The offer is not shown a second time, and
            // the results grid follows.
            p.Do("wait 6000");
            Assert.False(p.Shown("grdAddTime"));
            Assert.True(p.Shown("grdLevelComplete"));
            p.Do("wait 2000");
            // A new best is written to four files: the best, the last score and the achievement
            // total all hold this score.
            string score = p.Text("tblScore2");
            Assert.True(int.Parse(score) > 0);
            Assert.Equal(score, TestPhone.Read(store, "highscorelevel2.sys"));
            Assert.Equal(score, TestPhone.Read(store, "Scorelevel2.sys"));
            Assert.Equal(score, TestPhone.Read(store, "AchievementsLV2Item12.sys"));
            Assert.Equal(score, p.Text("tblNumBestScore2"));
            // The first star keeps nensao.png, the unearned picture in the long game's star check.
            Assert.Equal("nensao.png", Picture("imgStar1"));
            Assert.True(p.Shown("grdSubmit"));

            // The first back only closes the submit panel and stays on Game2. The second back
            // leaves to Page1.
            p.Do("back");
            Assert.False(p.Shown("grdSubmit"));
            Assert.IsType<Game2>(p.Page);
            p.Do("back");
            Assert.IsType<Page1>(p.Page);
        }

        [Fact]
        public void ALongGameEarnsStarsByGlobalThresholdsTheOneGameAchievementAndUnlocksALevel()
        {
            Open();
            // Forty-two boards, each followed by 600 ms for the next layout to appear, before the
            // clock is allowed to run out.
            for (int board = 0; board < 42; board++) { Solve(); p.Do("wait 600"); }
            p.Do("wait 60000");
            // Declining the bonus leaves the clocks at 3, so the 4 read later comes from the
            // unlock.
            p.Do("tap imgNoAddTime");
            p.Do("wait 30000");
            int score = int.Parse(p.Text("tblScore2"));
            Assert.True(score >= 250, "score " + score);
            for (int i = 0; i < 5; i++)
                Assert.Equal(score >= Global.ansao2[i] ? "z1.png" : "nensao.png", Picture("imgStar" + (i + 1)));
            Assert.True(Global.AchievementsLV2Item3 >= 250);
            Assert.Equal(Global.AchievementsLV2Item3.ToString(), TestPhone.Read(store, "AchievementsLV2Item3.sys"));
            Assert.Equal("AchievementLV2Item3.png", Picture("imgAchievements3"));
            // 9/25 is level 1's four stars plus this level's, so the run is expected to light all
            // five.
            Assert.Equal("9/25", p.Text("tblStar2"));

            p.Do("tap tblCancelSubmit1");
            // Closing the submit panel raises the saved clocks from 3 to 4.
            Assert.Equal("4", TestPhone.Read(store, "usertime.sys"));
            p.Do("wait 300");
            Assert.StartsWith("en_bangmokhoa", Picture("imgNewLevelUnLock"));

            p.Do("tap imgMenu");
            Assert.IsType<Page1>(p.Page);
            Assert.Equal("9/25", p.Text("tblStar2"));
        }

        [Fact]
        public void ALowerScoreKeepsTheSavedBestAndOffersNoSubmit()
        {
            Open("1000");
            Solve();
            p.Do("wait 26000");
            p.Do("tap imgNoAddTime");
            p.Do("wait 2000");
            Assert.True(p.Shown("grdLevelComplete"));
            Assert.True(int.Parse(p.Text("tblScore2")) > 0);
            Assert.Equal("1000", TestPhone.Read(store, "highscorelevel2.sys"));
            Assert.Equal("1000", p.Text("tblNumBestScore2"));
            Assert.Equal(p.Text("tblScore2"), TestPhone.Read(store, "Scorelevel2.sys"));
            Assert.False(p.Shown("grdSubmit"));
        }

        [Fact]
        public void PauseHelpAndTheBackKeyFreezeAndResumeRestartChooseLevelAndMainMenu()
        {
            Open();
            Solve();
            p.Do("wait 600");
            p.Do("tap imgPause");
            // While paused, a full second of waiting leaves the reading unchanged.
            double paused = Clock();
            p.Do("wait 1000");
            Assert.Equal(paused, Clock());
            // Back from the pause grid hides it and the clock runs again.
            p.Do("back");
            Assert.False(p.Shown("grdPause"));
            p.Do("wait 500");
            Assert.True(Clock() < paused);

            p.Do("tap imgHelp");
            Assert.True(p.Shown("grdHelp"));
            Assert.Equal("Paint all the frogs one colour as fast as you can!", p.Text("tblHelp2"));
            paused = Clock();
            p.Do("wait 500");
            Assert.Equal(paused, Clock());
            // Tapping the help background closes help and the clock resumes.
            p.Do("tap imgBgHelp");
            p.Do("wait 500");
            Assert.True(Clock() < paused);

            // Back during play opens the pause grid rather than leaving the page.
            p.Do("back");
            Assert.True(p.Shown("grdPause"));
            Assert.IsType<Game2>(p.Page);
            p.Do("tap imgMenuPause1");
            Assert.False(p.Shown("grdPause"));

            p.Do("tap imgPause");
            // Restart brings back the four-frog start, and the clock stays at 20.00 until a tap.
            p.Do("tap imgMenuPause2");
            Assert.Equal(new[] { 12, 13, 20, 21 }, Frogs());
            p.Do("wait 500");
            Assert.Equal("20.00", p.Text("tblTimerb"));

            p.Do("tap imgPause");
            p.Do("tap imgMenuPause3");
            Assert.IsType<Page1>(p.Page);
            Assert.True(p.Shown("grdLevel"));
            Level2();
            p.Do("tap imgPause");
            p.Do("tap tblPauseMenu4B");
            Assert.IsType<Page1>(p.Page);
            Assert.True(p.Shown("grdMainMenu"));
        }

        [Fact]
        public void RestartWhileAClearedBoardIsReplacedLeavesTheNewBoardTappable()
        {
            Open();
            Solve();
            p.Do("tap imgPause");
            // Restart is tapped straight after the board is cleared, before the next layout has
            // shown. Half a second later the start board must be in place, and frog 12 must take a
            // tap.
            p.Do("tap tblPauseMenu2B");
            p.Do("wait 500");
            Assert.Equal(new[] { 12, 13, 20, 21 }, Frogs());
            Assert.DoesNotContain("no visible", p.Do("tap imgEch12"));
        }

        [Fact]
        public void IdleFrogsCroak()
        {
            Open();
            // Accepts a colour letter followed by 2 to 20 and ".png".
            var croak = new Regex("^[gbop]([2-9]|1[0-9]|20)\\.png$");
            bool seen = false;
            // Polls every 100 ms for at most 50 rounds (5 seconds) without tapping, and stops at
            // the first match.
            for (int i = 0; i < 50 && !seen; i++)
            {
                p.Do("wait 100");
                seen = Frogs().Any(f => croak.IsMatch(Picture("imgEch" + f)));
            }
            Assert.True(seen);
        }

        [Fact]
        public void ANewBestIsSentOnlineAndListedAndAMissingServerShowsTheError()
        {
            // The using block disposes the server at the end, including when an assertion fails.
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                Open();
                Solve();
                p.Do("wait 26000");
                p.Do("tap imgNoAddTime");
                p.Do("wait 2000");
                Assert.True(p.Shown("grdSubmit"));
                // Submitting with an empty name replies with the prompt instead of sending.
                Assert.Contains("Please enter your name!", p.Do("tap tblSubmitBtn1"));
                p.Do("type txtName Ann");
                p.Do("tap tblSubmitBtn1");
                p.Do("wait 100");
                Assert.False(p.Shown("grdSubmit"));
                string score = p.Text("tblScore2");
                // The cached list row joins name, score and country with '^'.
                Assert.StartsWith("Ann^" + score + "^Vietnam", TestPhone.Read(store, "scorelv2.sys"));

                p.Do("tap imgThanhTich");
                Assert.True(p.Shown("grdScores"));
                // Single requires exactly one row in the list, and the cast requires each item to
                // be a Game2.GetListData.
                var row = p.Find<ListBox>("lbxScore").Items.Cast<Game2.GetListData>().Single();
                Assert.Equal("1. Ann", row.Title);
                Assert.Equal(score, row.Score);

                ServerFixture.NoServer();
                // The tap and wait replies are joined, so the error may appear in either one.
                Assert.Contains("Error connecting to server", p.Do("tap imgReLoad") + p.Do("wait 100"));
            }
        }
    }
}
