/*
 * A pop-up C1Window that shows a validation summary for a target element and can close itself
 * after a delay. The constructor sets the size, the header and the summary's Target.
 * DisplayValidation centers and shows the window, modal or not, and starts the close timer when
 * given a positive delay. The Closing handler cancels every close, hides the window and stops the
 * timer, so the same instance can be shown again. CleanUp detaches the summary and drops the
 * timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using C1.Silverlight;

namespace IxtaVel.Common
{
    public partial class ValidationWindow : C1.Silverlight.C1Window
    {
        /// <summary>
        /// Created in the constructor and started only by DisplayValidation. Its Tick calls Close,
        /// which the Closing handler turns into a hide.
        /// </summary>
        DispatcherTimer winCloseTimer = null;

        /// <summary>Child window showing a validation summary.</summary>
        /// <param name="winWidth">The width of the window.</param>
        /// <param name="winHeight">The height of the window.</param>
        /// <param name="winHeader">The header of the window</param>  
        /// <param name="targetValidation">
        /// The parent window that holds the validation summary
        /// </param>
        public ValidationWindow(UIElement targetValidation, double winWidth, double winHeight, string winHeader)
        {
            try
            {
                InitializeComponent();
                Width = winWidth;
                Height = winHeight;
                Header = winHeader;
                vsSummary.Target = targetValidation;
                winCloseTimer = new DispatcherTimer();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ValidationWindow.cs", "ValidationWindow", ex);
            }
        }

        public void DisplayValidation(Anchor windowAnchor,
                                        FrameworkElement referenceElement,
                                        Anchor referenceAnchor,
                                        bool isModal,
                                        int timerMilliseconds)
        {
            try
            {
                CenterOnScreen();
                if (isModal)
                    ShowModal();
                else
                    Show();

                #region Close window if Timer Enabled
                // A zero or negative delay leaves the window open until the user closes it, while
                // 3000 gives a three-second interval.
                if (timerMilliseconds > 0)
                {
                    winCloseTimer.Interval = new TimeSpan(0, 0, 0, 0, timerMilliseconds);
                    winCloseTimer.Tick += new EventHandler(winCloseTimer_Tick);
                    winCloseTimer.Start();
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DisplayValidation.cs", "DisplayValidation", ex);
            }
        }

        public void CleanUp()
        {
            vsSummary.Target = null;
            if (winCloseTimer != null)
                winCloseTimer.Stop();
            winCloseTimer = null;
        }

        #region Events

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = MessageBoxResult.OK;
        }

        private void C1Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Cancelling turns every close, including the timer's, into a hide, and the timer
                // is stopped so it does not tick again while the window is hidden.
                e.Cancel = true;
                this.Hide();
                if (winCloseTimer.IsEnabled)
                    winCloseTimer.Stop();
                UIManager.SetFocus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DisplayValidation.cs", "C1Window_Closing", ex);
            }
        }

        void winCloseTimer_Tick(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
