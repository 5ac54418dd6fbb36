// InitializeComponent of ValidationWindow.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel.Common
{
    public partial class ValidationWindow : C1.Silverlight.C1Window
    {
        internal IxtaVel.Common.KeyBehavior keyBehaviour;
        internal System.Windows.Controls.ValidationSummary vsSummary;
        internal System.Windows.Controls.Button OKButton;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/ValidationWindow.xaml", System.UriKind.Relative));
            this.keyBehaviour = ((IxtaVel.Common.KeyBehavior)(this.FindName("keyBehaviour")));
            this.vsSummary = ((System.Windows.Controls.ValidationSummary)(this.FindName("vsSummary")));
            this.OKButton = ((System.Windows.Controls.Button)(this.FindName("OKButton")));
        }
    }
}
