/*
 * Popup window that shows a message next to a reference element, modal or modeless, and can close
 * itself after a given number of seconds through a DispatcherTimer. The OK and Cancel buttons stop
 * that timer before setting DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using C1.Silverlight;
using System.Windows.Threading;
using IxtaVel.Common;

namespace IxtaVel.Common
{
    public partial class NotificationWindow : C1Window
    {
        private DispatcherTimer winCloseTimer;
        public NotificationWindow()
        {
            InitializeComponent();
            winCloseTimer = new DispatcherTimer();
        }

        public NotificationWindow(string strHeader)
        {
            InitializeComponent();
            this.Header = strHeader;

            winCloseTimer = new DispatcherTimer();
        }

        /// <summary>
        /// The window is positioned and filled in before it is shown. A timerseconds of zero or
        /// less leaves it open until a button is pressed.
        /// </summary>
        public void DisplayNotofication(Anchor windowAnchor, FrameworkElement referenceElement, Anchor referenceAnchor, bool isModal, int timerseconds, string strMsg)
        {
            this.Position(windowAnchor, referenceElement, referenceAnchor);
            tbMessage.Text = strMsg;
            if (isModal)
                this.ShowModal();
            else
                this.Show();
            if (timerseconds > 0)
            {
                // Seconds are passed as the seconds part of a TimeSpan, so 5 gives five seconds
                // and 90 gives one minute thirty.
                winCloseTimer.Interval = new TimeSpan(0, 0, timerseconds);
                winCloseTimer.Tick += new EventHandler(winCloseTimer_Tick);

                winCloseTimer.Start();
            }

            
        }

        /// <summary>
        /// Stops the timer so it does not tick again, then closes the window.
        /// </summary>
        void winCloseTimer_Tick(object sender, EventArgs e)
        {
            if (winCloseTimer.IsEnabled)
                winCloseTimer.Stop();
            this.Close();
        }

        /// <summary>
        /// Stopping the timer here keeps a pending tick from closing the window after the user has
        /// answered.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (winCloseTimer.IsEnabled)
                winCloseTimer.Stop();
            this.DialogResult = MessageBoxResult.OK;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (winCloseTimer.IsEnabled)
                winCloseTimer.Stop();
            this.DialogResult = MessageBoxResult.Cancel;
        }

    }
}
