// Stands in for C1.Silverlight.Docking.C1DockGroup: a named group of dock panes and groups,
// docked to one side.
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public partial class C1DockGroup : ItemsControl
    {
        public Dock Dock { get; set; }

        public DockMode DockMode { get; set; }
    }
}
