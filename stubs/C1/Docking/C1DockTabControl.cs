// Stands in for C1.Silverlight.Docking.C1DockTabControl: a dock pane holding tab items, with its
// dock mode, side, sizes and the user's rights over it. Nothing is laid out or drawn.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public partial class C1DockTabControl : ItemsControl
    {
        object _selectedItem;

        public bool ShowMenu { get; set; }
        public bool ShowSingleTab { get; set; }
        public bool ShowHeader { get; set; }
        public C1TabItemCloseOptions TabItemClose { get; set; }
        public bool HorizontalFill { get; set; }
        public bool VerticalFill { get; set; }
        public DockMode DockMode { get; set; }
        public Dock Dock { get; set; }
        public bool CanUserSlide { get; set; }
        public bool CanUserFloat { get; set; }
        public bool CanUserHide { get; set; }
        public double DockMinHeight { get; set; }
        public double DockMinWidth { get; set; }
        public double DockWidth { get; set; }
        public double DockHeight { get; set; }

        /// <summary>Style given to each tab item added without one.</summary>
        public Style ItemContainerStyle { get; set; }

        /// <summary>True while a sliding pane is slid open.</summary>
        public bool IsSlideOpen { get; private set; }

        public event EventHandler<SourcedEventArgs> TabItemClosed;

        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem == value)
                    return;
                C1DockTabItem old = _selectedItem as C1DockTabItem;
                _selectedItem = value;
                if (old != null)
                    old.IsSelected = false;
                C1DockTabItem tab = value as C1DockTabItem;
                if (tab != null)
                    tab.IsSelected = true;
            }
        }

        /// <summary>Opens a sliding pane over the others.</summary>
        public void SlideOpen()
        {
            if (DockMode == DockMode.Sliding)
                IsSlideOpen = true;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action == NotifyCollectionChangedAction.Add && ItemContainerStyle != null)
                foreach (object item in e.NewItems)
                {
                    FrameworkElement tab = item as FrameworkElement;
                    if (tab != null && tab.Style == null)
                        tab.Style = ItemContainerStyle;
                }
            if (e.Action == NotifyCollectionChangedAction.Add && SelectedItem == null && e.NewItems.Count > 0)
                SelectedItem = e.NewItems[0];
            if (SelectedItem != null && !Items.Contains(SelectedItem))
                SelectedItem = Items.Count > 0 ? Items[0] : null;
        }

        internal void CloseTab(C1DockTabItem tab)
        {
            Items.Remove(tab);
            if (TabItemClosed != null)
                TabItemClosed(this, new SourcedEventArgs(tab));
        }
    }
}
