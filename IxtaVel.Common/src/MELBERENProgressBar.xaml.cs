/*
 * Progress indicator that switches between the "Indeterminate" and "Determinate" visual states and
 * shows its label text through DisplayText. Show and Hide pair a state change with a visibility
 * change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace IxtaVel.Common
{
    public partial class MELBERENProgressBar : UserControl
    {
        private bool _IsIndeterminate = false;

        public MELBERENProgressBar()
        {
            InitializeComponent();
        }

        public bool IsIndeterminate
        {
            get
            {
                return _IsIndeterminate;
            }
            // The flag is stored first, then the matching visual state is entered with transitions
            // enabled.
            set
            {
                _IsIndeterminate = value;
                if (value)
                    VisualStateManager.GoToState(this, "Indeterminate", true);
                else
                    VisualStateManager.GoToState(this, "Determinate", true);
            }
        }

        public string DisplayText
        {
            get
            {
                return txtBoxLabel.Text;
            }
            set
            {
                txtBoxLabel.Text = value;
            }
        }

        /// <summary>
        /// Hide resets the state to "Determinate" and collapses the control. Show does the reverse.
        /// Neither touches _IsIndeterminate, so after Show the IsIndeterminate getter can still
        /// return false.
        /// </summary>
        public void Hide()
        {
            VisualStateManager.GoToState(this, "Determinate", true);
            this.Visibility = Visibility.Collapsed;
        }

        public void Show()
        {
            VisualStateManager.GoToState(this, "Indeterminate", true);
            this.Visibility = Visibility.Visible;
        }
        
    }
}
