using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// The ColumnID and Value properties are stored apart from the dictionary entries, so they are
    /// not seen when rows are read as IDictionary.
    /// </summary>
    public class GridDataRow : Dictionary<string, object>
    {
        private string _columnID;
        /// <summary>
        /// Gets or sets the ColumnID.
        /// </summary>
        /// <value>The ColumnID.</value>
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }

        private string _value;
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

    }
}
