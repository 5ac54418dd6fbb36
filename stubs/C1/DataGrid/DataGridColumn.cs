// Stands in for C1.Silverlight.DataGrid's columns: DataGridColumn, DataGridBoundColumn (a value
// read by its binding's path, shown with Format), DataGridNumericColumn, DataGridTemplateColumn,
// DataGridComboBoxColumn, and DataGridLength.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace C1.Silverlight.DataGrid
{
    public enum DataGridUnitType
    {
        Auto,
        Pixel
    }

    public partial struct DataGridLength
    {
        public static readonly DataGridLength Auto = new DataGridLength(1, DataGridUnitType.Auto);

        public DataGridLength(double value) : this(value, DataGridUnitType.Pixel) { }

        public DataGridLength(double value, DataGridUnitType type)
        {
            Value = value;
            UnitType = type;
        }

        public double Value { get; private set; }
        public DataGridUnitType UnitType { get; private set; }
        public bool IsAbsolute { get { return UnitType == DataGridUnitType.Pixel; } }
    }

    public partial class DataGridColumn
    {
        public DataGridColumn()
        {
            Index = -1;
            DisplayIndex = -1;
            Width = DataGridLength.Auto;
            Visibility = Visibility.Visible;
        }

        public string Name { get; set; }
        public object Header { get; set; }
        public int Index { get; internal set; }
        public int DisplayIndex { get; set; }
        public Visibility Visibility { get; set; }
        public DataGridLength Width { get; set; }
        public C1DataGrid DataGrid { get; internal set; }
        public DataGridFilterState FilterState { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        /// <summary>The header text.</summary>
        public string GetColumnText()
        {
            return Header == null ? Name : Header.ToString();
        }

        /// <summary>The value of the row's item in this column.</summary>
        public virtual object GetCellValue(DataGridRow row)
        {
            return null;
        }

        /// <summary>The text shown for the row's item.</summary>
        public virtual string GetCellText(DataGridRow row)
        {
            object value = GetCellValue(row);
            return value == null ? string.Empty : value.ToString();
        }

        public virtual object GetCellContentRecyclingKey(DataGridRow row)
        {
            return typeof(TextBlock);
        }

        public virtual FrameworkElement CreateCellContent(DataGridRow row)
        {
            return new TextBlock();
        }

        public virtual void BindCellContent(FrameworkElement cellContent, DataGridRow row)
        {
            TextBlock text = cellContent as TextBlock;
            if (text != null)
                text.Text = GetCellText(row);
        }
    }

    public partial class DataGridBoundColumn : DataGridColumn
    {
        public DataGridBoundColumn() { }

        public DataGridBoundColumn(PropertyInfo property)
        {
            Binding = new Binding(property.Name);
            Name = property.Name;
            Header = property.Name;
        }

        public Binding Binding { get; set; }
        public string Format { get; set; }

        /// <summary>The item's property named by the binding's path (else by the column's name).</summary>
        public override object GetCellValue(DataGridRow row)
        {
            return GetItemValue(row == null ? null : row.DataItem);
        }

        internal object GetItemValue(object item)
        {
            string path = Binding != null && Binding.Path != null ? Binding.Path.Path : Name;
            if (item == null || string.IsNullOrEmpty(path))
                return null;
            PropertyInfo property = item.GetType().GetProperty(path);
            return property == null ? null : property.GetValue(item, null);
        }

        public override string GetCellText(DataGridRow row)
        {
            object value = GetCellValue(row);
            IFormattable formattable = value as IFormattable;
            CultureInfo culture = Binding != null && Binding.ConverterCulture != null ? Binding.ConverterCulture : CultureInfo.CurrentCulture;
            if (formattable != null && !string.IsNullOrEmpty(Format))
                return formattable.ToString(Format, culture);
            return value == null ? string.Empty : Convert.ToString(value, culture);
        }

        /// <summary>A new binding with the same path, converter and culture; the source, when given, replaces the binding's.</summary>
        protected Binding CopyBinding(Binding binding, object source)
        {
            Binding copy = new Binding();
            copy.Path = binding.Path;
            copy.Converter = binding.Converter;
            copy.ConverterParameter = binding.ConverterParameter;
            copy.ConverterCulture = binding.ConverterCulture;
            copy.Mode = binding.Mode;
            if (source != null)
                copy.Source = source;
            else if (binding.Source != null)
                copy.Source = binding.Source;
            return copy;
        }
    }

    public partial class DataGridNumericColumn : DataGridBoundColumn
    {
        public DataGridNumericColumn() { }

        public DataGridNumericColumn(PropertyInfo property) : base(property) { }
    }

    public partial class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }

        public override FrameworkElement CreateCellContent(DataGridRow row)
        {
            return CellTemplate == null ? new TextBlock() : CellTemplate.LoadContent() as FrameworkElement;
        }

        public override void BindCellContent(FrameworkElement cellContent, DataGridRow row)
        {
            if (cellContent != null && row != null)
                cellContent.DataContext = row.DataItem;
        }
    }

    public partial class DataGridComboBoxColumn : DataGridBoundColumn
    {
        public IEnumerable ItemsSource { get; set; }
    }
}
