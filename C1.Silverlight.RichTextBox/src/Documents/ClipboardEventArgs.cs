using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.RichTextBox.Documents
{
    /// <summary>
    /// Provides data for the Silverlight Cut, Copy, Paste events.
    /// </summary>
    public class ClipboardEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance was handled or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance was handled; otherwise, <c>false</c>.
        /// </value>
        public bool Handled
        {
            // Handled starts as false, the default for a bool, until a handler sets it to true.
            get;
            set;
        }
    }
}
