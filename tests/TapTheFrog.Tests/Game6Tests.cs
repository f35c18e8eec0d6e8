using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    // Level 6 (two-player sumo), reached from the menu as a player does.
    public class Game6Tests : IDisposable
    {
        /// <summary>
        /// Set by Open and used by every helper; xUnit makes a new class instance for each test, so
        /// each test drives its own handset.
        /// </summary>
        Handset phone;

        // Best scores of levels 1-5 as Page1 reads them: 25 stars (level 6 needs 23).
        // The licence is the test's own call, made before the start.
        void Open(bool paid = true)
        {
            string store = TestPhone.NewStore();
            string[] best = { "150", "200", "80", "80", "150" };
            for (int i = 0; i < 5; i++)
                TestPhone.Save(store, "highscorelevel" + (i + 1) + ".sys", best[i]);
            phone = TestPhone.Launch(store, paid);
            // The 2 s wait lets the loading screen finish before the menu takes taps; after
            // grdCap6, the level pivot is moved to index 5, where Level6 sits.
            Do("wait 2000");
            Do("tap grdCap6");
            Do("pivot PV1 5");
            Do("tap Level6");
        }

        /// <summary>
        /// xUnit calls Dispose after each test; putting the static licence flag back to unpaid
        /// keeps a paid run from leaking into tests that expect locked levels.
        /// </summary>
        public void Dispose() { Licence.Paid = false; }

        string Do(string cmd) { return phone.Do(cmd); }
        /// <summary>
        /// Frog positions are read from the grid's left margin, which is the value the pushes
        /// change.
        /// </summary>
        double Left(string grid) { return phone.Find<Grid>(grid).Margin.Left; }
        void Tap(string frog, int times) { for (int i = 0; i < times; i++) Do("tap " + frog); }

        [Fact]
        public void UnpaidMenuShowsTheBuyOverlayInsteadOfThePage()
        {
            Open(paid: false);
            Assert.IsNotType<Game6>(phone.Page);
            Assert.True(phone.Shown("grdBuy"));
        }

        [Fact]
        public void EarlyTapsMoveTheTapperThenEachTapPushesBoth()
        {
            Open();
            Assert.IsType<Game6>(phone.Page);
            Tap("imgSumo1", 2);
            Tap("imgSumo2", 1);
            // Before the sum of taps reaches 3, only the tapped frog steps 25 toward the middle:
            // two red taps take red from 81 to 131, and one blue tap takes blue from 397 to 372.
            Assert.Equal(81 + 50, Left("grdSumo1"));
            Assert.Equal(397 - 25, Left("grdSumo2"));
            Tap("imgSumo2", 1);   // sum of taps is 3: from now on a tap pushes both frogs
            // The fourth tap, by blue, moves both frogs 25 to the left: red goes from 131 to 106
            // and blue from 372 to 347.
            Assert.Equal(81 + 25, Left("grdSumo1"));
            Assert.Equal(397 - 50, Left("grdSumo2"));
        }

        [Fact]
        public void RedKnocksBlueOutAndRedWins()
        {
            Open();
            // Eight red taps still leave blue in the ring, and a second's wait shows that no
            // result appears without a knockout.
            Tap("imgSumo1", 8);
            Do("wait 1000");
            Assert.False(phone.Shown("grdRedWins"));
            Tap("imgSumo1", 1);
            Do("wait 200");
            Assert.True(Left("grdSumo2") > 397 + 150);   // slides off to the right
            // The result overlay waits for the slide: 200 ms after the ninth tap it is still
            // hidden, and a second later it shows, with the loser turned 90 degrees.
            Assert.False(phone.Shown("grdRedWins"));
            Do("wait 1000");
            string seen = Do("show");
            Assert.Contains("Red wins!", seen);
            Assert.True(phone.Shown("grdRedWins"));
            Assert.False(phone.Shown("grdBlueWins"));
            Assert.Equal(90, ((System.Windows.Media.RotateTransform)phone.Find<Grid>("grdSumo2").RenderTransform).Angle);
        }

        [Fact]
        public void BlueKnocksRedOutAndBlueWins()
        {
            Open();
            Tap("imgSumo2", 9);
            Do("wait 1200");
            string seen = Do("show");
            Assert.Contains("Blue wins!", seen);
            Assert.True(phone.Shown("grdBlueWins"));
            // The mirror case: nine blue taps push red off the left edge and turn it to -90
            // degrees.
            Assert.True(Left("grdSumo1") < 81 - 150);      // slides off to the left
            Assert.Equal(-90, ((System.Windows.Media.RotateTransform)phone.Find<Grid>("grdSumo1").RenderTransform).Angle);
        }

        [Fact]
        public void TimeUpWithEqualTapsIsADraw()
        {
            Open();
            Tap("imgSumo1", 1);
            Tap("imgSumo2", 1);
            // At 19.5 s no result shows yet; by 20.3 s the draw overlay is up, the clock reads
            // 0.00 and neither win overlay shows.
            Do("wait 19500");
            Assert.False(phone.Shown("grdDraw"));
            Do("wait 800");
            string seen = Do("show");
            Assert.Contains("Draw!", seen);
            Assert.Equal("0.00", phone.Text("tblTimerb"));
            Assert.False(phone.Shown("grdRedWins") || phone.Shown("grdBlueWins"));
        }

        [Fact]
        public void TimeUpGivesTheWinToTheFrogWithMoreTaps()
        {
            Open();
            Tap("imgSumo2", 2);
            Tap("imgSumo1", 1);
            // At time-up, two blue taps beat one red tap, so blue wins rather than the round
            // ending in a draw.
            Do("wait 20300");
            Assert.True(phone.Shown("grdBlueWins"));
            Assert.False(phone.Shown("grdDraw"));
        }

        [Fact]
        public void ReplayStartsAFreshRoundAndMenuGoesBack()
        {
            Open();
            Tap("imgSumo1", 9);
            Do("wait 1200");
            // Replay clears the knockout: both frogs return to 81 and 397, and blue's rotation
            // goes back to 0.
            Do("tap imgReplayRed");
            Assert.False(phone.Shown("grdRedWins"));
            Assert.Equal(81, Left("grdSumo1"));
            Assert.Equal(397, Left("grdSumo2"));
            Assert.Equal(0, ((System.Windows.Media.RotateTransform)phone.Find<Grid>("grdSumo2").RenderTransform).Angle);
            // The tap count is reset as well: a single blue tap again moves only blue, to 372.
            Tap("imgSumo2", 1);
            Assert.Equal(397 - 25, Left("grdSumo2"));
            Do("wait 20300");
            // Blue is one tap ahead at time-up, so the blue win overlay is showing, and its menu
            // button returns to the main menu.
            Do("tap imgMenuBlue");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdMainMenu"));
        }

        [Fact]
        public void PauseStopsTheClockContinueAndRestartResumeIt()
        {
            Open();
            Tap("imgSumo1", 1);
            // While the game is paused, the clock text must not change.
            Do("tap imgPause");
            string t = phone.Text("tblTimerb");
            Do("wait 1000");
            Assert.Equal(t, phone.Text("tblTimerb"));
            Do("tap tblPauseMenu1B");
            Assert.False(phone.Shown("grdPause"));
            Do("wait 1000");
            Assert.NotEqual(t, phone.Text("tblTimerb"));
            Do("tap imgPause");
            // Restart puts red back at 81; with no taps after it, both counts are zero at time-up,
            // so the round is a draw.
            Do("tap imgMenuPause2");
            Assert.False(phone.Shown("grdPause"));
            Assert.Equal(81, Left("grdSumo1"));
            Do("wait 20300");
            Assert.True(phone.Shown("grdDraw"));
        }

        [Fact]
        public void RestartDuringAKnockoutSlideStartsAFreshRound()
        {
            Open();
            // A restart 100 ms into the knockout slide must cancel the pending result: a second
            // later no overlay shows and both frogs are back on their marks.
            Tap("imgSumo1", 9);
            Do("wait 100");
            Do("tap imgPause");
            Do("tap imgMenuPause2");
            Do("wait 1000");
            Assert.False(phone.Shown("grdDraw") || phone.Shown("grdRedWins") || phone.Shown("grdBlueWins"));
            Assert.Equal(81, Left("grdSumo1"));
            Assert.Equal(397, Left("grdSumo2"));
        }

        [Fact]
        public void HelpStopsTheClockUntilClosed()
        {
            Open();
            Tap("imgSumo2", 1);
            // The help panel stops the clock as pause does; tapping its background closes the
            // panel and the clock runs again.
            Do("tap imgHelp");
            Assert.Contains("Two player mode.", Do("show"));
            string t = phone.Text("tblTimerb");
            Do("wait 1000");
            Assert.Equal(t, phone.Text("tblTimerb"));
            Do("tap imgBgHelp");
            Assert.False(phone.Shown("grdHelp"));
            Do("wait 500");
            Assert.NotEqual(t, phone.Text("tblTimerb"));
        }

        [Fact]
        public void PauseChooseLevelAndMainMenuLeaveForTheMenu()
        {
            Open();
            Do("tap imgPause");
            // The pause menu's third entry leaves for the level pivot, from which level 6 can be
            // entered again, and its fourth entry goes to the main menu.
            Do("tap imgMenuPause3");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdLevel"));
            Do("pivot PV1 5");
            Do("tap Level6");
            Assert.IsType<Game6>(phone.Page);
            Do("tap imgPause");
            Do("tap tblPauseMenu4B");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdMainMenu"));
        }

        [Fact]
        public void BackKeyAsksAndLeavesOnlyOnOk()
        {
            Open();
            // "answer" sets the reply to the confirmation the back key raises: cancel keeps the
            // game page, and ok leaves for Page1.
            Do("answer cancel");
            Do("back");
            Assert.IsType<Game6>(phone.Page);
            Do("answer ok");
            Do("back");
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void LeavingMidRoundStopsThePageClock()
        {
            Open();
            Tap("imgSumo1", 1);
            // The TextBlock is held before leaving so it can still be read once the page is gone;
            // its text must not change through more than a round's time.
            TextBlock clock = phone.Find<TextBlock>("tblTimerb");
            Do("back");
            Assert.IsType<Page1>(phone.Page);
            string t = clock.Text;
            Do("wait 21000");
            Assert.Equal(t, clock.Text);
        }
    }
}
