using System;
using System.Collections;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Data of a collection edit about to be written back: the list before and after; Cancel
    /// keeps the old list.
    /// </summary>
    public class CommitChangesEventsArgs : EventArgs
    {
        public bool Cancel { get; set; }

        public IList OldList { get; set; }

        public IList NewList { get; set; }
    }

    /// <summary>
    /// A collection edit of the named property.
    /// </summary>
    public class PropertyCommitChangesEventsArgs : CommitChangesEventsArgs
    {
        public string PropertyName { get; set; }
    }
}
