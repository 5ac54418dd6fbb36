// Stands in for the component library's default grid cell factory (not available here): creates the in-place editors.
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Editors: a CheckBox for bool columns, a C1FlexComboBox (in a Border) when the column's converter offers a
    /// list of values, else a TextBox with the cell's display text.
    /// </summary>
    public class CellFactory : ICellFactory
    {
        public virtual FrameworkElement CreateCellEditor(C1FlexGrid grid, CellType cellType, CellRange rng)
        {
            var col = grid.Columns[rng.Column];
            var type = col.DataType;
            FrameworkElement editor;
            if (type == typeof(bool) || type == typeof(bool?))
            {
                editor = new CheckBox { IsChecked = grid[rng.Row, rng.Column] as bool? };
            }
            else
            {
                var text = (string)grid.Cells.GetDataFormatted(rng.Row, rng.Column);
                var list = col.Binding != null ? col.Binding.Converter as IEditValueConverter : null;
                if (list != null && list.Values != null)
                {
                    var cb = new C1FlexComboBox { ItemsSource = list.Values, Text = text };
                    editor = new Border { Child = cb };
                }
                else
                {
                    editor = new TextBox { Text = text };
                }
            }
            C1.Util.Util.SetEditorCell(editor, grid, rng);
            return editor;
        }
    }
}
