// Stands in for C1.Silverlight.C1MessageBox: a message shown in a C1Window with one button per
// answer; the answer clicked closes the window and goes to the callback.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public enum C1MessageBoxButton
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    public enum C1MessageBoxIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    public static partial class C1MessageBox
    {
        /// <summary>Style of the message text of every box shown.</summary>
        public static Style ContentStyle { get; set; }

        /// <summary>Style of the window of every box shown.</summary>
        public static Style WindowStyle { get; set; }

        /// <summary>Stand-in: records the window of the last box shown, as the browser stand-in records the script
        /// calls made to it (HtmlPage.Window.Calls), so that its text can be read and an answer given.</summary>
        public static C1Window LastWindow { get; private set; }

        public static void Show(string message) { Show(message, null, C1MessageBoxButton.OK, C1MessageBoxIcon.None, null); }
        public static void Show(string message, Action<MessageBoxResult> callback) { Show(message, null, C1MessageBoxButton.OK, C1MessageBoxIcon.None, callback); }
        public static void Show(string message, string caption) { Show(message, caption, C1MessageBoxButton.OK, C1MessageBoxIcon.None, null); }
        public static void Show(string message, string caption, Action<MessageBoxResult> callback) { Show(message, caption, C1MessageBoxButton.OK, C1MessageBoxIcon.None, callback); }
        public static void Show(string message, string caption, C1MessageBoxButton button) { Show(message, caption, button, C1MessageBoxIcon.None, null); }
        public static void Show(string message, string caption, C1MessageBoxIcon icon) { Show(message, caption, C1MessageBoxButton.OK, icon, null); }
        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback) { Show(message, caption, button, C1MessageBoxIcon.None, callback); }
        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon) { Show(message, caption, button, icon, null); }
        public static void Show(string message, string caption, C1MessageBoxIcon icon, Action<MessageBoxResult> callback) { Show(message, caption, C1MessageBoxButton.OK, icon, callback); }

        /// <summary>
        /// The icon argument is ignored in this stub and nothing shows it, unlike C1MessageBox,
        /// which displays a matching image next to the message.
        /// </summary>
        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon, Action<MessageBoxResult> callback)
        {
            C1Window window = new C1Window();
            LastWindow = window;
            window.Style = WindowStyle;
            window.Header = caption;
            StackPanel panel = new StackPanel();
            panel.Children.Add(new TextBlock() { Text = message, Style = ContentStyle });
            StackPanel buttons = new StackPanel() { Orientation = Orientation.Horizontal };
            foreach (MessageBoxResult result in Results(button))
            {
                Button b = new Button() { Content = result.ToString(), Tag = result };
                b.Click += (s, e) => window.DialogResult = (MessageBoxResult)((Button)s).Tag;
                buttons.Children.Add(b);
            }
            panel.Children.Add(buttons);
            window.Content = panel;
            window.Closing += (s, e) =>
            {
                if (!e.Cancel && callback != null)
                    callback(window.DialogResult);
            };
            window.CenterOnScreen();
            window.ShowModal();
        }

        static MessageBoxResult[] Results(C1MessageBoxButton button)
        {
            switch (button)
            {
                case C1MessageBoxButton.OKCancel: return new[] { MessageBoxResult.OK, MessageBoxResult.Cancel };
                case C1MessageBoxButton.YesNo: return new[] { MessageBoxResult.Yes, MessageBoxResult.No };
                case C1MessageBoxButton.YesNoCancel: return new[] { MessageBoxResult.Yes, MessageBoxResult.No, MessageBoxResult.Cancel };
                default: return new[] { MessageBoxResult.OK };
            }
        }
    }
}
