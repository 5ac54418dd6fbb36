/*
 * Dock control that builds its tab controls as MELBERENDockTabControl and calls
 * UIManager.RemoveAllUIContainer when it is unloaded.
 */
using System.Windows.Controls;
using System.Windows;
using C1.Silverlight.Docking;
using IxtaVel.Common;

namespace IxtaVel.Common
{
    public class MELBERENDockControl:C1DockControl
    {
        
        public MELBERENDockControl()
        {            
            this.Unloaded += new RoutedEventHandler(MELBERENDockControl_Unloaded);            
        }


        /// <summary>
        /// Runs on every Unloaded event, so the UIManager cleanup repeats each time the control
        /// leaves the visual tree.
        /// </summary>
        void MELBERENDockControl_Unloaded(object sender, RoutedEventArgs e)
        {            
            UIManager.RemoveAllUIContainer();            
        }

        protected override C1DockTabControl CreateDockTabControlOverride()
        {
            return new MELBERENDockTabControl();
        }
    }
}
