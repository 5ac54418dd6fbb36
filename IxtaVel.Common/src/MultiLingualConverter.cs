/*
 * Translates text for one-way XAML bindings through ResourceManager. It can translate either a
 * fixed converter parameter or the bound value, depending on IsBinding.
 */
using System;
using System.Windows.Data;

namespace IxtaVel.Common
{
    public class MultiLingualConverter : IValueConverter
    {
        private bool m_isBinding = false;

        public bool IsBinding
        {
            get
            {
                return m_isBinding;
            }
            set
            {
                m_isBinding = value;
            }
        }

        /// <summary>
        /// With IsBinding false, the bound value is ignored: a string parameter is translated and
        /// any other parameter is returned unchanged. With IsBinding true, the value's ToString is
        /// translated and a null value gives null.
        /// </summary>
        public object Convert(object value,Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            if (!IsBinding)
            {
                if (parameter != null && parameter is string)
                {
                    return ResourceManager.GetCultureSpecificValues(parameter.ToString()); 
                }
                else
                    return parameter;
            }
            if (value == null)
                return null;
            return ResourceManager.GetCultureSpecificValues(value.ToString()); 
        }

        /// <summary>
        /// Converting back is not supported, and null is returned for any input.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
