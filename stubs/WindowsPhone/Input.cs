// Stand-in for Silverlight for Windows Phone input (System.Windows.Input) and the namespaces the game only imports.
using System;
using System.Collections.Generic;

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public class MouseButtonEventArgs : MouseEventArgs { }

    public class GestureEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public enum Key { None = 0, Back = 1, Enter = 3, Space = 9, Unknown = 255 }

    public class KeyEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
        public Key Key { get; internal set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public enum InputScopeNameValue { Default = 0, Url = 1, EmailSmtpAddress = 5, Number = 29, TelephoneNumber = 32, Text = 49, Digits = 28 }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }
    }

    public class InputScope
    {
        public List<InputScopeName> Names { get; } = new List<InputScopeName>();
    }
}

namespace System.Windows.Ink
{
    /// <summary>Imported by the game's files, none of its members used.</summary>
    public class Stroke { }
}

namespace System.Windows.Documents
{
    /// <summary>Imported by the game's files, none of its members used.</summary>
    public class Run { }
}
