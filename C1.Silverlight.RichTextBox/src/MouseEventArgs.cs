using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.RichTextBox
{
    /// <summary>
    /// Provides data for the Silverlight DragMove event.
    /// </summary>
    public class TextDragMoveEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the position where dragging should be performed.
        /// </summary>
        public Documents.C1TextPointer Position
        {
            // The setter is public, so a handler can move the drag target to a different position.
            get;
            set;
        }
    }

    /// <summary>
    /// Provides data for the Silverlight Drop event.
    /// </summary>
    public class TextDropEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the position where dropping should be performed.
        /// </summary>
        public Documents.C1TextPointer Position
        {
            // The position is fixed by the constructor, so handlers can read it but not redirect
            // the drop.
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the value indicating whether this instance was handled or not.
        /// </summary>
        public bool Handled
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor is internal, so only this assembly raises drop events and always
        /// supplies the position.
        /// </summary>
        internal TextDropEventArgs(Documents.C1TextPointer position)
        {
            this.Position = position;
        }
    }
}
