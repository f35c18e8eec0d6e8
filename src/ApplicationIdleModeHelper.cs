using Microsoft.Phone.Shell;

namespace TapTheFrog
{
    /// <summary>
    /// Keeps the game running when the phone locks: once the player has agreed, application idle
    /// detection is turned off (the phone does not allow turning it back on while running).
    /// </summary>
    public class ApplicationIdleModeHelper
    {
        private static readonly ApplicationIdleModeHelper current = new ApplicationIdleModeHelper();

        public static ApplicationIdleModeHelper Current
        {
            get { return current; }
        }

        public bool HasUserAgreedToRunUnderLock { get; set; }

        public bool RunsUnderLock
        {
            get { return PhoneApplicationService.Current.ApplicationIdleDetectionMode == IdleDetectionMode.Disabled; }
            set
            {
                if (value && HasUserAgreedToRunUnderLock)
                    PhoneApplicationService.Current.ApplicationIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }
    }
}
