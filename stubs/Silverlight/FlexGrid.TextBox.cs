// Stand-in addition to the Silverlight TextBox (the grid's in-place editor relies on it): a left press inside a text
// box is taken by it, focusing it and marking the press handled, as the runtime's TextBox does.
using System.Windows.Input;

namespace System.Windows.Controls
{
    public partial class TextBox
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled)
                return;
            e.Handled = true;
            Focus();
        }
    }
}
