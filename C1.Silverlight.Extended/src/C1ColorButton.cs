/*
 * A Button that carries a Color and an IsSelected flag as dependency properties so its template
 * can bind to both. Neither property has change metadata, so setting either one does nothing else
 * here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// A button showing one colour of a colour picker; IsSelected marks the keyboard cursor.
    /// </summary>
    public class C1ColorButton : Button
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(C1ColorButton), null);

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(C1ColorButton), null);

        public C1ColorButton()
        {
            // Without this the control would take Button's default style instead of the style
            // keyed to this type.
            DefaultStyleKey = typeof(C1ColorButton);
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
    }
}
