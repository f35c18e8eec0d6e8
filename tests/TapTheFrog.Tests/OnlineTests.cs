/*
 * Checks the menu's server work against a local score server. It covers fetching, ordering,
 * keeping and reloading the high-score lists, and the messages for an empty reply and for no
 * server. It also checks the licence request that leaves the full levels locked.
 */
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>The menu's online jobs against the server stand-in.</summary>
    public class OnlineTests
    {
        /// <summary>
        /// Launches on the given store, waits out loading and opens the high-score screen, whose
        /// first pivot page is level 1.
        /// </summary>
        private static Handset AtHighScores(string store)
        {
            Handset phone = TestPhone.Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgThanhTich");
            return phone;
        }

        [Fact]
        public void HighScoresListTheServersScoresBestFirstKeepThemAndReloadFetchesAgain()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                // Each Send puts one score for a given level on the server before the app asks for
                // it.
                ServerFixture.Send(server, 2, "Lan", 12);
                ServerFixture.Send(server, 2, "Minh", 40);
                ServerFixture.Send(server, 1, "Tuan", 30);
                string store = TestPhone.NewStore();
                Handset phone = AtHighScores(store);
                Assert.Contains("lbxScore1 {1. Tuan 30", phone.Do("show"));

                // Pivot index 1 is level 2: entries are listed best first and kept in
                // scorelv2.sys, with fields joined by ^ and entries by ~.
                Assert.Contains("lbxScore2 {1. Minh 40 Vietnam Nokia-Lumia | 2. Lan 12 Vietnam Nokia-Lumia}", phone.Do("pivot PVHightScrore 1"));
                Assert.Equal("Minh^40^Vietnam Nokia-Lumia~Lan^12^Vietnam Nokia-Lumia", TestPhone.Read(store, "scorelv2.sys"));

                ServerFixture.Send(server, 2, "Hoa", 25);
                // Reload asks the server again, so Hoa's 25 is now listed between 40 and 12.
                Assert.Contains("lbxScore2 {1. Minh 40 Vietnam Nokia-Lumia | 2. Hoa 25 Vietnam Nokia-Lumia | 3. Lan 12 Vietnam Nokia-Lumia}", phone.Do("tap imgReloadScrore"));
                Assert.False(phone.Ended, phone.Failure?.ToString());

                // Next launch: the kept list is shown without asking the server.
                phone = AtHighScores(store);
                // The getscore.php request count before and after opening level 2 must match,
                // since the kept list is shown instead.
                int asked = server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count;
                Assert.Contains("lbxScore2 {1. Minh 40", phone.Do("pivot PVHightScrore 1"));
                Assert.Equal(asked, server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count);
            }
        }

        [Fact]
        public void AnEmptyListFromTheServerShowsTheGamesMessageOnce()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                Handset phone = AtHighScores(TestPhone.NewStore());
                int asked = server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count;
                // Level 4 has no scores on the server: exactly one request is made, the message
                // appears, and the list stays empty.
                string shown = phone.Do("pivot PVHightScrore 3") + phone.Do("wait 1000");
                Assert.Contains("[message] Fail to get data from server! [OK]", shown);
                Assert.Equal(asked + 1, server.Asked.FindAll(p => p.EndsWith("getscore.php")).Count);
                Assert.Contains("lbxScore4 {}", phone.Do("show"));
            }
        }

        [Fact]
        public void WithoutServerHighScoresShowTheConnectionErrorAndTheMenuGoesOn()
        {
            // With no server, moving the pivot shows the connection error, back still reaches the
            // main menu, and the app has not ended with a failure.
            ServerFixture.NoServer();
            Handset phone = AtHighScores(TestPhone.NewStore());
            Assert.Contains("[message] Error connecting to server.", phone.Do("pivot PVHightScrore 1"));
            Assert.Contains("+ grdMainMenu", phone.Do("tap imgHSBack"));
            Assert.False(phone.Ended, phone.Failure?.ToString());
        }

        [Fact]
        public void TheLicenceSwitchIsAskedAndRefusedSoFullLevelsStayLocked()
        {
            using (ScoreServer.Server server = ServerFixture.Start())
            {
                string store = TestPhone.NewStore();
                TestPhone.Save(store, "highscorelevel1.sys", "150");
                TestPhone.Save(store, "highscorelevel2.sys", "200");
                Handset phone = TestPhone.Launch(store);
                phone.Do("wait 2000");
                phone.Do("tap imgEch2345");

                // Opening the level screen asks for checkmk.php; the refusal leaves Global.reg
                // false, so level 3, though it has enough stars, shows the buy overlay and the
                // page stays Page1.
                Assert.Contains("/api/tapthefrog2/checkmk.php", server.Asked);
                Assert.False(Global.reg);
                phone.Do("pivot PV1 2");
                Assert.Contains("+ grdBuy", phone.Do("tap Level3"));
                Assert.Equal("page Page1", phone.Do("show").Split('\n')[0].Trim());
            }
        }
    }
}
