using System.Windows;
using System.Windows.Data;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Binds an editor's property to the property it edits.
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// Uses the property's own PropertyBinding when it has one (its source defaulting to the
        /// selected object); otherwise binds to SelectedObject.MemberName (a dotted path is
        /// followed). Either way two-way unless the property is read-only. The value is applied
        /// at once.
        /// </summary>
        public static BindingExpressionBase BindEditor(this FrameworkElement editor, DependencyProperty property, PropertyAttribute attribute, IValueConverter converter)
        {
            Binding binding;
            var given = attribute.PropertyBinding;
            if (given != null)
            {
                binding = new Binding
                {
                    Path = given.Path,
                    Source = given.Source ?? attribute.SelectedObject,
                    Mode = attribute.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                    Converter = given.Converter ?? converter
                };
            }
            else
            {
                binding = new Binding(attribute.MemberName)
                {
                    Source = attribute.SelectedObject,
                    Mode = attribute.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                    Converter = converter
                };
            }
            return editor.SetBinding(property, binding);
        }
    }
}
