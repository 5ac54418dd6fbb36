using System;

namespace C1.Silverlight.Extended
{
    public class ChangingPropertyBoxEventArgs : EventArgs
    {
    }

    public class CategoryContainerChangedEventArgs : EventArgs
    {
    }

    public class PropertyBoxChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A page of a book, as the book transitions turn it.
    /// </summary>
    public class C1BookItem : System.Windows.Controls.ContentControl
    {
    }
}
