// Stands in for the component library's grid selection handler (not available here): moves the cursor for the keyboard
// handler.
using System;

namespace C1.Silverlight.FlexGrid
{
    internal class SelectionHandler
    {
        C1FlexGrid _grid;

        internal SelectionHandler(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Moves the cursor (Selection.Row/Column) on each axis; NextCell and PreviousCell come in the row
        /// slot and walk across, wrapping rows. With extend the anchor (Row2/Column2) stays.
        /// </summary>
        internal void MoveSelection(SelMove rowMove, SelMove colMove, bool extend, double pageSize)
        {
            var sel = _grid.Selection;
            var rows = _grid.Rows;
            var cols = _grid.Columns;
            int row = sel.Row, col = sel.Column;
            switch (rowMove)
            {
                case SelMove.NextCell:
                    int c = Step(cols, col, 1);
                    if (c != col)
                        col = c;
                    else if (Step(rows, row, 1) != row)
                    {
                        row = Step(rows, row, 1);
                        col = Step(cols, -1, 1);
                    }
                    break;
                case SelMove.PreviousCell:
                    c = Step(cols, col, -1);
                    if (c != col)
                        col = c;
                    else if (Step(rows, row, -1) != row)
                    {
                        row = Step(rows, row, -1);
                        col = Step(cols, cols.Count, -1);
                    }
                    break;
                case SelMove.NextPage:
                case SelMove.PreviousPage:
                    double pos = rows.GetItemPosition(row) + (rowMove == SelMove.NextPage ? pageSize : -pageSize);
                    pos = Math.Max(0, Math.Min(pos, rows.GetTotalSize() - 1));
                    row = Math.Max(0, rows.GetItemAt(pos));
                    break;
                default:
                    row = Move(rows, row, rowMove);
                    break;
            }
            col = Move(cols, col, colMove);
            if (extend)
                _grid.Select(row, col, sel.Row2, sel.Column2, true);
            else
                _grid.Select(row, col, true);
        }

        static int Move<T>(RowColCollection<T> items, int index, SelMove move) where T : RowCol
        {
            switch (move)
            {
                case SelMove.Next: return Step(items, index, 1);
                case SelMove.Previous: return Step(items, index, -1);
                case SelMove.Home: return Step(items, -1, 1);
                case SelMove.End: return Step(items, items.Count, -1);
            }
            return index;
        }
        // the next visible item from index in direction dir, or index when there is none
        static int Step<T>(RowColCollection<T> items, int index, int dir) where T : RowCol
        {
            for (int i = index + dir; i >= 0 && i < items.Count; i += dir)
            {
                if (items[i].IsVisible)
                    return i;
            }
            return index;
        }
    }
}
