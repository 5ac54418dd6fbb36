using System.ComponentModel;
using System.Windows;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// <see cref="C1FlexGrid"/> event arguments with information about range of cells.
    /// </summary>
    public class CellRangeEventArgs : CancelEventArgs
    {
        #region instance data
        CellRange _range;
        GridPanel _panel;
        #endregion

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="CellRangeEventArgs"/> class.
        ///  </summary>
        /// <param name="panel">The <see cref="GridPanel"/> that contains the cell range.</param>
        /// <param name="rng">The <see cref="CellRange"/> that contains the cell.</param>
        public CellRangeEventArgs(GridPanel panel, CellRange rng)
        {
            // Panel and range are stored as given; the args never copy or validate them.
            _panel = panel;
            _range = rng;
        }
        #endregion

        #region object model

        /// <summary>
        /// The <see cref="GridPanel"/> that contains the cell range.
        /// </summary>
        public GridPanel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Specifies the type of the cell range.
        /// </summary>
        public CellType CellType
        {
            // The type is read from the panel on each call, so a null panel passed to the
            // constructor makes this throw.
            get { return _panel.CellType; }
        }

        /// <summary>
        /// Gets the specified <see cref="CellRange"/>.
        /// </summary>
        public CellRange CellRange
        {
            get { return _range; }
        }

        /// <summary>
        /// Gets the row index of the first cell in the range.
        /// </summary>
        public int Row
        {
            // Row and Column report only the top-left corner of the range; use CellRange for its
            // full extent.
            get { return _range.Row; }
        }

        /// <summary>
        /// Gets the column index of the first cell in the range.
        /// </summary>
        public int Column
        {
            get { return _range.Column; }
        }
        #endregion
    }
}
