using System;
using System.Windows.Data;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// Names the editor a property grid uses for the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EditorAttribute : Attribute
    {
        public EditorAttribute(Type editorType)
        {
            EditorInstance = (ITypeEditorControl)Activator.CreateInstance(editorType);
        }

        public ITypeEditorControl EditorInstance { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class MaximumValueAttribute : Attribute
    {
        public MaximumValueAttribute(double maximumValue)
        {
            MaximumValue = maximumValue;
        }

        public double MaximumValue { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class MinimumValueAttribute : Attribute
    {
        public MinimumValueAttribute(double minimumValue)
        {
            MinimumValue = minimumValue;
        }

        public double MinimumValue { get; private set; }
    }

    /// <summary>
    /// Whether a property grid shows the property; read before the System.ComponentModel one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BrowsableAttribute : Attribute
    {
        public BrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public bool Browsable { get; private set; }
    }

    /// <summary>
    /// A binding path an editor uses instead of the property itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyBindingAttribute : Attribute
    {
        public PropertyBindingAttribute(string path)
        {
            PropertyBinding = new Binding(path);
        }

        public Binding PropertyBinding { get; private set; }
    }
}
