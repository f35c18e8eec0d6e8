// Stand-in for the handset itself: starts the game as the phone does and carries out the phone's commands
// (tap, back, wait, type, pivot, answer, show, quit), printing what changed. Used by stubs/Phone and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneStandIn
{
    public sealed class Handset
    {
        private static Handset current;
        private readonly StringBuilder printed = new StringBuilder();
        private TextWriter echo;
        private Application app;
        private PhoneApplicationFrame frame;

        internal static MessageBoxResult NextAnswer = MessageBoxResult.OK;
        public bool Ended { get; private set; }
        public Exception Failure { get; private set; }
        public PhoneApplicationPage Page { get { return frame == null ? null : frame.Content as PhoneApplicationPage; } }
        public T Find<T>(string name) where T : class { return Page == null ? null : Page.FindName(name) as T; }

        /// <summary>Creates the app (its markup wires the lifetime events), raises Launching and opens the manifest's start page.</summary>
        public static Handset Start(Func<Application> createApp, TextWriter echo = null)
        {
            PhoneClock.Reset();
            NextAnswer = MessageBoxResult.OK;
            Handset h = current = new Handset { echo = echo };
            PhoneClock.Run(() =>
            {
                h.app = createApp();
                foreach (PhoneApplicationService s in h.app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>()) s.RaiseLaunching();
                h.frame = PhoneApplicationFrame.Last;
                h.frame.Navigate(new Uri("/" + StartPage(h.app), UriKind.Relative));
            });
            if (!h.Ended) PhoneClock.Advance(0);
            return h;
        }

        private static string StartPage(Application app)
        {
            string dir = Path.GetDirectoryName(app.GetType().Assembly.Location);
            XElement manifest = XElement.Load(Path.Combine(dir, "Properties", "WMAppManifest.xml"));
            return manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
        }

        internal static void Print(string line)
        {
            if (current == null) return;
            current.printed.AppendLine(line);
            if (current.echo != null) current.echo.WriteLine(line);
        }

        internal static void Stop(string message, Exception ex)
        {
            if (current == null || current.Ended) return;
            Print(message);
            current.Ended = true;
            current.Failure = ex;
        }

        /// <summary>Carries out one phone command and returns what it printed.</summary>
        public string Do(string command)
        {
            printed.Clear();
            string[] w = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return "";
            if (Ended && w[0] != "quit") { Print("the game has ended"); return Output(); }
            List<string> before = Snapshot();
            switch (w[0])
            {
                case "tap": Tap(Arg(w, 1)); break;
                case "back": Back(); break;
                case "wait": PhoneClock.Advance(int.Parse(Arg(w, 1))); break;
                case "type": Type(Arg(w, 1), w.Length > 2 ? w[2] : ""); break;
                case "pivot": Pivot(Arg(w, 1), int.Parse(Arg(w, 2))); break;
                case "answer": NextAnswer = Arg(w, 1) == "cancel" ? MessageBoxResult.Cancel : MessageBoxResult.OK; Print("the next OK/Cancel box is answered " + NextAnswer); break;
                case "show": foreach (string l in before) Print(l); return Output();
                case "quit": Close(); break;
                default: Print("unknown command " + w[0]); break;
            }
            if (w[0] != "answer" && w[0] != "quit") Changes(before, Snapshot());
            return Output();
        }

        private string Output() { return printed.ToString(); }

        private static string Arg(string[] w, int i)
        {
            if (i >= w.Length) throw new ArgumentException("missing argument");
            return w[i];
        }

        private UIElement Visible(string name, bool forTap)
        {
            UIElement e = Find<UIElement>(name);
            if (e == null || !Shown(e, forTap)) { Print("no visible element " + name); return null; }
            return e;
        }

        private bool Shown(UIElement e, bool forTap)
        {
            for (UIElement x = e; x != null && x != frame; x = x.VisualParent)
            {
                if (x.Visibility != Visibility.Visible || (forTap && !x.IsHitTestVisible)) return false;
                PivotItem item = x as PivotItem;
                if (item != null && item.VisualParent is Selector && ((Selector)item.VisualParent).SelectedItem != item) return false;
            }
            return true;
        }

        /// <summary>MouseLeftButtonDown then Tap, each bubbling to the parents until handled; a button then clicks.</summary>
        private void Tap(string name)
        {
            UIElement e = Visible(name, true);
            if (e == null) return;
            PhoneClock.Run(() =>
            {
                MouseButtonEventArgs down = new MouseButtonEventArgs { OriginalSource = e };
                // Only MouseLeftButtonDown and then Tap are raised, with no MouseLeftButtonUp
                // between them, whereas a finger lifted on a real phone also raises
                // MouseLeftButtonUp on the element under it.
                for (UIElement x = e; x != null && !down.Handled && !Ended; x = x.VisualParent) x.RaiseMouseDown(down);
                GestureEventArgs tap = new GestureEventArgs { OriginalSource = e };
                for (UIElement x = e; x != null && !tap.Handled && !Ended; x = x.VisualParent) x.RaiseTap(tap);
                if (!Ended) e.OnTapped();
            });
            PhoneClock.Advance(0);
        }

        private void Back()
        {
            PhoneClock.Run(() =>
            {
                CancelEventArgs args = new CancelEventArgs();
                Page.RaiseBackKeyPress(args);
                if (args.Cancel || Ended) return;
                if (frame.CanGoBack) frame.GoBack();
                else Close();
            });
            PhoneClock.Advance(0);
        }

        private void Close()
        {
            if (Ended) return;
            foreach (PhoneApplicationService s in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>()) s.RaiseClosing();
            Print("the game closed");
            Ended = true;
        }

        private void Type(string name, string text)
        {
            TextBox box = Visible(name, true) as TextBox;
            if (box == null) return;
            PhoneClock.Run(() =>
            {
                // The whole text is set at once and a single KeyUp with Key.Unknown follows,
                // whereas typing on a real phone raises KeyDown and KeyUp for each key pressed,
                // with the text growing one character at a time.
                box.Text = text;
                box.RaiseKeyUp(new KeyEventArgs { OriginalSource = box, Key = Key.Unknown });
            });
            PhoneClock.Advance(0);
        }

        private void Pivot(string name, int index)
        {
            Selector s = Visible(name, false) as Selector;
            if (s == null) return;
            PhoneClock.Run(() => s.SelectedIndex = index);
            PhoneClock.Advance(0);
        }

        /// <summary>The page, then each visible named element with its text, picture file or items.</summary>
        private List<string> Snapshot()
        {
            List<string> lines = new List<string>();
            if (Page == null) return lines;
            lines.Add("page " + Page.GetType().Name);
            Walk(Page, lines);
            return lines;
        }

        private void Walk(UIElement e, List<string> lines)
        {
            if (e.Visibility != Visibility.Visible) return;
            FrameworkElement f = e as FrameworkElement;
            if (f != null && !string.IsNullOrEmpty(f.Name)) lines.Add("  " + f.Name + Describe(e));
            Selector sel = e as Selector;
            foreach (UIElement c in e.VisualChildren)
                if (sel == null || !(c is PivotItem) || sel.SelectedItem == c) Walk(c, lines);
        }

        private static string Describe(UIElement e)
        {
            if (e is TextBlock) return " \"" + ((TextBlock)e).Text + "\"";
            if (e is TextBox) return " [" + ((TextBox)e).Text + "]";
            if (e is Image)
            {
                BitmapImage b = ((Image)e).Source as BitmapImage;
                return b == null || b.UriSource == null ? " (no picture)" : " (" + Path.GetFileName(b.UriSource.OriginalString) + ")";
            }
            if (e is ListBox) return " {" + string.Join(" | ", ((ListBox)e).Items.Cast().Select(i => Item(i, ((ListBox)e).ItemTemplate))) + "}";
            if (e is Selector) return " #" + ((Selector)e).SelectedIndex;
            if (e is Button) return " <" + ((Button)e).Content + ">";
            return "";
        }

        /// <summary>An item as its template shows it: the values of the properties the template binds.</summary>
        private static string Item(object item, DataTemplate template)
        {
            if (template == null || template.Markup == null) return item == null ? "" : item.ToString();
            IEnumerable<string> bound = template.Markup.Descendants().SelectMany(d => d.Attributes())
                .Where(a => a.Value.StartsWith("{Binding ")).Select(a => a.Value.Substring(9).TrimEnd('}').Trim());
            return string.Join(" ", bound.Select(p => { var pi = item.GetType().GetProperty(p); return pi == null ? "" : Convert.ToString(pi.GetValue(item)); }));
        }

        private static void Changes(List<string> before, List<string> after)
        {
            if (before.FirstOrDefault() != after.FirstOrDefault()) { foreach (string l in after) Print(l); return; }
            HashSet<string> old = new HashSet<string>(before), now = new HashSet<string>(after);
            foreach (string l in after) if (!old.Contains(l)) Print("+" + l.Substring(1));
            foreach (string l in before) if (!now.Contains(l)) Print("-" + l.Substring(1));
        }
    }
}
