// InitializeComponent of LanteTorAllied.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel
{
    public partial class LanteTorAllied : C1.Silverlight.C1Window
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.WebBrowser AlliedContainer;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/IxtaVel/LanteTorAllied.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.AlliedContainer = ((System.Windows.Controls.WebBrowser)(this.FindName("AlliedContainer")));
        }
    }
}
