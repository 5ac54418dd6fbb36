/*
 * Wraps C1MessageBox in a static class with the same Show overloads and applies order-confirmation
 * styling first. The static constructor runs once, before the first Show call, and reads two
 * styles from application resources. Every overload then forwards its arguments unchanged, so the
 * buttons, the icon and the MessageBoxResult callback behave as C1MessageBox itself handles them.
 */
using System;
using System.Windows;
using C1.Silverlight;
using System.Windows;
using C1.Silverlight;
using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// This Class is for Displaying the Order Confirmation Message Box.
    /// </summary>
    public static class OrderConfirmMessageBox
    {
       #region Constructor
        //Has Been Added for Customizing C1MessageBox
        static OrderConfirmMessageBox()
        {
            // ContentStyle and WindowStyle are set on C1MessageBox itself, not on an instance, so
            // once this class is first used the same styles apply to every C1MessageBox shown
            // anywhere in the application. The as cast leaves a style null when the resource is
            // not a Style.
            C1MessageBox.ContentStyle = Application.Current.Resources["MessageBoxOrderConfirm"] as Style;
            C1MessageBox.WindowStyle = Application.Current.Resources["ChildWin"] as Style;
        }
       #endregion

        #region Overloading of Show Function
       /// <summary>
       /// Shows the OrderConfirm Box
       /// </summary>
       /// <param name="message">Message</param>
        public static void Show(string message)
        {
            C1MessageBox.Show(message);
        }
        /// <summary>
        /// Show returns no result, so the user's choice reaches the caller only through callback.
        /// </summary>
        public static void Show(string message, Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, callback);
        }
        public static void Show(string message, string caption)
        {
            C1MessageBox.Show(message, caption);
        }
        public static void Show(string message, string caption, Action<MessageBoxResult> callback)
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
        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, button, callback);
        }
        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
        {
            C1MessageBox.Show(message, caption, button, icon);
        }
        public static void Show(string message, string caption, C1MessageBoxIcon icon, Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, icon, callback);
        }
        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon, Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(message, caption, button, icon, callback);
        }
        #endregion
    }
} 
