// Stands in for the component library's generic property-change arguments (C1.Silverlight).
using System;

namespace C1.Silverlight
{
    public partial class PropertyChangedEventArgs<T> : EventArgs
    {
        public T OldValue { get; set; }
        public T NewValue { get; set; }
    }

    public partial class PropertyChangingEventArgs<T> : PropertyChangedEventArgs<T>
    {
        public bool Cancel { get; set; }
    }
}
