using System.Windows;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Event arguments used for cell editing.
    /// </summary>
    public class CellEditEventArgs : CellRangeEventArgs
    {
        #region instance data
        FrameworkElement _editor;
        bool _cancelEdits;
        #endregion

        #region ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="CellEditEventArgs"/> class.
        /// </summary>
        /// <param name="panel">The <see cref="GridPanel"/> that contains the cell range.</param>
        /// <param name="rng">The <see cref="CellRange"/> being edited.</param>
        /// <param name="editor">The cell editor.</param>
        /// <param name="cancelEdits">Whether edits were cancelled.</param>
        public CellEditEventArgs(GridPanel panel, CellRange rng, FrameworkElement editor, bool cancelEdits           )
            : base(panel, rng)
        {
            _editor = editor;
            // CancelEdits is fixed at construction, unlike the inherited Cancel flag that handlers
            // can set.
            _cancelEdits = cancelEdits;
        }
        #endregion

        #region object model
        /// <summary>
        /// Gets the editor into which the user typed the new value.
        /// </summary>
        public FrameworkElement Editor
        {
            get { return _editor; }
            // Editor can be swapped internally after construction, so handlers should read it when
            // the event fires, not cache it earlier.
            internal set { _editor = value; }
        }

        /// <summary>
        /// Gets a value indicating whether edits were cancelled.
        /// </summary>
        public bool CancelEdits
        {
            get { return _cancelEdits; }
        }
        #endregion
    }
}
