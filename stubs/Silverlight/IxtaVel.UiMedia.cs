// Stands in for the Silverlight path figures (System.Windows.Media.PathFigure, LineSegment and their
// collections) the IxtaVel library builds a drag marker from; kept as data, nothing is drawn.
namespace System.Windows.Media
{
    public sealed partial class PathGeometry
    {
        public PathFigureCollection Figures { get; set; }
    }

    public sealed partial class PathFigureCollection : PresentationFrameworkCollection<PathFigure>
    {
    }

    public sealed partial class PathFigure : DependencyObject
    {
        public PathFigure()
        {
            Segments = new PathSegmentCollection();
        }

        public Point StartPoint { get; set; }
        public PathSegmentCollection Segments { get; set; }
        public bool IsClosed { get; set; }
    }

    public abstract partial class PathSegment : DependencyObject
    {
    }

    public sealed partial class PathSegmentCollection : PresentationFrameworkCollection<PathSegment>
    {
    }

    public sealed partial class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }
}
