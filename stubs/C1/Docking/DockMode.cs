// Stands in for C1.Silverlight.Docking.DockMode: how a dock pane is shown.
namespace C1.Silverlight.Docking
{
    public enum DockMode
    {
        Docked,
        Floating,
        Sliding,
        Hidden
    }
}
