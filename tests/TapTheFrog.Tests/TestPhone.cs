using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using PhoneStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TapTheFrog.Tests
{
    /// <summary>Launches the game on the phone stand-in as a new process would: a fresh store unless one is given, unpaid.</summary>
    public static class TestPhone
    {
        /// <summary>Global's values as a new process starts with them (taken before any launch).</summary>
        private static readonly Dictionary<PropertyInfo, object> freshGlobal;

        static TestPhone()
        {
            freshGlobal = typeof(Global).GetProperties(BindingFlags.Public | BindingFlags.Static).ToDictionary(p => p, p => p.GetValue(null));
        }

        public static string NewStore()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tapthefrog-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Paid only when the test itself asks for it.</summary>
        public static Handset Launch(string store = null, bool paid = false)
        {
            Environment.SetEnvironmentVariable("PHONE_STORE_DIR", store ?? NewStore());
            foreach (KeyValuePair<PropertyInfo, object> v in freshGlobal)
                v.Key.SetValue(null, v.Value is int[] ? ((int[])v.Value).Clone() : v.Value);
            Licence.Paid = paid;
            if (!(WebRequest.DefaultWebProxy is WebProxy)) ServerFixture.NoServer();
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

        public static bool Shown(this Handset phone, string name)
        {
            return phone.Find<UIElement>(name).Visibility == Visibility.Visible;
        }

        public static string Text(this Handset phone, string name)
        {
            return phone.Find<TextBlock>(name).Text;
        }

        /// <summary>Launch, let the loading screen run, and open the level selection with the frog.</summary>
        public static Handset AtLevels(string store)
        {
            Handset phone = Launch(store);
            phone.Do("wait 2000");
            phone.Do(Global.Cua == 1 ? "tap imgEch" : Global.Cua < 6 ? "tap imgEch2345" : "tap imgQueenEye");
            return phone;
        }
    }
}
