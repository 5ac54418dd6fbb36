/*
 * Builds C1 DataGrid filter states and combo-column value lists from the rows bound to a grid.
 * Each combo column's ItemsSource is filled with the distinct string values of the row property
 * whose name equals the column's Name, read through reflection. Filter states keep the filter text
 * in Tag, so BuildKeyValuePairForFilter can rebuild a filter from an earlier state. AutoFilter
 * collects the values a column can still offer, using only the rows that pass the filters on every
 * other column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Silverlight.DataGrid;
using System.Collections;
using System.Reflection;

namespace IxtaVel.Common
{
    public class ReportFilterHelper
    {
        /// <summary>
        /// For a combo column, this refills ItemsSource in descending order, then includes the
        /// listed values that appear in it. For any other column type, the state comes back with an
        /// empty FilterInfo list.
        /// </summary>
        public static DataGridFilterState BuildFilterStateForMultiValue(IEnumerable itemCollection, DataGridColumn column, string[] text)
        {
            DataGridFilterState TheState = new DataGridFilterState();
            TheState.FilterInfo = new List<DataGridFilterInfo>();
            // Tag keeps the raw text so a later call can rebuild the filter from this state.
            TheState.Tag = text;
            if (column is DataGridComboBoxColumn)
            {
                DataGridComboBoxColumn dcbc = (column as DataGridComboBoxColumn);
                List<string> lstItemSource = GetDistinctList(itemCollection, dcbc.Name);
                dcbc.ItemsSource = lstItemSource.OrderByDescending(lst => lst).ToArray();
                TheState.FilterInfo.Add(new DataGridFilterInfo
                {
                    Value = GetValuesContainingText(text, dcbc),
                    FilterOperation = DataGridFilterOperation.BeginsWithOrdinal,
                    FilterType = DataGridFilterType.IncludeValues
                });
            }
            return TheState;
        }
        /// <summary>
        /// Rebuilds a combo column's filter with the earlier state's Tag as the included values.
        /// ItemsSource keeps first-seen order here and is not sorted. For other columns, the result
        /// is a default pair whose key and value are both null.
        /// </summary>
        public static KeyValuePair<DataGridColumn, DataGridFilterState> BuildKeyValuePairForFilter(IEnumerable itemCollection, DataGridColumn column, DataGridFilterState prevState)
        {
            DataGridFilterState TheState = new DataGridFilterState();
            TheState.FilterInfo = new List<DataGridFilterInfo>();
            TheState.Tag = prevState.Tag;
            if (column is DataGridComboBoxColumn)
            {
                DataGridComboBoxColumn dcbc = (column as DataGridComboBoxColumn);
                List<string> lstItemSource = GetDistinctList(itemCollection, dcbc.Name);
                dcbc.ItemsSource = lstItemSource.ToArray();
                TheState.FilterInfo.Add(new DataGridFilterInfo
                {
                    Value = prevState.Tag,
                    FilterOperation = DataGridFilterOperation.BeginsWithOrdinal,
                    FilterType = DataGridFilterType.IncludeValues
                });
                return new KeyValuePair<DataGridColumn, DataGridFilterState>(dcbc, TheState);
            }
            return new KeyValuePair<DataGridColumn, DataGridFilterState>();
        }
        public static DataGridColumn BuildDataGridColumn(IEnumerable itemCollection, DataGridColumn column)
        {
            if (column is DataGridComboBoxColumn)
            {
                DataGridComboBoxColumn dcbc = (column as DataGridComboBoxColumn);
                List<string> lstItemSource = GetDistinctList(itemCollection, dcbc.Name);
                dcbc.ItemsSource = lstItemSource.OrderByDescending(lst => lst).ToArray();
                return dcbc;
            }
            else
                return column;
        }
        /// <summary>
        /// Returns null for an empty string. For a combo column, the filter includes the listed
        /// values equal to text. For any other column, it is a custom-value Equal filter on the
        /// text.
        /// </summary>
        public static DataGridFilterState BuildFilterState(DataGridColumn column, string text)
        {
            DataGridFilterState TheState = new DataGridFilterState();
            TheState.FilterInfo = new List<DataGridFilterInfo>();
            TheState.Tag = text;
            if (text == string.Empty)
                return null;
            else
            {
                if (column is DataGridComboBoxColumn)
                {
                    TheState.FilterInfo.Add(new DataGridFilterInfo
                    {
                        Value = GetValuesContainingText(new string[] { text }, column as DataGridComboBoxColumn),
                        FilterOperation = DataGridFilterOperation.BeginsWithOrdinal
                    });
                }
                else
                {
                    TheState.FilterInfo.Add(new DataGridFilterInfo
                    {
                        FilterType = DataGridFilterType.CustomValue,
                        Value = text,
                        FilterOperation = DataGridFilterOperation.Equal
                    });
                }
                return TheState;
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive. With ItemsSource {"B","A"} and text {"A","C"}, the
        /// result is ["A"]. An empty text array returns every value. Items of ItemsSource are cast
        /// to string, so a non-string item throws.
        /// </summary>
        private static List<string> GetValuesContainingText(string[] text, DataGridComboBoxColumn column)
        {
            IEnumerable<string> lstValues = column.ItemsSource.Cast<string>();
            List<string> data = new List<string>();
            if (lstValues.Count() > 0)
            {
                if (text.Length == 0)
                {
                    data.AddRange(lstValues);
                }
                else
                {
                    IEnumerable<string> filteredValues = lstValues.Where(item => text.Contains(item));
                    data.AddRange(filteredValues);
                }
                return data;
            }
            else
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Calls the public getter get_{propertyName} on each item's runtime type. If there is no
        /// such getter, GetMethod returns null and Invoke throws. Distinct values keep first-seen
        /// order and are compared case-sensitively.
        /// </summary>
        private static List<string> GetDistinctList(IEnumerable list, string propertyName)
        {
            List<string> lstValues = new List<string>();
            var enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {

                // Convert.ToString turns a null property value into an empty string, so null
                // entries show up as "".
                string strPropValue = Convert.ToString(enumerator.Current.GetType().GetMethod("get_" + propertyName).Invoke(enumerator.Current, null));
                if (!lstValues.Contains(strPropValue))
                {
                    lstValues.Add(strPropValue);
                }
            }
            return lstValues;
        }

        /// <summary>
        /// Returns each value as both key and value. Only rows whose element type has BaseViewModel
        /// as its direct base are used; for any other element type, the dictionary is empty.
        /// </summary>
        public static Dictionary<string, string> AutoFilter(DataGridColumn column)
        {
            Dictionary<string, string> dicItems = new Dictionary<string, string>();
            Type objType = column.DataGrid.ItemsSource.AsQueryable().ElementType;
            if (objType == null || objType.BaseType != typeof(BaseViewModel))
                return dicItems;

            IEnumerable lstValues = GetAutoFilterValues(objType, column);
            foreach (var objDisct in GetDistinctList(lstValues, column.Name))
            {
                dicItems.Add(objDisct, objDisct);
            }
            return dicItems;
        }

        /// <summary>
        /// Gets the filter states of every filtered column except this one, combines them with And
        /// through C1DataGridFilterHelper.BuildFilterPredicate, and keeps the rows that pass.
        /// </summary>
        private static IEnumerable GetAutoFilterValues(Type objType, DataGridColumn column)
        {
            var dataSource = column.DataGrid;

            IEnumerable<DataGridColumnValue<DataGridFilterState>> otherColumns =
                dataSource.FilteredColumns.Where(c => c != column).Select(
                    c => new DataGridColumnValue<DataGridFilterState>(c, c.FilterState));

            var dataCollection = dataSource.ItemsSource.GetEnumerator();

            // The helper is generic over the row type, so it is closed over objType by reflection
            // and invoked with a null target as a static method.
            var method = typeof(C1DataGridFilterHelper).GetMethod("BuildFilterPredicate").MakeGenericMethod(new Type[] { objType });            

            var predicate = (Predicate<object>)method.Invoke(null, new object[] { otherColumns.ToArray(), DataGridFilterCombination.And });
            // A null predicate means no other column has a filter, so every bound row is returned.
            if (predicate == null)
                return dataSource.ItemsSource;

            Type listType = typeof(List<>).MakeGenericType(new Type[] { objType });
            // A List of the row type is created by reflection, and rows are added through its Add
            // method.
            var destCollection = Activator.CreateInstance(listType);

            while (dataCollection.MoveNext())
            {
                if (predicate(dataCollection.Current))
                    listType.GetMethod("Add").Invoke(destCollection, new object[] { dataCollection.Current });
            }
            return destCollection as IEnumerable;
        }
    }
}
