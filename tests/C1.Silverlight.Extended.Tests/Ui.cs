/*
 * Builds control templates in code and acts on controls as a user would, by raising routed mouse
 * and key events straight on an element. Tests in this assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace C1.Silverlight.Extended.Tests
{
    /// <summary>What a user does to the controls: click, press keys; and templates made in code.</summary>
    static class Ui
    {
        public static ControlTemplate Template(Func<FrameworkElement> root) { return new ControlTemplate(root); }

        public static T Named<T>(this T element, string name) where T : FrameworkElement { element.Name = name; return element; }

        public static Grid GridOf(params UIElement[] children)
        {
            var g = new Grid();
            foreach (var c in children) g.Children.Add(c);
            return g;
        }

        /// <summary>
        /// Raises left button down, then up, at the same point, which is (0, 0) unless given.
        /// </summary>
        public static void Click(UIElement element, double x = 0, double y = 0)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(x, y)));
            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(x, y)));
        }

        /// <summary>
        /// Raises KeyDown only, with no KeyUp, and returns the arguments so a caller can check
        /// Handled.
        /// </summary>
        public static KeyEventArgs Key(UIElement element, Key key)
        {
            var e = new KeyEventArgs(key);
            element.RaiseEvent(UIElement.KeyDownEvent, e);
            return e;
        }

        /// <summary>
        /// Walks the visual tree depth first, yielding a match before its descendants and still
        /// searching below it.
        /// </summary>
        public static IEnumerable<T> Descendants<T>(DependencyObject root)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var c = VisualTreeHelper.GetChild(root, i);
                if (c is T) yield return (T)(object)c;
                foreach (var d in Descendants<T>(c)) yield return d;
            }
        }

        /// <summary>
        /// The cast throws if the named element is not a T.
        /// </summary>
        public static T Part<T>(FrameworkElement control, string name) { return (T)control.FindName(name); }
    }
}
