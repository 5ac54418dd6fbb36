// Stands in for C1.Silverlight.Docking.C1DockGroup: a named group of dock panes and groups,
// docked to one side.
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public partial class C1DockGroup : ItemsControl
    {
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            AdoptItem(element);
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);
            ReleaseItem(element);
        }

        public Dock Dock { get; set; }

        public DockMode DockMode { get; set; }
    }
}
