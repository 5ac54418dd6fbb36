using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


namespace IxtaVel.Common
{
    /// <summary>
    /// This class encapsulates the concept of a cursor point as a coordinate in a
    /// particular UIElement. It provides the ability to test if a point is within
    /// the bounds of a particular UIElement, and it provides the ability to test
    /// if a cursor's global location is within a particular UIElement.
    /// </summary>
    public class GlobalCursorPoint
    {
        /// <summary>
        /// Gets the source element.
        /// </summary>
        /// <value>The source element.</value>
        public UIElement SourceElement { get; private set; }
        /// <summary>
        /// Sources the point.
        /// </summary>
        /// <value>The source point.</value>
        public Point SourcePoint { get; protected set; }

        /// <summary> 
        /// Constructs a global cursor point based off of a source UIElement object
        /// and a location in the UIElement.
        /// </summary>
        /// <param name="source">The source UIElement in which the location was found.</param>
        /// <param name="location">The point found in the source UIElement -- relative to the
        /// source UIElement.</param>
        public GlobalCursorPoint(UIElement source, Point location)
        {
            SourceElement = source;
            SourcePoint = location;
        }
        /// <summary>
        /// Constructs a global cursor point based off of MouseEventArgs thrown
        /// by a MouseMove event.
        /// </summary>
        /// <param name="args">Arguments thrown by a MouseMove event.</param>
        public GlobalCursorPoint(MouseEventArgs args)
        {
            // The cast throws when OriginalSource is not a UIElement; only a null source falls
            // back to the root visual.
            SourceElement = (UIElement)args.OriginalSource;
            if (SourceElement == null)
            {
                SourceElement = Application.Current.RootVisual;
            }
            try
            {
                // GetPosition can throw; the catch falls back to the element origin so the
                // constructor never fails on it.
                SourcePoint = args.GetPosition(SourceElement);
            }
            catch
            {
                SourcePoint = new Point(0, 0);
            }
        }
        /// <summary>
        /// Helper method to get the current global point in a particular UIElement.
        /// </summary>
        /// <param name="target">The UI element in which we want to transform the global
        /// point.</param>
        /// <returns>The global point transformed into the target UIElement.</returns>
        public virtual Point GetPoint(UIElement target)
        {
            try
            {
                // Same element needs no transform, which also avoids the exception path.
                if (SourceElement == target) return SourcePoint;
                // TransformToVisual throws when the two elements share no visual tree.
                return SourceElement.TransformToVisual(target).Transform(SourcePoint);
            }
            catch
            {
                // NaN fails every comparison, so IsInside returns false for a point that could not
                // be mapped.
                return new Point(double.NaN, double.NaN);
            }
        }
    }
}
