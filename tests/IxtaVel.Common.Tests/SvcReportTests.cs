/*
 * Exercises ReportFilterHelper against a C1DataGrid fed with order rows, and checks the
 * SpreadsheetML that CommonMethods.GetExcelFile returns for a small grid. The filter test builds a
 * multi-value filter on the Exchange column, sets it, and then checks which values each column's
 * auto-filter still offers. The export test parses the returned XML and reads the Table's row and
 * column counts, the column widths and the cell data.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using C1.Silverlight.DataGrid;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Report filters on a data grid and the Excel export of a report grid.</summary>
    [Collection("Svc")]
    public class SvcReportTests
    {
        /// <summary>
        /// SpreadsheetML namespace: every element and attribute of the export is looked up
        /// qualified with it, so unqualified names would match nothing.
        /// </summary>
        static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

        [Fact]
        public void ReportFiltersOfferTheValuesLeftByTheOtherColumns()
        {
            IEnumerable items = DataSourceCreator.ToDataSource(GridDataTable.GenerateGridDataSet(SvcDataTests.Orders()).lstGridDataRows);
            var grid = new C1DataGrid();
            var exchange = new DataGridComboBoxColumn { Name = "Exchange" };
            var qty = new DataGridBoundColumn { Name = "OrderQty" };
            grid.Columns.Add(exchange);
            grid.Columns.Add(qty);
            grid.ItemsSource = items;

            // Building the filter also fills the combo column's items with the distinct Exchange
            // values, in the order asserted.
            DataGridFilterState state = ReportFilterHelper.BuildFilterStateForMultiValue(items, exchange, new[] { "NSE" });
            Assert.Equal(new[] { "NSE", "BSE" }, exchange.ItemsSource.Cast<string>());
            Assert.Equal(DataGridFilterType.IncludeValues, state.FilterInfo.Single().FilterType);
            Assert.Equal(new[] { "NSE" }, (IEnumerable<string>)state.FilterInfo.Single().Value);

            exchange.FilterState = state;
            // With Exchange restricted to NSE, the quantity column offers only the values on the
            // remaining rows (5 and 9). The filtered column itself still offers every value.
            Assert.Equal(new[] { "5", "9" }, ReportFilterHelper.AutoFilter(qty).Keys);
            Assert.Equal(new[] { "NSE", "BSE" }, ReportFilterHelper.AutoFilter(exchange).Keys);

            // Empty typed text yields no filter state at all. Non-empty text such as "7" becomes
            // an Equal filter of the custom-value kind.
            Assert.Null(ReportFilterHelper.BuildFilterState(qty, ""));
            DataGridFilterInfo typed = ReportFilterHelper.BuildFilterState(qty, "7").FilterInfo.Single();
            Assert.Equal(DataGridFilterType.CustomValue, typed.FilterType);
            Assert.Equal(DataGridFilterOperation.Equal, typed.FilterOperation);
            // Rebuilding from a saved state reuses the state's Tag object as the value list. For a
            // column the state was not built for, the pair comes back with a null key.
            var again = ReportFilterHelper.BuildKeyValuePairForFilter(items, exchange, state);
            Assert.Same(exchange, again.Key);
            Assert.Same(state.Tag, again.Value.FilterInfo.Single().Value);
            Assert.Null(ReportFilterHelper.BuildKeyValuePairForFilter(items, qty, state).Key);
        }

        [Fact]
        public void ExcelExportWritesVisibleColumnsRowsAndGroupsIntoTheTemplate()
        {
            var rows = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { "Exchange", "NSE" }, { "nMessageBox", 11 }, { "Token", "T1" }, { "Hidden", "h" } },
                new Dictionary<string, object> { { "Exchange", "BSE" }, { "nMessageBox", 16 }, { "Token", "T2" }, { "Hidden", "h" } }
            };
            var grid = new C1DataGrid();
            grid.Columns.Add(new DataGridBoundColumn { Name = "Exchange", Header = "Exch.", Width = new DataGridLength(80) });
            grid.Columns.Add(new DataGridBoundColumn { Name = "nMessageBox", Header = "Alert by" });
            grid.Columns.Add(new DataGridBoundColumn { Name = "Token" });
            grid.Columns.Add(new DataGridBoundColumn { Name = "Hidden", Visibility = Visibility.Collapsed });
            grid.ItemsSource = DataSourceCreator.ToDataSource(rows);
            grid.Rows.Add(new DataGridGroupRow { GroupText = "All (2)" });

            XElement table = CommonMethods.GetExcelFile(true, false, true, grid).Descendants(ss + "Table").Single();

            // The column count is 4, matching the grid's four columns, yet only Exchange and
            // nMessageBox are written as Column and Cell entries. Token and the collapsed Hidden
            // column are not. The 4 rows are one header, two data rows and one group row.
            Assert.Equal("4", (string)table.Attribute(ss + "ExpandedColumnCount"));
            Assert.Equal("4", (string)table.Attribute(ss + "ExpandedRowCount"));
            // Only the column given an explicit Width of 80 carries a Width attribute; the other
            // reads as null.
            Assert.Equal(new[] { "80", null }, table.Elements(ss + "Column").Select(c => (string)c.Attribute(ss + "Width")));
            string[][] cells = table.Elements(ss + "Row").Select(r => r.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")).ToArray()).ToArray();
            Assert.Equal(new[] { "Exch.", "Alert by" }, cells[0]);
            // The nMessageBox number is not written as a number: 11 comes out as
            // MessageBox,MessageBar,SMS and 16 as Email.
            Assert.Equal(new[] { "NSE", "MessageBox,MessageBar,SMS" }, cells[1]);
            Assert.Equal(new[] { "BSE", "Email" }, cells[2]);
            Assert.Equal(new[] { "All (2)" }, cells[3]);
            // The group row's single cell merges across three more columns, so it spans all four
            // counted columns.
            Assert.Equal("3", (string)table.Elements(ss + "Row").Last().Element(ss + "Cell").Attribute(ss + "MergeAcross"));
        }
    }
}
