// Stands in for C1.Silverlight.DataGrid.C1DataGrid: a grid with columns and one row per item of
// ItemsSource (plus rows added by code, such as summary rows). A row is realized as it is added:
// its presenter is made and one cell per column that has one, filled through the row's and the
// column's content methods. Nothing is laid out or drawn; no editing, sorting or grouping.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace C1.Silverlight.DataGrid
{
    public partial class C1DataGrid : Control
    {
        IEnumerable _itemsSource;

        public C1DataGrid()
        {
            Columns = new DataGridColumnCollection(this);
            Rows = new DataGridRowCollection(this);
            RowHeight = DataGridLength.Auto;
            GroupRowHeight = DataGridLength.Auto;
        }

        public DataGridColumnCollection Columns { get; private set; }
        public DataGridRowCollection Rows { get; private set; }
        public DataGridLength RowHeight { get; set; }
        public DataGridLength GroupRowHeight { get; set; }

        /// <summary>Columns that have a filter state.</summary>
        public IEnumerable<DataGridColumn> FilteredColumns
        {
            get { return Columns.Where(c => c.FilterState != null).ToList(); }
        }

        /// <summary>Setting it makes one row per item.</summary>
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                Rows.Reset(value == null ? new List<DataGridRow>() : value.Cast<object>().Select(item => new DataGridRow() { DataItem = item }).ToList());
            }
        }

        /// <summary>The cell of a row and a column.</summary>
        public DataGridCell this[DataGridRow row, DataGridColumn column]
        {
            get { return row == null || column == null ? null : new DataGridCell(row, column); }
        }

        internal void Realize(DataGridRow row)
        {
            row.DataGrid = this;
            row.ParentCollection = Rows;
            row.RaiseLoaded();
            row.Presenter = row.CreateRowPresenterInternal();
            foreach (DataGridColumn column in Columns)
                row.RealizeCell(column);
        }
    }

    public partial class DataGridColumnCollection : List<DataGridColumn>
    {
        readonly C1DataGrid _grid;

        internal DataGridColumnCollection(C1DataGrid grid)
        {
            _grid = grid;
        }

        public new void Add(DataGridColumn column)
        {
            column.DataGrid = _grid;
            column.Index = Count;
            if (column.DisplayIndex < 0)
                column.DisplayIndex = Count;
            base.Add(column);
        }
    }
}
