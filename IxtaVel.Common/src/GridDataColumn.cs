using System;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// Describes one grid column: its data name, display name, id and what sorting, filtering and
    /// visibility it allows.
    /// </summary>
    public class GridDataColumn
    {
        public GridDataColumn()
        {
        }

        /// <summary>
        /// DataType, FilterType and DropDownFilterable are not set here and keep their defaults
        /// (null, the enum's zero value, false) until assigned.
        /// </summary>
        public GridDataColumn(string actualName, string modifiedName, string id, bool sortable, Visibility visible, bool filterable)
        {
            // ActualName and ModifiedName are held separately, so the caption shown can differ
            // from the underlying name.
            ActualName = actualName;
            ModifiedName = modifiedName;
            ID = id;
            Sortable = sortable;
            Visible = visible;
            Filterable = filterable;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        private Type _DataType;

        public Type DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        /// <summary>
        /// Gets or sets the type of the filter.
        /// </summary>
        /// <value>The type of the filter.</value>
        private FilterType _FilterType;

        public FilterType FilterType
        {
            get { return _FilterType; }
            set { _FilterType = value; }
        }

        /// <summary>
        /// Gets or sets the name of the actual.
        /// </summary>
        /// <value>The name of the actual.</value>
        private string _ActualName;

        public string ActualName
        {
            get { return _ActualName; }
            set { _ActualName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the modified.
        /// </summary>
        /// <value>The name of the modified.</value>
        private string _ModifiedName;

        public string ModifiedName
        {
            get { return _ModifiedName; }
            set { _ModifiedName = value; }
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GridDataColumn"/> is sortable.
        /// </summary>
        /// <value><c>true</c> if sortable; otherwise, <c>false</c>.</value>
        private Boolean _Sortable;

        public Boolean Sortable
        {
            get { return _Sortable; }
            set { _Sortable = value; }
        }

        /// <summary>
        /// Gets or sets the visible.
        /// </summary>
        /// <value>The visible.</value>
        private Visibility _Visible;

        /// <summary>
        /// Held as Visibility rather than bool, so it can be bound directly to a column's
        /// Visibility.
        /// </summary>
        public Visibility Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filterable.
        /// </summary>
        /// <value><c>true</c> if this instance is filterable; otherwise, <c>false</c>.</value>
        private Boolean _Filterable;

        public Boolean Filterable
        {
            get { return _Filterable; }
            set { _Filterable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is drop down filterable.
        /// </summary>
        /// <value><c>true</c> if this instance is drop down filterable; otherwise, <c>false</c>.</value>
        private Boolean _DropDownFilterable;

        public Boolean DropDownFilterable
        {
            get { return _DropDownFilterable; }
            set { _DropDownFilterable = value; }
        }

        #endregion Properties
    }
}
