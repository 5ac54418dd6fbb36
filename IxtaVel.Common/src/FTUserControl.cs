using System.Windows;
using System.Windows.Controls;
//***************************************************************************************************************
// FTUserControl is implemented from UserControl
// To set focus on the page at the time of loading
//***************************************************************************************************************

namespace IxtaVel.Common
{
    /// <summary>
    /// Base control that asks the UI manager to set focus each time an instance is loaded.
    /// </summary>
    public class FTUserControl : UserControl
    {
        /// <summary>
        /// Gets or sets the default focus element.
        /// </summary>
        /// <value>The default focus element.</value>
        private Control _DefaultFocusElement;

        public Control DefaultFocusElement
        {
            get { return _DefaultFocusElement; }
            set { _DefaultFocusElement = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FTUserControl"/> class.
        /// </summary>
        public FTUserControl()
        {
            // Loaded can fire again whenever the control re-enters the visual tree, so the focus
            // call may repeat.
            Loaded += new RoutedEventHandler(FTUserControl_Loaded);
        }

        /// <summary>
        /// Handles the Loaded event of the FTUserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void FTUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // DefaultFocusElement is not passed here; where focus lands is decided by UIManager.
            UIManager.SetFocus();
        }
    }
}
