// Stands in for the C1.Silverlight base library's own CancelEventArgs and CancelEventHandler
// (the arguments of C1Window.Closing and of the grid's cancellable events).
namespace C1.Silverlight
{
    public partial class CancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }

    public delegate void CancelEventHandler(object sender, CancelEventArgs e);
}
