// Stand-in addition to the Silverlight FrameworkElement for the grid's editors: raising BindingValidationError from a
// write-back done outside the binding engine (C1.Util.Util.UpdateBindingSource), as the engine does on a failure.
using System.Windows.Controls;

namespace System.Windows
{
    public partial class FrameworkElement
    {
        /// <summary>Stand-in: raises the bubbling BindingValidationError from this element.</summary>
        public void RaiseBindingValidationError(ValidationErrorEventArgs e)
        {
            RaiseEvent(BindingValidationErrorEvent, e);
        }
    }
}
