// InitializeComponent of MELBERENProgressBar.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel.Common
{
    public partial class MELBERENProgressBar : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid ProgressBarRootGrid;
        internal System.Windows.VisualStateGroup CommonStates;
        internal System.Windows.VisualState Determinate;
        internal System.Windows.VisualState Indeterminate;
        internal System.Windows.Shapes.Path path;
        internal System.Windows.Shapes.Path IndeterminateRoot;
        internal System.Windows.Controls.TextBlock txtBoxLabel;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/MELBERENProgressBar.xaml", System.UriKind.Relative));
            this.ProgressBarRootGrid = ((System.Windows.Controls.Grid)(this.FindName("ProgressBarRootGrid")));
            this.CommonStates = ((System.Windows.VisualStateGroup)(this.FindName("CommonStates")));
            this.Determinate = ((System.Windows.VisualState)(this.FindName("Determinate")));
            this.Indeterminate = ((System.Windows.VisualState)(this.FindName("Indeterminate")));
            this.path = ((System.Windows.Shapes.Path)(this.FindName("path")));
            this.IndeterminateRoot = ((System.Windows.Shapes.Path)(this.FindName("IndeterminateRoot")));
            this.txtBoxLabel = ((System.Windows.Controls.TextBlock)(this.FindName("txtBoxLabel")));
        }
    }
}
