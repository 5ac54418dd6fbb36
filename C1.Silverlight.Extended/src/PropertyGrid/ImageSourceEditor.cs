using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of ImageSource property.
    /// </summary>
    public class ImageSourceEditor : C1TextBoxBase, ITypeEditorControl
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
            // This is an exact type match, so properties declared as a subtype of ImageSource are
            // not handled here.
            return Property.PropertyInfo.PropertyType == typeof(ImageSource);
        }

        public virtual ITypeEditorControl Create()
        {
            return new ImageSourceEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            // This must be set before binding, because TextChanged handlers raise ValueChanged and
            // read it.
            _selectedProperty = property;
            // Setup the binding between the editor and the property being edited.
            this.BindEditor(TextBox.TextProperty, _selectedProperty, new ImageSourceValueConverter());
            // Every keystroke raises ValueChanged, not only a committed edit.
            this.TextChanged += this.ImageSourceEditor_TextChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            this.TextChanged -= this.ImageSourceEditor_TextChanged;
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void ImageSourceEditor_TextChanged(object sender, EventArgs e)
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
