/*
 * Makes C1FlexGrid column headers follow the current culture: the extension method subscribes to
 * the grid's Loaded event, and the handler translates the headers once the grid loads.
 */
using C1.Silverlight.FlexGrid;

namespace IxtaVel.Common
{
    public static class ExtensionMethods
    {
        public static void ApplyMultiLangSupport(this C1FlexGrid grid)
        {
            ((System.Windows.FrameworkElement)grid).Loaded += new System.Windows.RoutedEventHandler(grid_Loaded);
        }

        private static void grid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            foreach (Column column in (sender as C1FlexGrid).Columns)
            {
                // Each header is replaced by whatever ResourceManager returns for it.
                column.Header = ResourceManager.GetCultureSpecificValues(column.Header);
            }
        }
    }
}
