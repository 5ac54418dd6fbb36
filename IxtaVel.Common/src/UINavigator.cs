using System;
using System.Windows;
using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// It is a class which has responsibility to shift
    /// all the UI controls of this application
    /// </summary>
    public class UINavigator
    {
        /// <summary>
        /// public method, It will allow to switch view from one to another.
        /// </summary>
        public static void Navigate(UserControl objUserControl)
        {
            // Any failure, including a root visual that is not a Grid, is logged and leaves the
            // current view as it was.
            try
            {
                Grid gridRootParent = Application.Current.RootVisual as Grid;
                // The root grid holds only one view at a time, so the previous one is removed
                // before the new one is added.
                gridRootParent.Children.Clear();
                gridRootParent.Children.Add(objUserControl);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "Navigate", ex);
            }
        }
    }
}
