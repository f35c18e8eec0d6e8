// Stand-in for Silverlight for Windows Phone controls (System.Windows.Controls, System.Windows.Shapes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement owner;
        internal UIElementCollection(UIElement owner) { this.owner = owner; }
        /// <summary>
        /// Sets the parent link and nothing more. Silverlight throws InvalidOperationException when
        /// the element already has a parent, but this stub lets the same element be added again.
        /// </summary>
        protected override void InsertItem(int index, UIElement item) { owner.Adopt(item); base.InsertItem(index, item); }
    }

    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }
        public Panel() { Children = new UIElementCollection(this); }
        internal override IEnumerable<UIElement> VisualChildren { get { return Children; } }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
        public Stretch Stretch { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public Brush Foreground { get; set; }
        public double FontSize { get; set; }
        public FontFamily FontFamily { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class Control : FrameworkElement
    {
        public Brush Foreground { get; set; }
        public Brush Background { get; set; }
        public Thickness Padding { get; set; }
        public double FontSize { get; set; }
        public FontFamily FontFamily { get; set; }
        /// <summary>
        /// Always returns true and never moves focus. Silverlight gives the control keyboard focus
        /// and returns false for a control that cannot take it.
        /// </summary>
        public bool Focus() { return true; }
    }

    public class ContentControl : Control
    {
        private object content;
        public object Content { get { return content; } set { content = value; Adopt(value as UIElement); } }
        internal override IEnumerable<UIElement> VisualChildren { get { if (content is UIElement) yield return (UIElement)content; } }
    }

    public class UserControl : Control
    {
        private UIElement content;
        public UIElement Content { get { return content; } set { content = value; Adopt(value); } }
        internal override IEnumerable<UIElement> VisualChildren { get { if (content != null) yield return content; } }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;
        internal override void OnTapped() { if (Click != null) Click(this, new RoutedEventArgs { OriginalSource = this }); }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public int MaxLength { get; set; }
        public int SelectionStart { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public InputScope InputScope { get; set; }
    }

    public class ProgressBar : Control
    {
        public bool IsIndeterminate { get; set; }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The items of an ItemsControl: its own list, or a view of ItemsSource when that is set.</summary>
    public class ItemCollection : IEnumerable
    {
        private readonly List<object> own = new List<object>();
        internal ItemsControl Owner;
        private IList View { get { return Owner.ItemsSource == null ? (IList)own : new List<object>(Owner.ItemsSource.Cast()); } }
        public int Count { get { return View.Count; } }
        public object this[int index] { get { return View[index]; } }
        /// <summary>
        /// Adds even while ItemsSource is set, where Silverlight throws InvalidOperationException.
        /// The added item then stays hidden behind the ItemsSource view until ItemsSource is
        /// cleared.
        /// </summary>
        public void Add(object item) { own.Add(item); Owner.Adopt(item as UIElement); }
        public void Clear() { own.Clear(); }
        public int IndexOf(object item) { return View.IndexOf(item); }
        public IEnumerator GetEnumerator() { return View.GetEnumerator(); }
    }

    internal static class Enumerables
    {
        public static IEnumerable<object> Cast(this IEnumerable e) { foreach (object o in e) yield return o; }
    }

    public class ItemsControl : Control
    {
        public ItemCollection Items { get; private set; }
        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }
        public ItemsControl() { Items = new ItemCollection { Owner = this }; }
        internal override IEnumerable<UIElement> VisualChildren { get { foreach (object o in Items) if (o is UIElement) yield return (UIElement)o; } }
    }

    public class Selector : ItemsControl
    {
        private int selectedIndex = -1;
        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                object before = SelectedItem;
                selectedIndex = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs(before == null ? new object[0] : new[] { before }, SelectedItem == null ? new object[0] : new[] { SelectedItem }));
            }
        }

        private bool announced;

        /// <summary>A Pivot shows its first item once it has items.</summary>
        internal void SelectFirst() { if (selectedIndex < 0) selectedIndex = 0; }

        /// <summary>A Pivot raises SelectionChanged for its first item once, when its page has loaded.</summary>
        internal void AnnounceFirst()
        {
            if (announced || SelectedItem == null) return;
            announced = true;
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs(new object[0], new[] { SelectedItem }));
        }

        public object SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; }
            set { SelectedIndex = Items.IndexOf(value); }
        }
    }

    public class ListBox : Selector
    {
        /// <summary>
        /// Does nothing here. In Silverlight it scrolls the list until the item is in view.
        /// </summary>
        public void ScrollIntoView(object item) { }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
    }

    public class Rectangle : Shape { }
}
