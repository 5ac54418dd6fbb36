/*
 * Walks the visual tree in both directions. One method climbs from a child element through its
 * visual parents to see whether a given ancestor is reached. The other collects every descendant
 * that is an instance of a given type: the public method seeds a list and hands it to a private
 * recursive overload, which appends matches depth-first, parent before children.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace IxtaVel.Common
{
    public static class ControlVisualTreeHelper
    {
        /// <summary>
        /// Is control in control tree (to identify some control exists in active window)
        /// </summary>
        /// <param name="parentControl">the parent of the controltree</param>
        /// <param name="childControl">the control to look for below the parentControl</param>
        public static bool IsInControlTree(UIElement parentControl, UIElement childControl)
        {
            // An element does not count as inside its own tree, so passing the same element twice,
            // or a null child, yields false.
            if (childControl != null && (childControl != parentControl))
            {
                DependencyObject parent = childControl;
                do
                {
                    parent = VisualTreeHelper.GetParent(parent);
                } while (parent != null && parent != parentControl);

                // The loop stops either at the root, where the parent is null, or at the ancestor,
                // so this check tells the two apart.
                if (parent == parentControl)
                    return true;
            }
            return false;
        }

        public static FrameworkElement[] FindDownInTree(FrameworkElement parent, Type controlType)
        {
            List<FrameworkElement> lstElem = new List<FrameworkElement>();
            FindDownInTree(lstElem, parent, controlType);

            // Callers get null rather than an empty array when nothing matches.
            if (lstElem.Count > 0)
                return lstElem.ToArray();

            return null;
        }

        private static void FindDownInTree(List<FrameworkElement> lstElem, DependencyObject parent, Type controlType)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // IsInstanceOfType also matches subclasses of controlType, and a matched element
                // is still searched below, so nested matches follow their container in the list.
                if (controlType.IsInstanceOfType(child))
                {
                    lstElem.Add(child as FrameworkElement);
                }

                if (child != null)
                {
                    FindDownInTree(lstElem, child, controlType);
                }
            }
        }
    }
}
