// Stands in for the Silverlight runtime's ItemsControl family (System.Windows.Controls): on every Items change the
// panel is built from ItemsPanel, a container is taken or made, inserted at the item's index, then prepared; on
// removal it is cleared while still a child, then removed; OnItemsChanged runs after the panel has changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public sealed partial class ItemCollection : PresentationFrameworkCollection<object>
    {
        internal bool FromSource;
        internal void CheckWritable() { if (FromSource) throw new InvalidOperationException("Operation not supported while ItemsSource is set."); }
        internal override void InsertItemCore(int index, object value) { CheckWritable(); base.InsertItemCore(index, value); }
        internal override void RemoveItemCore(int index, object value) { CheckWritable(); base.RemoveItemCore(index, value); }
        internal override void ClearCore() { CheckWritable(); items.Clear(); }
        internal void Reload(IEnumerable source)
        {
            items.Clear();
            if (source != null) foreach (var o in source) items.Add(o);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        internal void SourceChanged(NotifyCollectionChangedEventArgs e, IEnumerable source)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null && e.NewStartingIndex >= 0)
            {
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    items.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                    Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, e.NewItems[i], e.NewStartingIndex + i));
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null && e.OldStartingIndex >= 0)
            {
                for (int i = 0; i < e.OldItems.Count; i++)
                {
                    var old = items[e.OldStartingIndex];
                    items.RemoveAt(e.OldStartingIndex);
                    Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, e.OldStartingIndex));
                }
            }
            else Reload(source);
        }
    }

    public sealed partial class ItemsPanelTemplate : FrameworkTemplate
    {
        public ItemsPanelTemplate() { }
        public ItemsPanelTemplate(Func<Panel> panel) { Factory = panel; }
        internal Panel LoadPanel() { return Build(null) as Panel; }
    }

    public sealed partial class ItemsPresenter : FrameworkElement
    {
        internal ItemsControl Owner;
        internal void AttachToTemplatedParent(Control parent)
        {
            var ic = parent as ItemsControl;
            if (ic == null || TemplatedParent != parent) return;
            Owner = ic;
            ic.OnPresenterAttached(this);
        }
    }

    public sealed partial class ItemContainerGenerator
    {
        readonly ItemsControl owner;
        internal ItemContainerGenerator(ItemsControl owner) { this.owner = owner; }
        public DependencyObject ContainerFromIndex(int index)
        {
            return index >= 0 && index < owner.containers.Count ? owner.containers[index] : null;
        }
        public int IndexFromContainer(DependencyObject container) { return owner.containers.IndexOf(container); }
    }

    public partial class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
        public static readonly DependencyProperty ItemsPanelProperty = DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).OnItemsPanelChanged()));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), null);
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(ItemsControl), new PropertyMetadata(""));

        readonly ItemCollection items = new ItemCollection();
        internal readonly List<DependencyObject> containers = new List<DependencyObject>();
        Panel host;
        ItemsPresenter presenter;
        ItemContainerGenerator generator;

        public ItemsControl()
        {
            items.CollectionChanged += OnItemsCollectionChanged;
        }

        public ItemCollection Items { get { return items; } }
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public ItemsPanelTemplate ItemsPanel { get { return (ItemsPanelTemplate)GetValue(ItemsPanelProperty); } set { SetValue(ItemsPanelProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public ItemContainerGenerator ItemContainerGenerator { get { return generator ?? (generator = new ItemContainerGenerator(this)); } }

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            var o = oldValue as INotifyCollectionChanged;
            if (o != null) o.CollectionChanged -= OnSourceCollectionChanged;
            var n = newValue as INotifyCollectionChanged;
            if (n != null) n.CollectionChanged += OnSourceCollectionChanged;
            items.FromSource = false;
            if (newValue == null) { items.Reload(null); return; }
            items.FromSource = true;
            items.Reload(newValue);
        }

        void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { items.SourceChanged(e, ItemsSource); }

        void OnItemsPanelChanged()
        {
            if (host == null) return;
            RemoveAllContainers();
            host.VisualParent?.RemoveVisualChild(host);
            host = null;
            for (int i = 0; i < items.Count; i++) AddContainer(i, items[i]);
        }

        internal void OnPresenterAttached(ItemsPresenter p)
        {
            presenter = p;
            if (host != null)
            {
                host.VisualParent?.RemoveVisualChild(host);
                p.AddVisualChild(host);
            }
        }

        Panel EnsureHost()
        {
            if (host != null) return host;
            var t = ItemsPanel;
            host = t != null ? t.LoadPanel() : null;
            if (host == null) host = new StackPanel();
            host.IsItemsHost = true;
            if (presenter != null) presenter.AddVisualChild(host); else AddVisualChild(host);
            return host;
        }

        void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++) AddContainer(e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++) RemoveContainer(e.OldStartingIndex, e.OldItems[i]);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    RemoveContainer(e.NewStartingIndex, e.OldItems[0]);
                    AddContainer(e.NewStartingIndex, e.NewItems[0]);
                    break;
                default:
                    RemoveAllContainers();
                    for (int i = 0; i < items.Count; i++) AddContainer(i, items[i]);
                    break;
            }
            OnItemsChanged(e);
        }

        void AddContainer(int index, object item)
        {
            var panel = EnsureHost();
            DependencyObject container = IsItemItsOwnContainerOverride(item) ? (DependencyObject)item : GetContainerForItemOverride();
            containers.Insert(index, container);
            var el = container as UIElement;
            if (el != null) panel.Children.Insert(Math.Min(index, panel.Children.Count), el);
            // an item put straight in Items is a logical child of this control, the panel only hosts it
            var fe = container as FrameworkElement;
            if (fe != null && ReferenceEquals(container, item)) fe.SetLogicalParent(this);
            PrepareContainerForItemOverride(container, item);
        }

        void RemoveFromHost(DependencyObject container)
        {
            var el = container as UIElement;
            if (el != null && host != null) host.Children.Remove(el);
            var fe = container as FrameworkElement;
            if (fe != null && fe.Parent == this) fe.SetLogicalParent(null);
        }

        void RemoveContainer(int index, object item)
        {
            if (index < 0 || index >= containers.Count) return;
            var container = containers[index];
            ClearContainerForItemOverride(container, item);
            containers.RemoveAt(index);
            RemoveFromHost(container);
        }

        void RemoveAllContainers()
        {
            // items may already be gone (Reset): clear what the containers held
            for (int i = containers.Count - 1; i >= 0; i--)
            {
                var c = containers[i];
                object item = c is ContentControl && !(items.Contains(c)) ? ((ContentControl)c).Content : c;
                ClearContainerForItemOverride(c, item);
                containers.RemoveAt(i);
                RemoveFromHost(c);
            }
        }

        protected virtual bool IsItemItsOwnContainerOverride(object item) { return item is UIElement; }
        protected virtual DependencyObject GetContainerForItemOverride() { return new ContentPresenter(); }
        protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            if (ReferenceEquals(element, item)) return;
            object content = item;
            var path = DisplayMemberPath;
            if (!string.IsNullOrEmpty(path) && item != null)
                content = Data.PropertyPathWalker.Evaluate(item, path);
            var cc = element as ContentControl;
            if (cc != null)
            {
                cc.Content = content;
                cc.DataContext = item;
                if (ItemTemplate != null && cc.ContentTemplate == null) cc.ContentTemplate = ItemTemplate;
                return;
            }
            var cp = element as ContentPresenter;
            if (cp != null)
            {
                cp.DataContext = item;
                if (ItemTemplate != null) cp.ContentTemplate = ItemTemplate;
                cp.Content = content;
            }
        }
        protected virtual void ClearContainerForItemOverride(DependencyObject element, object item) { }
        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e) { }
    }
}
