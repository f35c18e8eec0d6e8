// Stand-in for the handset's services: lifetime, phone tasks, store licence, device info, vibration
// (Microsoft.Phone.Shell, Microsoft.Phone.Tasks, Microsoft.Phone.Marketplace, Microsoft.Phone.Info, Microsoft.Devices).
// Tasks and vibration print what the handset would show; nothing is sold, sent or opened.
using System;
using System.Security.Cryptography;
using System.Text;
using PhoneStandIn;

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { public bool IsApplicationInstancePreserved { get; internal set; } }
    public class DeactivatedEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public IdleDetectionMode ApplicationIdleDetectionMode { get; set; }
        public System.Collections.Generic.IDictionary<string, object> State { get; } = new System.Collections.Generic.Dictionary<string, object>();
        public event EventHandler<LaunchingEventArgs> Launching;
        /// <summary>
        /// Nothing in this class raises Activated or Deactivated. The phone raises them when the
        /// game is sent to the background and brought back.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        public PhoneApplicationService() { Current = this; }

        internal void RaiseLaunching() { if (Launching != null) Launching(this, new LaunchingEventArgs()); }
        internal void RaiseClosing() { if (Closing != null) Closing(this, new ClosingEventArgs()); }
    }
}

namespace Microsoft.Phone.Tasks
{
    public enum MediaLocationType { None, Install, Data }
    public enum MediaPlayerOrientation { Landscape, Portrait }
    [Flags] public enum MediaPlaybackControls { None = 0, Pause = 1, Stop = 2, Seek = 4, FastForward = 8, Rewind = 16, Skip = 32, All = 63 }

    public class SmsComposeTask
    {
        public string To { get; set; }
        public string Body { get; set; }
        public void Show() { Handset.Print("[sms] to " + To + ": " + Body); }
    }

    public class WebBrowserTask
    {
        public Uri Uri { get; set; }
        public string URL { get { return Uri == null ? null : Uri.OriginalString; } set { Uri = new Uri(value, UriKind.RelativeOrAbsolute); } }
        public void Show() { Handset.Print("[browser] " + URL); }
    }

    public class MarketplaceDetailTask
    {
        public void Show() { Handset.Print("[store] details of this game"); }
    }

    public class MarketplaceReviewTask
    {
        public void Show() { Handset.Print("[store] review this game"); }
    }

    public class MediaPlayerLauncher
    {
        public Uri Media { get; set; }
        public MediaLocationType Location { get; set; }
        public MediaPlaybackControls Controls { get; set; }
        public MediaPlayerOrientation Orientation { get; set; }
        public void Show() { Handset.Print("[video] " + (Media == null ? "" : Media.OriginalString)); }
    }
}

namespace Microsoft.Phone.Marketplace
{
    /// <summary>The store's licence: unpaid unless a test's own code sets PhoneStandIn.Licence.Paid.</summary>
    public class LicenseInformation
    {
        public bool IsTrial() { return !Licence.Paid; }
    }
}

namespace Microsoft.Phone.Info
{
    public static class DeviceExtendedProperties
    {
        /// <summary>DeviceUniqueId: a stable 20-byte id of this machine.</summary>
        public static bool TryGetValue(string propertyName, out object propertyValue)
        {
            propertyValue = GetValue(propertyName);
            return propertyValue != null;
        }

        private static object GetValue(string propertyName)
        {
            // Every name but DeviceUniqueId gives null, so TryGetValue answers false for them. The
            // phone also answers names such as DeviceName and DeviceTotalMemory.
            if (propertyName != "DeviceUniqueId") return null;
            string seed = Environment.MachineName;
            try { seed = System.IO.File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
            return SHA1.HashData(Encoding.UTF8.GetBytes(seed));
        }
    }

    public static class DeviceStatus
    {
        /// <summary>
        /// Fixed strings here. The phone reports the handset's own model and maker.
        /// </summary>
        public static string DeviceName { get { return "Phone stand-in"; } }
        public static string DeviceManufacturer { get { return "Stand-in"; } }
    }
}

namespace Microsoft.Devices
{
    public class VibrateController
    {
        public static VibrateController Default { get; } = new VibrateController();
        public void Start(TimeSpan duration) { Handset.Print("[vibrate] " + (int)duration.TotalMilliseconds + " ms"); }
        public void Stop() { }
    }
}

namespace PhoneStandIn
{
    /// <summary>The store licence of the stand-in. Only a test's own call may set it paid.</summary>
    public static class Licence
    {
        public static bool Paid { get; set; }
    }
}
