/*
 * Converters that let property-grid editors show values as text or numbers. Convert turns the
 * property's value into what the editor displays, and ConvertBack parses the editor's input. When
 * the input cannot be used they return DependencyProperty.UnsetValue, so the binding leaves the
 * source property unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Thickness to and from text: "left,top,right,bottom", or one value for all sides.
    /// </summary>
    public class ThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Thickness))
            {
                return string.Empty;
            }
            var t = (Thickness)value;
            // The invariant culture keeps the separator unambiguous, since a comma-decimal culture
            // would mix decimal and list commas. Thickness(1, 2, 3, 4) shows as "1,2,3,4", and a
            // uniform thickness still shows all four values.
            return string.Join(",", new[] { t.Left, t.Top, t.Right, t.Bottom }.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Commas and spaces both act as separators and empty pieces are dropped, so "1, 2, 3,
            // 4" and "1 2 3 4" parse the same way. Null or non-string input gives no parts.
            var parts = (value as string ?? string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double[] n = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
                {
                    return DependencyProperty.UnsetValue;
                }
            }
            // Only one or four numbers are accepted; none, two or three give UnsetValue.
            if (n.Length == 1)
            {
                return new Thickness(n[0]);
            }
            if (n.Length == 4)
            {
                return new Thickness(n[0], n[1], n[2], n[3]);
            }
            return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// A value of the given type to and from text. Text that does not parse leaves the value as it was.
    /// </summary>
    public class StringValueConverter : IValueConverter
    {
        private readonly Type _type;

        public StringValueConverter(Type type)
        {
            _type = type;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text is shown in the binding's culture, whereas ThicknessConverter uses the
            // invariant one.
            return value == null ? string.Empty : System.Convert.ToString(value, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            // Text targets take the input as it is, even when it is null or empty.
            if (_type == null || _type == typeof(string) || _type == typeof(object))
            {
                return text;
            }
            if (string.IsNullOrEmpty(text))
            {
                // Empty input clears a reference type to null but leaves a value type unchanged. A
                // Nullable type also counts as a value type here, so it is not cleared either.
                return _type.IsValueType ? DependencyProperty.UnsetValue : null;
            }
            try
            {
                // A converter that reads strings is preferred, and ChangeType is the fallback. An
                // exception from either path gives UnsetValue.
                var converter = TypeDescriptor.GetConverter(_type);
                if (converter != null && converter.CanConvertFrom(typeof(string)))
                {
                    return converter.ConvertFromString(null, culture, text);
                }
                return System.Convert.ChangeType(text, _type, culture);
            }
            catch (Exception)
            {
                return DependencyProperty.UnsetValue;
            }
        }
    }

    /// <summary>
    /// Uri to and from text.
    /// </summary>
    public class UriValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var uri = value as Uri;
            // OriginalString gives back the text as it was typed, not a normalised form.
            return uri == null ? string.Empty : uri.OriginalString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                // Empty text clears the property to null.
                return null;
            }
            Uri uri;
            // RelativeOrAbsolute accepts relative paths as well, so only text that forms neither
            // kind of Uri gives UnsetValue.
            return Uri.TryCreate(text, UriKind.RelativeOrAbsolute, out uri) ? uri : DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// An image source to and from the address of its bitmap.
    /// </summary>
    public class ImageSourceValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bitmap = value as BitmapImage;
            // Only a BitmapImage with a UriSource has text to show; any other image source shows
            // as empty.
            return bitmap == null || bitmap.UriSource == null ? string.Empty : bitmap.UriSource.OriginalString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            Uri uri;
            // Every valid text creates a new BitmapImage, even when the address has not changed.
            return Uri.TryCreate(text, UriKind.RelativeOrAbsolute, out uri) ? new BitmapImage(uri) : DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Any numeric value (or null) to and from the double a numeric box shows; null is NaN.
    /// </summary>
    public class NumericValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any convertible number becomes a double, so an int 5 shows as 5.0. Null shows as
            // NaN.
            return value == null ? double.NaN : System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var type = targetType.GetNonNullableType();
            if (!(value is double) || double.IsNaN((double)value))
            {
                // NaN or a non-double clears a nullable target to null and leaves any other target
                // unchanged.
                return targetType.IsNullableType() ? null : DependencyProperty.UnsetValue;
            }
            // The double is converted to the target type with rounding to even, so 2.5 becomes int
            // 2 and 3.5 becomes 4. A value outside the type's range throws, because nothing here
            // catches it.
            return System.Convert.ChangeType((double)value, type, CultureInfo.InvariantCulture);
        }
    }
}
