// Stand-in for Silverlight for Windows Phone: the element tree, application and message box (System.Windows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
    public enum TextAlignment { Center, Left, Right, Justify }
    public enum TextWrapping { NoWrap, Wrap }
    public enum MessageBoxButton { OK, OKCancel }
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;
        public Thickness(double all) { Left = Top = Right = Bottom = all; }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public override string ToString() { return Left + "," + Top + "," + Right + "," + Bottom; }
    }

    public struct Point
    {
        public double X, Y;
        public Point(double x, double y) { X = x; Y = y; }
    }

    public struct Duration
    {
        public TimeSpan TimeSpan { get; private set; }
        public bool HasTimeSpan { get; private set; }
        public Duration(TimeSpan timeSpan) : this() { TimeSpan = timeSpan; HasTimeSpan = true; }
        public static implicit operator Duration(TimeSpan t) { return new Duration(t); }
    }

    public class PropertyPath
    {
        public string Path { get; private set; }
        /// <summary>
        /// The path parameters are ignored. Silverlight uses them to resolve the numbered
        /// placeholders in the path, such as (0).
        /// </summary>
        public PropertyPath(string path, params object[] pathParameters) { Path = path; }
    }

    public class DependencyObject
    {
        public Dispatcher Dispatcher { get { return Dispatcher.Current; } }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public double Opacity { get; set; } = 1;
        public bool IsHitTestVisible { get; set; } = true;
        public Transform RenderTransform { get; set; }
        public Point RenderTransformOrigin { get; set; }
        public Projection Projection { get; set; }
        internal UIElement VisualParent;

        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseEventHandler MouseLeave;
        public event EventHandler<GestureEventArgs> Tap;
        public event KeyEventHandler KeyUp;

        internal virtual IEnumerable<UIElement> VisualChildren { get { yield break; } }

        /// <summary>
        /// An empty body, so no layout pass runs. Silverlight measures and arranges the element's
        /// tree before it returns.
        /// </summary>
        public void UpdateLayout() { }

        internal void Adopt(UIElement child) { if (child != null) child.VisualParent = this; }

        internal void RaiseMouseDown(MouseButtonEventArgs e) { if (MouseLeftButtonDown != null) MouseLeftButtonDown(this, e); }
        internal void RaiseMouseLeave(MouseEventArgs e) { if (MouseLeave != null) MouseLeave(this, e); }
        internal void RaiseTap(GestureEventArgs e) { if (Tap != null) Tap(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); }
        internal virtual void OnTapped() { }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
        public new object this[object key] { get { object v; return TryGetValue(key, out v) ? v : null; } set { base[key] = value; } }
    }

    public class DataTemplate : DependencyObject
    {
        /// <summary>The template's markup; the phone's `show` prints the properties it binds.</summary>
        internal System.Xml.Linq.XElement Markup;
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> NameScope;
        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Thickness Margin { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public object Tag { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public DependencyObject Parent { get { return VisualParent; } }
        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            for (UIElement e = this; e != null; e = e.VisualParent)
            {
                FrameworkElement f = e as FrameworkElement;
                object found;
                if (f != null && f.NameScope != null && f.NameScope.TryGetValue(name, out found)) return found;
            }
            return null;
        }

        internal void RaiseLoaded() { if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this }); }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Application
    {
        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application() { Current = this; }

        /// <summary>Parses the markup resource and builds it into the component (see PhoneStandIn.Xaml).</summary>
        public static void LoadComponent(object component, Uri resourceLocator) { PhoneStandIn.Xaml.Load(component, resourceLocator); }

        /// <summary>A content file beside the game's assembly; null when it is not there, as on the phone.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string rel = uriResource.OriginalString.TrimStart('/');
            int comp = rel.IndexOf(";component/", StringComparison.Ordinal);
            if (comp >= 0) rel = rel.Substring(comp + ";component/".Length);
            string dir = Current != null ? Path.GetDirectoryName(Current.GetType().Assembly.Location) : AppContext.BaseDirectory;
            string file = Path.Combine(dir, rel.Replace('\\', '/'));
            if (!File.Exists(file)) return null;
            return new StreamResourceInfo(new MemoryStream(File.ReadAllBytes(file)), null);
        }

        internal static void RaiseUnhandled(Exception ex)
        {
            if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(ex, false);
            if (Current != null && Current.UnhandledException != null) Current.UnhandledException(Current, args);
            if (!args.Handled) PhoneStandIn.Handset.Stop("the game stopped: " + ex.GetType().Name + ": " + ex.Message, ex);
        }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) { return Show(messageBoxText, "", MessageBoxButton.OK); }

        /// <summary>Prints what the handset shows; an OK/Cancel box takes the answer the phone was told (OK by default).</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            // Returns at once, with no box on a screen and no wait for a tap. On the handset, Show
            // blocks until the user answers.
            PhoneStandIn.Handset.Print("[message] " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + messageBoxText + (button == MessageBoxButton.OKCancel ? " [OK/Cancel]" : " [OK]"));
            if (button == MessageBoxButton.OK) return MessageBoxResult.OK;
            MessageBoxResult r = PhoneStandIn.Handset.NextAnswer;
            PhoneStandIn.Handset.NextAnswer = MessageBoxResult.OK;
            PhoneStandIn.Handset.Print("[answer] " + r);
            return r;
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public Stream Stream { get; private set; }
        public string ContentType { get; private set; }
        public StreamResourceInfo(Stream stream, string contentType) { Stream = stream; ContentType = contentType; }
    }
}

namespace System.Windows.Markup
{
    /// <summary>
    /// Has no members here. Silverlight's XamlReader has a static Load that parses a markup string
    /// into objects.
    /// </summary>
    public class XamlReader { }
}
