using C1.Silverlight.Docking;
using System.Windows.Input;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// Dock tab that also records a product ID and, in Sliding mode, opens its panel on a single
    /// click.
    /// </summary>
    public class MELBERENDockTabItem : C1DockTabItem
    {
        public int ProductID { get; set; }
        public MELBERENDockTabItem()
            :base()
        {

        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            C1DockTabControl tabControl = this.Parent as C1DockTabControl;
            // Only for sliding tab controls; other dock modes keep the base click handling.
            if (tabControl != null && tabControl.DockMode == DockMode.Sliding)
            {
                this.IsSelected = true;
                tabControl.SlideOpen();
                // Focus is routed through UIManager after the panel opens, so focus moves to the
                // tab that was clicked.
                UIManager.ManageFocus(this);
                UIManager.SetFocus();
            }

        }
        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
        }
    }
}
