/*
 * Declares a custom IFormatProvider type, the interface .NET formatting calls use to obtain a
 * formatter object for a requested type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace IxtaVel.Common
{
    public class CustomDateFormat : IFormatProvider
    {
        #region IFormatProvider Members

        public object GetFormat(Type formatType)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
} 
