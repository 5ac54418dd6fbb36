using System.Windows;

namespace IxtaVel
{
    /// <summary>
    /// The application the plug-in starts. App.xaml holds the resources the library reads.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }
    }
}
