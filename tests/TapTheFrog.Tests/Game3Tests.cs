/*
 * Drives level 3 after saving two best scores that give 10 stars. The setup launches the game
 * once, quits, sets the static Licence.Paid, and starts a new App handset through the menu. Rocks
 * reads which numbered rocks are on show and their numbers, sorted for tapping. ClearBoard taps
 * them in that order, and Play repeats boards until a target count is reached. Licence.Paid is
 * static and shared by every fact, so Dispose sets it back to false after each one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>Level 3 (tap the numbered rocks in order), reached from the menu behind the licence check.</summary>
    public class Game3Tests : IDisposable
    {
        readonly string store = TestPhone.NewStore();
        /// <summary>
        /// Set by Open, or by AtLevels in the unpaid fact. Helpers read it afterwards.
        /// </summary>
        Handset phone;

        /// <summary>
        /// xUnit calls Dispose after each fact because the class implements IDisposable. The paid
        /// flag never carries into the next fact, so unpaid facts start with it false.
        /// </summary>
        public void Dispose() { Licence.Paid = false; }

        /// <summary>10 stars saved (level 3 needs 8), the full version bought by the test itself, then the menu's level tap.</summary>
        Handset Open()
        {
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "200");
            // The first launch runs while Licence.Paid is still false and is ended with quit
            // before the flag changes.
            TestPhone.Launch(store).Do("quit");
            Licence.Paid = true;   // the game bought, then started again
            phone = Handset.Start(() => new App());
            phone.Do("wait 2000");
            phone.Do("tap imgEch2345");
            // Pivot index 2 holds the Level3 target. Level 4 uses index 3 and level 5 uses index
            // 4.
            phone.Do("pivot PV1 2");
            phone.Do("tap Level3");
            Assert.IsType<Game3>(phone.Page);
            return phone;
        }

        /// <summary>
        /// Joining with an empty string turns a null source into "", so EndsWith fails an assertion
        /// rather than throwing.
        /// </summary>
        string Src(string name) { return "" + phone.Find<Image>(name).Source; }
        /// <summary>
        /// InvariantCulture makes "20.00" parse as 20.0 on any machine culture.
        /// </summary>
        double Clock() { return double.Parse(phone.Text("tblTimerb"), CultureInfo.InvariantCulture); }

        /// <summary>The rocks still to tap: (slot, number), smallest first.</summary>
        List<Tuple<int, int>> Rocks()
        {
            // A rock counts only when its grid and its "A" text are both shown. Its number comes
            // from the "B" text, and int.Parse throws if that text is not a number. Sorting by
            // number gives the tap order. For example, slots 5, 2 and 9 holding 3, 1 and 2 give
            // (2,1), (9,2), (5,3).
            return Enumerable.Range(1, 12)
                .Where(i => phone.Shown("grdNumber" + i) && phone.Shown("tblNumber" + i + "A"))
                .Select(i => Tuple.Create(i, int.Parse(phone.Text("tblNumber" + i + "B"))))
                .OrderBy(r => r.Item2).ToList();
        }

        /// <summary>Taps every rock in order and waits for the next board; returns how many were tapped.</summary>
        int ClearBoard()
        {
            // The list is read once before any tap, so taps that hide rocks do not change what is
            // tapped.
            List<Tuple<int, int>> rocks = Rocks();
            foreach (Tuple<int, int> r in rocks) phone.Do("tap tblNumber" + r.Item1 + "A");
            // 400 ms is the same wait the facts use before reading a rebuilt or next board.
            phone.Do("wait 400");
            return rocks.Count;
        }

        int Play(int score)
        {
            // Whole boards are cleared, so the count can pass the target. With boards of 3, 3 and
            // 4, a target of 8 returns 10.
            int done = 0;
            while (done < score) done += ClearBoard();
            return done;
        }

        [Fact]
        public void UnpaidTheMenuShowsTheBuyOverlayInsteadOfTheLevel()
        {
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "200");
            phone = TestPhone.AtLevels(store);
            phone.Do("pivot PV1 2");
            // The reply reporting grdBuy shown, with Page1 still current, shows the unpaid tap
            // opens the buy overlay instead of the level.
            Assert.Contains("+ grdBuy", phone.Do("tap Level3"));
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void RoundWrongTapRebuildsClearedBoardAddsTimeAndTheLevelsGrowFromTheFirst()
        {
            Open();
            List<Tuple<int, int>> rocks = Rocks();
            Assert.Equal(3, rocks.Count);
            phone.Do("wait 1000");
            Assert.Equal(20.0, Clock());

            // The largest number is tapped first, which is a wrong tap.
            int wrong = rocks[2].Item1;
            phone.Do("tap tblNumber" + wrong + "A");
            // A wrong tap marks that rock with spaceX.png. After 400 ms the board is rebuilt with
            // three rocks again.
            Assert.EndsWith("spaceX.png", Src("imgNumber" + wrong));
            phone.Do("wait 400");
            Assert.Equal(3, Rocks().Count);
            Assert.True(Clock() < 20.0, "the clock starts at the first tap");

            rocks = Rocks();
            phone.Do("tap tblNumber" + rocks[0].Item1 + "A");
            // A right tap marks the rock with spaceO.png.
            Assert.EndsWith("spaceO.png", Src("imgNumber" + rocks[0].Item1));
            phone.Do("tap tblNumber" + rocks[1].Item1 + "A");
            double before = Clock();
            phone.Do("tap tblNumber" + rocks[2].Item1 + "A");
            phone.Do("wait 400");
            // Clearing the board lifts the clock by more than 2.5 seconds over its reading before
            // the last tap.
            Assert.True(Clock() > before + 2.5, "a cleared board adds time");

            Assert.Equal(3, Rocks().Count);   // the second board of the game is still level 1's size
            ClearBoard();
            Assert.Equal(4, Rocks().Count);
        }
        [Fact]
        public void TimeUpOffersTheBonusClockOnceThenResultsSaveTheBestAndUnlockTheNextLevel()
        {
            Open();
            // Play must land on exactly 30, so the boards in this game add up to 30 with no
            // overshoot.
            Assert.Equal(30, Play(30));
            phone.Do("wait 60000");
            Assert.True(phone.Shown("grdAddTimeHD"));
            phone.Do("tap imgAddTime");
            Assert.Equal("2", TestPhone.Read(store, "usertime.sys"));
            // Taking the bonus spends one of the 3 default clocks and sets the timer to 5.00.
            Assert.Equal("5.00", phone.Text("tblTimerb"));
            Assert.False(phone.Shown("grdAddTime"));

            phone.Do("wait 6000");
            Assert.False(phone.Shown("grdAddTime"));
            Assert.True(phone.Shown("grdLevelComplete"));
            phone.Do("wait 2000");
            Assert.Equal("30", phone.Text("tblScore2"));
            Assert.EndsWith("z1.png", Src("imgStar2"));            // 30 reaches ansao3[1]
            Assert.EndsWith("nensao.png", Src("imgStar3"));        // not ansao3[2] = 50
            Assert.Equal("30", TestPhone.Read(store, "highscorelevel3.sys"));
            Assert.Equal("30", TestPhone.Read(store, "Scorelevel3.sys"));
            Assert.Equal("30", TestPhone.Read(store, "AchievementsLV3Item12.sys"));
            // 12/25 is the 10 saved stars plus the two earned here.
            Assert.Equal("12/25", phone.Text("tblStar2"));
            Assert.True(phone.Shown("grdSubmit"));

            phone.Do("tap tblCancelSubmit1");
            phone.Do("wait 1000");
            Assert.Equal("3", TestPhone.Read(store, "usertime.sys"));   // a new level unlocked gives a clock
            // One second after closing, the unlock picture's left margin must be above -400.
            Assert.True(phone.Find<Image>("imgNewLevelUnLock").Margin.Left > -400);
            phone.Do("back");
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void WithNoClocksLeftTheOfferSaysSoAndTheBackKeyLeavesTheLevel()
        {
            // Saved before Open, so the offer finds no clocks to spend.
            TestPhone.Save(store, "usertime.sys", "0");
            Open();
            // One tap starts the clock, and 25 seconds then pass the 20-second start.
            phone.Do("tap tblNumber" + Rocks()[0].Item1 + "A");
            phone.Do("wait 25000");
            Assert.Contains("You no longer bonus time to use!", phone.Do("tap imgAddTime"));
            Assert.True(phone.Shown("grdAddTime"));
            phone.Do("back");
            Assert.IsType<Page1>(phone.Page);
            // Leaving from the offer still writes the level-3 best, here as 0 after one tapped
            // rock.
            Assert.Equal("0", TestPhone.Read(store, "highscorelevel3.sys"));
        }

        [Fact]
        public void PauseHelpAndTheBackKeyHoldTheClockAndResumeWithTheRocksShown()
        {
            Open();
            phone.Do("tap tblNumber" + Rocks()[0].Item1 + "A");
            phone.Do("tap imgPause");
            Assert.True(phone.Shown("grdPause"));
            // Pausing hides the rock grid as well as holding the clock.
            Assert.False(phone.Shown("grdNum"));
            double t = Clock();
            phone.Do("wait 1000");
            Assert.Equal(t, Clock());
            phone.Do("tap imgMenuPause1");
            Assert.True(phone.Shown("grdNum"));
            phone.Do("wait 500");
            Assert.True(Clock() < t);

            phone.Do("tap imgHelp");
            Assert.True(phone.Shown("grdHelp"));
            Assert.False(phone.Shown("grdNum"));
            // Back with help open closes only help and brings the rocks back, staying on Game3.
            phone.Do("back");
            Assert.False(phone.Shown("grdHelp"));
            Assert.True(phone.Shown("grdNum"));
            Assert.IsType<Game3>(phone.Page);

            // Back during play opens pause with the clock held. A second back resumes the game.
            phone.Do("back");
            Assert.True(phone.Shown("grdPause"));
            t = Clock();
            phone.Do("wait 500");
            Assert.Equal(t, Clock());
            phone.Do("back");
            Assert.False(phone.Shown("grdPause"));
            phone.Do("wait 500");
            Assert.True(Clock() < t);

            phone.Do("tap imgPause");
            phone.Do("tap imgMenuPause3");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdLevel"));
        }

        [Fact]
        public void EightyFiveRocksInOneGameEarnRibbitWarriorShownAtTheResults()
        {
            Open();
            Assert.True(Play(85) >= 85);
            // The achievement name shows during play as soon as 85 rocks are tapped, before time
            // is up.
            Assert.Equal("Ribbit Warrior", phone.Text("tblUnlockAchivements2"));
            // 90 seconds outlast the start clock plus the time added by the cleared boards.
            phone.Do("wait 90000");
            phone.Do("tap imgNoAddTime");
            phone.Do("wait 3000");
            Assert.EndsWith("AchievementLV3Item3.png", Src("imgAchievements3"));
        }

        [Fact]
        public void NewBestIsSentAndTheScoresListComesFromTheServer()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                // Seeds a 90 for level 3 before the game starts, so the fetched list has a higher
                // row above this game's.
                ServerFixture.Send(server, 3, "Lan", 90);
                Open();
                Play(3);
                phone.Do("wait 30000");
                phone.Do("tap imgNoAddTime");
                phone.Do("wait 2000");
                Assert.True(phone.Shown("grdSubmit"));
                phone.Do("type txtName Minh");
                phone.Do("tap tblSubmitBtn1");
                phone.Do("wait 1000");
                Assert.False(phone.Shown("grdSubmit"));
                // The second entry stored for level 3 holds this game's score of 3 in its second
                // field.
                Assert.Equal("3", server.Scores["3"][1][1]);
                // The cache is written in rank order, so it starts with the seeded 90.
                Assert.StartsWith("Lan^90^Vietnam", TestPhone.Read(store, "scorelv3.sys"));

                Assert.Contains("lbxScore {1. Lan 90", phone.Do("tap imgThanhTich") + phone.Do("wait 1000"));
                Assert.Contains("2. Minh 3", phone.Do("show"));
                phone.Do("back");
                Assert.False(phone.Shown("grdScores"));
                Assert.IsType<Game3>(phone.Page);
            }
        }

        [Fact]
        public void WithoutTheServerSendingAndTheListShowTheConnectionError()
        {
            ServerFixture.NoServer();
            Open();
            Play(3);
            phone.Do("wait 30000");
            phone.Do("tap imgNoAddTime");
            phone.Do("wait 2000");
            phone.Do("type txtName Minh");
            Assert.Contains("[message] Error connecting to server.", phone.Do("tap tblSubmitBtn1") + phone.Do("wait 1000"));
            Assert.True(phone.Shown("grdSubmit"));
            phone.Do("back");
            Assert.Contains("[message] Error connecting to server.", phone.Do("tap imgThanhTich") + phone.Do("wait 1000"));
            // Ended false shows the app kept running through both errors. If it had ended, its
            // failure is printed in the message.
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }
    }
}
