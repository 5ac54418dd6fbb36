// Stands in for C1.Silverlight.DataGrid's column filters: DataGridFilterState, DataGridFilterInfo,
// their enums, DataGridColumnValue<T>, and C1DataGridFilterHelper, which turns the states of
// several columns into one predicate over items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace C1.Silverlight.DataGrid
{
    public enum DataGridFilterOperation
    {
        Equal,
        BeginsWithOrdinal
    }

    public enum DataGridFilterType
    {
        Text,
        CustomValue,
        IncludeValues
    }

    public enum DataGridFilterCombination
    {
        And
    }

    public partial class DataGridFilterInfo
    {
        public object Value { get; set; }
        public DataGridFilterOperation FilterOperation { get; set; }
        public DataGridFilterType FilterType { get; set; }
    }

    public partial class DataGridFilterState
    {
        public List<DataGridFilterInfo> FilterInfo { get; set; }
        public object Tag { get; set; }
    }

    public partial class DataGridColumnValue<T>
    {
        public DataGridColumnValue(DataGridColumn column, T value)
        {
            Column = column;
            Value = value;
        }

        public DataGridColumn Column { get; private set; }
        public T Value { get; private set; }
    }

    public static partial class C1DataGridFilterHelper
    {
        /// <summary>
        /// A predicate over items of type T that keeps an item when the filters of the columns
        /// all hold for it (the one combination, And); null when no column has a filter.
        /// An IncludeValues filter holds when the value matches one of its list; the filters of
        /// one column must all hold.
        /// </summary>
        public static Predicate<object> BuildFilterPredicate<T>(DataGridColumnValue<DataGridFilterState>[] columnFilters, DataGridFilterCombination combination)
        {
            var active = columnFilters.Where(c => c.Value != null && c.Value.FilterInfo != null && c.Value.FilterInfo.Count > 0).ToList();
            if (active.Count == 0)
                return null;
            return item =>
            {
                if (!(item is T))
                    return false;
                Func<DataGridColumnValue<DataGridFilterState>, bool> holds = c => c.Value.FilterInfo.All(f => Matches(CellText(c.Column, item), f));
                return active.All(holds);
            };
        }

        static string CellText(DataGridColumn column, object item)
        {
            DataGridBoundColumn bound = column as DataGridBoundColumn;
            object value = bound != null ? bound.GetItemValue(item) : null;
            return Convert.ToString(value);
        }

        static bool Matches(string text, DataGridFilterInfo filter)
        {
            if (filter.FilterType == DataGridFilterType.IncludeValues && filter.Value is IEnumerable && !(filter.Value is string))
                return ((IEnumerable)filter.Value).Cast<object>().Any(v => Matches(text, filter.FilterOperation, Convert.ToString(v)));
            return Matches(text, filter.FilterOperation, Convert.ToString(filter.Value));
        }

        static bool Matches(string text, DataGridFilterOperation operation, string value)
        {
            switch (operation)
            {
                case DataGridFilterOperation.BeginsWithOrdinal: return text.StartsWith(value, StringComparison.Ordinal);
                default: return string.Equals(text, value);
            }
        }
    }
}
