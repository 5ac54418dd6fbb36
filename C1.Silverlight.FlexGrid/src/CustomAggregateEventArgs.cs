using System.Windows;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Event arguments used to raise the <see cref="C1FlexGrid.CustomAggregate"/> event.
    /// </summary>
    public class CustomAggregateEventArgs : CellRangeEventArgs
    {
        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomAggregateEventArgs"/> class.
        /// </summary>
        /// <param name="panel">The <see cref="GridPanel"/> that contains the cell range.</param>
        /// <param name="rng">The <see cref="CellRange"/> to aggregate.</param>
        public CustomAggregateEventArgs(GridPanel panel, CellRange rng)
            : base(panel, rng)
        {
        }
        #endregion

        #region object model

        /// <summary>
        /// Gets or sets the result of a custom aggregate operation on a column.
        /// </summary>
        /// <remarks>
        /// Set this property on a <see cref="C1FlexGrid.CustomAggregate"/> event handler.
        /// </remarks>
        public decimal Result { get; set; }
        #endregion
    }
}
