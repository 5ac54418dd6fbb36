// InitializeComponent of NotificationWindow.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel.Common
{
    public partial class NotificationWindow : C1.Silverlight.C1Window
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.TextBlock tbMessage;
        internal System.Windows.Controls.Button CancelButton;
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/NotificationWindow.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.tbMessage = ((System.Windows.Controls.TextBlock)(this.FindName("tbMessage")));
            this.CancelButton = ((System.Windows.Controls.Button)(this.FindName("CancelButton")));
            this.OKButton = ((System.Windows.Controls.Button)(this.FindName("OKButton")));
        }
    }
}
