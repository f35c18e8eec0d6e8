// Stand-in for the phone's pages, frame and navigation (Microsoft.Phone.Controls, System.Windows.Navigation).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public enum NavigationMode { New, Back, Forward, Refresh, Reset }

    public class NavigationEventArgs : EventArgs
    {
        public Uri Uri { get; internal set; }
        public object Content { get; internal set; }
        public NavigationMode NavigationMode { get; internal set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Uri Uri { get; internal set; }
        public Exception Exception { get; internal set; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);
    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public sealed class NavigationService
    {
        private readonly PhoneApplicationFrame frame;
        internal NavigationService(PhoneApplicationFrame frame) { this.frame = frame; }
        public bool Navigate(Uri source) { return frame.Navigate(source); }
        public void GoBack() { frame.GoBack(); }
    }
}

namespace Microsoft.Phone.Controls
{
    public enum SupportedPageOrientation { Portrait = 1, Landscape = 2, PortraitOrLandscape = 3 }
    public enum PageOrientation { None = 0, Portrait = 1, Landscape = 2, PortraitUp = 5, LandscapeLeft = 18, LandscapeRight = 34 }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }
        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }
        public IDictionary<string, object> State { get; } = new Dictionary<string, object>();
        public event EventHandler<CancelEventArgs> BackKeyPress;

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        protected virtual void OnNavigatedFrom(NavigationEventArgs e) { }

        protected virtual void OnBackKeyPress(CancelEventArgs e)
        {
            if (BackKeyPress != null) BackKeyPress(this, e);
        }

        internal void RaiseNavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }
        internal void RaiseNavigatedFrom(NavigationEventArgs e) { OnNavigatedFrom(e); }
        internal void RaiseBackKeyPress(CancelEventArgs e) { OnBackKeyPress(e); }
    }

    /// <summary>Navigates by "/Page.xaml" URI: the page's markup names its class; pages switch on the dispatcher, as on the phone.</summary>
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly List<KeyValuePair<Uri, PhoneApplicationPage>> stack = new List<KeyValuePair<Uri, PhoneApplicationPage>>();
        private int pendingBack;
        internal static PhoneApplicationFrame Last;
        public Uri Source { get; private set; }
        public event NavigatedEventHandler Navigated;

        public PhoneApplicationFrame() { Last = this; }
        public event NavigationFailedEventHandler NavigationFailed;

        public bool CanGoBack { get { return stack.Count - pendingBack > 0; } }
        internal PhoneApplicationPage Page { get { return Content as PhoneApplicationPage; } }

        public bool Navigate(Uri source)
        {
            Dispatcher.BeginInvoke(() => NavigateNow(source));
            return true;
        }

        public void GoBack()
        {
            if (!CanGoBack) throw new InvalidOperationException("Cannot go back when CanGoBack is false.");
            pendingBack++;
            Dispatcher.BeginInvoke(() =>
            {
                pendingBack--;
                KeyValuePair<Uri, PhoneApplicationPage> back = stack[stack.Count - 1];
                stack.RemoveAt(stack.Count - 1);
                Show(back.Value, back.Key, NavigationMode.Back);
            });
        }

        private void NavigateNow(Uri source)
        {
            PhoneApplicationPage page;
            try
            {
                page = Create(source);
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                NavigationFailedEventArgs failed = new NavigationFailedEventArgs { Uri = source, Exception = ex };
                if (NavigationFailed != null) NavigationFailed(this, failed);
                if (!failed.Handled) throw ex;
                return;
            }
            if (Page != null) stack.Add(new KeyValuePair<Uri, PhoneApplicationPage>(Source, Page));
            Show(page, source, NavigationMode.New);
        }

        private void Show(PhoneApplicationPage page, Uri source, NavigationMode mode)
        {
            PhoneApplicationPage old = Page;
            NavigationEventArgs e = new NavigationEventArgs { Uri = source, Content = page, NavigationMode = mode };
            // No NavigatingFrom step comes before this, so a page cannot cancel leaving the way it
            // can on the phone by overriding OnNavigatingFrom and setting Cancel.
            if (old != null)
            {
                old.RaiseNavigatedFrom(e);
            }
            page.NavigationService = new NavigationService(this);
            Source = source;
            Content = page;
            page.RaiseNavigatedTo(e);
            if (Navigated != null) Navigated(this, e);
            Dispatcher.BeginInvoke(() =>
            {
                if (Page != page) return;
                page.RaiseLoaded();
                Announce(page);
            });
        }

        private static void Announce(UIElement e)
        {
            if (e is Pivot) ((Pivot)e).AnnounceFirst();
            foreach (UIElement c in e.VisualChildren) Announce(c);
        }

        /// <summary>The page class named by x:Class in the embedded markup the URI names.</summary>
        private static PhoneApplicationPage Create(Uri source)
        {
            // The query string after '?' is only cut off here and never reaches the page, whereas
            // the real frame passes it to the page through NavigationContext.QueryString.
            string path = source.OriginalString.Split('?')[0].TrimStart('/');
            Assembly game = Application.Current.GetType().Assembly;
            string markup = PhoneStandIn.Xaml.ReadResource(game, path);
            if (markup == null) throw new InvalidOperationException("No XAML was found at the location '" + source.OriginalString + "'.");
            string cls = System.Xml.Linq.XElement.Parse(markup).Attribute(PhoneStandIn.Xaml.X + "Class").Value;
            return (PhoneApplicationPage)Activator.CreateInstance(game.GetType(cls, true));
        }
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }

    public class Pivot : Selector
    {
        public object Title { get; set; }
    }
}
