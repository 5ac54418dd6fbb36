// Stands in for C1.Silverlight.Docking.C1DockControl: the docking host. It holds groups and tab
// controls; CreateDockTabControlOverride is the tab control factory its subclass overrides.
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public partial class C1DockControl : ItemsControl
    {
        protected virtual C1DockTabControl CreateDockTabControlOverride()
        {
            return new C1DockTabControl();
        }
    }
}
