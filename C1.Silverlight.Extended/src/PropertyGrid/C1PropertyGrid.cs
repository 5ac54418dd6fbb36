using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// The property grid's members that its editors use: the editors on offer, the attributes
    /// describing properties and methods, and the type an object is shown as.
    /// </summary>
    public class C1PropertyGrid : Control
    {
        public C1PropertyGrid()
        {
            AvailableEditors = new ObservableCollection<ITypeEditorControl>();
            PropertyAttributes = new ObservableCollection<PropertyAttribute>();
            MethodAttributes = new ObservableCollection<MemberAttribute>();
        }

        public ObservableCollection<ITypeEditorControl> AvailableEditors { get; set; }

        public ObservableCollection<PropertyAttribute> PropertyAttributes { get; set; }

        public ObservableCollection<MemberAttribute> MethodAttributes { get; set; }

        /// <summary>
        /// The type whose properties are shown for the object: its runtime type.
        /// </summary>
        public static Type GetObjectType(object obj)
        {
            return obj == null ? null : obj.GetType();
        }
    }
}
