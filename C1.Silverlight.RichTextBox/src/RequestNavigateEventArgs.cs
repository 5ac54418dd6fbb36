using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using C1.Silverlight.RichTextBox.Documents;

namespace C1.Silverlight.RichTextBox
{
	/// <summary>
    /// Provides data for the Silverlight RequestNavigate event.
    /// </summary>
    public class RequestNavigateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RequestNavigateEventArgs" /> class.
        /// </summary>
        /// <param name="hyperlink">The hyperlink that navigation is requested on.</param>
        public RequestNavigateEventArgs(C1Hyperlink hyperlink)
        {
            // The hyperlink is stored as passed; this constructor does no null check.
            this.Hyperlink = hyperlink;
        }

        /// <summary>
        /// Gets the hyperlink that navigation is requested on.
        /// </summary>
        /// <value>The hyperlink that navigation is requested on.</value>
        public C1Hyperlink Hyperlink 
        {
            // The private setter means the hyperlink stays the one given to the constructor for
            // the whole life of the instance.
            get;
            private set;
        }
    }
}
