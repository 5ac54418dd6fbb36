namespace IxtaVel.Common
{
    using System.Windows;
    using System.Windows.Controls;
    using C1.Silverlight.DataGrid;
    using System.Reflection;
    using System.Windows.Markup;
    using System.Windows.Data;

    /// <summary>
    /// Numeric column that binds each cell to its own data item and takes its alignment from the
    /// column.
    /// </summary>
    public class DataGridCustomNumericColumn : DataGridNumericColumn
    {
        public DataGridCustomNumericColumn() : base()
        {

        }

        public DataGridCustomNumericColumn(PropertyInfo property) : base(property)
        {
        }

        public override void BindCellContent(FrameworkElement cellContent, DataGridRow row)
        {
            // cast cellContent to TextBlock:
            TextBlock textBlock = (TextBlock)cellContent;
            //we are not inheriting same Horizontal and Vertical Alignment
            //Doing this so that we can assign different alignment for cells in case the column doesn't exist
            textBlock.HorizontalAlignment = this.HorizontalAlignment;
            // Alignment is taken from the column rather than inherited, so cells can be aligned
            // per column.
            textBlock.VerticalAlignment = this.VerticalAlignment;
                
            // create a copy of the column binding, converter included:
            Binding copy = CopyBinding(this.Binding, null);
            
            // set its source to be the current dataitem:
            copy.Source = row.DataItem;
            // bind cellContent to the column binding:
            textBlock.SetBinding(TextBlock.TextProperty, copy);
        } 
    }
}
