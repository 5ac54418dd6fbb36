// Stands in for C1.Silverlight.Docking.C1DockTabItem: one tab of a dock pane.
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public partial class C1DockTabItem : ContentControl
    {
        bool _isSelected;

        public object Header { get; set; }

        /// <summary>Selecting a tab makes it its pane's selected item.</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                C1DockTabControl pane = Parent as C1DockTabControl;
                if (value && pane != null)
                    pane.SelectedItem = this;
                if (value)
                    OnSelected(new RoutedEventArgs());
            }
        }

        protected virtual void OnSelected(RoutedEventArgs e)
        {
        }

        /// <summary>The user's click on the tab's close button: the tab leaves its pane, which raises TabItemClosed.</summary>
        public void Close()
        {
            C1DockTabControl pane = Parent as C1DockTabControl;
            if (pane != null)
                pane.CloseTab(this);
        }
    }
}
