/*
 * Drives level 4 through the menu after saving three best scores that give 12 stars. Six fruit
 * images move along a belt. Slot finds the one at belt place k by its left margin, Fruit reads the
 * fruit's number from the picture name, and Feed taps the button for the fruit at place 0. Facts
 * check right and wrong taps, the time bonus, results, pause and online scores. Licence.Paid is
 * static and is set back to false after each fact.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>Level 4 (feed the frog the fruit next on the belt), reached from the menu behind the licence check.</summary>
    public class Game4Tests : IDisposable
    {
        readonly string store = TestPhone.NewStore();
        Handset phone;

        public void Dispose() { Licence.Paid = false; }

        void SaveTwelveStars()
        {
            // Levels 1 and 2 give 10 stars, and a level-3 best of 30 adds the two that Game3
            // results show for 30.
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "200");
            TestPhone.Save(store, "highscorelevel3.sys", "30");
        }

        /// <summary>12 stars saved (level 4 needs 12), the full version bought by the test itself, then the menu's level tap.</summary>
        void Open()
        {
            SaveTwelveStars();
            TestPhone.Launch(store).Do("quit");
            Licence.Paid = true;   // the game bought, then started again
            phone = Handset.Start(() => new App());
            phone.Do("wait 2000");
            phone.Do("tap imgEch2345");
            phone.Do("pivot PV1 3");
            phone.Do("tap Level4");
            Assert.IsType<Game4>(phone.Page);
        }

        double Clock() { return double.Parse(phone.Text("tblTimerb"), CultureInfo.InvariantCulture); }

        /// <summary>The fruit picture standing at belt place k (0 is the one to match).</summary>
        Image Slot(int k)
        {
            // Place k sits at left margin 263 + 125k, so place 0 is 263 and place 5 is 888. Single
            // throws unless exactly one image has that margin, so the belt must have come to rest,
            // which the 200 ms waits allow for.
            return Enumerable.Range(1, 6).Select(i => phone.Find<Image>("imgFruit" + i)).Single(im => im.Margin.Left == 263 + 125 * k);
        }

        /// <summary>
        /// Reads one digit, so "fruit_3.png" gives 3, which matches imgBtnFruit3.
        /// </summary>
        int Fruit(int k) { return int.Parse(Regex.Match("" + Slot(k).Source, @"fruit_(\d)\.png").Groups[1].Value); }

        void Feed(int times)
        {
            for (int i = 0; i < times; i++)
            {
                // Place 0 is read again before every tap because each right tap moves the belt.
                phone.Do("tap imgBtnFruit" + Fruit(0));
                phone.Do("wait 200");
            }
        }

        [Fact]
        public void UnpaidTheMenuShowsTheBuyOverlayInsteadOfTheLevel()
        {
            SaveTwelveStars();
            phone = TestPhone.AtLevels(store);
            phone.Do("pivot PV1 3");
            Assert.Contains("+ grdBuy", phone.Do("tap Level4"));
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void RightFruitFeedsTheFrogAndMovesTheBeltWrongDoesNothingEleventhAddsTime()
        {
            Open();
            phone.Do("wait 1000");
            Assert.Equal(20.0, Clock());

            Image first = Slot(0), second = Slot(1);
            int next = Fruit(1);
            // n % 5 + 1 never equals n (3 gives 4, 5 gives 1), so this taps a fruit other than the
            // one at place 0.
            phone.Do("tap imgBtnFruit" + (Fruit(0) % 5 + 1));
            phone.Do("wait 200");
            // The same Image object is still at place 0, so the wrong tap did not move the belt.
            Assert.Same(first, Slot(0));
            Assert.True(Clock() < 20.0, "the clock starts at the first tap");

            phone.Do("tap imgBtnFruit" + Fruit(0));
            phone.Do("wait 200");
            // After a right tap, the image from place 1 moves to place 0, and the eaten one goes
            // round to place 5.
            Assert.Same(second, Slot(0));
            Assert.Equal(next, Fruit(0));
            Assert.Same(first, Slot(5));
            Assert.Matches(@"eat\d+\.png", "" + phone.Find<Image>("imgEch").Source);

            // This brings the right fruits to ten, so the next Feed gives the eleventh.
            Feed(9);
            double before = Clock();
            Feed(1);
            Assert.True(Clock() > before + 2.5, "the eleventh right fruit adds time");
        }

        [Fact]
        public void TimeUpOffersTheBonusClockOnceThenResultsSaveTheBest()
        {
            Open();
            Feed(20);
            phone.Do("wait 30000");
            Assert.True(phone.Shown("grdAddTimeHD"));
            // The tblAddTimeB2 text also takes the bonus, like the imgAddTime picture used in the
            // other levels.
            phone.Do("tap tblAddTimeB2");
            Assert.Equal("2", TestPhone.Read(store, "usertime.sys"));
            Assert.Equal("5.00", phone.Text("tblTimerb"));

            phone.Do("wait 6000");
            Assert.False(phone.Shown("grdAddTime"));
            Assert.True(phone.Shown("grdLevelComplete"));
            phone.Do("wait 2000");
            Assert.Equal("20", phone.Text("tblScore2"));
            Assert.EndsWith("z1.png", "" + phone.Find<Image>("imgStar1").Source);       // 20 reaches ansao4[0]
            Assert.EndsWith("nensao.png", "" + phone.Find<Image>("imgStar2").Source);   // not ansao4[1] = 30
            Assert.Equal("20", TestPhone.Read(store, "highscorelevel4.sys"));
            Assert.Equal("20", TestPhone.Read(store, "Scorelevel4.sys"));
            Assert.Equal("20", TestPhone.Read(store, "AchievementsLV4Item12.sys"));
            // 13/25 is the 12 saved stars plus one earned here.
            Assert.Equal("13/25", phone.Text("tblStar2"));
            Assert.True(phone.Shown("grdSubmit"));

            // The first back closes submit and the second back leaves the page.
            phone.Do("back");
            Assert.False(phone.Shown("grdSubmit"));
            phone.Do("back");
            Assert.IsType<Page1>(phone.Page);
        }

        [Fact]
        public void PauseHelpAndTheBackKeyHoldTheClockRestartBeginsAgain()
        {
            Open();
            Feed(1);
            phone.Do("tap imgPause");
            Assert.True(phone.Shown("grdPause"));
            double t = Clock();
            phone.Do("wait 1000");
            Assert.Equal(t, Clock());
            phone.Do("tap tblPauseMenu1B");
            Assert.False(phone.Shown("grdPause"));
            phone.Do("wait 500");
            Assert.True(Clock() < t);

            phone.Do("tap imgHelp");
            Assert.True(phone.Shown("grdHelp"));
            t = Clock();
            phone.Do("wait 500");
            Assert.Equal(t, Clock());
            phone.Do("back");
            Assert.False(phone.Shown("grdHelp"));
            Assert.IsType<Game4>(phone.Page);

            phone.Do("back");
            Assert.True(phone.Shown("grdPause"));
            phone.Do("back");
            Assert.False(phone.Shown("grdPause"));

            phone.Do("tap imgPause");
            phone.Do("tap imgMenuPause2");
            // After a restart the clock reads 20.0 a second later, so it is waiting for a tap.
            phone.Do("wait 1000");
            Assert.Equal(20.0, Clock());

            phone.Do("tap imgPause");
            phone.Do("tap tblPauseMenu4B");
            Assert.IsType<Page1>(phone.Page);
            Assert.True(phone.Shown("grdMainMenu"));
        }

        [Fact]
        public void NewBestIsSentAndTheScoresListComesFromTheServer()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                // Seeds a 90 for level 4 so that the list shows a higher row above this game's 3.
                ServerFixture.Send(server, 4, "Lan", 90);
                Open();
                Feed(3);
                phone.Do("wait 30000");
                phone.Do("tap imgNoAddTime");
                phone.Do("wait 2000");
                Assert.True(phone.Shown("grdSubmit"));
                phone.Do("type txtName Minh");
                phone.Do("tap tblSubmitBtn1");
                phone.Do("wait 1000");
                Assert.False(phone.Shown("grdSubmit"));
                // The second entry stored for level 4 has this game's score in its second field.
                Assert.Equal("3", server.Scores["4"][1][1]);
                Assert.StartsWith("Lan^90^Vietnam", TestPhone.Read(store, "scorelv4.sys"));

                Assert.Contains("lbxScore {1. Lan ", phone.Do("tap imgThanhTich") + phone.Do("wait 1000"));
                Assert.Contains("| 2. Minh ", phone.Do("show"));
                phone.Do("back");
                Assert.False(phone.Shown("grdScores"));
                Assert.IsType<Game4>(phone.Page);
            }
        }

        [Fact]
        public void WithoutTheServerSendingAndTheListShowTheConnectionError()
        {
            ServerFixture.NoServer();
            Open();
            Feed(3);
            phone.Do("wait 30000");
            phone.Do("tap imgNoAddTime");
            phone.Do("wait 2000");
            phone.Do("type txtName Minh");
            Assert.Contains("[message] Error connecting to server.", phone.Do("tap tblSubmitBtn1") + phone.Do("wait 1000"));
            Assert.True(phone.Shown("grdSubmit"));
            phone.Do("back");
            Assert.Contains("[message] Error connecting to server.", phone.Do("tap imgThanhTich") + phone.Do("wait 1000"));
            // Both connection errors must leave the app running. A failure is printed if it did
            // not.
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }
    }
}
