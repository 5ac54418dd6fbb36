using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.ComponentModel;
using System.Reflection;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Control that support editing of color theme.
    /// </summary>
    public class ColorPaletteEditor : C1ComboBox, ITypeEditorControl
    {
        /// <summary>
        /// Set by Attach before anything reads it. The converter and the ValueChanged event args
        /// both depend on it being non-null.
        /// </summary>
        internal PropertyAttribute _selectedProperty;
             
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteEditor"/> class.
        /// </summary>
        public ColorPaletteEditor()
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
            // Only ColorPalette properties supported.
            return Property.PropertyInfo.PropertyType == typeof(ColorPalette);
        }

        /// <summary>
        /// Factory hook. The grid asks a prototype editor for a fresh instance, so each edited
        /// property gets its own control.
        /// </summary>
        public virtual ITypeEditorControl Create()
        {
            return new ColorPaletteEditor();
        }

        /// <summary>
        /// This method associates the editor instance with the property being edited.
        /// </summary>
        /// <param name="property">The property that is being edited.</param>
        public virtual void Attach(PropertyAttribute property)
        {
            // This must be stored before LoadValues and before the converter is built, because the
            // ColorPaletteConverter constructor reads the property type from it.
            _selectedProperty = property;
            // The items must exist before the binding is set up. The converter maps the bound
            // value onto one of these item instances, and FindPalette returns null while the list
            // is empty.
            LoadValues();
            // Setup the binding between the editor and the property being edited.
            this.BindEditor(ColorPaletteEditor.SelectedItemProperty, _selectedProperty, new ColorPaletteConverter(this));
            // The handler is attached after binding, so the initial selection made by the binding
            // does not raise ValueChanged.
            this.SelectedItemChanged += this.OnSelectionChanged;
        }

        /// <summary>
        /// Removes event association with selected property.
        /// </summary>      
        /// <param name="property">selected property.</param>
        public virtual void Detach(PropertyAttribute property)
        {
            // Only the handler is removed. The palette items loaded by Attach stay in the list.
            this.SelectedItemChanged -= this.OnSelectionChanged;
        }

        /// <summary>
        /// Event handler that is triggered when the selected value has changed. Value changed event is raised.
        /// </summary>
        public event PropertyChangedEventHandler ValueChanged;

        private void LoadValues()
        {
            // Each item is a ColorPalette object, so the combo shows its ThemeName rather than the
            // object's ToString.
            this.DisplayMemberPath = "ThemeName";
            this.Items.Clear();
            // One palette per Office2007ColorTheme value, in the order the enum values are
            // returned.
            foreach (Office2007ColorTheme theme in Extensions.GetEnumValues<Office2007ColorTheme>(typeof(Office2007ColorTheme)))
            {
                var colorPalette = ColorPalette.GetColorPalette(theme);
                this.Items.Add(colorPalette);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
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
                // The event argument carries the member name, not the display name, so listeners
                // can find the property on the selected object.
                this.ValueChanged(this, new PropertyChangedEventArgs(this._selectedProperty.MemberName));
            }
        }

        /// <summary>
        /// Matching is by ThemeName with ordinal, case-sensitive Equals. A null or empty name
        /// returns null instead of matching anything.
        /// </summary>
        internal ColorPalette FindPalette(string paletteName)
        {
            if (string.IsNullOrEmpty(paletteName))
            {
                return null;
            }
            // The result is the instance held in Items, not the caller's object. The combo can
            // only select an object that is actually in its list.
            return this.Items.FirstOrDefault(p => ((ColorPalette)p).ThemeName.Equals(paletteName)) as ColorPalette;
        }
    }

    /// <summary>
    /// Maps the bound ColorPalette onto the matching item instance in the editor's list. Palette
    /// objects created elsewhere never equal an item by reference, so they need this lookup.
    /// </summary>
    internal class ColorPaletteConverter : IValueConverter
    {
        private Type _propertyType;
        private ColorPaletteEditor _colorPaletteEditor;

        public ColorPaletteConverter(ColorPaletteEditor colorPaletteEditor)
        {
            // Reads the editor's _selectedProperty, so the editor must already be attached when
            // this converter is built.
            this._propertyType = colorPaletteEditor._selectedProperty.PropertyInfo.PropertyType.GetNonNullableType();
            _colorPaletteEditor = colorPaletteEditor;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as ColorPalette;
            if (item == null)
            {
                // A value that is not a ColorPalette, including null, clears the selection.
                return null;
            }
            return _colorPaletteEditor.FindPalette(item.ThemeName);
        }

        /// <summary>
        /// The selected item is already a ColorPalette from the list, so it is written back
        /// unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
