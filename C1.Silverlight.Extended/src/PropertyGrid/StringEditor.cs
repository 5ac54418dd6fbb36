using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of type string.
    /// </summary>
    public class StringEditor : C1TextBoxBase, ITypeEditorControl
    {
        /// <summary>
        /// Set by Attach. The ValueChanged event args read MemberName from it.
        /// </summary>
        internal PropertyAttribute _selectedProperty;

        /// <summary>
        /// Returns a value indicating whether this object supports the property passed in.
        /// </summary>
        /// <param name="Property">The property to check.</param>
        /// <returns>
        /// True if the object supports the property.
        /// </returns>
        public virtual bool Supports(PropertyAttribute Property)
        {
            // Only String properties supported.
            return Property.PropertyInfo.PropertyType == typeof(string);
        }

        /// <summary>
        /// Factory hook. Each edited string property gets its own StringEditor instance.
        /// </summary>
        public virtual ITypeEditorControl Create()
        {
            return new StringEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            // This must be assigned before binding, because the converter is built from its
            // property type.
            _selectedProperty = property;
            // Setup the binding between the editor and the property being edited.
            if (property.PropertyInfo.PropertyType == typeof(System.Windows.Thickness))
            {
                this.BindEditor(C1TextBoxBase.C1TextProperty, _selectedProperty, new ThicknessConverter());
            }
            else
            {
                // The converter receives the non-nullable type, so Nullable<T> is handled as T.
                this.BindEditor(C1TextBoxBase.C1TextProperty, _selectedProperty, new StringValueConverter(_selectedProperty.PropertyInfo.PropertyType.GetNonNullableType()));
            }
            // Every text change raises ValueChanged, not only a committed edit.
            this.TextChanged += this.StringEditor_TextChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            this.TextChanged -= this.StringEditor_TextChanged;
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void StringEditor_TextChanged(object sender, EventArgs e)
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
