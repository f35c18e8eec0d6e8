using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    public class Page1Tests
    {
        [Fact]
        public void LoadingRunsThenTheMenuShowsRankStarsAndClocksFromTheStore()
        {
            string store = TestPhone.NewStore();
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "50");
            TestPhone.Save(store, "usertime.sys", "2");
            Handset phone = TestPhone.Launch(store);
            string loading = phone.Do("show");
            // At launch the loading grid is listed; 2 s later it is gone and the menu has been
            // built from the store.
            Assert.True(loading.Contains("  grdLoading"), loading);

            string menu = phone.Do("wait 2000") + phone.Do("show");
            Assert.DoesNotContain("  grdLoading", menu);
            // Best scores of 150 and 50 for levels 1 and 2 give 6 stars, shown as "6/25", and
            // usertime.sys holding 2 shows as x2; level 1's cover grid is hidden.
            Assert.Equal(6, Global.TotalStar);
            Assert.Equal(2, Global.Cua);
            Assert.Contains("imgEch2345 (rank1.png)", menu);
            Assert.DoesNotContain("  grdCap1", menu);
            Assert.Contains("tblStar1 \"6/25\"", menu);
            Assert.Contains("tblClock1 \"x2\"", menu);
        }

        [Fact]
        public void LevelsNeedTheirStarsAndLevelsThreeToSixTheFullVersion()
        {
            string store = TestPhone.NewStore();
            Handset phone = TestPhone.AtLevels(store);
            phone.Do("pivot PV1 1");
            // With an empty store Level2 stays locked: neither the tap nor a short wait changes
            // the page.
            Assert.DoesNotContain("page", phone.Do("tap Level2") + phone.Do("wait 100"));

            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel3.sys", "30");
            phone = TestPhone.AtLevels(store);
            // Scores for levels 1 and 3 add up to 7 stars, still too few for level 3, so tapping
            // it does not reach the buy overlay.
            Assert.Equal(7, Global.TotalStar);
            phone.Do("pivot PV1 2");
            Assert.DoesNotContain("grdBuy", phone.Do("tap Level3"));

            TestPhone.Save(store, "highscorelevel2.sys", "50");
            phone = TestPhone.AtLevels(store);
            // Adding level 2's 50 turns level 3's radio to radio2.png; the unpaid licence now
            // shows the buy overlay and the page stays Page1.
            Assert.Contains("+ imgRadio3 (radio2.png)", phone.Do("pivot PV1 2"));
            Assert.Contains("+ grdBuy", phone.Do("tap Level3"));
            Assert.Equal("page Page1", phone.Do("show").Split('\n')[0].Trim());
        }

        [Fact]
        public void BuyOverlayOpensTheStoreClosesAndDoesNotStayAfterBack()
        {
            string store = TestPhone.NewStore();
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "120");
            Handset phone = TestPhone.AtLevels(store);
            phone.Do("pivot PV1 2");
            phone.Do("tap Level3");
            // The overlay's buy text opens the store details, and its close image hides the
            // overlay.
            Assert.Contains("[store] details", phone.Do("tap tblMKeyC1"));
            Assert.Contains("- grdBuy", phone.Do("tap imgMKeyClose"));

            phone.Do("tap Level3");
            // Back while the overlay is up hides it and returns to the main menu.
            string back = phone.Do("back");
            Assert.Contains("+ grdMainMenu", back);
            Assert.Contains("- grdBuy", back);
        }

        [Fact]
        public void WebLevelsOpenTheirLinks()
        {
            Handset phone = TestPhone.AtLevels(TestPhone.NewStore());
            // Level 9 is a link entry: it is unlocked even with an empty store, and tapping it
            // opens the browser.
            Assert.Contains("+ imgRadio9 (radio2.png)", phone.Do("pivot PV1 8"));
            Assert.Contains("[browser] ", phone.Do("tap Level9"));
        }

        [Fact]
        public void AchievementDetailShowsLockedOrUnlockedFromTheCounts()
        {
            string store = TestPhone.NewStore();
            // A saved count of 100 shows the first level-1 achievement unlocked with its own
            // image, while the second still shows the locked image.
            TestPhone.Save(store, "AchievementsLV1Item12.sys", "100");
            Handset phone = TestPhone.Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgCup");
            string unlocked = phone.Do("tap imgAchie1_1");
            Assert.Contains("tblTitleAC1 \"Frog Popper\"", unlocked);
            Assert.Contains("imgShowAC (AchievementLV1Item1.png)", unlocked);
            phone.Do("tap imgACClose");
            string locked = phone.Do("tap imgAchie1_2");
            Assert.Contains("tblTitleAC1 \"Master Frog Popper\"", locked);
            Assert.Contains("imgShowAC (AchievementsNon.png)", locked);
            phone.Do("pivot PVAC1 1");
            // imgAchie3_4 has no saved count, so its detail shows the locked image.
            Assert.Contains("imgShowAC (AchievementsNon.png)", phone.Do("back") + phone.Do("tap imgAchie3_4") + phone.Do("show"));
        }

        [Fact]
        public void LanguageSoundAndVibrateAreSavedAndSurviveARestart()
        {
            string store = TestPhone.NewStore();
            Handset phone = TestPhone.Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgSettings");
            // Tapping tblLang2 switches the language and saves vi; the sound and vibrate taps each
            // save 0.
            Assert.Contains("tblLang2 \"", phone.Do("tap tblLang2"));
            phone.Do("tap tblSound2");
            phone.Do("tap tblVibrate2");
            Assert.Equal("vi", TestPhone.Read(store, "lang.sys"));
            Assert.Equal("0", TestPhone.Read(store, "sound.sys"));
            Assert.Equal("0", TestPhone.Read(store, "vibrate.sys"));

            phone = TestPhone.Launch(store);
            // After a relaunch the menu text is Vietnamese and sound and vibrate are both off, so
            // tapping the frog gives no vibration.
            Assert.Contains("tblTextHDa \"Chạm vào chú ếch để chơi\"", phone.Do("wait 2000") + phone.Do("show"));
            Assert.False(Global.sound);
            Assert.False(Global.vibrate);
            Assert.DoesNotContain("[vibrate]", phone.Do("tap imgEch"));
        }

        [Fact]
        public void ResetClearsEverythingSavedAndShownButCancelKeepsIt()
        {
            string store = TestPhone.NewStore();
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "80");
            TestPhone.Save(store, "AchievementsLV1Item3.sys", "170");
            TestPhone.Save(store, "usertime.sys", "1");
            Handset phone = TestPhone.Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgSettings");
            phone.Do("tap tblReset2");
            // Cancel leaves every saved file as it was.
            phone.Do("tap tblCancel");
            Assert.Equal("150", TestPhone.Read(store, "highscorelevel1.sys"));

            phone.Do("tap tblReset2");
            // Confirming sets scores and achievement counts to 0 and the clock count to 3, in the
            // file and in Global.UseClock alike.
            phone.Do("tap tblRS");
            Assert.Equal("0", TestPhone.Read(store, "highscorelevel1.sys"));
            Assert.Equal("0", TestPhone.Read(store, "AchievementsLV1Item3.sys"));
            Assert.Equal("3", TestPhone.Read(store, "usertime.sys"));
            Assert.Equal(3, Global.UseClock);
            string menu = phone.Do("back");
            // Back then shows 0/25 stars and x3, and level 1's cover grid appears again.
            Assert.Contains("tblStar1 \"0/25\"", menu);
            Assert.Contains("tblClock1 \"x3\"", menu);
            Assert.Contains("+ grdCap1", menu);
            Assert.True(phone.Shown("grdL2"));
            phone.Do("tap imgCup");
            Assert.Contains("imgAchie1_3 (AchievementsNon.png)", phone.Do("show"));
        }

        [Fact]
        public void BackKeyStepsBackThroughTheScreensAndQuitsOnlyOnYes()
        {
            Handset phone = TestPhone.AtLevels(TestPhone.NewStore());
            // The back key steps back screen by screen: from the levels to the main menu, from
            // credits to settings, from settings to the main menu, and from the main menu to the
            // quit prompt.
            Assert.Contains("+ grdMainMenu", phone.Do("back"));
            phone.Do("tap imgSettings");
            phone.Do("tap tblAbout2");
            Assert.Contains("- grdCredits", phone.Do("back"));
            Assert.Contains("+ grdMainMenu", phone.Do("back"));
            Assert.Contains("+ grdQuit", phone.Do("back"));
            // tblN1 closes the prompt and the app keeps running, while tblQ1 ends it.
            Assert.Contains("- grdQuit", phone.Do("tap tblN1"));
            Assert.False(phone.Ended);
            phone.Do("back");
            phone.Do("tap tblQ1");
            Assert.True(phone.Ended);
        }
    }
}
