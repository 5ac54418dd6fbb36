using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// Data set sent by the back end (WebGenericResponse.ResponseSLDataSet): tables by name ("0", "1", ...),
    /// kept in the order they were added.
    /// </summary>
    public class SLDataSet
    {
        public SLDataSet()
        {
            Tables = new Dictionary<string, SLDataTable>();
        }

        public Dictionary<string, SLDataTable> Tables { get; set; }
    }

    /// <summary>
    /// One table of an SLDataSet: columns by name, rows by row number ("0", "1", ...).
    /// </summary>
    public class SLDataTable
    {
        public SLDataTable()
        {
            Columns = new Dictionary<string, SLDataColumn>();
            Rows = new Dictionary<string, SLDataRow>();
        }

        public Dictionary<string, SLDataColumn> Columns { get; set; }

        public Dictionary<string, SLDataRow> Rows { get; set; }
    }

    public class SLDataColumn
    {
        public string ColumnName { get; set; }
    }

    /// <summary>
    /// One row: a value per column name.
    /// </summary>
    public class SLDataRow : Dictionary<string, object>
    {
    }

    public static class SLDataExtensions
    {
        public static bool IsNotNull(this object o)
        {
            return o != null;
        }
    }
}
