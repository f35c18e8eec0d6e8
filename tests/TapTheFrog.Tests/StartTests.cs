/*
 * Launches the game unpaid on an empty store, waits out the loading screen, then checks the menu
 * page, its star and clock counts, the saved files and that tapping the frog opens the level grid.
 */
using System.IO;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

namespace TapTheFrog.Tests
{
    public class StartTests
    {
        [Fact]
        public void LaunchShowsTheMenuAfterLoadingCreatesTheStoreAndStaysUnpaid()
        {
            string store = TestPhone.NewStore();
            Handset phone = TestPhone.Launch(store);
            Assert.True(App.IsTrial);
            Assert.False(Global.reg);

            // The two-second wait lets loading finish before show lists the page.
            string shown = phone.Do("wait 2000") + phone.Do("show");
            // The failure is passed as the message so a crash reports its exception.
            Assert.False(phone.Ended, phone.Failure?.ToString());
            Assert.Contains("page Page1", shown);
            Assert.Contains("tblStar1 \"0/25\"", shown);
            Assert.Contains("tblClock1 \"x3\"", shown);
            Assert.Equal("3", TestPhone.Read(store, "usertime.sys"));
            Assert.True(File.Exists(Path.Combine(store, "TapTheFrog", "lang.sys")));

            Assert.Contains("+ grdLevel", phone.Do("tap imgEch"));
        }
    }
}
