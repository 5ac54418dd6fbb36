/*
 * Hands message boxes to C1MessageBox after giving it the application's shared styles. The static
 * constructor runs once, before the first Show call. It sets C1MessageBox's content and window
 * styles from the MessageBoxGlobal and ChildWin application resources, so those resources must be
 * loaded by then. The Show overloads then call C1MessageBox.Show with their arguments.
 */
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    public static class MELBERENMessageBox
    {
        static MELBERENMessageBox()
        {
            // These are static settings on C1MessageBox, so they also apply to message boxes shown
            // by calling C1MessageBox directly.
            C1MessageBox.ContentStyle = Application.Current.Resources["MessageBoxGlobal"] as System.Windows.Style;
            C1MessageBox.WindowStyle = Application.Current.Resources["ChildWin"] as System.Windows.Style;
        }
        public static void Show(string message)
        {
            // The first call to any Show overload runs the static constructor, so the style
            // resources are read at that point, not at application start.
            C1MessageBox.Show(message);
        }

        public static void Show(string message, System.Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, callback);
        }

        public static void Show(string message, string caption)
        {
            C1MessageBox.Show(message, caption);
        }

        public static void Show(string message, string caption, System.Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, callback);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button)
        {
            C1MessageBox.Show(message, caption, button);
        }

        public static void Show(string message, string caption, C1MessageBoxIcon icon)
        {
            C1MessageBox.Show(message, caption, icon);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, System.Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, button, callback);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
        {
            C1MessageBox.Show(message, caption, button, icon);
        }

        public static void Show(string message, string caption, C1MessageBoxIcon icon, System.Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, icon, callback);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon, System.Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, button, callback);
        }
    }
}
