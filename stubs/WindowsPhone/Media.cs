// Stand-in for Silverlight for Windows Phone media: brushes, colours, images, transforms and storyboards on phone time.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color Gray { get { return Color.FromArgb(255, 128, 128, 128); } }
        public static Color LightGray { get { return Color.FromArgb(255, 211, 211, 211); } }
        public static Color Brown { get { return Color.FromArgb(255, 165, 42, 42); } }
        public static Color Purple { get { return Color.FromArgb(255, 128, 0, 128); } }
        public static Color Cyan { get { return Color.FromArgb(255, 0, 255, 255); } }
        public static Color Magenta { get { return Color.FromArgb(255, 255, 0, 255); } }
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
    }

    public class Brush : DependencyObject { public double Opacity { get; set; } = 1; }

    public class SolidColorBrush : Brush
    {
        public Color Color { get; set; }
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public override string ToString() { return Color.ToString(); }
    }

    public class ImageSource : DependencyObject { }

    public class FontFamily
    {
        public string Source { get; private set; }
        public FontFamily(string familyName) { Source = familyName; }
    }

    public enum Stretch { None, Fill, Uniform, UniformToFill }

    public class Projection : DependencyObject { }

    public class PlaneProjection : Projection
    {
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
    }

    public class Transform : DependencyObject { }

    public class RotateTransform : Transform
    {
        public double Angle { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource : ImageSource { }

    public class BitmapImage : BitmapSource
    {
        public Uri UriSource { get; set; }
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public override string ToString() { return UriSource == null ? "" : UriSource.OriginalString; }
    }
}

namespace System.Windows.Media.Animation
{
    public class Timeline : DependencyObject
    {
        public Duration Duration { get; set; }
        public event EventHandler Completed;
        internal DependencyObject Target;
        internal PropertyPath TargetProperty;

        internal TimeSpan Length { get { return Duration.HasTimeSpan ? Duration.TimeSpan : NaturalLength; } }

        internal virtual TimeSpan NaturalLength { get { return TimeSpan.FromSeconds(1); } }
        internal virtual void Finish(DependencyObject inheritedTarget) { }
        internal void RaiseCompleted() { if (Completed != null) Completed(this, EventArgs.Empty); }
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }

        /// <summary>At its end the target property holds To.</summary>
        internal override void Finish(DependencyObject inheritedTarget)
        {
            if (To == null || TargetProperty == null) return;
            PhoneStandIn.PropertyPaths.Set(Target ?? inheritedTarget, TargetProperty.Path, To.Value);
        }
    }

    public class TimelineCollection : List<Timeline> { }

    public class Storyboard : Timeline
    {
        private PhoneStandIn.PhoneClock.Item end;
        private TimeSpan remaining;
        private bool active;

        public TimelineCollection Children { get; } = new TimelineCollection();

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.Target = target; }
        public static void SetTargetProperty(Timeline timeline, PropertyPath path) { timeline.TargetProperty = path; }

        internal override TimeSpan NaturalLength
        {
            get
            {
                TimeSpan max = TimeSpan.Zero;
                foreach (Timeline t in Children) if (t.Length > max) max = t.Length;
                return max;
            }
        }

        /// <summary>Starts on phone time; after its duration the children reach their end values and Completed is raised.</summary>
        public void Begin()
        {
            Cancel();
            active = true;
            Plan(Length);
        }

        public void Pause()
        {
            if (end == null) return;
            remaining = end.Due > PhoneStandIn.PhoneClock.Now ? end.Due - PhoneStandIn.PhoneClock.Now : TimeSpan.Zero;
            Cancel();
        }

        public void Resume()
        {
            if (active && end == null) Plan(remaining);
        }

        /// <summary>
        /// Stop only cancels the pending end and clears the running flag, so values that a finished
        /// run wrote through Finish stay set, whereas the real Storyboard.Stop returns the animated
        /// properties to their values from before the animation.
        /// </summary>
        public void Stop()
        {
            Cancel();
            active = false;
        }

        private void Plan(TimeSpan after)
        {
            end = PhoneStandIn.PhoneClock.Schedule(after, Done);
        }

        private void Cancel()
        {
            if (end != null) end.Cancelled = true;
            end = null;
        }

        private void Done()
        {
            end = null;
            active = false;
            Finish(null);
            RaiseCompleted();
        }

        internal override void Finish(DependencyObject inheritedTarget)
        {
            foreach (Timeline t in Children.ToArray())
            {
                t.Finish(Target ?? inheritedTarget);
                t.RaiseCompleted();
            }
        }
    }
}

namespace PhoneStandIn
{
    /// <summary>Follows a plain property path such as "Angle" (or "A.B") and sets its last step.</summary>
    internal static class PropertyPaths
    {
        public static void Set(object target, string path, double value)
        {
            string[] names = path.Split('.');
            object o = target;
            for (int i = 0; i < names.Length - 1 && o != null; i++)
                o = o.GetType().GetProperty(names[i]).GetValue(o);
            if (o == null) return;
            PropertyInfo p = o.GetType().GetProperty(names[names.Length - 1]);
            if (p != null) p.SetValue(o, Convert.ChangeType(value, p.PropertyType));
        }
    }
}
