/*
 * Checks how back-end data sets become grid tables and runtime-typed data sources, how login
 * segment ids map both ways, how client facilities are allowed, how dates, numbers and strings are
 * converted, and how the work item list keeps entries. The tests share static state in User,
 * UserPreference and WorkItemManager. Each test sets that state before its checks, and some reset
 * it afterwards. The xUnit collection "Svc" keeps these tests from running in parallel with the
 * other classes in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Grid tables and runtime data sources; user segments, permissions, conversions, work items.</summary>
    [Collection("Svc")]
    public class SvcDataTests
    {
        /// <summary>
        /// Values are matched to columns by position, so a row shorter than the column list throws
        /// IndexOutOfRangeException. Each row is keyed by Rows.Count taken before the add, which
        /// gives keys "0", "1" and so on.
        /// </summary>
        internal static SLDataTable Table(string[] columns, params object[][] rows)
        {
            var table = new SLDataTable();
            foreach (string c in columns)
                table.Columns[c] = new SLDataColumn { ColumnName = c };
            foreach (object[] values in rows)
            {
                var row = new SLDataRow();
                for (int i = 0; i < columns.Length; i++)
                    row[columns[i]] = values[i];
                table.Rows[table.Rows.Count.ToString()] = row;
            }
            return table;
        }

        /// <summary>An order report as the back end sends it: data, column names, the user's column template.</summary>
        internal static SLDataSet Orders()
        {
            var ds = new SLDataSet();
            // Table "0" holds the data. The padded " 5 " checks trimming, and the int tokens check
            // non-string values.
            ds.Tables["0"] = Table(new[] { "sExch", "nQty", "sToken" }, new object[] { "NSE", " 5 ", 11 }, new object[] { "BSE", "7", 12 }, new object[] { "NSE", "9", 13 });
            // Table "1" gives display names for column ids. sToken has no entry.
            ds.Tables["1"] = Table(new[] { "sColumnId", "sColumnName" }, new object[] { "sExch", "Exchange" }, new object[] { "nQty", "Order Qty." });
            // Table "2" lists the user's visible column ids, separated by pipes.
            ds.Tables["2"] = Table(new[] { "AssignedColumns" }, new object[] { "sExch|nQty" });
            return ds;
        }

        [Fact]
        public void GridTableAndRuntimeDataSourceComeFromTheDataSet()
        {
            GridDataTable table = GridDataTable.GenerateGridDataSet(Orders());

            // The display name has its space and dot removed ("Order Qty." becomes "OrderQty"). A
            // column with no display name keeps its id.
            Assert.Equal(new[] { "Exchange", "OrderQty", "sToken" }, table.lstGridDataColumns.Select(c => c.ModifiedName));
            // sToken is not in the assigned list, so it is collapsed.
            Assert.Equal(new[] { Visibility.Visible, Visibility.Visible, Visibility.Collapsed }, table.lstGridDataColumns.Select(c => c.Visible));
            // The row is read through the modified name, and the padded value comes back trimmed.
            Assert.Equal("5", table.lstGridDataRows[0]["OrderQty"]);
            // One grid table is expected per data set table, holding 3, 2 and 1 rows.
            Assert.Equal(new[] { 3, 2, 1 }, GridDataTable.GenerateGridDataTables(Orders()).Select(t => t.lstGridDataRows.Count));
            // A column is shown only when its own id is assigned, not when it is part of another id.
            SLDataSet template = Orders();
            template.Tables["2"] = Table(new[] { "AssignedColumns" }, new object[] { "sExchange|nQty" });
            Assert.Equal(Visibility.Collapsed, GridDataTable.GenerateGridDataSet(template).lstGridDataColumns[0].Visible);

            // Each row becomes an object of an emitted type with one property per column, named by
            // the modified name.
            List<object> items = DataSourceCreator.ToDataSource(table.lstGridDataRows).Cast<object>().ToList();
            Assert.Equal(3, items.Count);
            Assert.IsAssignableFrom<BaseViewModel>(items[2]);
            var qty = items[2].GetType().GetProperty("OrderQty");
            Assert.Equal("9", qty.GetValue(items[2]));
            string changed = null;
            ((INotifyPropertyChanged)items[2]).PropertyChanged += (s, e) => changed = e.PropertyName;
            qty.SetValue(items[2], "10");
            Assert.Equal("OrderQty", changed);
            // The same layout reuses the emitted type.
            Assert.Same(items[0].GetType(), DataSourceCreator.ToDataSource(table.lstGridDataRows).Cast<object>().First().GetType());

            // An empty row list gives an empty source.
            Assert.Empty(DataSourceCreator.ToDataSource(new List<GridDataRow>()));
            // A later row may hold a null where the first held a number.
            var withNull = DataSourceCreator.ToDataSource(new[] { new Dictionary<string, object> { { "nQty", 5 } }, new Dictionary<string, object> { { "nQty", null } } }).Cast<object>().Last();
            // The null comes back as 0, the default of the int held by the first row.
            Assert.Equal(0, withNull.GetType().GetProperty("nQty").GetValue(withNull));
            // A key with a space is not a valid property name, so building the type throws.
            Assert.Throws<ArgumentException>(() => DataSourceCreator.ToDataSource(new[] { new Dictionary<string, object> { { "Order Qty", 1 } } }));
        }

        [Fact]
        public void SegmentsAllowedAtLoginMapBothWays()
        {
            var all = Enum.GetValues(typeof(CMBOrderExchTypeMappings)).Cast<int>().ToList();
            // Every enum value is passed as a string in "LA" mode, so every mapped segment should
            // be ON.
            User.FillLoginExchangeAllowedDictionary(all.Select(v => v.ToString()).ToList(), "LA");
            foreach (int exchange in all)
            {
                int segment = CommonMethods.GetMappedMarketSegmentId(exchange);
                Assert.Equal("ON", User.LoginAllowed[segment.ToString()]);
                Assert.Equal(exchange, CommonMethods.ConvertFromMappedSegmentIdToNormal(segment));
            }

            // With only "11" allowed, segment "1" is OFF: equity is refused and derivatives are
            // allowed. "1" alone gives the reverse.
            User.FillLoginExchangeAllowedDictionary(new List<string> { "11" }, "LA");
            Assert.Equal("OFF", User.LoginAllowed["1"]);
            Assert.False(CommonMethods.IsEquityAllowed());
            Assert.True(CommonMethods.IsDerivativeAllowed());
            User.FillLoginExchangeAllowedDictionary(new List<string> { "1" }, "LA");
            Assert.True(CommonMethods.IsEquityAllowed());
            Assert.False(CommonMethods.IsDerivativeAllowed());

            // Instrument types are listed only for the exchanges that have a segment ON.
            User.FillLoginExchangeAllowedDictionary(new List<string> { "9" }, "EA");
            // InstrumentTypes is cleared first so that the keys checked come only from this
            // FillExchangeMaster call.
            User.LoginAllowedVal = "9";
            User.InstrumentTypes = null;
            User.FillExchangeMaster();
            Assert.Equal(new[] { "NSEL" }, User.InstrumentTypes.Keys);
        }

        [Fact]
        public void ClientFacilitiesAllowByDefaultAndBySegmentMask()
        {
            var facilities = new GridDataTable();
            // A listed facility with bit value 0 and no segment is refused.
            facilities.lstGridDataRows.Add(new GridDataRow { { "Type", "ORDERENTRY" }, { "nBitValue", "0" }, { "nAllowedSegment", "" } });
            facilities.lstGridDataRows.Add(new GridDataRow { { "Type", "ALERT" }, { "nBitValue", "1" }, { "nAllowedSegment", "9" } });
            User.ClientFacilityTemplate = facilities;
            try
            {
                Assert.False(CommonMethods.IsAllowedClientFacility("ORDERENTRY"));
                // A facility missing from the template is allowed by default.
                Assert.True(CommonMethods.IsAllowedClientFacility("NEWS"));
                // The segment is tested as a mask against nAllowedSegment 9: 8 & 9 = 8 allows it,
                // while 2 & 9 = 0 refuses it.
                Assert.True(CommonMethods.IsAllowedClientFacility("ALERT", 8));
                Assert.False(CommonMethods.IsAllowedClientFacility("ALERT", 2));
            }
            finally
            {
                // The static template is reset so that later tests see no facilities.
                User.ClientFacilityTemplate = null;
            }
        }

        [Fact]
        public void DatesNumbersAndNamesAreConvertedAndFormatted()
        {
            // Input is day/month/year. A string with no slashes gives "".
            Assert.Equal("05-Mar-2014", CommonMethods.ConvertToNormalDate("05/03/2014"));
            Assert.Equal("", CommonMethods.ConvertToNormalDate("2014"));
            // Seconds are counted from midnight on 1 January 1980, so one minute past gives 60.
            Assert.Equal("60", CommonMethods.ConvertToSecondswithTime(new DateTime(1980, 1, 1, 0, 1, 0)));
            // 86460 = 86400 + 60, which is one day and one minute past the base. The month comes
            // out upper-case.
            Assert.Equal("02-JAN-1980 00:01", CommonMethods.FormatDate(86460, "dd-MMM-yyyy HH:mm"));
            Assert.Equal("1,234.50", CommonMethods.FormatNumber("1234.5"));
            // A non-numeric string comes back unchanged.
            Assert.Equal("n/a", CommonMethods.FormatNumber("n/a"));
            // "&" and spaces are dropped, and "%" becomes "Perc".
            Assert.Equal("AB5Perc", CommonMethods.RemoveSpecialChars("A&B 5%"));
            // GetPriceFormatter reads the general preferences, so they must be set first.
            UserPreference.General = new GeneralPreferences { UseThousandSep = true };
            Assert.Equal("N2", CommonMethods.GetPriceFormatter(100));
            // The round trip keeps non-ASCII characters.
            Assert.Equal("Ünïcode text", CommonMethods.DecodeToBase64(CommonMethods.EncodeToBase64("Ünïcode text")));
        }

        [Fact]
        public void WorkItemsAreKeptOncePerTypeNameAndUser()
        {
            // The list is static, so it is cleared to drop items left by earlier tests.
            WorkItemManager.ClearItems();
            WorkItemManager.AddToList(new WorkItem { UId = "U1", Type = "MW", Name = "Watch", ItemId = "1" });
            // Same user, type and name as the first item: it is expected to be dropped, so ItemId
            // "1" stays.
            WorkItemManager.AddToList(new WorkItem { UId = "U1", Type = "MW", Name = "Watch", ItemId = "2" });
            WorkItemManager.AddToList(new WorkItem { UId = "U2", Type = "MW", Name = "Watch" });

            Assert.Equal("1", WorkItemManager.GetList("U1").Single().ItemId);
            // GetList is expected to return a copy, since clearing it leaves the stored U1 item in
            // place.
            WorkItemManager.GetList("U1").Clear();
            // Removal matches on user, type and name, with no ItemId.
            WorkItemManager.RemoveFromList(new WorkItem { UId = "U2", Type = "MW", Name = "Watch" });
            Assert.Single(WorkItemManager.GetList("U1"));
            Assert.Empty(WorkItemManager.GetList("U2"));

            WorkItemManager.IsUserLoggingOut = true;
            // ClearItems also resets IsUserLoggingOut to false.
            WorkItemManager.ClearItems();
            Assert.Empty(WorkItemManager.GetList("U1"));
            Assert.False(WorkItemManager.IsUserLoggingOut);
        }
    }
}
