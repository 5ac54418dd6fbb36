using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// Both IsInside overloads do the same test; only the receiver differs, so either reads
    /// naturally at the call site.
    /// </summary>
    public static class Extenders
    {
        /// <summary>
        /// Determines whether the specified element is inside [the specified point, element].
        /// </summary>
        /// <param name="location">The global point.</param>
        /// <param name="element">The UIElement we're checking to see if the global point is within its boundaries.</param>
        /// <returns>
        /// 	<c>true</c> if the mouse location is within the boundaries of a particular UIElement; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInside(this GlobalCursorPoint location, UIElement element)
        {
            // Edges count as inside: with RenderSize 100x40, points (0,0) and (100,40) both return
            // true.
            Point p = location.GetPoint(element);
            // See if the x-coordinate is within the element's ActualWidth
            // and if the y-coordinate is within the element's ActualHeight.
            // Return true if the point is found to be within these boundaries;
            // otherwise false.
            return ((p.X >= 0) && (p.X <= element.RenderSize.Width) &&
                    (p.Y >= 0) && (p.Y <= element.RenderSize.Height));
        }
        /// <summary>
        /// Determines whether [the specified location, element] is inside.
        /// </summary>
        /// <param name="element">The UIElement we're checking to see if the global point is within its boundaries.</param>
        /// <param name="location">The global point.</param>
        /// <returns>
        /// 	<c>true</c> if [the specified element, location] is inside; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInside(this UIElement element, GlobalCursorPoint location)
        {
            // RenderSize is zero before layout, so only the origin counts as inside until the
            // element has been measured.
            Point p = location.GetPoint(element);
            // See if the x-coordinate is within the element's ActualWidth
            // and if the y-coordinate is within the element's ActualHeight.
            // Return true if the point is found to be within these boundaries;
            // otherwise false.
            return ((p.X >= 0) && (p.X <= element.RenderSize.Width) &&
                    (p.Y >= 0) && (p.Y <= element.RenderSize.Height));
        }

    }
}
