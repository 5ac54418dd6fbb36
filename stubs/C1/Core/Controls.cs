// Stands in for the component library's base controls (C1.Silverlight): headered content and items controls,
// C1TextBoxBase (C1Text mirrors Text both ways), C1NumericBox (Value kept in [Minimum, Maximum], Format checked when
// set), C1ComboBox (SelectedItem among its Items). Plain controls: no templates of their own.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.Silverlight
{
    public partial class C1HeaderedContentControl : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(C1HeaderedContentControl), null);
        public static readonly DependencyProperty HeaderFontFamilyProperty = DependencyProperty.Register("HeaderFontFamily", typeof(FontFamily), typeof(C1HeaderedContentControl), null);
        public static readonly DependencyProperty HeaderFontSizeProperty = DependencyProperty.Register("HeaderFontSize", typeof(double), typeof(C1HeaderedContentControl), new PropertyMetadata(11.0));
        public static readonly DependencyProperty HeaderFontStretchProperty = DependencyProperty.Register("HeaderFontStretch", typeof(FontStretch), typeof(C1HeaderedContentControl), new PropertyMetadata(FontStretches.Normal));
        public static readonly DependencyProperty HeaderFontStyleProperty = DependencyProperty.Register("HeaderFontStyle", typeof(FontStyle), typeof(C1HeaderedContentControl), new PropertyMetadata(FontStyles.Normal));
        public static readonly DependencyProperty HeaderFontWeightProperty = DependencyProperty.Register("HeaderFontWeight", typeof(FontWeight), typeof(C1HeaderedContentControl), new PropertyMetadata(FontWeights.Normal));
        public static readonly DependencyProperty HeaderForegroundProperty = DependencyProperty.Register("HeaderForeground", typeof(Brush), typeof(C1HeaderedContentControl), null);
        public static readonly DependencyProperty HeaderBackgroundProperty = DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(C1HeaderedContentControl), null);
        public static readonly DependencyProperty HeaderPaddingProperty = DependencyProperty.Register("HeaderPadding", typeof(Thickness), typeof(C1HeaderedContentControl), null);
        public static readonly DependencyProperty HorizontalHeaderAlignmentProperty = DependencyProperty.Register("HorizontalHeaderAlignment", typeof(HorizontalAlignment), typeof(C1HeaderedContentControl), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalHeaderAlignmentProperty = DependencyProperty.Register("VerticalHeaderAlignment", typeof(VerticalAlignment), typeof(C1HeaderedContentControl), new PropertyMetadata(VerticalAlignment.Stretch));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public FontFamily HeaderFontFamily { get { return (FontFamily)GetValue(HeaderFontFamilyProperty); } set { SetValue(HeaderFontFamilyProperty, value); } }
        public double HeaderFontSize { get { return (double)GetValue(HeaderFontSizeProperty); } set { SetValue(HeaderFontSizeProperty, value); } }
        public FontStretch HeaderFontStretch { get { return (FontStretch)GetValue(HeaderFontStretchProperty); } set { SetValue(HeaderFontStretchProperty, value); } }
        public FontStyle HeaderFontStyle { get { return (FontStyle)GetValue(HeaderFontStyleProperty); } set { SetValue(HeaderFontStyleProperty, value); } }
        public FontWeight HeaderFontWeight { get { return (FontWeight)GetValue(HeaderFontWeightProperty); } set { SetValue(HeaderFontWeightProperty, value); } }
        public Brush HeaderForeground { get { return (Brush)GetValue(HeaderForegroundProperty); } set { SetValue(HeaderForegroundProperty, value); } }
        public Brush HeaderBackground { get { return (Brush)GetValue(HeaderBackgroundProperty); } set { SetValue(HeaderBackgroundProperty, value); } }
        public Thickness HeaderPadding { get { return (Thickness)GetValue(HeaderPaddingProperty); } set { SetValue(HeaderPaddingProperty, value); } }
        public HorizontalAlignment HorizontalHeaderAlignment { get { return (HorizontalAlignment)GetValue(HorizontalHeaderAlignmentProperty); } set { SetValue(HorizontalHeaderAlignmentProperty, value); } }
        public VerticalAlignment VerticalHeaderAlignment { get { return (VerticalAlignment)GetValue(VerticalHeaderAlignmentProperty); } set { SetValue(VerticalHeaderAlignmentProperty, value); } }
    }

    public partial class C1HeaderedItemsControl : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(C1HeaderedItemsControl), null);
        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
    }

    /// <summary>A text box whose C1Text stays equal to Text in both directions.</summary>
    public partial class C1TextBoxBase : TextBox
    {
        public static readonly DependencyProperty C1TextProperty = DependencyProperty.Register("C1Text", typeof(string), typeof(C1TextBoxBase), new PropertyMetadata("", (d, e) => ((C1TextBoxBase)d).SyncFromC1Text((string)e.NewValue)));

        public C1TextBoxBase()
        {
            TextChanged += (s, e) => { if (C1Text != Text) C1Text = Text; };
        }

        public string C1Text { get { return (string)GetValue(C1TextProperty); } set { SetValue(C1TextProperty, value); } }

        void SyncFromC1Text(string value)
        {
            if (Text != (value ?? "")) Text = value ?? "";
        }
    }

    /// <summary>A numeric box: Value (NaN when empty and AllowNull) kept within [Minimum, Maximum]; Format a number format.</summary>
    public partial class C1NumericBox : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(C1NumericBox), new PropertyMetadata(0.0, (d, e) => ((C1NumericBox)d).OnValueChanged((double)e.OldValue, (double)e.NewValue)));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(C1NumericBox), new PropertyMetadata(double.MinValue, (d, e) => ((C1NumericBox)d).Coerce()));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(C1NumericBox), new PropertyMetadata(double.MaxValue, (d, e) => ((C1NumericBox)d).Coerce()));
        public static readonly DependencyProperty AllowNullProperty = DependencyProperty.Register("AllowNull", typeof(bool), typeof(C1NumericBox), null);
        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(C1NumericBox), new PropertyMetadata(""));

        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public bool AllowNull { get { return (bool)GetValue(AllowNullProperty); } set { SetValue(AllowNullProperty, value); } }

        /// <summary>A .NET numeric format; one that cannot format a number throws here.</summary>
        public string Format
        {
            get { return (string)GetValue(FormatProperty); }
            set
            {
                // throws FormatException for a format no number can take
                1.5.ToString(value, CultureInfo.CurrentCulture);
                SetValue(FormatProperty, value);
            }
        }

        public event EventHandler<PropertyChangedEventArgs<double>> ValueChanged;

        void Coerce()
        {
            double v = Value;
            if (double.IsNaN(v)) return;
            if (v < Minimum) Value = Minimum; else if (v > Maximum) Value = Maximum;
        }

        void OnValueChanged(double oldValue, double newValue)
        {
            if (double.IsNaN(newValue) && !AllowNull) { Value = double.IsNaN(oldValue) ? Math.Max(Minimum, Math.Min(Maximum, 0)) : oldValue; return; }
            if (!double.IsNaN(newValue) && (newValue < Minimum || newValue > Maximum)) { Value = Math.Max(Minimum, Math.Min(Maximum, newValue)); return; }
            var h = ValueChanged;
            if (h != null) h(this, new PropertyChangedEventArgs<double> { OldValue = oldValue, NewValue = newValue });
        }
    }

    /// <summary>A combo box: SelectedItem is one of Items (or null); SelectedItemChanged follows each change.</summary>
    public partial class C1ComboBox : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(C1ComboBox), new PropertyMetadata(null, (d, e) => ((C1ComboBox)d).OnSelectedItemChanged(e.OldValue, e.NewValue)));

        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

        public event EventHandler<PropertyChangedEventArgs<object>> SelectedItemChanged;

        void OnSelectedItemChanged(object oldValue, object newValue)
        {
            if (newValue != null && !Items.Contains(newValue)) { SelectedItem = oldValue; return; }
            var h = SelectedItemChanged;
            if (h != null) h(this, new PropertyChangedEventArgs<object> { OldValue = oldValue, NewValue = newValue });
        }
    }
}
