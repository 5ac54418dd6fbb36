// Stands in for the Silverlight runtime's input (System.Windows.Input): keys, modifiers (settable by a test or host),
// key/mouse/text event args built by the caller, cursors, focus. Keyboard.Press raises KeyDown/KeyUp at the focused element.
using System;
using System.Windows.Controls;

namespace System.Windows.Input
{
    public enum Key
    {
        None = 0, Back = 1, Tab = 2, Enter = 3, Shift = 4, Ctrl = 5, Alt = 6, CapsLock = 7, Escape = 8, Space = 9,
        PageUp = 10, PageDown = 11, End = 12, Home = 13, Left = 14, Up = 15, Right = 16, Down = 17, Insert = 18, Delete = 19,
        D0 = 20, D1 = 21, D2 = 22, D3 = 23, D4 = 24, D5 = 25, D6 = 26, D7 = 27, D8 = 28, D9 = 29,
        A = 30, B = 31, C = 32, D = 33, E = 34, F = 35, G = 36, H = 37, I = 38, J = 39, K = 40, L = 41, M = 42, N = 43,
        O = 44, P = 45, Q = 46, R = 47, S = 48, T = 49, U = 50, V = 51, W = 52, X = 53, Y = 54, Z = 55,
        F1 = 56, F2 = 57, F3 = 58, F4 = 59, F5 = 60, F6 = 61, F7 = 62, F8 = 63, F9 = 64, F10 = 65, F11 = 66, F12 = 67,
        NumPad0 = 68, NumPad1 = 69, NumPad2 = 70, NumPad3 = 71, NumPad4 = 72, NumPad5 = 73, NumPad6 = 74, NumPad7 = 75,
        NumPad8 = 76, NumPad9 = 77, Multiply = 78, Add = 79, Subtract = 80, Decimal = 81, Divide = 82, Unknown = 255
    }

    [Flags]
    public enum ModifierKeys { None = 0, Alt = 1, Control = 2, Shift = 4, Windows = 8, Apple = 8 }

    public static partial class Keyboard
    {
        /// <summary>The modifiers held down; settable here so a test or host can hold them.</summary>
        public static ModifierKeys Modifiers { get; set; }

        /// <summary>Stand-in: raises KeyDown then KeyUp for the key at the focused element (or the given one) and
        /// returns the KeyDown args.</summary>
        public static KeyEventArgs Press(Key key, UIElement target = null)
        {
            var el = target ?? FocusManager.GetFocusedElement() as UIElement;
            var down = new KeyEventArgs(key);
            if (el == null) return down;
            el.RaiseEvent(UIElement.KeyDownEvent, down);
            el.RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(key));
            return down;
        }
    }

    public static partial class FocusManager
    {
        internal static UIElement focused;
        public static object GetFocusedElement() { return focused; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);
    public delegate void TextCompositionEventHandler(object sender, TextCompositionEventArgs e);

    public sealed partial class KeyEventArgs : RoutedEventArgs
    {
        public KeyEventArgs() { }
        public KeyEventArgs(Key key) { Key = key; }
        public KeyEventArgs(Key key, int platformKeyCode) { Key = key; PlatformKeyCode = platformKeyCode; }
        public Key Key { get; set; }
        public int PlatformKeyCode { get; set; }
        public bool Handled { get { return handled; } set { handled = value; } }
    }

    public partial class MouseEventArgs : RoutedEventArgs
    {
        public MouseEventArgs() { }
        /// <summary>A mouse event at a point in host (root) coordinates.</summary>
        public MouseEventArgs(Point position) { Position = position; }
        /// <summary>Stand-in: the position in host coordinates.</summary>
        public Point Position { get; set; }
        public Point GetPosition(UIElement relativeTo)
        {
            if (relativeTo == null) return Position;
            var o = relativeTo.AbsoluteOffset();
            return new Point(Position.X - o.X, Position.Y - o.Y);
        }
    }

    public sealed partial class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButtonEventArgs() { }
        public MouseButtonEventArgs(Point position) : base(position) { }
        public bool Handled { get { return handled; } set { handled = value; } }
    }

    public sealed partial class MouseWheelEventArgs : MouseEventArgs
    {
        public MouseWheelEventArgs() { }
        public MouseWheelEventArgs(Point position, int delta) : base(position) { Delta = delta; }
        public int Delta { get; set; }
        public bool Handled { get { return handled; } set { handled = value; } }
    }

    public sealed partial class TextCompositionEventArgs : RoutedEventArgs
    {
        public TextCompositionEventArgs() { }
        public TextCompositionEventArgs(string text) { Text = text; }
        public string Text { get; set; }
        public bool Handled { get { return handled; } set { handled = value; } }
    }

    public sealed partial class Cursor
    {
        internal Cursor(string name) { Name = name; }
        internal string Name;
        public override string ToString() { return Name; }
    }

    public static partial class Cursors
    {
        /// <summary>
        /// Only these three cursors exist in this stub. Silverlight's Cursors also offers Arrow,
        /// IBeam, Wait, None and others.
        /// </summary>
        public static Cursor Hand { get; } = new Cursor("Hand");
        public static Cursor SizeNS { get; } = new Cursor("SizeNS");
        public static Cursor SizeWE { get; } = new Cursor("SizeWE");
    }
}

namespace System.Windows.Ink
{
    public sealed partial class Stroke : DependencyObject { }
}
