// Stands in for the component library's grid GridPanel (not available here): one of the grid's four cell areas, with
// its rows and columns, cell values and text, cell rectangles (scrolled), hit testing and the in-place editor it hosts.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.FlexGrid
{
    public class GridPanel : Panel
    {
        FrameworkElement _editor;
        CellRange _editorRange = CellRange.Empty;

        internal GridPanel(C1FlexGrid grid, CellType cellType, RowCollection rows, ColumnCollection columns)
        {
            Grid = grid;
            CellType = cellType;
            Rows = rows;
            Columns = columns;
        }

        public C1FlexGrid Grid { get; private set; }
        public CellType CellType { get; private set; }
        public RowCollection Rows { get; private set; }
        public ColumnCollection Columns { get; private set; }

        /// <summary>The grid's scroll position on the axes this panel scrolls.</summary>
        public Point ScrollPosition
        {
            get
            {
                var sp = Grid.ScrollPosition;
                switch (CellType)
                {
                    case CellType.Cell: return sp;
                    case CellType.ColumnHeader: return new Point(sp.X, 0);
                    case CellType.RowHeader: return new Point(0, sp.Y);
                }
                return new Point();
            }
        }
        /// <summary>The cells in view: all of them (no virtualisation here).</summary>
        public CellRange ViewRange
        {
            get { return new CellRange(0, 0, Rows.Count - 1, Columns.Count - 1); }
        }

        /// <summary>Raw value: the grid's cell, the column header text, or a value kept in a header row.</summary>
        public object this[int row, int col]
        {
            get
            {
                switch (CellType)
                {
                    case CellType.Cell: return Grid[row, col];
                    case CellType.ColumnHeader: return Columns[col].Header;
                }
                object value;
                return Rows[row]._values.TryGetValue(Columns[col], out value) ? value : null;
            }
        }
        /// <summary>Display text: the binding's converter and the column's Format applied; "" for null.</summary>
        public object GetDataFormatted(int row, int col)
        {
            var value = this[row, col];
            if (CellType == CellType.Cell)
            {
                var column = Columns[col];
                var culture = CultureInfo.CurrentCulture;
                if (column.Binding != null && column.Binding.Converter != null)
                    value = column.Binding.Converter.Convert(value, typeof(string), column, culture);
                var f = value as IFormattable;
                if (f != null && !string.IsNullOrEmpty(column.Format))
                    return f.ToString(column.Format, culture);
            }
            return value != null ? value.ToString() : string.Empty;
        }

        /// <summary>A cell's rectangle in panel coordinates (scrolled unless frozen).</summary>
        public Rect GetCellRect(int row, int col)
        {
            var sp = ScrollPosition;
            double x = Columns.GetItemPosition(col), y = Rows.GetItemPosition(row);
            if (!Columns.IsFrozen(col))
                x += sp.X;
            if (!Rows.IsFrozen(row))
                y += sp.Y;
            double w = col > -1 && col < Columns.Count ? Columns.GetItemSize(col, false) : 0;
            double h = row > -1 && row < Rows.Count ? Rows.GetItemSize(row, false) : 0;
            return new Rect(x, y, w, h);
        }
        public Rect GetCellRect(CellRange rng)
        {
            var rc = GetCellRect(rng.TopRow, rng.LeftColumn);
            rc.Union(GetCellRect(rng.BottomRow, rng.RightColumn));
            return rc;
        }
        public HitTestInfo HitTest(System.Windows.Input.MouseEventArgs e) { return new HitTestInfo(this, e); }

        /// <summary>Places the editor over its cells and makes it a child of this panel.</summary>
        public void ActivateEditor(FrameworkElement editor, CellRange rng)
        {
            _editor = editor;
            _editorRange = rng;
            Children.Add(editor);
            editor.Arrange(GetCellRect(rng));
        }
        /// <summary>Redraws a range (Column -1: whole rows); an editor there is removed, and its focus goes to the grid.</summary>
        public void Invalidate(CellRange rng)
        {
            if (_editor == null || _editor == Grid.ActiveEditor)
                return;
            bool rows = rng.TopRow <= _editorRange.BottomRow && rng.BottomRow >= _editorRange.TopRow;
            bool cols = rng.Column < 0 || rng.LeftColumn <= _editorRange.RightColumn && rng.RightColumn >= _editorRange.LeftColumn;
            if (rows && cols)
            {
                var editor = _editor;
                bool focused = C1.Util.Util.ContainsFocus(editor);
                _editor = null;
                _editorRange = CellRange.Empty;
                Children.Remove(editor);
                if (focused)
                    C1.Util.Util.SetFocus(Grid);
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (_editor != null)
                _editor.Arrange(GetCellRect(_editorRange));
            return finalSize;
        }
    }
}
