using System;
using System.IO;
using PhoneStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TapTheFrog.Tests
{
    /// <summary>Launches the game on the phone stand-in as a new process would: a fresh store unless one is given, unpaid.</summary>
    public static class TestPhone
    {
        public static string NewStore()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tapthefrog-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static Handset Launch(string store = null)
        {
            Environment.SetEnvironmentVariable("PHONE_STORE_DIR", store ?? NewStore());
            typeof(Global).TypeInitializer.Invoke(null, null);
            Licence.Paid = false;
            return Handset.Start(() => new App());
        }

        /// <summary>Writes a saved value the way the game's pages do (one line, TapTheFrog folder).</summary>
        public static void Save(string store, string file, string value)
        {
            Directory.CreateDirectory(Path.Combine(store, "TapTheFrog"));
            File.WriteAllText(Path.Combine(store, "TapTheFrog", file), value + Environment.NewLine);
        }

        public static string Read(string store, string file)
        {
            return File.ReadAllText(Path.Combine(store, "TapTheFrog", file)).Trim();
        }

        /// <summary>Launch, let the loading screen run, and open the level selection with the frog.</summary>
        public static Handset AtLevels(string store)
        {
            Handset phone = Launch(store);
            phone.Do("wait 2000");
            phone.Do("tap imgEch");
            return phone;
        }
    }
}
