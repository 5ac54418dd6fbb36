// Stands in for C1.Silverlight.SourcedEventArgs (event arguments naming the element an event is about)
// and C1.Silverlight.C1TabItemCloseOptions (which tab items show a close button).
using System;

namespace C1.Silverlight
{
    public partial class SourcedEventArgs : EventArgs
    {
        public SourcedEventArgs(object source)
        {
            Source = source;
        }

        public object Source { get; private set; }
    }

    public enum C1TabItemCloseOptions
    {
        None,
        OnlyActive,
        AllItems
    }
}
