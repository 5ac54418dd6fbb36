// Stands in for the component library's grid rows and columns (RowCol, Row, Column, GroupRow, NewRowTemplate) and their
// collections (not available here): called members only; sizes in pixels, no rendering.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>Base of rows and columns.</summary>
    public abstract class RowCol
    {
        internal double _size = -1;     // -1: the collection's DefaultSize

        public C1FlexGrid Grid { get; internal set; }
        public int Index { get; internal set; } = -1;
        public bool IsVisible { get; set; } = true;
        public bool IsReadOnly { get; set; }
        public bool AllowDragging { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool AllowMerging { get; set; }
        internal RowColCollection Owner { get; set; }
        internal double Size
        {
            get { return _size >= 0 ? _size : Owner != null ? Owner.DefaultSize : 0; }
        }
    }

    /// <summary>A grid row; bound rows show the properties of their DataItem.</summary>
    public class Row : RowCol
    {
        // cell values of an unbound row (DataItem null), by column
        internal Dictionary<Column, object> _values = new Dictionary<Column, object>();

        public Row() { }
        public Row(object dataItem) { DataItem = dataItem; }

        public object DataItem { get; set; }
        public bool Selected { get; set; }
        public double Height
        {
            get { return Size; }
            set { _size = value; }
        }
        /// <summary>Refreshes the row's error marks; the stand-in draws none.</summary>
        public void UpdateErrors() { }
    }

    /// <summary>A group header row; its caption is an unbound cell value.</summary>
    public class GroupRow : Row
    {
        bool _collapsed;

        /// <summary>Collapsing hides the rows below, up to the next group row.</summary>
        public bool IsCollapsed
        {
            get { return _collapsed; }
            set
            {
                _collapsed = value;
                for (int i = Index + 1; Owner != null && i < Owner.ItemCount && !(Owner.ItemAt(i) is GroupRow); i++)
                    Owner.ItemAt(i).IsVisible = !value;
            }
        }
    }

    /// <summary>The template row for adding new items.</summary>
    public class NewRowTemplate : Row { }

    /// <summary>A grid column, bound through its Binding's path.</summary>
    public class Column : RowCol
    {
        Type _dataType;
        string _header;

        public Binding Binding { get; set; }
        public string BoundPropertyName
        {
            get { return Binding != null && Binding.Path != null ? Binding.Path.Path : null; }
        }
        public string Header
        {
            get { return _header ?? BoundPropertyName; }
            set { _header = value; }
        }
        public string Format { get; set; }
        public GroupAggregate GroupAggregate { get; set; }
        public bool AllowSorting { get; set; } = true;
        public GridLength Width
        {
            get { return new GridLength(Size); }
            set { _size = value.IsAbsolute ? value.Value : -1; }
        }
        public double ActualWidth { get { return Size; } }

        /// <summary>The declared type, else the type of the bound property of the grid's items.</summary>
        public Type DataType
        {
            get
            {
                if (_dataType == null && Grid != null && BoundPropertyName != null)
                {
                    var view = Grid.CollectionView;
                    if (view != null)
                    {
                        foreach (var item in view)
                        {
                            var pi = item.GetType().GetProperty(BoundPropertyName);
                            return pi != null ? pi.PropertyType : null;
                        }
                    }
                }
                return _dataType;
            }
            set { _dataType = value; }
        }

        /// <summary>Converts a value to DataType; false when it can't.</summary>
        public bool TryChangeType(ref object value)
        {
            var type = DataType;
            if (type == null)
                return true;
            try
            {
                value = C1FlexGrid.ChangeType(value, type);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>Base of the row and column collections: sizes, frozen items and positions.</summary>
    public abstract class RowColCollection
    {
        public double DefaultSize { get; set; }
        public int Frozen { get; set; }
        internal abstract int ItemCount { get; }
        internal abstract RowCol ItemAt(int index);

        public bool IsFrozen(int index) { return index < Frozen; }
        public double GetItemSize(int index, bool ignoreVisibility)
        {
            var rc = ItemAt(index);
            return rc.IsVisible || ignoreVisibility ? rc.Size : 0;
        }
        /// <summary>Unscrolled position of an item's near edge.</summary>
        public double GetItemPosition(int index)
        {
            double pos = 0;
            for (int i = 0; i < index && i < ItemCount; i++)
                pos += GetItemSize(i, false);
            return pos;
        }
        public double GetTotalSize() { return GetItemPosition(ItemCount); }
        public double GetFrozenSize() { return GetItemPosition(Frozen); }
        /// <summary>The item at an unscrolled position: -1 before the first, the last one past the end.</summary>
        public int GetItemAt(double position)
        {
            if (position < 0 || ItemCount == 0)
                return -1;
            double pos = 0;
            int last = -1;
            for (int i = 0; i < ItemCount; i++)
            {
                double sz = GetItemSize(i, false);
                if (sz <= 0)
                    continue;
                last = i;
                pos += sz;
                if (position < pos)
                    return i;
            }
            return last;
        }
    }

    /// <summary>Typed collection that keeps Index, Grid and Owner of its items.</summary>
    public class RowColCollection<T> : RowColCollection, IList<T>, System.Collections.IList where T : RowCol
    {
        readonly List<T> _items = new List<T>();
        readonly C1FlexGrid _grid;

        internal RowColCollection(C1FlexGrid grid, double defaultSize)
        {
            _grid = grid;
            DefaultSize = defaultSize;
        }
        internal override int ItemCount { get { return _items.Count; } }
        internal override RowCol ItemAt(int index) { return _items[index]; }
        internal event EventHandler Changed;

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; Update(); }
        }
        public int Count { get { return _items.Count; } }
        public void Add(T item) { Insert(_items.Count, item); }
        public void Insert(int index, T item)
        {
            _items.Insert(index, item);
            Update();
        }
        public bool Remove(T item)
        {
            bool removed = _items.Remove(item);
            Update();
            return removed;
        }
        public void RemoveAt(int index) { _items.RemoveAt(index); Update(); }
        public void Clear() { _items.Clear(); Update(); }
        /// <summary>Moves the item at src so that it ends at index dst.</summary>
        public void MoveElement(int src, int dst)
        {
            var item = _items[src];
            _items.RemoveAt(src);
            _items.Insert(dst, item);
            Update();
        }
        internal void Reset(IEnumerable<T> items)
        {
            _items.Clear();
            _items.AddRange(items);
            Update();
        }
        void Update()
        {
            for (int i = 0; i < _items.Count; i++)
            {
                _items[i].Index = i;
                _items[i].Grid = _grid;
                _items[i].Owner = this;
            }
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public int IndexOf(T item) { return _items.IndexOf(item); }
        public bool Contains(T item) { return _items.Contains(item); }
        public void CopyTo(T[] array, int index) { _items.CopyTo(array, index); }
        public bool IsReadOnly { get { return false; } }
        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

        object System.Collections.IList.this[int index]
        {
            get { return _items[index]; }
            set { this[index] = (T)value; }
        }
        int System.Collections.IList.Add(object value) { Add((T)value); return _items.Count - 1; }
        bool System.Collections.IList.Contains(object value) { return _items.Contains(value as T); }
        int System.Collections.IList.IndexOf(object value) { return _items.IndexOf(value as T); }
        void System.Collections.IList.Insert(int index, object value) { Insert(index, (T)value); }
        void System.Collections.IList.Remove(object value) { Remove((T)value); }
        bool System.Collections.IList.IsFixedSize { get { return false; } }
        void System.Collections.ICollection.CopyTo(Array array, int index) { ((System.Collections.ICollection)_items).CopyTo(array, index); }
        bool System.Collections.ICollection.IsSynchronized { get { return false; } }
        object System.Collections.ICollection.SyncRoot { get { return _items; } }
    }

    /// <summary>The rows of a grid or header panel.</summary>
    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid, double defaultSize) : base(grid, defaultSize) { }
    }

    /// <summary>The columns of a grid or header panel.</summary>
    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid, double defaultSize) : base(grid, defaultSize) { }
    }
}
