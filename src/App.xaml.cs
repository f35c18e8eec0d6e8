/*
 * Sets up the phone application: it builds the root frame, starts an XNA GameTimer that pumps
 * FrameworkDispatcher, and records the Marketplace trial state on launch and on activation. The
 * constructor calls SetupTimer before InitializeComponent and InitializePhoneApplication. The
 * frame becomes RootVisual only after its first navigation, and then that handler detaches itself.
 * IsTrial is static, so any page can read it.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;

namespace TapTheFrog
{
    public partial class App : Application
    {
        /// <summary>
        /// Held in a field. It is started once in SetupTimer and is never stopped in this class.
        /// </summary>
        GameTimer gameTimer;
        private void SetupTimer()
        {
            gameTimer = new GameTimer();
            // A 1 ms interval asks for ticks as often as the timer can give them; each tick does
            // nothing but pump the XNA dispatcher.
            gameTimer.UpdateInterval = TimeSpan.FromMilliseconds(1);
            gameTimer.Update += new EventHandler<GameTimerEventArgs>(gameTimer_Update);
            gameTimer.Start();

            // Pumps once right away rather than waiting for the first tick.
            FrameworkDispatcher.Update();
        }

        /// <summary>
        /// Written only by DetermineIsTrail; readable from anywhere as App.IsTrial.
        /// </summary>
        public static bool IsTrial
        {
            get;
            private set;
        }

        private void DetermineIsTrail()
        {
            LicenseInformation licenseInfo = new LicenseInformation();
            // IsTrial() returns true while the app is running under a trial license.
            IsTrial = licenseInfo.IsTrial();
        }


        void gameTimer_Update(object sender, GameTimerEventArgs e)
        {
            // Any exception from the pump is caught and ignored, so a failing tick does not stop
            // later ticks.
            try
            {
                FrameworkDispatcher.Update();
            }
            catch
            {
            }
        }

        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Guard so InitializePhoneApplication builds the frame only once.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        public App()
        {
            SetupTimer();
            UnhandledException += Application_UnhandledException;

            InitializeComponent();
            InitializePhoneApplication();

            // Debugger only: shows the frame counter and disables idle detection so the screen
            // does not lock while debugging.
            if (Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            DetermineIsTrail();
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            // Read on activation as well as launch, so IsTrial is refreshed each time the app
            // comes back.
            DetermineIsTrail();
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            RootFrame = new PhoneApplicationFrame();
            // The frame is created empty; CompleteInitializePhoneApplication finishes setup on the
            // first navigation.
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            phoneApplicationInitialized = true;
        }

        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // The frame is shown only once it has content, after the first navigation.
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Unsubscribed so later navigations do not run it again.
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
