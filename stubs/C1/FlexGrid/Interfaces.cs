// Stands in for the component library's grid extension interfaces (not available here): merge manager, edit value
// converter, cell factory.
using System.Collections;
using System.Windows;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>Decides which cells merge with a given cell.</summary>
    public interface IMergeManager
    {
        CellRange GetMergedRange(C1FlexGrid grid, CellType cellType, CellRange rng);
    }

    /// <summary>A value converter that offers a list of values for the cell editor.</summary>
    public interface IEditValueConverter
    {
        ICollection Values { get; }
        bool Exclusive { get; }
    }

    /// <summary>Creates the in-place editors of the grid.</summary>
    public interface ICellFactory
    {
        FrameworkElement CreateCellEditor(C1FlexGrid grid, CellType cellType, CellRange rng);
    }
}
