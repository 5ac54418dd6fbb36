using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Converts edited values between cell display and type values.
    /// </summary>
    /// <remarks>
    /// <para>When a C1FlexComboBox is used as the grid's value editor, this converter will display a drop down
    /// list that can contain arbitrary values (depending on whether <see cref="SetSource(System.Collections.ICollection,bool)"/>
    /// has been called with exclusive = false or not).</para>
    /// <para>This class is useful for converting primitive values into descriptive cell texts. For example,
    /// you can specify for a numeric column that the grid should display a numeric column as "High", "Medium",
    /// and "Low" instead of 1, 2 and 3. To do that, call <see cref="SetSource(System.Collections.IDictionary)"/>
    /// passing a dictionary that maps values into texts, like this:
    /// </para>
    /// <code>colPriority.ValueConverter = new ColumnValueConverter(
    ///    new Dictionary&lt;int, string&gt; { 
    ///              { 1, "High" }, 
    ///              { 2, "Medium" }, 
    ///              { 3, "Low"} });
    /// </code>
    /// <para>Use <see cref="SetSource(System.Collections.ICollection,bool)"/> when you want to provide a list of valid
    /// values to be used in conversion and/or to define exclusivity.</para>
    /// </remarks>
    public class ColumnValueConverter : IEditValueConverter, IValueConverter
    {
        // fields
        private Dictionary<object, string> _dct;
        /// <summary>
        /// Plain value list; used only when no dictionary is set, because a non-null _dct always
        /// takes precedence.
        /// </summary>
        private ICollection _values;
        private bool _exclusive;

        // ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnValueConverter"/> class.
        /// </summary>
        public ColumnValueConverter() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnValueConverter"/> class.
        /// </summary>
        /// <param name="dictionary">A dictionary that maps values to texts.</param>
        public ColumnValueConverter(IDictionary dictionary)
        {
            SetSource(dictionary);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnValueConverter"/> class.
        /// </summary>
        /// <param name="values">A list of valid values.</param>
        /// <param name="exclusive">A value indicating whether the list should contain only valid values or not.</param>
        public ColumnValueConverter(ICollection values, bool exclusive)
        {
            SetSource(values, exclusive);
        }

        // --- object model

        /// <summary>
        /// Sets a <see cref="IDictionary"/> object that maps values into texts.
        /// </summary>
        /// <param name="dictionary">A dictionary that maps values to texts.</param>
        public void SetSource(IDictionary dictionary)
        {
            _values = null;
            // The map is rebuilt from scratch and texts are stored via ToString, so a null text
            // value throws here.
            _dct = new Dictionary<object, string>();
            // Dictionary mode is always exclusive: texts not in the map cannot be converted back.
            _exclusive = true;
            if (dictionary != null)
            {
                foreach (var key in dictionary.Keys)
                {
                    _dct[key] = dictionary[key].ToString();
                }
            }
        }
        /// <summary>
        /// Sets a list of valid values.
        /// </summary>
        /// <param name="values">A list of valid values.</param>
        /// <param name="exclusive">A value indicating whether the list should contain only valid values or not.</param>
        public void SetSource(ICollection values, bool exclusive)
        {
            // Leaves any dictionary already set in place, and that dictionary still wins in Values
            // and Lookup.
            _values = values;
            _exclusive = exclusive;
        }

        /// <summary>
        /// Gets a list of the values used to create the drop-down list.
        /// </summary>
        public ICollection Values
        {
            get
            {
                return _dct != null 
                    ? _dct.Values
                    : _values;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the drop-down list should contain only valid values or not.
        /// </summary>
        public bool Exclusive
        {
            get { return _exclusive; }
        }

        // --- implementation

        /// <summary>
        /// Converts cell values to displayable text.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target data type.</param>
        /// <param name="parameter">An optional parameter to be used in the conversion (optional).</param>
        /// <param name="culture">The culture to use in the conversion (optional).</param>
        /// <returns>If a dictionary was provided, tries to find the value in the source and returns its text instead of the original value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only text or object targets are mapped; unmapped values pass through unchanged.
            if ((targetType == typeof(string) || targetType == typeof(object)) && _dct != null && value != null)
            {
                if (_dct.ContainsKey(value))
                {
                    return _dct[value];
                }
            }
            return value;
        }
        /// <summary>
        /// Converts edited strings into data values.
        /// </summary>
        /// <param name="value">The value to convert back.</param>
        /// <param name="targetType">The target data type.</param>
        /// <param name="parameter">An optional parameter to be used in the conversion (optional).</param>
        /// <param name="culture">The culture to use in the conversion (optional).</param>
        /// <returns>If the value was mapped by a dictionary, returns the mapped value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // if necessary, map text into value
            value = Lookup(value);

            // edited values will be converted to date when we have a non-typed column with a date format,
            // the targetType is the received parameter in this case.
            Column col = parameter as Column;
            if (col != null && targetType == typeof(object))
            {
                // For an untyped binding the column's declared type decides the conversion,
                // letting formatted dates parse.
                targetType = col.DataType;
            }

            // try converting dates
            if (value is string && col != null && !string.IsNullOrEmpty(col.Format))
            {
                if (targetType == typeof(DateTime) || targetType == typeof(DateTime?))
                {
                    DateTime dt;
                    System.Globalization.DateTimeStyles style = System.Globalization.DateTimeStyles.AssumeLocal |
                        System.Globalization.DateTimeStyles.AllowInnerWhite |
                        System.Globalization.DateTimeStyles.AllowTrailingWhite | System.Globalization.DateTimeStyles.AllowLeadingWhite;
                    // Parsed with the column's exact format, e.g. format "dd/MM/yyyy" turns "
                    // 05/03/2024 " into 5 March; on failure the general type change below runs.
                    if (DateTime.TryParseExact((string)value, col.Format, culture, style, out dt))
                    {
                        return dt;
                    }
                }
            }

            if (col != null && col.Grid != null && col.TryChangeType(ref value))
            {
                return value;
            }

            return value;
        }

        /// <summary>
        /// Matches display texts first, then key texts, both ignoring case: with {1,"High"}, "high"
        /// and "1" both return 1. Throws when nothing matches in exclusive modes, which surfaces as
        /// a binding validation error.
        /// </summary>
        object Lookup(object value)
        {
            // lookup a dictionary
            if (_dct != null && value != null)
            {
                var svalue = value.ToString();
                foreach (var key in _dct.Keys)
                {
                    if (string.Equals(svalue, _dct[key], StringComparison.OrdinalIgnoreCase))
                    {
                        return key;
                    }
                }
                foreach (var key in _dct.Keys)
                {
                    if (string.Equals(svalue, key.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return key;
                    }
                }
                throw new Exception("Value not found in converter dictionary.");
            }

            // lookup a value list
            if (_values != null && _exclusive)
            {
                var svalue = value.ToString();
                foreach (var val in _values)
                {
                    if (val != null && string.Equals(svalue, val.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // Returns the list's own spelling, so "HIGH" is stored as "High".
                        return val.ToString();
                    }
                }
                throw new Exception("Value not found in converter value list.");
            }

            // not found or not specified
            return value;
        }
    }
}
