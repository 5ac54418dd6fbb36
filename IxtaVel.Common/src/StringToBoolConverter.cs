/*
 * Value converter for one-way bindings that turns a bound value into a Boolean, chosen by the
 * converter parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace IxtaVel.Common
{
    public class StringToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With parameter SelectedItem the result is true for any non-null value. With no
            // parameter, only the exact string True gives true, so "true" or a non-string gives
            // false. Any other parameter string yields false.
            if (parameter != null)
            {
                string s1 = parameter as string;
                if (s1.Equals("SelectedItem"))
                {
                    if (value == null)
                            return false;
                    else return true;
                }
            }
            else
            {
                string s1 = value as string;
                if (s1 != null && s1.Equals("True"))
                {
                    return true;
                }
                else
                    return false;                                 
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
