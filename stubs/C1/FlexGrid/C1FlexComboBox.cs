// Stands in for the component library's grid combo editor (not available here): a TextBox with the grid's auto-complete
// drop-down.
using System.Collections;
using System.Windows.Controls;

namespace C1.Silverlight.FlexGrid
{
    public class C1FlexComboBox : TextBox
    {
        readonly DropDownProvider _ddp;

        public C1FlexComboBox()
        {
            _ddp = new DropDownProvider(this);
        }
        /// <summary>The drop-down's items.</summary>
        public ICollection ItemsSource
        {
            get { return _ddp.DropDownItems; }
            set { _ddp.DropDownItems = value; }
        }
        public bool IsDroppedDown
        {
            get { return _ddp.IsDroppedDown; }
            set { _ddp.IsDroppedDown = value; }
        }
    }
}
