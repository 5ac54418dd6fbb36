// Stands in for the Silverlight runtime's data binding (System.Windows.Data): Binding, BindingExpression and a small
// engine. A binding resolves Source / ElementName / RelativeSource / DataContext, walks a dotted path over dependency
// and CLR properties (listening to DP changes and INotifyPropertyChanged), applies the converter and sets the target at
// once; TwoWay writes target changes back. An unresolved path gives the fallback, never an exception.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;

namespace System.Windows.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }
    public enum UpdateSourceTrigger { Default = 0, PropertyChanged = 1, Explicit = 3 }
    public enum RelativeSourceMode { TemplatedParent = 1, Self = 2, FindAncestor = 3 }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public partial class RelativeSource
    {
        public RelativeSource() { }
        public RelativeSource(RelativeSourceMode mode) { Mode = mode; }
        public RelativeSourceMode Mode { get; set; }
        public Type AncestorType { get; set; }
    }

    public abstract partial class BindingBase
    {
        public object FallbackValue { get; set; } = DependencyProperty.UnsetValue;
        public object TargetNullValue { get; set; }
        public string StringFormat { get; set; }
    }

    public partial class Binding : BindingBase
    {
        public Binding() { }
        public Binding(string path) { Path = new PropertyPath(path ?? ""); }
        public PropertyPath Path { get; set; }
        public object Source { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public CultureInfo ConverterCulture { get; set; }
        /// <summary>
        /// This stub stores UpdateSourceTrigger but never reads it, so a TwoWay binding writes back
        /// on every target change. Silverlight waits for an explicit UpdateSource call under
        /// Explicit, and for TextBox.Text under Default it waits for loss of focus.
        /// </summary>
        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }
        public bool ValidatesOnExceptions { get; set; }
        /// <summary>
        /// This stub never reads ValidatesOnDataErrors or ValidatesOnNotifyDataErrors, so
        /// IDataErrorInfo and INotifyDataErrorInfo sources report no errors here. Silverlight
        /// checks these interfaces when the flags are set.
        /// </summary>
        public bool ValidatesOnDataErrors { get; set; }
        public bool ValidatesOnNotifyDataErrors { get; set; } = true;
        public bool NotifyOnValidationError { get; set; }
    }

    public partial class BindingExpressionBase
    {
        internal virtual void Detach() { }
        internal virtual void OnDataContextChanged() { }
    }


    public sealed partial class BindingExpression : BindingExpressionBase
    {
        readonly DependencyObject target;
        readonly DependencyProperty property;
        readonly List<Action> unhooks = new List<Action>();
        object leafOwner;
        string leafName;
        bool updating;
        bool detached;

        internal BindingExpression(DependencyObject target, DependencyProperty dp, Binding binding)
        {
            this.target = target; property = dp; ParentBinding = binding;
        }

        public Binding ParentBinding { get; private set; }
        public object DataItem { get; private set; }
        /// <summary>Stand-in: the target the expression writes to.</summary>
        internal DependencyObject Target { get { return target; } }

        internal void Attach()
        {
            if (ParentBinding.Mode == BindingMode.TwoWay) target.AnyPropertyChanged += OnTargetChanged;
            Refresh();
        }

        internal override void Detach()
        {
            detached = true;
            Unhook();
            target.AnyPropertyChanged -= OnTargetChanged;
        }

        void Unhook() { foreach (var u in unhooks) u(); unhooks.Clear(); }

        internal override void OnDataContextChanged()
        {
            var b = ParentBinding;
            if (b.Source == null && b.ElementName == null && b.RelativeSource == null) Refresh();
        }

        object ResolveSource()
        {
            var b = ParentBinding;
            if (b.Source != null) return b.Source;
            var fe = target as FrameworkElement;
            if (b.ElementName != null) return fe == null ? null : fe.FindName(b.ElementName);
            if (b.RelativeSource != null)
            {
                if (b.RelativeSource.Mode == RelativeSourceMode.Self) return target;
                if (b.RelativeSource.Mode == RelativeSourceMode.TemplatedParent) return fe == null ? null : fe.TemplatedParent;
                for (var p = fe == null ? null : (fe.VisualParent ?? fe.Parent); p != null; p = (p as UIElement) != null ? (((UIElement)p).VisualParent ?? (p as FrameworkElement)?.Parent) : null)
                    if (b.RelativeSource.AncestorType != null && b.RelativeSource.AncestorType.IsInstanceOfType(p)) return p;
                return null;
            }
            if (property == FrameworkElement.DataContextProperty)
            {
                var parent = fe == null ? null : (fe.VisualParent ?? fe.Parent) as FrameworkElement;
                return parent == null ? null : parent.DataContext;
            }
            return fe != null ? fe.DataContext : null;
        }

        internal void Refresh()
        {
            if (detached || updating) return;
            Unhook();
            object src = ResolveSource();
            DataItem = src;
            string path = ParentBinding.Path == null ? "" : ParentBinding.Path.Path ?? "";
            object value;
            bool ok = Walk(src, path, out value);
            if (ParentBinding.Mode == BindingMode.OneTime) Unhook();
            object result;
            if (!ok) result = ParentBinding.FallbackValue;
            else
            {
                if (value == null && ParentBinding.TargetNullValue != null) value = ParentBinding.TargetNullValue;
                result = ConvertValue(value);
            }
            updating = true;
            try { target.SetExpressionValue(property, result == DependencyProperty.UnsetValue ? property.DefaultValue : result); }
            finally { updating = false; }
        }

        object ConvertValue(object value)
        {
            var b = ParentBinding;
            // With no ConverterCulture, this stub uses the thread's current culture. Silverlight
            // takes the culture from the Language of the binding target instead.
            var culture = b.ConverterCulture ?? CultureInfo.CurrentCulture;
            if (b.Converter != null) value = b.Converter.Convert(value, property.PropertyType, b.ConverterParameter, culture);
            if (value == DependencyProperty.UnsetValue) return value;
            if (b.StringFormat != null && value != null)
                value = string.Format(culture, b.StringFormat.Contains("{") ? b.StringFormat : "{0:" + b.StringFormat + "}", value);
            try { return Markup.XamlValueConverter.ConvertTo(value, property.PropertyType); }
            catch (Exception) { return DependencyProperty.UnsetValue; }
        }

        bool Walk(object src, string path, out object value)
        {
            value = src;
            leafOwner = null; leafName = null;
            if (src == null) return false;
            var parts = PropertyPathWalker.Split(path);
            object cur = src;
            for (int i = 0; i < parts.Count; i++)
            {
                if (cur == null) { value = null; return false; }
                string name = parts[i];
                Hook(cur, name);
                if (i == parts.Count - 1) { leafOwner = cur; leafName = name; }
                bool found;
                cur = PropertyPathWalker.GetMember(cur, name, out found);
                if (!found) { value = null; return false; }
            }
            value = cur;
            return true;
        }

        void Hook(object owner, string name)
        {
            var d = owner as DependencyObject;
            var dp = d == null ? null : PropertyPathWalker.FindDP(d.GetType(), name);
            if (dp != null)
            {
                Action<DependencyObject, DependencyProperty> h = (o, p) => { if (p == dp) Refresh(); };
                d.AnyPropertyChanged += h;
                unhooks.Add(() => d.AnyPropertyChanged -= h);
                return;
            }
            var npc = owner as INotifyPropertyChanged;
            if (npc != null)
            {
                string clr = PropertyPathWalker.MemberName(name);
                PropertyChangedEventHandler h = (s, e) => { if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == clr) Refresh(); };
                npc.PropertyChanged += h;
                unhooks.Add(() => npc.PropertyChanged -= h);
            }
        }

        void OnTargetChanged(DependencyObject d, DependencyProperty dp)
        {
            if (dp == property && !updating) UpdateSourceFromTarget();
        }

        internal void UpdateSourceFromTarget()
        {
            if (detached || leafOwner == null || updating) return;
            var b = ParentBinding;
            object v = target.GetValue(property);
            updating = true;
            try
            {
                Type leafType = PropertyPathWalker.MemberType(leafOwner, leafName) ?? typeof(object);
                if (b.Converter != null) v = b.Converter.ConvertBack(v, leafType, b.ConverterParameter, b.ConverterCulture ?? CultureInfo.CurrentCulture);
                if (v == DependencyProperty.UnsetValue) return;
                v = Markup.XamlValueConverter.ConvertTo(v, leafType);
                PropertyPathWalker.SetMember(leafOwner, leafName, v);
            }
            catch (Exception ex)
            {
                // In this stub a failed write-back only raises BindingValidationError, and only
                // when both flags are set. Silverlight, with ValidatesOnExceptions alone, also
                // adds the error to Validation.Errors and changes the element's validation state;
                // this stub does neither.
                var fe = target as FrameworkElement;
                if (b.ValidatesOnExceptions && b.NotifyOnValidationError && fe != null)
                    fe.RaiseEvent(FrameworkElement.BindingValidationErrorEvent, new ValidationErrorEventArgs(ValidationErrorEventAction.Added, new ValidationError(ex)));
            }
            finally { updating = false; }
        }
    }

    public static partial class BindingOperations
    {
        public static BindingExpressionBase SetBinding(DependencyObject target, DependencyProperty dp, BindingBase binding)
        {
            if (target == null) throw new ArgumentNullException("target");
            if (dp == null) throw new ArgumentNullException("dp");
            var b = binding as Binding;
            if (b == null) throw new ArgumentNullException("binding");
            var expr = new BindingExpression(target, dp, b);
            target.SetExpression(dp, expr);
            expr.Attach();
            return expr;
        }
    }

    /// <summary>Walks binding paths: dotted names, (Owner.Property) attached names, and [index] steps.</summary>
    internal static partial class PropertyPathWalker
    {
        internal static List<string> Split(string path)
        {
            var parts = new List<string>();
            if (string.IsNullOrEmpty(path) || path == ".") return parts;
            int depth = 0, start = 0;
            for (int i = 0; i < path.Length; i++)
            {
                char c = path[i];
                if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']') depth--;
                else if (c == '.' && depth == 0) { Add(parts, path.Substring(start, i - start)); start = i + 1; }
                if (c == '[' && depth == 1 && i > start) { Add(parts, path.Substring(start, i - start)); start = i; }
            }
            Add(parts, path.Substring(start));
            return parts;
        }
        static void Add(List<string> parts, string s) { s = s.Trim(); if (s.Length > 0) parts.Add(s); }

        internal static string MemberName(string name)
        {
            if (name.StartsWith("(")) { name = name.Trim('(', ')'); int dot = name.LastIndexOf('.'); return dot >= 0 ? name.Substring(dot + 1) : name; }
            return name;
        }

        internal static DependencyProperty FindDP(Type t, string name)
        {
            if (name.StartsWith("["))
                return null;
            if (name.StartsWith("("))
            {
                string inner = name.Trim('(', ')');
                int dot = inner.LastIndexOf('.');
                if (dot > 0)
                {
                    var owner = Markup.XamlReader.FindTypeByShortName(inner.Substring(0, dot));
                    if (owner != null) return DependencyProperty.FromName(owner, inner.Substring(dot + 1));
                }
                name = MemberName(name);
            }
            return DependencyProperty.FromName(t, name);
        }

        internal static object Evaluate(object src, string path)
        {
            object cur = src;
            foreach (var p in Split(path))
            {
                if (cur == null) return null;
                bool found;
                cur = GetMember(cur, p, out found);
                if (!found) return null;
            }
            return cur;
        }

        internal static object GetMember(object owner, string name, out bool found)
        {
            found = true;
            if (name.StartsWith("["))
            {
                string key = name.Trim('[', ']');
                var list = owner as IList;
                int idx;
                if (list != null && int.TryParse(key, out idx)) { if (idx >= 0 && idx < list.Count) return list[idx]; found = false; return null; }
                var dict = owner as IDictionary;
                if (dict != null) { if (dict.Contains(key)) return dict[key]; found = false; return null; }
                var ix = owner.GetType().GetProperty("Item", new[] { typeof(string) });
                if (ix != null) return ix.GetValue(owner, new object[] { key });
                found = false; return null;
            }
            var d = owner as DependencyObject;
            var dp = d == null ? null : FindDP(d.GetType(), name);
            if (dp != null) return d.GetValue(dp);
            var pi = FindProperty(owner.GetType(), MemberName(name));
            if (pi != null && pi.GetIndexParameters().Length == 0) return pi.GetValue(owner);
            found = false;
            return null;
        }

        internal static Type MemberType(object owner, string name)
        {
            var d = owner as DependencyObject;
            var dp = d == null ? null : FindDP(d.GetType(), name);
            if (dp != null) return dp.PropertyType;
            var pi = FindProperty(owner.GetType(), MemberName(name));
            return pi == null ? null : pi.PropertyType;
        }

        internal static void SetMember(object owner, string name, object value)
        {
            var d = owner as DependencyObject;
            var dp = d == null ? null : FindDP(d.GetType(), name);
            if (dp != null) { d.SetValue(dp, value); return; }
            var pi = FindProperty(owner.GetType(), MemberName(name));
            if (pi != null && pi.CanWrite) pi.SetValue(owner, value);
        }

        static PropertyInfo FindProperty(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var pi = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (pi != null) return pi;
            }
            return null;
        }
    }

    public partial class CollectionViewSource : DependencyObject
    {
        public object Source { get; set; }
        /// <summary>
        /// In this stub View is the Source itself when it is enumerable, not a collection view.
        /// There is no sorting, filtering, grouping or current item, unlike Silverlight's
        /// CollectionViewSource.View.
        /// </summary>
        public IEnumerable View { get { return Source as IEnumerable; } }
    }
}

namespace System.Windows
{
    public sealed partial class PropertyPath : DependencyObject
    {
        public PropertyPath(string path, params object[] pathParameters) { Path = path; PathParameters = pathParameters; }
        public PropertyPath(object parameter) { Path = parameter is DependencyProperty ? "(" + ((DependencyProperty)parameter).OwnerType.Name + "." + ((DependencyProperty)parameter).Name + ")" : Convert.ToString(parameter, CultureInfo.InvariantCulture); }
        public string Path { get; private set; }
        internal object[] PathParameters;
    }
}

namespace System.Windows.Controls
{
    public enum ValidationErrorEventAction { Added = 0, Removed = 1 }

    public partial class ValidationError
    {
        public ValidationError(Exception exception) { Exception = exception; ErrorContent = exception == null ? null : exception.Message; }
        public ValidationError(object errorContent) { ErrorContent = errorContent; }
        public object ErrorContent { get; private set; }
        public Exception Exception { get; private set; }
    }

    public partial class ValidationErrorEventArgs : RoutedEventArgs
    {
        public ValidationErrorEventArgs(ValidationErrorEventAction action, ValidationError error) { Action = action; Error = error; }
        public ValidationErrorEventAction Action { get; private set; }
        public ValidationError Error { get; private set; }
        public bool Handled { get { return handled; } set { handled = value; } }
    }
}
