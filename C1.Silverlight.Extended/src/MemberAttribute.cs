using System;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// Represents a Member Attribute.
    /// </summary>
    public class MemberAttribute
    {
        /// <summary>
        /// Backing field, so setting MemberName can also fill in DisplayName.
        /// </summary>
        private string _memberName;

        /// <summary>
        /// Set or Gets a value that allows the developer to store object that can be used in custom editors.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Gets or sets the display name for the property, event, or public void method that takes no arguments stored in this attribute.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Set or Gets a value that determines whether the property will be displayed or not.
        /// </summary>
        public bool Browsable { get; set; }

        /// <summary>
        /// Set or Gets the object whose property grid is being used.
        /// </summary>
        public object SelectedObject { get; internal set; }

        /// <summary>
        /// Gets the name of the property whose information is stored in this attribute.
        /// </summary>
        public string MemberName
        {
            get { return _memberName; }
            // DisplayName defaults to the member name only when it is still empty. An explicit
            // display name set earlier is kept.
            set 
            {
                _memberName = value;
                if (string.IsNullOrEmpty(DisplayName))
                {
                    DisplayName = value;
                }
            }
        }

        /// <summary>
        /// Gets the name of the category that, by default, is used to group this member in the display of the PropertyGrid when grouped by category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// This method clones the member attribute provided in the parameter.
        /// </summary>
        /// <param name="attribute">Member attribute that should be taken as source to clone.</param>
        internal virtual void Merge(MemberAttribute attribute)
        {
            // A null source leaves this instance unchanged.
            if (attribute != null)
            {
                // DisplayName is copied before MemberName, so the MemberName setter sees a
                // non-empty name and keeps it. The setter only falls back to the member name when
                // the source's DisplayName is empty.
                this.DisplayName = attribute.DisplayName;
                this.MemberName = attribute.MemberName;
                this.Browsable = attribute.Browsable;
                this.Category = attribute.Category;
                this.Tag = attribute.Tag;
            }
        }
    }
}
