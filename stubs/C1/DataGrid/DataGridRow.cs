// Stands in for C1.Silverlight.DataGrid's rows: DataGridRow (one item of the grid, or a row that
// code adds), DataGridGroupRow, their presenters and cell presenters, DataGridRowType. A row
// makes its cells through its overridable content methods; by default a cell is the column's.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.DataGrid
{
    public enum DataGridRowType
    {
        Item,
        Group
    }

    public partial class DataGridRow
    {
        public C1DataGrid DataGrid { get; internal set; }
        public DataGridRowCollection ParentCollection { get; internal set; }
        public object DataItem { get; set; }
        public virtual DataGridRowType Type { get { return DataGridRowType.Item; } }
        public DataGridLength Height { get; set; }
        public bool IsEditable { get; set; }
        public bool ShowVerticalFreezingSeparator { get; set; }
        public Style CellStyle { get; set; }
        public Style RowStyle { get; set; }

        /// <summary>The realized presenter, null until the row is in a grid.</summary>
        public DataGridRowPresenter Presenter { get; internal set; }

        protected virtual void OnLoaded() { }

        protected virtual object GetRowPresenterRecyclingKey() { return typeof(DataGridRow); }

        protected virtual DataGridRowPresenter CreateRowPresenter() { return new DataGridRowPresenter(); }

        protected virtual bool HasCellPresenter(DataGridColumn column) { return true; }

        protected virtual object GetCellContentRecyclingKey(DataGridColumn column) { return column.GetCellContentRecyclingKey(this); }

        protected virtual FrameworkElement CreateCellContent(DataGridColumn column) { return column.CreateCellContent(this); }

        protected virtual void BindCellContent(FrameworkElement cellContent, DataGridColumn column) { column.BindCellContent(cellContent, this); }

        internal void RaiseLoaded() { OnLoaded(); }

        internal DataGridRowPresenter CreateRowPresenterInternal()
        {
            DataGridRowPresenter presenter = CreateRowPresenter();
            presenter.Row = this;
            presenter.Style = RowStyle;
            return presenter;
        }

        internal void RealizeCell(DataGridColumn column)
        {
            if (!HasCellPresenter(column))
                return;
            FrameworkElement content = CreateCellContent(column);
            BindCellContent(content, column);
            Presenter.Cells[column] = new DataGridCellPresenter() { Content = content, Style = CellStyle };
        }
    }

    public partial class DataGridGroupRow : DataGridRow
    {
        public override DataGridRowType Type { get { return DataGridRowType.Group; } }

        /// <summary>The text of the group header.</summary>
        public string GroupText { get; set; }

        public string GetGroupText() { return GroupText; }
    }

    public partial class DataGridRowPresenter : Control
    {
        internal readonly Dictionary<DataGridColumn, DataGridCellPresenter> Cells = new Dictionary<DataGridColumn, DataGridCellPresenter>();

        public DataGridRow Row { get; internal set; }

        /// <summary>The cell presenter of a column, null for a column without a cell in this row.</summary>
        public DataGridCellPresenter this[DataGridColumn column]
        {
            get
            {
                DataGridCellPresenter cell;
                return Cells.TryGetValue(column, out cell) ? cell : null;
            }
        }
    }

    public partial class DataGridSelectableRowPresenter : DataGridRowPresenter
    {
    }

    public partial class DataGridCellPresenter : ContentControl
    {
    }

    /// <summary>A cell of the grid: its row, column, value and shown text.</summary>
    public partial class DataGridCell
    {
        internal DataGridCell(DataGridRow row, DataGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public DataGridRow Row { get; private set; }
        public DataGridColumn Column { get; private set; }
        public object Value { get { return Column.GetCellValue(Row); } }
        public string Text { get { return Column.GetCellText(Row); } }
    }
}
