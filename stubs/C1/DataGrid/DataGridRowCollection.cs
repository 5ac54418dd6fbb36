// Stands in for C1.Silverlight.DataGrid.DataGridRowCollection: the rows of a grid, in order;
// adding a row realizes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace C1.Silverlight.DataGrid
{
    public partial class DataGridRowCollection : IEnumerable<DataGridRow>, INotifyCollectionChanged
    {
        readonly C1DataGrid _grid;
        readonly List<DataGridRow> _rows = new List<DataGridRow>();

        internal DataGridRowCollection(C1DataGrid grid)
        {
            _grid = grid;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count { get { return _rows.Count; } }

        public DataGridRow this[int index] { get { return _rows[index]; } }

        public void Add(DataGridRow row)
        {
            _rows.Add(row);
            _grid.Realize(row);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, row, _rows.Count - 1));
        }

        public bool Remove(DataGridRow row)
        {
            int index = _rows.IndexOf(row);
            if (index < 0)
                return false;
            _rows.RemoveAt(index);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, row, index));
            return true;
        }

        /// <summary>The rows the predicate keeps, in order.</summary>
        public IEnumerable<DataGridRow> AsEnumerable(Func<DataGridRow, bool> predicate)
        {
            return _rows.Where(predicate).ToList();
        }

        internal void Reset(List<DataGridRow> rows)
        {
            _rows.Clear();
            _rows.AddRange(rows);
            foreach (DataGridRow row in rows)
                _grid.Realize(row);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        public IEnumerator<DataGridRow> GetEnumerator() { return _rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
