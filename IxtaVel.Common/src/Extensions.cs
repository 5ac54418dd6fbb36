/*
 * Adds lookup helpers for Silverlight element collections and visual trees, plus list helpers for
 * adding, removing and replacing items. The visual-tree searches are recursive and depth-first:
 * each child's whole subtree is searched before its next sibling. The name and property lookups on
 * collections ignore case, while the property search over the visual tree is case-sensitive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Automation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace IxtaVel.Common
{
    public static class Extensions
    {
        #region UIElementCollection Extensions
        /// <summary>
        /// Returns the first FrameworkElement whose Name matches, ignoring case, or null; elements
        /// that are not FrameworkElements are skipped.
        /// </summary>
        public static UIElement GetElementByName(this UIElementCollection collection, string Name)
        {
            return collection.Where(e => (e is FrameworkElement) && String.Equals((e as FrameworkElement).Name, Name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Skips items that are not T. For a T item, the property value is cast to string, so a
        /// property that does not hold a string throws InvalidCastException.
        /// </summary>
        public static T GetElement<T>(this ItemCollection collection, DependencyProperty dp, string Value) where T : DependencyObject
        {
            return collection.Where(e =>
            {
                if (e is T)
                {
                    T element = e as T;
                    return String.Equals((string)element.GetValue(dp), Value, StringComparison.OrdinalIgnoreCase);
                }
                else
                    return false;
            }).FirstOrDefault() as T;
        }

        /// <summary>
        /// Unlike the generic overload, every element is tested, so the string cast applies to all
        /// of them.
        /// </summary>
        public static UIElement GetElement(this UIElementCollection collection, DependencyProperty dp, string Value)
        {
            return collection.Where(e => String.Equals((string)e.GetValue(dp), Value, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #endregion

        #region GrabChildren Extensions
        /// <summary>
        /// Walks depth-first and stops at the first element whose runtime type is exactly T. A
        /// subclass of T does not end the search.
        /// </summary>
        public static T GetChild<T>(DependencyObject obj) where T : DependencyObject
        {
            DependencyObject foundChild = null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                foundChild = VisualTreeHelper.GetChild(obj, i);
                if (foundChild != null && foundChild.GetType() == typeof(T))
                {
                    //found the child
                    break;
                }
                else if (foundChild != null)
                {
                    //need to jump to next level
                    foundChild = GetChild<T>(foundChild);

                    //found the child
                    if (foundChild != null && foundChild.GetType() == typeof(T))
                    {
                        break;
                    }
                }
            }

            return foundChild as T;
        }

        /// <summary>
        /// Compares the property value with Object.Equals, so for string values the match is exact
        /// and case-sensitive.
        /// </summary>
        public static T GetChild<T>(DependencyObject obj, DependencyProperty property, string value) where T : DependencyObject
        {
            DependencyObject foundChild = null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                foundChild = VisualTreeHelper.GetChild(obj, i);
                if (foundChild != null && foundChild.GetType() == typeof(T) && Object.Equals(foundChild.GetValue(property), value))
                {
                    //found the child
                    break;
                }
                else if (foundChild != null)
                {
                    //need to jump to next level
                    foundChild = GetChild<T>(foundChild);

                    //found the child
                    if (foundChild != null && foundChild.GetType() == typeof(T) && Object.Equals(foundChild.GetValue(property), value))
                    {
                        break;
                    }
                    // Resets the subtree result so that a non-matching element is not carried past
                    // the loop as the result.
                    foundChild = null;
                }
            }

            return foundChild as T;
        }

        /// <summary>
        /// Matches on the short type name without namespace, e.g. "Button", and returns true at the
        /// first hit anywhere in the tree.
        /// </summary>
        public static bool CheckForChild(DependencyObject obj, string childtype)
        {
            DependencyObject foundChild = null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                foundChild = VisualTreeHelper.GetChild(obj, i);
                if (foundChild != null && foundChild.GetType().Name == childtype)
                {
                    return true;
                }
                else if (foundChild != null)
                {
                    if (CheckForChild(foundChild, childtype)) return true;
                }
            }
            return false;
        }
        #endregion

        public static bool IsFocused(this Control control)
        {
            // Reference comparison with the element that currently has keyboard focus.
            return FocusManager.GetFocusedElement() == control;
        }

        /// <summary>
        /// Walks the BaseType chain upward. With typeof(Control) and typeof(Button), it steps
        /// Button → ButtonBase → ContentControl → Control and returns true. Interfaces are not
        /// considered, and reaching null returns false.
        /// </summary>
        public static bool IsBaseType(Type baseType, Type curType)
        {
            if (curType != null && curType == baseType)
                return true;
            else if (curType != null && IsBaseType(baseType, curType.BaseType))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each item is cast to T by the foreach, so an item of another type throws
        /// InvalidCastException midway and leaves the earlier items added.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, System.Collections.IEnumerable newItems)
        {
            foreach (T item in newItems)
            {
                collection.Add(item);
            }
        }
        /// <summary>
        /// Remove takes out only the first equal item; items not in the collection are skipped.
        /// </summary>
        public static void RemoveRange<T>(this ObservableCollection<T> collection, System.Collections.IEnumerable newItems)
        {
            foreach (T item in newItems)
            {
                collection.Remove(item);
            }
        }

        /// <summary>
        /// Replaces only the first occurrence found by IndexOf, and returns false when there is
        /// none.
        /// </summary>
        public static bool Replace<T>(this IList<T> collection, T oldValue, T newVaue)
        {
            int index = collection.IndexOf(oldValue);
            if (index != -1)
            {
                collection[index] = newVaue;
                return true;
            }
            else
                return false;
        }

        public static bool Replace<T>(this IList<T> collection, Func<T, bool> predicate, T newVaue)
        {
            // When nothing matches, FirstOrDefault yields default(T), so the outcome then depends
            // on whether the list holds that default value, such as a null entry.
            var oldValue = collection.FirstOrDefault(predicate);
            return collection.Replace<T>(oldValue, newVaue);
        }
    }
}
