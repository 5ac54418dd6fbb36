using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of Uri type.
    /// </summary>
    public class UriEditor : C1TextBoxBase, ITypeEditorControl
    {
        /// <summary>
        /// Set by Attach. The ValueChanged event args read MemberName from it.
        /// </summary>
        private PropertyAttribute _selectedProperty;

        /// <summary>
        /// Returns a value indicating whether this object supports the property passed in.
        /// </summary>
        /// <param name="Property">The property to check.</param>
        /// <returns>
        /// True if the object supports the property.
        /// </returns>
        public virtual bool Supports(PropertyAttribute Property)
        {
            // This is an exact type match, so only properties declared as Uri use this editor.
            return Property.PropertyInfo.PropertyType == typeof(Uri);
        }

        /// <summary>
        /// Factory hook. Each edited property gets its own UriEditor instance.
        /// </summary>
        public virtual ITypeEditorControl Create()
        {
            return new UriEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            _selectedProperty = property;
            // Text is converted to and from Uri by UriValueConverter in both directions.
            this.BindEditor(TextBox.TextProperty, _selectedProperty, new UriValueConverter());
            // Every text change raises ValueChanged, including the text set by the initial binding
            // after subscription.
            this.TextChanged += this.UriEditor_TextChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            this.TextChanged -= this.UriEditor_TextChanged;
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void UriEditor_TextChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }
        
        /// <summary>
        /// Raises the <see cref="ValueChanged"/> event.
        /// </summary>
        protected void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                // The event argument carries the member name so listeners can locate the property
                // on the selected object.
                this.ValueChanged(this, new PropertyChangedEventArgs(this._selectedProperty.MemberName));
            }
        }
    }
}
