using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of type double.
    /// </summary>
    public class NumericEditor : C1NumericBox, ITypeEditorControl
    {
        /// <summary>
        /// Set by Attach. SetFormat and the ValueChanged event args read it.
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
            // Only Numeric properties supported.
            return Property.PropertyInfo.PropertyType.GetNonNullableType().IsNumeric();
        }

        /// <summary>
        /// Factory hook. Each edited property gets its own NumericEditor instance.
        /// </summary>
        public virtual ITypeEditorControl Create()
        {
            return new NumericEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            _selectedProperty = property;
            // Limits and format are applied before binding, so the first bound value is shown with
            // the final format and range.
            this.SetFormat();
            this.BindEditor(C1.Silverlight.C1NumericBox.ValueProperty, _selectedProperty, new NumericValueConverter());
            // The base box's own ValueChanged is subscribed. The editor's event of the same name
            // hides it, so base is needed here.
            base.ValueChanged += this.NumericEditor_ValueChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            base.ValueChanged -= this.NumericEditor_ValueChanged;
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void NumericEditor_ValueChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        /// <summary>
        /// The order matters. The annotated minimum is applied first and then raised to 0 when negative for
        /// unsigned integral types, so a uint property annotated with minimum -5 ends up with
        /// minimum 0. NaN means "not annotated" and leaves the box's current limits in place.
        /// </summary>
        private void SetFormat()
        {
            // Set minimum and maximum
            this.AllowNull = _selectedProperty.PropertyInfo.PropertyType.IsNullableType();
            if (!double.IsNaN(_selectedProperty.MinimumValue))
            {
                this.Minimum = _selectedProperty.MinimumValue;
            }
            if (_selectedProperty.PropertyInfo.PropertyType.GetNonNullableType().IsNumericIntegralUnsigned() && this.Minimum < 0)
            {
                this.Minimum = 0;
            }
            if (!double.IsNaN(_selectedProperty.MaximumValue))
            {
                this.Maximum = _selectedProperty.MaximumValue;
            }
            // The annotated format is kept only if assigning it does not throw. Otherwise the
            // type-based default below is used.
            bool displayFormatOk = false;
            if (!string.IsNullOrEmpty(_selectedProperty.Format))
            {
                try
                {
                    this.Format = _selectedProperty.Format;
                    displayFormatOk = true;
                }
                catch
                {
                }
            }
            if (!displayFormatOk)
            {
                // Non-integral types default to two decimals ("F2", 1.5 shows as 1.50). Integral
                // types use "F0", so 3 shows as 3.
                if (_selectedProperty.PropertyInfo.PropertyType.GetNonNullableType().IsNumericNonIntegral())
                {
                    this.Format = "F2";
                }
                else
                {
                    this.Format = "F0";
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="ValueChanged"/> event.
        /// </summary>
        protected void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new PropertyChangedEventArgs(this._selectedProperty.MemberName));
            }
        }
    }
}
