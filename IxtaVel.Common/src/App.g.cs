// InitializeComponent of App.xaml as a Silverlight build generates it (no build step here writes it).
namespace IxtaVel
{
    public partial class App : System.Windows.Application
    {
        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/IxtaVel.Common;component/src/App.xaml", System.UriKind.Relative));
        }
    }
}
