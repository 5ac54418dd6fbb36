#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
#endregion

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// Specifies which color picker user interface is shown in the color picker.
    /// </summary>
    public enum C1ColorPickerMode
    {
        /// <summary>
        /// Only the basic color picker user interface is shown.
        /// </summary>
        Basic,
        /// <summary>
        /// Only the advanced color picker user interface is shown.
        /// </summary>
        Advanced,
        /// <summary>
        /// Both the basic and advanced color picker user interfaces are shown.
        /// </summary>
        Both
    }

}
