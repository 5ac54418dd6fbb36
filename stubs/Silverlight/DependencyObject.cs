// Stands in for the Silverlight runtime's dependency-property system (System.Windows): a plain value store with
// metadata defaults, change callbacks and binding expressions; no animation or style precedence beyond local > style > default.
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
    public delegate void DependencyPropertyChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);

    public partial class DependencyPropertyChangedEventArgs : EventArgs
    {
        public DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property; OldValue = oldValue; NewValue = newValue;
        }
        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public partial class PropertyMetadata
    {
        internal bool HasDefault;
        object _default;
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) { PropertyChangedCallback = propertyChangedCallback; }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) { DefaultValue = defaultValue; PropertyChangedCallback = propertyChangedCallback; }
        public object DefaultValue { get { return _default; } set { _default = value; HasDefault = true; } }
        public PropertyChangedCallback PropertyChangedCallback { get; set; }
    }

    public sealed partial class DependencyProperty
    {
        static readonly Dictionary<(Type, string), DependencyProperty> registry = new Dictionary<(Type, string), DependencyProperty>();
        public static readonly object UnsetValue = new NamedObject("DependencyProperty.UnsetValue");

        sealed class NamedObject { readonly string n; public NamedObject(string n) { this.n = n; } public override string ToString() { return n; } }

        DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
        {
            Name = name; PropertyType = propertyType; OwnerType = ownerType; Metadata = metadata; IsAttached = attached;
        }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        public bool IsAttached { get; private set; }
        internal PropertyMetadata Metadata;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        static DependencyProperty Add(DependencyProperty dp)
        {
            lock (registry) registry[(dp.OwnerType, dp.Name)] = dp;
            return dp;
        }

        internal object DefaultValue
        {
            get
            {
                if (Metadata != null && Metadata.HasDefault && Metadata.DefaultValue != null) return Metadata.DefaultValue;
                return PropertyType.IsValueType && !PropertyType.ContainsGenericParameters ? Activator.CreateInstance(PropertyType) : null;
            }
        }

        /// <summary>Stand-in lookup: the property registered under this name by the type or its bases (owner+name key).</summary>
        public static DependencyProperty FromName(Type ownerType, string name)
        {
            for (Type t = ownerType; t != null; t = t.BaseType)
            {
                // makes sure static registrations of t have run
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                DependencyProperty dp;
                lock (registry) if (registry.TryGetValue((t, name), out dp)) return dp;
            }
            return null;
        }

        public override string ToString() { return OwnerType.Name + "." + Name; }
    }

    public abstract partial class DependencyObject
    {
        internal sealed class Entry
        {
            public object Local = DependencyProperty.UnsetValue;
            public object Style = DependencyProperty.UnsetValue;
            public BindingExpressionBase Expression;
        }

        readonly Dictionary<DependencyProperty, Entry> values = new Dictionary<DependencyProperty, Entry>();
        internal event Action<DependencyObject, DependencyProperty> AnyPropertyChanged;

        protected DependencyObject() { }

        public Dispatcher Dispatcher { get { return Dispatcher.Main; } }

        public object GetValue(DependencyProperty dp)
        {
            if (dp == null) throw new ArgumentNullException("dp");
            Entry e;
            if (values.TryGetValue(dp, out e))
            {
                if (e.Local != DependencyProperty.UnsetValue) return e.Local;
                if (e.Style != DependencyProperty.UnsetValue) return e.Style;
            }
            return GetDefaultValue(dp);
        }

        internal virtual object GetDefaultValue(DependencyProperty dp) { return dp.DefaultValue; }

        /// <summary>
        /// Silverlight throws on a call from a thread other than the UI thread, and throws
        /// ArgumentException for a value that does not fit the property's type. This stub checks
        /// neither and stores the value as given.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            if (dp == null) throw new ArgumentNullException("dp");
            if (value == DependencyProperty.UnsetValue) { ClearValue(dp); return; }
            Entry e = GetEntry(dp);
            if (e.Expression != null)
            {
                var be = e.Expression as BindingExpression;
                if (be != null && be.ParentBinding.Mode == BindingMode.TwoWay)
                {
                    SetEffective(dp, e, value, false); // the expression hears the change and writes it back
                    return;
                }
                e.Expression.Detach();
                e.Expression = null;
            }
            SetEffective(dp, e, value, false);
        }

        /// <summary>Sets the value a binding expression carries without removing the expression.</summary>
        internal void SetExpressionValue(DependencyProperty dp, object value)
        {
            SetEffective(dp, GetEntry(dp), value, false);
        }

        internal void SetStyleValue(DependencyProperty dp, object value)
        {
            SetEffective(dp, GetEntry(dp), value, true);
        }

        Entry GetEntry(DependencyProperty dp)
        {
            Entry e;
            if (!values.TryGetValue(dp, out e)) values[dp] = e = new Entry();
            return e;
        }

        void SetEffective(DependencyProperty dp, Entry e, object value, bool style)
        {
            object old = GetValue(dp);
            if (style) e.Style = value; else e.Local = value;
            OnValueStored(dp, old, GetValue(dp));
        }

        void OnValueStored(DependencyProperty dp, object old, object now)
        {
            if (Equals(old, now)) return;
            var md = dp.Metadata;
            if (md != null && md.PropertyChangedCallback != null)
                md.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(dp, old, now));
            OnPropertyChangedCore(dp, old, now);
            var h = AnyPropertyChanged;
            if (h != null) h(this, dp);
        }

        internal virtual void OnPropertyChangedCore(DependencyProperty dp, object oldValue, object newValue) { }

        public void ClearValue(DependencyProperty dp)
        {
            Entry e;
            if (!values.TryGetValue(dp, out e)) return;
            if (e.Expression != null) { e.Expression.Detach(); e.Expression = null; }
            object old = GetValue(dp);
            e.Local = DependencyProperty.UnsetValue;
            OnValueStored(dp, old, GetValue(dp));
        }

        internal void ClearStyleValue(DependencyProperty dp)
        {
            Entry e;
            if (!values.TryGetValue(dp, out e) || e.Style == DependencyProperty.UnsetValue) return;
            object old = GetValue(dp);
            e.Style = DependencyProperty.UnsetValue;
            OnValueStored(dp, old, GetValue(dp));
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            Entry e;
            if (!values.TryGetValue(dp, out e)) return DependencyProperty.UnsetValue;
            if (e.Expression != null) return e.Expression;
            return e.Local;
        }

        internal BindingExpressionBase GetExpression(DependencyProperty dp)
        {
            Entry e;
            return values.TryGetValue(dp, out e) ? e.Expression : null;
        }

        internal void SetExpression(DependencyProperty dp, BindingExpressionBase expr)
        {
            Entry e = GetEntry(dp);
            if (e.Expression != null) e.Expression.Detach();
            e.Expression = expr;
        }

        internal IEnumerable<BindingExpressionBase> Expressions
        {
            get
            {
                var list = new List<BindingExpressionBase>();
                foreach (var e in values.Values) if (e.Expression != null) list.Add(e.Expression);
                return list;
            }
        }
    }
}
