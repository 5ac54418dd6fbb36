// Stands in for the component library's grid CellRange (not available here): a mutable value type, as the handlers copy
// and change it.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>A range of cells: (Row, Column) is the cursor corner, (Row2, Column2) the anchor.</summary>
    public struct CellRange
    {
        int _row, _col, _row2, _col2;

        public CellRange(int row, int col) : this(row, col, row, col) { }
        public CellRange(int row, int col, int row2, int col2)
        {
            _row = row; _col = col; _row2 = row2; _col2 = col2;
        }
        /// <summary>The cell an element sits in (Grid.Row, Grid.Column).</summary>
        public CellRange(UIElement e)
            : this((int)e.GetValue(Grid.RowProperty), (int)e.GetValue(Grid.ColumnProperty)) { }

        public static CellRange Empty { get { return new CellRange(-1, -1); } }

        public int Row { get { return _row; } set { _row = value; } }
        public int Column { get { return _col; } set { _col = value; } }
        public int Row2 { get { return _row2; } set { _row2 = value; } }
        public int Column2 { get { return _col2; } set { _col2 = value; } }
        public int TopRow { get { return Math.Min(_row, _row2); } }
        public int BottomRow { get { return Math.Max(_row, _row2); } }
        public int LeftColumn { get { return Math.Min(_col, _col2); } }
        public int RightColumn { get { return Math.Max(_col, _col2); } }
        public bool IsSingleCell { get { return _row == _row2 && _col == _col2; } }
        public bool IsValid { get { return _row > -1 && _col > -1 && _row2 > -1 && _col2 > -1; } }

        public bool Contains(CellRange rng)
        {
            return rng.TopRow >= TopRow && rng.BottomRow <= BottomRow &&
                rng.LeftColumn >= LeftColumn && rng.RightColumn <= RightColumn;
        }
        public void SetRange(int row, int col)
        {
            _row = _row2 = row;
            _col = _col2 = col;
        }
        /// <summary>Each cell of the range, row by row.</summary>
        public IEnumerable<CellRange> Cells
        {
            get
            {
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftColumn; c <= RightColumn; c++)
                        yield return new CellRange(r, c);
            }
        }

        public static bool operator ==(CellRange a, CellRange b)
        {
            return a._row == b._row && a._col == b._col && a._row2 == b._row2 && a._col2 == b._col2;
        }
        public static bool operator !=(CellRange a, CellRange b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CellRange && this == (CellRange)obj; }
        public override int GetHashCode() { return HashCode.Combine(_row, _col, _row2, _col2); }
        public override string ToString() { return string.Format("({0},{1})-({2},{3})", _row, _col, _row2, _col2); }
    }
}
