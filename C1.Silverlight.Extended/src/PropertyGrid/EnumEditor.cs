using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of enums type properties.
    /// </summary>
    public class EnumEditor : C1ComboBox, ITypeEditorControl
    {
        /// <summary>
        /// Set by Attach. LoadValues and the EnumValueConverter constructor both read the property
        /// type from it.
        /// </summary>
        internal PropertyAttribute _selectedProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumEditor"/> class.
        /// </summary>
        public EnumEditor()
        {
            this.HorizontalContentAlignment = HorizontalAlignment.Left; // Align the text and image to the left.
        }

        /// <summary>
        /// Returns a value indicating whether this object supports the property passed in.
        /// </summary>
        /// <param name="Property">The property to check.</param>
        /// <returns>
        /// True if the object supports the property.
        /// </returns>
        public virtual bool Supports(PropertyAttribute Property)
        {
            // Only Enum properties supported.
            return Property.PropertyInfo.PropertyType.GetNonNullableType().IsEnum;
        }

        public virtual ITypeEditorControl Create()
        {
            return new EnumEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            // This must be assigned before LoadValues and before the converter is created, because
            // both read its PropertyInfo.
            _selectedProperty = property;
            // Items are filled before binding, because the converter looks the current value up in
            // Items by name.
            this.LoadValues();
            // Setup the binding between the editor and the property being edited.
            this.BindEditor(C1.Silverlight.C1ComboBox.SelectedItemProperty, _selectedProperty, new EnumValueConverter(this));
            this.SelectedItemChanged += this.OnSelectionChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            this.SelectedItemChanged -= this.OnSelectionChanged;
            // The items are cleared so a later Attach, possibly for a different enum, does not
            // append names to a stale list.
            this.Items.Clear();
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        private void LoadValues()
        {
            if (_selectedProperty.PropertyInfo.PropertyType.IsNullableType())
            {
                // For Nullable<T> a single-space entry is added first. It stands for "no value":
                // it fails Enum.Parse in ConvertBack, which then yields null.
                this.Items.Add(" ");
            }
            // GetFields returns the public fields only: the enum's named constants and the special
            // instance field value__.
            foreach (FieldInfo field in _selectedProperty.PropertyInfo.PropertyType.GetNonNullableType().GetFields())
            {
                // Skips the special value__ field so only constant names are listed.
                if (!field.IsSpecialName)
                {
                    this.Items.Add(field.Name);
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

    /// <summary>
    /// Converts between an enum value and its name string held in the editor's Items.
    /// </summary>
    internal class EnumValueConverter : IValueConverter
    {
        private Type _enumType;
        private EnumEditor _enumEditor;

        public EnumValueConverter(EnumEditor enumEditor)
        {
            this._enumType = enumEditor._selectedProperty.PropertyInfo.PropertyType.GetNonNullableType();
            _enumEditor = enumEditor;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // The value is looked up by its ToString name. A combined flags value such as "A, B",
            // or a number with no name, is not in the list, so nothing is selected.
            int index = _enumEditor.Items.IndexOf(value.ToString());
            if (index < 0)
            {
                return null;
            }

            // Returns the string instance from Items so that the selected item equals a list
            // entry.
            return _enumEditor.Items[index] as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Parsing ignores case. A value that is not a string passes null here, which
                // throws and is caught, as is the blank entry for nullable enums.
                return Enum.Parse(this._enumType, value as string, true);
            }
            catch
            {
                // Any parse failure writes null back to the property.
                return null;
            }
        }
    }
}
