// Stands in for the component library's C1.Silverlight.Dock (the side a window, pane or book half docks to).
namespace C1.Silverlight
{
    public enum Dock
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3
    }
}
