using System;
using System.ComponentModel;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// The MergeManager provides custom cell merging functionality for any type of <see cref="GridPanel"/>.
    /// For instance, use this class to merge vertically adjacent cells in the same column 
    /// that have the same content.
    /// </summary>
    /// <remarks>
    /// To customize the grid's cell merge behavior, just create a custom merge manager by implementing 
    /// the <see cref="IMergeManager"/> interface or deriving your class from this one, and then
    /// set the <see cref="C1FlexGrid.MergeManager"/> property to an instance of your class.
    /// </remarks>
    public class MergeManager : IMergeManager
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of a MergeManager class.
        /// </summary>
        public MergeManager() 
        {
        }
        #endregion

        #region public

        /// <summary>Determines the range of merged cells in a <see cref="C1FlexGrid"/> based on a cell range.</summary>
        /// <param name="grid">The <see cref="C1FlexGrid"/> whose cells are to be merged.</param>
        /// <param name="cellType">Defines which cell range is merged.</param>
        /// <param name="rng">The specified cell range.</param>
        /// <returns>The range of merged cells in the grid.</returns>
        /// <remarks>
        /// <para>The <paramref name="cellType"/> parameter determines which cells are merged.</para>
        /// 
        /// <para>The grid will try to merge the cell with its vertical or horizontal neighbors 
        /// based on the contents in the cell.</para>
        /// 
        /// <para>If there is no need to merge cells, this method simply returns the specified range.</para>
        /// </remarks>
        public virtual CellRange GetMergedRange(C1FlexGrid grid, CellType cellType, CellRange rng)
        {
            switch (cellType)
            {
                case CellType.Cell:
                    // if the editor is attached to a merged cell, return its range.
                    var ae = grid.ActiveEditor;
                    // While an editor is open the editor's range is returned, so the merged area
                    // cannot change under the editor.
                    if (ae != null)
                    {
                        if (grid.EditorRange.Contains(rng))
                        {
                            return grid.EditorRange;
                        }
                    }
                    // Hierarchical data given by ChildItemsPath is never merged.
                    if(!string.IsNullOrEmpty(grid.ChildItemsPath))
                    {
                        return rng;
                    }
                    return GetMergedRange(grid, grid.Cells, rng);
                case CellType.ColumnHeader:
                    return GetMergedRange(grid, grid.ColumnHeaders, rng);
                case CellType.RowHeader:
                    return GetMergedRange(grid, grid.RowHeaders, rng);
                case CellType.TopLeft:
                    return GetMergedRange(grid, grid.TopLeftCells, rng);
            }
            return rng;
        }
        #endregion

        #region private

        // Determines the range of merged cells in a GridPanel based on a cell range.
        private CellRange GetMergedRange(C1FlexGrid grid, GridPanel panel, CellRange rng)
        {
            // get row, column
            int row = rng.Row;
            int col = rng.Column;

            var rows = panel.Rows;
            var columns = panel.Columns;
            
            // don't merge if we don't have to
            var vr = panel.ViewRange;
            var ri = panel.Rows[row];
            // The new-row template and the row currently being added are never merged, so they
            // edit as single cells.
            if (ri is NewRowTemplate)
            {
                return rng;
            }

            var cview = grid.CollectionView as IEditableCollectionView;
            var currentAdd = (cview != null) ? cview.CurrentAddItem : null;
            if (currentAdd != null && object.Equals(currentAdd, ri.DataItem))
            {
                return rng;
            }

            // filter cells in frozen area
            bool colFrozen = columns.IsFrozen(rng.Column);
            // A frozen cell may merge only within the frozen area; the view range is clamped to
            // it. Example: 2 frozen of 10 columns gives columns 0 to 1.
            if (colFrozen)
            {
                vr.Column = 0;
                vr.Column2 = Math.Min(columns.Frozen - 1, columns.Count - 1);
            }
            bool rowFrozen = rows.IsFrozen(rng.Row);
            if (rowFrozen)
            {
                vr.Row = 0;
                vr.Row2 = Math.Min(rows.Frozen - 1, rows.Count - 1);
            }

            // Group rows merge horizontally across empty cells but stop at aggregate columns and
            // at the frozen boundary.
            if (ri is GroupRow)
            {
                // expand horizontally & stop at column boundaries
                while (rng.Column > 0 && panel[row, rng.Column] == null && columns[rng.Column - 1].GroupAggregate == GroupAggregate.None)
                {
                    if (columns.IsFrozen(rng.Column - 1) == colFrozen)
                        rng.Column--;
                    else
                        break;
                }
                while (rng.Column2 < panel.Columns.Count - 1 && (panel[row, rng.Column2 + 1] == null && columns[rng.Column2].GroupAggregate == GroupAggregate.None && columns[rng.Column2 + 1].GroupAggregate == GroupAggregate.None && columns.IsFrozen(rng.Column2 + 1) == colFrozen))
                {
                    rng.Column2++;
                }
            }
            else
            {
                // only vertical merging for regular columns
                if (panel.Columns[col].AllowMerging)
                {
                    bool isBool = panel.Columns[col].DataType == typeof(Nullable<bool>);
                    object cellValue = panel.GetDataFormatted(row, col);
                    // Nullable bool columns merge even when empty; other columns need a non-empty
                    // formatted value.
                    if (isBool || cellValue != null && !object.Equals(cellValue, string.Empty))
                    {
                        // expand up
                        for (var r = row - 1; r >= vr.TopRow && rows.IsFrozen(r) == rowFrozen; r--)
                        {
                            // Vertical expansion stops at group rows and the add-new row, so
                            // merges never span them.
                            if (rows[r] is GroupRow ||
                                currentAdd != null && object.Equals(rows[r].DataItem, currentAdd))
                                break;

                            var val = panel.GetDataFormatted(r, col);
                            // Formatted values are compared, so cells with distinct raw values but
                            // equal display text merge.
                            if (!object.Equals(cellValue, val))
                                break;

                            rng.Row = r;
                        }
                        // expand down
                        for (var r = row + 1; r <= vr.BottomRow && rows.IsFrozen(r) == rowFrozen; r++)
                        {
                            if (rows[r] is GroupRow ||
                                currentAdd != null && object.Equals(rows[r].DataItem, currentAdd))
                                break;

                            var val = panel.GetDataFormatted(r, col);
                            if (!object.Equals(cellValue, val))
                                break;

                            rng.Row2 = r;
                        }
                    }
                }
                // also merge horizontally if range is single cell and row allows it
                if (rng.IsSingleCell && ri.AllowMerging)
                {
                    // .. and the cell is mergable
                    object cellValue = panel.GetDataFormatted(rng.Row, rng.Column);
                    if (cellValue != null && !object.Equals(cellValue, string.Empty))
                    {
                        // expand left
                        for (var c = col - 1; c >= vr.LeftColumn && columns.IsFrozen(c) == colFrozen; c--)
                        {
                            object val = panel.GetDataFormatted(row, c);
                            if (!object.Equals(cellValue, val))
                                break;

                            rng.Column = c;
                        }
                        // expand right
                        for (var c = col + 1; c <= vr.RightColumn && columns.IsFrozen(c) == colFrozen; c++)
                        {
                            object val = panel.GetDataFormatted(row, c);
                            if (!object.Equals(cellValue, val))
                                break;

                            rng.Column2 = c;
                        }
                    }
                }
            }

            // return this range
            return rng;
        }
        #endregion
    }
}
