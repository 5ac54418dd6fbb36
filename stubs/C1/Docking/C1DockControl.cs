// Stands in for C1.Silverlight.Docking.C1DockControl: the docking host. It holds groups and tab
// controls; a tab item put in directly gets a tab control of its own, made by
// CreateDockTabControlOverride.
using System.Collections.Specialized;
using System.Linq;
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

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;
            foreach (C1DockTabItem item in e.NewItems.OfType<C1DockTabItem>().ToList())
            {
                int index = Items.IndexOf(item);
                Items.Remove(item);
                C1DockTabControl pane = CreateDockTabControlOverride();
                Items.Insert(index, pane);
                pane.Items.Add(item);
            }
        }
    }
}
