/*
 * Drives the game from a fresh store to the magic-key page using menu taps, then checks the user
 * ID shown there. It also checks what a wrong key and the SMS button lead to, the back key, and a
 * key saved before launch. Each test starts ServerFixture and builds its own store through
 * TestPhone, and global flags such as Global.reg and Global.imei are read straight after the taps.
 */
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    /// <summary>The key page, reached as a player does: a level that needs the full game, "Enter Magic Key".</summary>
    public class EnterKeyTests
    {
        // The SMS the server stand-in's syntax and number make (its defaults).
        private const string Sms = "[sms] to 8077: TAPFROG ";

        /// <summary>
        /// Writes best-score files for levels 1 and 2 before launch and lets 2000 ms pass. It then
        /// opens the third pivot page and level 3. The last tap must land on page EnterKey, or the
        /// helper fails the test itself.
        /// </summary>
        private static Handset AtKeyPage(string store)
        {
            TestPhone.Save(store, "highscorelevel1.sys", "150");
            TestPhone.Save(store, "highscorelevel2.sys", "200");
            Handset phone = TestPhone.Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgEch2345");
            phone.Do("pivot PV1 2");
            phone.Do("tap Level3");
            Assert.Contains("page EnterKey", phone.Do("tap tblMKeyD2"));
            return phone;
        }

        [Fact]
        public void ThePageShowsTheUserIdMadeFromTheDeviceId()
        {
            using (ServerFixture.Start())
            {
                Handset phone = AtKeyPage(TestPhone.NewStore());
                // The ID must be exactly 17 digits before it is matched against the shown text.
                Assert.Matches("^[0-9]{17}$", Global.imei);
                Assert.Contains("tblUserID \"UserID(ID người dùng): " + Global.imei + "\"", phone.Do("show"));
            }
        }

        [Fact]
        public void AWrongKeyAsksOkOpensTheSmsCancelStays()
        {
            using (ServerFixture.Start())
            {
                Handset phone = AtKeyPage(TestPhone.NewStore());
                // The typed text holds dashes, spaces, '*', '#' and a comma, yet the box must read
                // 1234567, so only the digits may remain.
                Assert.Contains("txtKey [1234567]", phone.Do("type txtKey 1-2 3*4#5,67"));

                string shown = phone.Do("tap btnEnter");
                Assert.Contains("[message] Lỗi kích hoạt : Mã kích hoạt của bạn vừa nhập không chính xác!", shown);
                Assert.Contains("[OK/Cancel]", shown);
                Assert.Contains(Sms + Global.imei, shown);

                // Once cancel is the answer, a second wrong key must still ask but open no SMS,
                // keep the page and leave the game unpaid.
                phone.Do("answer cancel");
                shown = phone.Do("tap btnEnter");
                Assert.Contains("[OK/Cancel]", shown);
                Assert.DoesNotContain("[sms]", shown);
                Assert.Contains("page EnterKey", phone.Do("show"));
                Assert.False(Global.reg);
            }
        }

        [Fact]
        public void TheSmsButtonOpensTheSms()
        {
            using (ServerFixture.Start())
            {
                Handset phone = AtKeyPage(TestPhone.NewStore());
                Assert.Contains(Sms + Global.imei, phone.Do("tap btnSMS"));
            }
        }

        [Fact]
        public void BackReturnsOnceToTheMenuStillUnpaid()
        {
            using (ServerFixture.Start())
            {
                Handset phone = AtKeyPage(TestPhone.NewStore());
                phone.Do("type txtKey 1234567");
                // The cancel answer is given ahead of the tap, so the dialog that tap raises is
                // refused.
                phone.Do("answer cancel");
                phone.Do("tap btnEnter");

                string shown = phone.Do("back");
                // Failure is the assertion's message, so a crash on back reports its exception.
                Assert.False(phone.Ended, phone.Failure?.ToString());
                Assert.StartsWith("page Page1", shown.Trim());
                Assert.Contains("grdMainMenu", shown);
                Assert.False(Global.reg);
                phone.Do("tap imgEch2345");
                phone.Do("pivot PV1 2");
                // grdBuy on level 3 shows the game is still locked after leaving the key page.
                Assert.Contains("+ grdBuy", phone.Do("tap Level3"));
            }
        }

        [Fact]
        public void TheDefaultSavedKeyIsCheckedAtLaunchAndRefused()
        {
            using (ServerFixture.Start())
            {
                string store = TestPhone.NewStore();
                // With 000000 saved as bin.sys, launch must leave the game unpaid and the file
                // unchanged.
                TestPhone.Save(store, "bin.sys", "000000");
                TestPhone.Save(store, "highscorelevel1.sys", "150");
                TestPhone.Save(store, "highscorelevel2.sys", "200");
                Handset phone = TestPhone.Launch(store);
                phone.Do("wait 2000");
                Assert.False(Global.reg);
                phone.Do("tap imgEch2345");
                phone.Do("pivot PV1 2");
                Assert.Contains("+ grdBuy", phone.Do("tap Level3"));
                Assert.Equal("000000", TestPhone.Read(store, "bin.sys"));
            }
        }
    }
}
