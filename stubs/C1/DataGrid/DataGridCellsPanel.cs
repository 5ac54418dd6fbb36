// Stands in for C1.Silverlight.DataGrid.DataGridCellsPanel, the panel of a row template that holds
// the row's cells.
using System.Windows.Controls;

namespace C1.Silverlight.DataGrid
{
    public partial class DataGridCellsPanel : Panel
    {
    }
}
