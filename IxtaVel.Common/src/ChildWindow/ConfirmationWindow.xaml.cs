/*
 * Shows a modal two-button prompt and reports the user's choice through a static event. The first
 * button raises Yes, the second raises No, and closing by any other route raises None. Show builds
 * a new window on each call, fills in the texts, centres it and opens it modally. Both button
 * handlers clear isClosePressed before they close, so the Closing handler does not report a second
 * result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight;

namespace IxtaVel.Common.ChildWindow
{
    public partial class ConfirmationWindow : C1Window
    {
        /// <summary>
        /// Stays true until a button handler runs, so the Closing handler can tell a button close
        /// from any other close.
        /// </summary>
        bool isClosePressed = true;
        /// <summary>
        /// The event is static, so every window reports to the same subscribers.
        /// </summary>
        public static event dHandler EventResult;

        public ConfirmationWindow()
        {
            InitializeComponent();
        }
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            isClosePressed = false;
            if (EventResult != null) EventResult(MessageBoxResult.Yes);
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            isClosePressed = false;
            if (EventResult != null) EventResult(MessageBoxResult.No);
            this.Close();
        }

        public static void Show(string title, string message, string btn1Caption, string btn2Caption)
        {
            ConfirmationWindow dyWin = new ConfirmationWindow();
            dyWin.Header = title;
            dyWin.txtMessage.Text = message;
            dyWin.OKButton.Content = btn1Caption;
            dyWin.CancelButton.Content = btn2Caption;
            dyWin.CenterOnScreen();
            dyWin.Focus();
            dyWin.ShowModal();
        }

        public delegate void dHandler(MessageBoxResult result);

        private void C1Window_Closing(object sender, CancelEventArgs e)
        {
            if (isClosePressed)
                if (EventResult != null) EventResult(MessageBoxResult.None);
        }
    }
}
