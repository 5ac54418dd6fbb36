// Stands in for C1.Silverlight.Anchor, the reference point C1Window.Position places a window by.
namespace C1.Silverlight
{
    public enum Anchor
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }
}
