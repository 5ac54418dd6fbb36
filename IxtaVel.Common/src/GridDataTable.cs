/*
 * Turns an SLDataSet into GridDataTable objects, each holding a list of column descriptors and a
 * list of rows whose cells are keyed by each column's ModifiedName. The dataset's tables are
 * reached by string keys. Table "0" holds the data, and table "1" maps sColumnId to a display
 * sColumnName. Table "2", when present, carries a pipe-separated AssignedColumns list in its row
 * "0". GenerateGridDataSet uses all three to name columns and show or hide them, while
 * GetVisibleColumnsFromTemplate builds descriptors from the assigned list alone.
 * GenerateGridDataTable and GenerateGridDataTables use raw column names from one table or from
 * every table, and each stored cell is the trimmed string form of its value.
 */
namespace IxtaVel.Common
{
    using IxtaVel.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Instances come from the static builders below, which add every column before any row because
    /// each row is filled by walking the column list.
    /// </summary>
    public class GridDataTable
    {
        /// <summary>
        /// The builders add columns in the order of the source table's Columns collection, and that
        /// same order drives how row cells are filled.
        /// </summary>
        public List<GridDataColumn> lstGridDataColumns = new List<GridDataColumn>();
        /// <summary>
        /// Each row has one entry per column in lstGridDataColumns, keyed by that column's
        /// ModifiedName rather than its ID.
        /// </summary>
        public List<GridDataRow> lstGridDataRows = new List<GridDataRow>();

        /// <summary>
        /// Returns null when slds is null. Column visibility is assigned only when table "2" exists
        /// and has at least one row. Otherwise each column keeps whatever Visible value a new
        /// GridDataColumn starts with.
        /// </summary>
        public static GridDataTable GenerateGridDataSet(SLDataSet slds)
        {
            if (slds != null)
            {
                GridDataTable gridDataTable = new GridDataTable();
                foreach (SLDataColumn column in slds.Tables["0"].Columns.Values)
                {
                    string assignedColumns = "";
                    string actualName = "";
                    GridDataColumn dataCol = new GridDataColumn();
                    string columnID = column.ColumnName.ToString();
                    // Table "2" must be present and non-empty before its row "0" is read. The test
                    // does not depend on the column, so every column takes the same branch.
                    if (slds.Tables.Count >= 3 && slds.Tables["2"] != null && slds.Tables["2"].Rows.Count > 0)
                    {
                        actualName = string.Empty;
                        // AssignedColumns is split on '|' and matched by whole id, so a column id
                        // is shown only when it is itself assigned. For example, id
                        // "Qty" is not visible if only "NetQty" is assigned.
                        assignedColumns = ((Dictionary<string, object>)slds.Tables["2"].Rows["0"])["AssignedColumns"].ToString();
                        dataCol = new GridDataColumn();
                        dataCol.ID = columnID;
                        dataCol.Filterable = true;
                        dataCol.Sortable = true;
                        IEnumerable<SLDataRow> colDescXRef = from x in slds.Tables["1"].Rows.Values
                                                         where (x["sColumnId"].ToString() == columnID)
                                                         select x;
                        // Count is tested before First so that First never runs on an empty match,
                        // and when several description rows share an id, the first one supplies
                        // the name.
                        if (colDescXRef.Count<SLDataRow>() > 0)
                        {
                            actualName = ((Dictionary<string, object>)(from x in slds.Tables["1"].Rows.Values
                                                                        where x["sColumnId"].ToString() == columnID
                                                                        select x).First<SLDataRow>())["sColumnName"].ToString();
                        }
                        else
                        {
                            // With no description row the raw id doubles as the display name, so
                            // id "Qty" shows as "Qty".
                            actualName = columnID;
                        }
                        dataCol.ActualName = actualName;
                        // ModifiedName becomes the key for row cells below, so the key is the
                        // display name after RemoveSpecialChars, not the id.
                        dataCol.ModifiedName = CommonMethods.RemoveSpecialChars(actualName);
                        if (assignedColumns.Split('|').Contains(columnID))
                        {
                            dataCol.Visible = Visibility.Visible;
                        }
                        else
                        {
                            dataCol.Visible = Visibility.Collapsed;
                        }
                        gridDataTable.lstGridDataColumns.Add(dataCol);
                    }
                    else
                    {
                        // Same naming as the branch above, but Visible is left untouched because
                        // there is no assigned-columns list to test against.
                        actualName = string.Empty;
                        dataCol = new GridDataColumn();
                        dataCol.ID = columnID;
                        dataCol.Filterable = true;
                        dataCol.Sortable = true;
                        IEnumerable<SLDataRow> colDescXRef = from x in slds.Tables["1"].Rows.Values
                                                         where x["sColumnId"].ToString() == columnID
                                                         select x;
                        if (colDescXRef.Count<SLDataRow>() > 0)
                        {
                            actualName = ((Dictionary<string, object>)(from x in slds.Tables["1"].Rows.Values
                                                                        where x["sColumnId"].ToString() == columnID
                                                                        select x).First<SLDataRow>())["sColumnName"].ToString();
                        }
                        else
                        {
                            actualName = columnID;
                        }
                        dataCol.ActualName = actualName;
                        dataCol.ModifiedName = CommonMethods.RemoveSpecialChars(actualName);
                        gridDataTable.lstGridDataColumns.Add(dataCol);
                    }
                }
                // Rows are copied only after every column is known. Each cell is read from the
                // data row by the column's ID and stored under its ModifiedName.
                foreach (Dictionary<string, object> dictionary in slds.Tables["0"].Rows.Values)
                {
                    GridDataRow dataRow = new GridDataRow();
                    foreach (GridDataColumn column in gridDataTable.lstGridDataColumns)
                    {
                        // Values go through ToString and Trim, so a cell holding "  12.5 " is
                        // stored as "12.5".
                        dataRow[column.ModifiedName] = dictionary[column.ID].ToString().Trim();
                    }
                    gridDataTable.lstGridDataRows.Add(dataRow);
                }
                return gridDataTable;
            }
            else
            {
                // A null dataset gives null rather than an empty table.
                return null;
            }
        }

        /// <summary>
        /// Returns one descriptor per assigned id that has a description row, in AssignedColumns
        /// order, and drops ids without one. For example, "A|B|Z" with description rows for A and B
        /// gives two columns, A then B. Only ActualName and ModifiedName are set. Without a
        /// non-empty table "2" the list is empty.
        /// </summary>
        public static List<GridDataColumn> GetVisibleColumnsFromTemplate(SLDataSet slds)
        {
            List<GridDataColumn> lstCols = new List<GridDataColumn>();
            if (slds.Tables.Count >= 3 && slds.Tables["2"] != null && slds.Tables["2"].Rows.Count > 0)
            {
                string actualName = string.Empty;
                string assignedColumns = ((Dictionary<string, object>)slds.Tables["2"].Rows["0"])["AssignedColumns"].ToString();
                IEnumerable<SLDataRow> colDescXRef;
                GridDataColumn dataCol;
                // An empty AssignedColumns string splits into a single empty id, which matches
                // only a description row whose sColumnId is empty.
                foreach (string item in assignedColumns.Split('|'))
                {
                    colDescXRef = from x in slds.Tables["1"].Rows.Values
                                  where x["sColumnId"].ToString() == item
                                  select x;
                    if (colDescXRef.Count<SLDataRow>() > 0)
                    {
                        dataCol = new GridDataColumn();
                        // The first matching description row supplies the display name.
                        actualName = ((Dictionary<string, object>)(from x in slds.Tables["1"].Rows.Values
                                                                    where x["sColumnId"].ToString() == item
                                                                    select x).First<SLDataRow>())["sColumnName"].ToString();
                        dataCol.ActualName = actualName;
                        dataCol.ModifiedName = CommonMethods.RemoveSpecialChars(actualName);
                        lstCols.Add(dataCol);
                    }
                }
            }
            return lstCols;
        }

        /// <summary>
        /// Builds a table from table "0" alone, using each raw column name as both ID and display
        /// name, so tables "1" and "2" play no part. A null dataset gives null, while a dataset
        /// without table "0" gives an empty table.
        /// </summary>
        public static GridDataTable GenerateGridDataTable(SLDataSet slds, bool isViewHoldings = false)
        {
            if (slds != null)
            {
                GridDataTable dt = new GridDataTable();

                if (slds.Tables.Count > 0 && slds.Tables["0"] != null)
                {
                    foreach (var column in slds.Tables["0"].Columns.Values)
                    {
                        string columnID = column.ColumnName.ToString();

                        GridDataColumn dataCol = new GridDataColumn();
                        dataCol.ID = columnID;
                        dataCol.Filterable = true;
                        dataCol.Sortable = true;

                        dataCol.ActualName = columnID;
                        dataCol.ModifiedName = CommonMethods.RemoveSpecialChars(columnID);

                        // For holdings views the MarketSegmentID and TokenNo columns are
                        // collapsed, but their values are still copied into every row. Other
                        // columns keep the default visibility.
                        if (isViewHoldings && (dataCol.ActualName == "MarketSegmentID" || dataCol.ActualName == "TokenNo"))
                            dataCol.Visible = Visibility.Collapsed;
                        dt.lstGridDataColumns.Add(dataCol);
                    }
                    // Same cell copy as GenerateGridDataSet: each value is read by ID, trimmed,
                    // and stored under ModifiedName.
                    foreach (var record in slds.Tables["0"].Rows.Values)
                    {
                        GridDataRow dr = new GridDataRow();
                        foreach (GridDataColumn column in dt.lstGridDataColumns)
                        {
                            dr[column.ModifiedName] = record[column.ID].ToString().Trim();
                        }
                        dt.lstGridDataRows.Add(dr);
                    }
                    return dt;
                }
                else
                {
                    return dt;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Converts every table in the dataset, not just "0", into its own GridDataTable with raw
        /// column names and no visibility changes. The array follows the enumeration order of
        /// slds.Tables. Null input gives an empty array rather than null.
        /// </summary>
        public static GridDataTable[] GenerateGridDataTables(SLDataSet slds)
        {
            List<GridDataTable> lstGridDataTables = new List<GridDataTable>();
            if (slds != null)
            {
                GridDataTable dt;
                SLDataTable tblData;

                foreach (KeyValuePair<string, SLDataTable> kvp in slds.Tables)
                {
                    #region Generate DataTable

                    // A fresh table is made for each dataset table, so columns of one never carry
                    // into the next.
                    dt = new GridDataTable();
                    tblData = kvp.Value;

                    foreach (var column in tblData.Columns.Values)
                    {
                        string columnID = column.ColumnName.ToString();

                        GridDataColumn dataCol = new GridDataColumn();
                        dataCol.ID = columnID;
                        dataCol.Filterable = true;
                        dataCol.Sortable = true;

                        dataCol.ActualName = columnID;
                        dataCol.ModifiedName = CommonMethods.RemoveSpecialChars(columnID);

                        dt.lstGridDataColumns.Add(dataCol);
                    }

                    foreach (var record in tblData.Rows.Values)
                    {
                        GridDataRow dr = new GridDataRow();
                        foreach (GridDataColumn column in dt.lstGridDataColumns)
                        {
                            dr[column.ModifiedName] = record[column.ID].ToString().Trim();
                        }
                        dt.lstGridDataRows.Add(dr);
                    }

                    lstGridDataTables.Add(dt);

                    #endregion
                }
            }
            return lstGridDataTables.ToArray();
        }
    }
}
