using System;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.ComponentModel.DataAnnotations;

using C1.Silverlight.Extended.PropertyGrid;
namespace C1.Silverlight.Extended
{
    /// <summary>
    /// Represents a Property Attribute.
    /// </summary>
    public class PropertyAttribute : MemberAttribute
    {
        /// <summary>
        /// Gets or set the index associated with this column. This index starts from 0.
        /// </summary>
        public int DisplayIndex { get; set; }

        /// <summary>
        /// Gets or set the minimum value of the property if inluded in attribute.
        /// </summary>
        public double MinimumValue { get; set; }

        /// <summary>
        /// Gets or set the maximum value of the property if inluded in attribute.
        /// </summary>
        public double MaximumValue { get; set; }

        /// <summary>
        /// Gets or set the default value of the property if included in attribute.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// Gets or set the editor for the property. An editor is a control used by the user to specify a value for a property.
        /// </summary>
        public ITypeEditorControl Editor { get; set; }

        /// <summary>
        /// Gets or set the format of the property value.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets the description of the property if included.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets the property status is read only or not.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets the inforamtion about property of Selected Object.
        /// </summary>
        public PropertyInfo PropertyInfo
        {
            // The PropertyInfo is resolved again on every access from the selected object's type
            // and MemberName. It is null until SelectedObject is set.
            get
            {
                if (SelectedObject != null)
                {
                    Type type = C1PropertyGrid.GetObjectType(SelectedObject);
                    return GetPropertyInfo(type, base.MemberName);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or set the data binding between the property and editor.
        /// </summary>
        public System.Windows.Data.Binding PropertyBinding { get; set; }

        /// <summary>
        /// Resolves a dotted path one segment at a time. For "Font.Size", "Font" is looked up on
        /// the target and "Size" on Font's property type.
        /// </summary>
        private PropertyInfo GetPropertyInfo(Type target, string path)
        {
            // A null target or an empty path gives null instead of throwing.
            if (target == null || string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (path.Contains("."))
            {
                string name = path.Substring(0, path.IndexOf("."));
                // The declared property type is used for the next segment, not the runtime value's
                // type.
                PropertyInfo info = target.GetProperty(name);
                return GetPropertyInfo(info?.PropertyType, path.Substring(path.IndexOf(".") + 1));
            }
            else
            {
                return target.GetProperty(path);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyAttribute"/> class.
        /// </summary>
        public PropertyAttribute()
        {
            // NaN marks a limit as unset. NumericEditor applies only limits that are not NaN.
            this.MinimumValue = double.NaN;
            this.MaximumValue = double.NaN;
            // Properties are shown unless an annotation says otherwise.
            this.Browsable = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyAttribute"/> class.
        /// </summary>
        internal PropertyAttribute(object selectedObject, PropertyInfo info) : this()
        {
            // With a null info the instance keeps only the constructor defaults and has no
            // SelectedObject or MemberName.
            if (info != null)
            {
                // SelectedObject and MemberName must both be set before SetAttributes, because
                // each attribute lookup goes through PropertyInfo, which needs both.
                this.SelectedObject = selectedObject;
                this.MemberName = info.Name;
                SetAttributes();               
            }
        }

        /// <summary>
        /// This method clones the property attribute provided in the parameter.
        /// </summary>
        /// <param name="attribute">Property attribute that should be taken as source to clone.</param>
        internal override void Merge(MemberAttribute attribute)
        {
            // The base copies the shared fields first. The property-specific ones are copied only
            // when the source is a PropertyAttribute.
            base.Merge(attribute);
            var attr = attribute as PropertyAttribute;
            if (attr != null)
            {
                this.MinimumValue = attr.MinimumValue;
                this.MaximumValue = attr.MaximumValue;
                this.DefaultValue = attr.DefaultValue;
                this.DisplayIndex = attr.DisplayIndex;
                // The editor and binding instances are shared with the source, not duplicated.
                this.Editor = attr.Editor;
                this.PropertyBinding = attr.PropertyBinding;
                this.Format = attr.Format;
                this.Description = attr.Description;
                this.ReadOnly = attr.ReadOnly;
            }
        }

        // This method used to set described custom attributes.
        private void SetAttributes()
        {
            // Display name
            if (this.GetAttribute<DisplayAttribute>() != null && this.GetAttribute<DisplayAttribute>().GetName() != null)
            {
                // Only a non-null name replaces the display name. Otherwise the member name set
                // earlier remains.
                this.DisplayName = this.GetAttribute<DisplayAttribute>().GetName();
            }

            // Index
            if (this.GetAttribute<DisplayAttribute>() != null)
            {               
                // Get position in grid
                this.DisplayIndex = this.GetAttribute<DisplayAttribute>().GetOrder() ?? -1;
            }

            // Format
            if (this.GetAttribute<DisplayFormatAttribute>() != null)
            {
                // The format string is taken as written. NumericEditor falls back to its own
                // default if applying it throws.
                this.Format = this.GetAttribute<DisplayFormatAttribute>().DataFormatString;
            }

            // Description
            if (this.GetAttribute<DisplayAttribute>() != null)
            {
                this.Description = this.GetAttribute<DisplayAttribute>().GetDescription();
            }

            // Default value
            if (this.GetAttribute<System.ComponentModel.DefaultValueAttribute>() != null)
            {
                this.DefaultValue = this.GetAttribute<System.ComponentModel.DefaultValueAttribute>().Value;
            }

            // Editor
            ITypeEditorControl editor;
            if (this.GetAttribute<EditorAttribute>() != null)
            {
                // A null EditorInstance leaves any existing editor in place.
                editor = this.GetAttribute<EditorAttribute>().EditorInstance;
                if (editor != null)
                {
                    this.Editor = editor;
                }
            }
            
            // Maximum value
            if (this.GetAttribute<MaximumValueAttribute>() != null)
            {
                // Limits are stored as double, so integral annotations become doubles here.
                this.MaximumValue = this.GetAttribute<MaximumValueAttribute>().MaximumValue;
            }

            // Minimum value
            if (this.GetAttribute<MinimumValueAttribute>() != null)
            {
                this.MinimumValue = this.GetAttribute<MinimumValueAttribute>().MinimumValue;
            }

            // Use custom Browseable attribute by default.
            if (this.GetAttribute<BrowsableAttribute>() != null)
            {
                // The custom BrowsableAttribute wins. The System.ComponentModel one is read only
                // when the custom one is absent.
                this.Browsable = this.GetAttribute<BrowsableAttribute>().Browsable;
            }

            // Set Browseable attribute of System.ComponentModel namespace if custom do not exists.
            else if (this.GetAttribute<System.ComponentModel.BrowsableAttribute>() != null)
            {
                this.Browsable = this.GetAttribute<System.ComponentModel.BrowsableAttribute>().Browsable;
            }

            // Category
            if (this.GetAttribute<System.ComponentModel.CategoryAttribute>() != null)
            {
                this.Category = this.GetAttribute<System.ComponentModel.CategoryAttribute>().Category;
            }

            // PropertyBinding 
            if (this.GetAttribute<PropertyBindingAttribute>() != null)
            {
                this.PropertyBinding = this.GetAttribute<PropertyBindingAttribute>().PropertyBinding;
            }

            // ReadOnly
            if (this.GetAttribute<System.ComponentModel.ReadOnlyAttribute>() != null)
            {
                this.ReadOnly = this.GetAttribute<System.ComponentModel.ReadOnlyAttribute>().IsReadOnly;
            }
        }

        // Used to return the custom attributes described in property of selected object.
        private T GetAttribute<T>()
        {
            // Each call resolves PropertyInfo again through its getter. Without a selected object
            // or member, every annotation reads as default(T), which is null for attribute types.
            if (this.PropertyInfo != null)
            {
                // Inherited attributes are included. If several match, only the first returned is
                // used.
                object[] attributes = this.PropertyInfo.GetCustomAttributes(typeof(T), true);
                if (attributes.Length > 0)
                {
                    return (T)attributes[0];
                }
                else
                    return default(T);
            }
            else
                return default(T);
        }
    }
}
