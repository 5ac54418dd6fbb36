// Stand-in for the Silverlight collection views (System.ComponentModel ICollectionView, IEditableCollectionView,
// SortDescription(Collection), GroupDescription) and a list-backed view implementing both, as the grid uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;

namespace System.ComponentModel
{
    /// <summary>A sorted (and groupable) view over a collection.</summary>
    public partial interface ICollectionView : IEnumerable, INotifyCollectionChanged
    {
        bool CanSort { get; }
        SortDescriptionCollection SortDescriptions { get; }
        ObservableCollection<GroupDescription> GroupDescriptions { get; }
        void Refresh();
    }

    /// <summary>Item-level add and edit transactions of a view.</summary>
    public partial interface IEditableCollectionView
    {
        object CurrentAddItem { get; }
        object CurrentEditItem { get; }
        bool IsAddingNew { get; }
        bool IsEditingItem { get; }
        bool CanCancelEdit { get; }
        void CommitNew();
        void CancelNew();
        void EditItem(object item);
        void CommitEdit();
        void CancelEdit();
    }

    /// <summary>Sort by one property.</summary>
    public partial struct SortDescription
    {
        public SortDescription(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    /// <summary>The sort descriptions of a view; changes notify the view.</summary>
    public partial class SortDescriptionCollection : ObservableCollection<SortDescription> { }

    /// <summary>Base of group descriptions.</summary>
    public abstract partial class GroupDescription { }
}

namespace System.Windows.Data
{
    /// <summary>
    /// A view over a list: sorted by SortDescriptions (re-sorted when they change or the list changes), with
    /// item edit transactions (IEditableObject items take part in them).
    /// </summary>
    public partial class ListCollectionView : ICollectionView, IEditableCollectionView
    {
        readonly IList _source;
        List<object> _view = new List<object>();
        object _editItem;

        public ListCollectionView(IList list)
        {
            _source = list;
            SortDescriptions = new SortDescriptionCollection();
            SortDescriptions.CollectionChanged += (s, e) => Refresh();
            GroupDescriptions = new ObservableCollection<GroupDescription>();
            var ncc = list as INotifyCollectionChanged;
            if (ncc != null)
                ncc.CollectionChanged += (s, e) => Refresh();
            Refresh();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public bool CanSort { get { return true; } }
        public SortDescriptionCollection SortDescriptions { get; private set; }
        public ObservableCollection<GroupDescription> GroupDescriptions { get; private set; }

        public void Refresh()
        {
            IEnumerable<object> items = _source.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (var sd in SortDescriptions)
            {
                var d = sd;
                Func<object, object> key = o => PropertyPathWalker.Evaluate(o, d.PropertyName);
                var cmp = Comparer<object>.Default;
                if (sorted == null)
                    sorted = d.Direction == ListSortDirection.Ascending ? items.OrderBy(key, cmp) : items.OrderByDescending(key, cmp);
                else
                    sorted = d.Direction == ListSortDirection.Ascending ? sorted.ThenBy(key, cmp) : sorted.ThenByDescending(key, cmp);
            }
            _view = (sorted ?? items).ToList();
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        public IEnumerator GetEnumerator() { return _view.GetEnumerator(); }

        /// <summary>No item is added through this view (the grid never calls AddNew): the add transaction is always empty.</summary>
        public object CurrentAddItem { get { return null; } }
        public object CurrentEditItem { get { return _editItem; } }
        public bool IsAddingNew { get { return false; } }
        public bool IsEditingItem { get { return _editItem != null; } }
        public bool CanCancelEdit { get { return _editItem is IEditableObject; } }

        public void CommitNew() { }
        public void CancelNew() { }
        public void EditItem(object item)
        {
            if (_editItem == item)
                return;
            CommitEdit();
            _editItem = item;
            var eo = item as IEditableObject;
            if (eo != null)
                eo.BeginEdit();
        }
        public void CommitEdit()
        {
            var item = _editItem;
            if (item == null)
                return;
            _editItem = null;
            var eo = item as IEditableObject;
            if (eo != null)
                eo.EndEdit();
            if (SortDescriptions.Count > 0)
                Refresh();
        }
        public void CancelEdit()
        {
            var item = _editItem;
            if (item == null)
                return;
            _editItem = null;
            ((IEditableObject)item).CancelEdit();
        }
    }
}
