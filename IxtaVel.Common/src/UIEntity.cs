/*
 * Links a menu identifier to the content control it opens and to the dock tab control that hosts
 * it. SetMenuOnFocus brings that UI forward. A C1Window is shown modally; otherwise the host pane
 * is made visible and focus moves into the content. Any exception on that path is logged and not
 * rethrown.
 */
using System;

namespace IxtaVel.Common
{
    public class UIEntity
    {
        string _MenuId = string.Empty;

        public string MenuId
        {
            get { return _MenuId; }
            set { _MenuId = value; }
        }

        /// <summary>
        /// Starts as an empty ContentControl, so a non-window entity must have its Content set to
        /// an FTUserControl before SetMenuOnFocus is called.
        /// </summary>
        System.Windows.Controls.ContentControl _UIControl = new System.Windows.Controls.ContentControl();
        public System.Windows.Controls.ContentControl UIControl
        {
            get { return _UIControl; }
            set { _UIControl = value; }
        }

        /// <summary>
        /// Null until assigned, and it must be set for the non-window path, which reads it right
        /// away.
        /// </summary>
        MELBERENDockTabControl _UIContainer = null;
        public MELBERENDockTabControl UIContainer
        {
            get { return _UIContainer; }
            set { _UIContainer = value; }
        }

        public void SetMenuOnFocus()
        {
            try
            {
                // Any C1Window, including its subclasses, is shown modally.
                if (_UIControl is C1.Silverlight.C1Window)
                {
                    C1.Silverlight.C1Window cw = _UIControl as C1.Silverlight.C1Window;
                    cw.ShowModal();
                }
                else
                {
                    MELBERENDockTabControl dTabUI = _UIContainer;
                    // A sliding pane is opened before focus moves into it.
                    if (dTabUI.DockMode == C1.Silverlight.Docking.DockMode.Sliding)
                        dTabUI.SlideOpen();
                    // A hidden pane is switched to floating before focus is set.
                    if (dTabUI.DockMode == C1.Silverlight.Docking.DockMode.Hidden)
                        dTabUI.DockMode = C1.Silverlight.Docking.DockMode.Floating;
                    // If Content is not an FTUserControl, ucUI is null, and the exception that
                    // follows is caught and logged.
                    FTUserControl ucUI = _UIControl.Content as FTUserControl;
                    if (ucUI.DefaultFocusElement != null)
                    {
                        // The container is focused first, then the content's default element, or
                        // the control itself when it names none.
                        _UIContainer.Focus();
                        ucUI.DefaultFocusElement.Focus();
                    }
                    else
                    {
                        _UIContainer.Focus();
                        ucUI.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIEntity.cs", "SetMenuOnFocus", ex);
            }
        }
    }
}
