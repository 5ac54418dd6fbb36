// Stands in for the enums of the component library's grid core (not available here); values as the handlers use them.
namespace C1.Silverlight.FlexGrid
{
    /// <summary>Type of the cells in a <see cref="GridPanel"/>.</summary>
    public enum CellType { None, Cell, ColumnHeader, RowHeader, TopLeft }

    /// <summary>What Enter and Tab do.</summary>
    public enum KeyAction { None, MoveDown, MoveAcross, MoveAcrossOut }

    /// <summary>How the mouse and keys select cells.</summary>
    public enum SelectionMode { Cell, CellRange, ListBox }

    /// <summary>Whether a cell is selected.</summary>
    public enum SelectedState { None, Selected }

    /// <summary>What the user may resize.</summary>
    public enum AllowResizing { None, Columns, Rows, Both }

    /// <summary>What the user may drag.</summary>
    public enum AllowDragging { None, Columns, Rows, Both }

    /// <summary>Whether Ctrl+C copies the selection.</summary>
    public enum ClipboardCopyMode { None, Enabled }

    /// <summary>Whether Ctrl+V pastes into the selection.</summary>
    public enum ClipboardPasteMode { None, Enabled }

    /// <summary>Aggregate shown on group rows.</summary>
    public enum GroupAggregate { None, Sum, Count }

    /// <summary>Selection moves for one axis (SelectionHandler.MoveSelection).</summary>
    internal enum SelMove { None, Next, Previous, NextPage, PreviousPage, Home, End, NextCell, PreviousCell }
}
