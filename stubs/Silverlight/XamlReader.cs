// Stands in for the Silverlight runtime's XAML parser (System.Windows.Markup): builds the element tree from XAML text.
// Element names resolve by reflection over the loaded assemblies (the presentation namespace → System.Windows.*, the
// sdk namespace → System.Windows.Controls, the component-library URI → C1.Silverlight*, clr-namespace:X → X);
// attribute values are converted to the property type; property elements, attached properties, content properties,
// x:Name (registered for FindName), x:Key resources, {StaticResource}, {Binding}, {TemplateBinding}, {x:Null} and
// named event handlers (methods of the component) are handled. Templates keep their XAML and build on demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public partial class XamlParseException : Exception
    {
        public XamlParseException() { }
        public XamlParseException(string message) : base(message) { }
        public XamlParseException(string message, Exception innerException) : base(message, innerException) { }
        public int LineNumber { get; set; }
        public int LinePosition { get; set; }
    }

    /// <summary>Names the property that takes an element's XAML content.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed partial class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public static partial class XamlReader
    {
        const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        static readonly string[] PresentationClr = { "System.Windows", "System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Shapes", "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Effects", "System.Windows.Media.Imaging", "System.Windows.Media.Media3D", "System.Windows.Documents", "System.Windows.Input", "System.Windows.Data", "System.Windows.Automation" };
        static readonly string[] SdkClr = { "System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Data" };

        [ThreadStatic] internal static FrameworkElement CurrentTemplatedParent;
        static Dictionary<string, Type> typeCache;
        static int assemblyCount;
        static readonly object cacheLock = new object();

        /// <summary>Builds the object the XAML text describes.</summary>
        public static object Load(string xaml)
        {
            if (xaml == null) throw new ArgumentNullException("xaml");
            var doc = Parse(xaml);
            return new Builder(null).BuildRoot(doc.Root);
        }

        /// <summary>Builds the XAML into an existing root object (the x:Class component).</summary>
        internal static void LoadInto(object component, string xaml)
        {
            var doc = Parse(xaml);
            new Builder(component).BuildRoot(doc.Root);
        }

        static XDocument Parse(string xaml)
        {
            try { return XDocument.Parse(xaml, LoadOptions.SetLineInfo); }
            catch (Exception ex) { throw new XamlParseException(ex.Message, ex); }
        }

        internal static void ForgetTypeCache() { lock (cacheLock) typeCache = null; }

        static Dictionary<string, Type> Types()
        {
            lock (cacheLock)
            {
                var asms = AppDomain.CurrentDomain.GetAssemblies();
                if (typeCache != null && asms.Length == assemblyCount) return typeCache;
                var map = new Dictionary<string, Type>();
                foreach (var a in asms)
                {
                    if (a.IsDynamic) continue;
                    Type[] ts;
                    try { ts = a.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { ts = ex.Types.Where(t => t != null).ToArray(); }
                    catch (Exception) { continue; }
                    foreach (var t in ts)
                        if (t.FullName != null && !t.IsNested && !map.ContainsKey(t.FullName)) map[t.FullName] = t;
                }
                assemblyCount = asms.Length;
                return typeCache = map;
            }
        }

        static Type ByFullName(string fullName)
        {
            Type t;
            return Types().TryGetValue(fullName, out t) ? t : null;
        }

        /// <summary>A type named by its short name in one of the presentation namespaces (binding paths "(UIElement.X)").</summary>
        internal static Type FindTypeByShortName(string name)
        {
            foreach (var ns in PresentationClr) { var t = ByFullName(ns + "." + name); if (t != null) return t; }
            return Types().Values.FirstOrDefault(t => t.Name == name);
        }

        internal static Type ResolveType(XNamespace ns, string name)
        {
            string uri = ns.NamespaceName;
            // An element or attribute name with no namespace is resolved here as if it were in the
            // presentation namespace. Silverlight's XamlReader.Load rejects content whose root
            // element declares no default XML namespace.
            if (uri == PresentationNs || uri == "")
                return PresentationClr.Select(n => ByFullName(n + "." + name)).FirstOrDefault(t => t != null);
            if (uri.StartsWith(PresentationNs + "/sdk") || uri.StartsWith("http://schemas.microsoft.com/winfx/2006/xaml/presentation/toolkit"))
                return SdkClr.Select(n => ByFullName(n + "." + name)).FirstOrDefault(t => t != null);
            if (uri.StartsWith("clr-namespace:"))
            {
                string rest = uri.Substring("clr-namespace:".Length);
                int semi = rest.IndexOf(';');
                string clr = semi >= 0 ? rest.Substring(0, semi) : rest;
                if (semi >= 0)
                {
                    string asm = rest.Substring(semi + 1).Replace("assembly=", "").Trim();
                    if (asm.Length > 0 && !AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == asm))
                        try { Assembly.Load(new AssemblyName(asm)); } catch (Exception) { }
                }
                return ByFullName(clr + "." + name);
            }
            if (uri == XamlNs)
            {
                switch (name)
                {
                    case "String": return typeof(string);
                    case "Double": return typeof(double);
                    case "Int32": return typeof(int);
                    case "Boolean": return typeof(bool);
                    case "Object": return typeof(object);
                }
                return null;
            }
            // a component library's own URI (an XmlnsDefinition): the loaded library types of that name,
            // the shallowest namespace first
            return Types().Values.Where(x => x.Namespace != null && !x.Namespace.StartsWith("System") && x.Name == name)
                          .OrderBy(x => x.Namespace.Length).FirstOrDefault();
        }

        /// <summary>One load: the component, its name scope and the bindings to set once the tree stands.</summary>
        sealed class Builder
        {
            readonly object component;
            readonly Dictionary<string, object> names = new Dictionary<string, object>();
            readonly List<object> stack = new List<object>();
            readonly List<Action> deferred = new List<Action>();
            readonly FrameworkElement templatedParent;

            public Builder(object component) { this.component = component; templatedParent = CurrentTemplatedParent; }

            public object BuildRoot(XElement root)
            {
                object result = Build(root, true);
                var fe = result as FrameworkElement;
                if (fe != null && names.Count > 0)
                {
                    if (fe.NameScope == null) fe.NameScope = new Dictionary<string, object>();
                    foreach (var kv in names) fe.NameScope[kv.Key] = kv.Value;
                }
                foreach (var a in deferred) a();
                return result;
            }

            static XamlParseException Error(XObject at, string message)
            {
                var li = at as System.Xml.IXmlLineInfo;
                var ex = new XamlParseException(message + (li != null && li.HasLineInfo() ? " [Line: " + li.LineNumber + " Position: " + li.LinePosition + "]" : ""));
                if (li != null) { ex.LineNumber = li.LineNumber; ex.LinePosition = li.LinePosition; }
                return ex;
            }

            object Build(XElement el, bool isRoot)
            {
                Type type = ResolveType(el.Name.Namespace, el.Name.LocalName);
                if (type == null && !(isRoot && component != null)) throw Error(el, "Unknown element: " + el.Name.LocalName);
                if (isRoot && component != null) type = component.GetType();

                bool hasChildren = el.Elements().Any();
                string text = el.Nodes().OfType<XText>().Aggregate("", (s, t) => s + t.Value).Trim();

                if (!hasChildren && IsValueLike(type))
                    return XamlValueConverter.Convert(text, type, el);

                object obj;
                if (isRoot && component != null) obj = component;
                else
                {
                    try { obj = Activator.CreateInstance(type, true); }
                    catch (TargetInvocationException ex) { throw new XamlParseException("Could not create " + type.Name + ": " + ex.InnerException.Message, ex.InnerException); }
                }
                var tfe = obj as FrameworkElement;
                if (tfe != null && templatedParent != null && tfe.TemplatedParent == null) tfe.TemplatedParent = templatedParent;

                stack.Add(obj);
                try
                {
                    foreach (var at in el.Attributes()) ApplyAttribute(obj, type, at, el);

                    var template = obj as FrameworkTemplate;
                    if (template != null)
                    {
                        var content = el.Elements().FirstOrDefault(e => !e.Name.LocalName.Contains("."));
                        foreach (var pe in el.Elements().Where(e => e.Name.LocalName.Contains("."))) ApplyPropertyElement(obj, type, pe);
                        if (content != null) template.Factory = () => new Builder(null).BuildRoot(content) as DependencyObject;
                        return obj;
                    }

                    var contentItems = new List<object>();
                    foreach (var child in el.Elements())
                    {
                        if (child.Name.LocalName.Contains(".")) ApplyPropertyElement(obj, type, child);
                        else contentItems.Add(BuildChild(child));
                    }
                    if (contentItems.Count > 0) SetContent(obj, type, contentItems, el);
                    else if (text.Length > 0) SetContent(obj, type, new List<object> { text }, el);
                }
                finally { stack.RemoveAt(stack.Count - 1); }
                return obj;
            }

            /// <summary>Builds a child element, keeping its x:Key for a dictionary.</summary>
            object BuildChild(XElement child)
            {
                var o = Build(child, false);
                var key = child.Attribute(XName.Get("Key", XamlNs));
                if (key != null) return new KeyValuePair<object, object>(key.Value, o);
                return o;
            }

            static bool IsValueLike(Type t)
            {
                if (t == typeof(string) || t.IsPrimitive || t.IsEnum || t == typeof(decimal)) return true;
                if (t.IsValueType) return true;
                if (typeof(Brush).IsAssignableFrom(t) || typeof(DependencyObject).IsAssignableFrom(t)) return false;
                return t == typeof(FontFamily) || t == typeof(Uri) || t == typeof(Type);
            }

            void ApplyAttribute(object obj, Type type, XAttribute at, XElement el)
            {
                if (at.IsNamespaceDeclaration) return;
                string ns = at.Name.NamespaceName, local = at.Name.LocalName, value = at.Value;
                if (ns == XamlNs)
                {
                    if (local == "Name") RegisterName(obj, value);
                    return; // Key, Class, Uid, FieldModifier: handled elsewhere or not needed
                }
                if (local.Contains("."))
                {
                    int dot = local.LastIndexOf('.');
                    var owner = ResolveType(ns == "" ? el.GetDefaultNamespace() : at.Name.Namespace, local.Substring(0, dot));
                    if (owner == null)
                    {
                        if (ns == "" || ns.StartsWith("clr-namespace:") || ns == PresentationNs) throw Error(at, "Unknown type in attribute: " + local);
                        return;
                    }
                    string prop = local.Substring(dot + 1);
                    if (owner.IsAssignableFrom(type) && type.GetProperty(prop) != null) { SetProperty(obj, type, prop, value, at, el); return; }
                    SetAttached(obj, owner, prop, value, at, el);
                    return;
                }
                // Attributes in any other prefixed namespace are dropped here without error,
                // whether or not mc:Ignorable lists that prefix. Silverlight's parser reports an
                // attribute from an unknown namespace unless that namespace is marked ignorable.
                if (ns != "") return; // designer and other tool attributes
                if (local == "Name") { RegisterName(obj, value); }
                if (obj is Setter && (local == "Property" || local == "Value")) { SetSetter((Setter)obj, local, value, at, el); return; }
                var ev = type.GetEvent(local);
                if (ev != null) { AttachHandler(obj, ev, value, at); return; }
                SetProperty(obj, type, local, value, at, el);
            }

            void RegisterName(object obj, string name)
            {
                names[name] = obj;
                var fe = obj as FrameworkElement;
                if (fe != null) { fe.Name = name; return; }
                var p = obj.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (p != null && p.PropertyType == typeof(string) && p.GetSetMethod(true) != null) p.SetValue(obj, name);
            }

            void AttachHandler(object obj, EventInfo ev, string methodName, XAttribute at)
            {
                if (component == null) throw Error(at, "Event handlers need a component: " + ev.Name);
                var mi = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (mi == null) throw Error(at, "No handler " + methodName + " on " + component.GetType().Name);
                var d = Delegate.CreateDelegate(ev.EventHandlerType, component, mi, false);
                if (d == null) throw Error(at, "Handler " + methodName + " does not fit " + ev.Name);
                ev.GetAddMethod(true).Invoke(obj, new object[] { d });
            }

            void SetSetter(Setter s, string local, string value, XAttribute at, XElement el)
            {
                if (local == "Value") { s.Value = IsMarkup(value) ? Evaluate(value, s, null, typeof(object), el) : value; return; }
                Type target = null;
                for (int i = stack.Count - 1; i >= 0 && target == null; i--)
                {
                    var st = stack[i] as Style;
                    if (st != null) target = st.TargetType;
                }
                if (value.Contains("."))
                {
                    int dot = value.LastIndexOf('.');
                    var owner = XamlValueConverter.ResolveTypeName(value.Substring(0, dot), el);
                    s.Property = owner == null ? null : DependencyProperty.FromName(owner, value.Substring(dot + 1));
                }
                else if (target != null) s.Property = DependencyProperty.FromName(target, value);
                if (s.Property == null) throw Error(at, "Unknown setter property " + value);
            }

            static bool IsMarkup(string v) { return v.StartsWith("{") && !v.StartsWith("{}"); }

            void SetProperty(object obj, Type type, string name, string value, XAttribute at, XElement el)
            {
                var pi = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                var dp = obj is DependencyObject ? DependencyProperty.FromName(type, name) : null;
                if (pi == null && dp == null) throw Error(at, "Unknown property " + type.Name + "." + name);
                Type ptype = pi != null ? pi.PropertyType : dp.PropertyType;
                if (IsMarkup(value))
                {
                    object v = Evaluate(value, obj, dp, ptype, el);
                    if (v is BindingBase && !typeof(BindingBase).IsAssignableFrom(ptype))
                    {
                        var b = (Binding)v;
                        if (dp == null) return;
                        deferred.Add(() => BindingOperations.SetBinding((DependencyObject)obj, dp, b));
                        return;
                    }
                    Assign(obj, pi, dp, v);
                    return;
                }
                if (obj is Style && name == "TargetType" || obj is ControlTemplate && name == "TargetType" || ptype == typeof(Type))
                {
                    Assign(obj, pi, dp, XamlValueConverter.ResolveTypeName(value, el));
                    return;
                }
                object converted;
                try { converted = XamlValueConverter.Convert(value, ptype, el); }
                catch (Exception ex) when (!(ex is XamlParseException)) { throw Error(at, "Cannot convert '" + value + "' to " + ptype.Name + " for " + name); }
                Assign(obj, pi, dp, converted);
            }

            static void Assign(object obj, PropertyInfo pi, DependencyProperty dp, object value)
            {
                if (pi != null && pi.GetSetMethod(true) != null) { pi.SetValue(obj, value); return; }
                if (dp != null) { ((DependencyObject)obj).SetValue(dp, value); return; }
                throw new XamlParseException("Property " + pi.Name + " cannot be set");
            }

            void SetAttached(object obj, Type owner, string prop, string value, XAttribute at, XElement el)
            {
                var setter = owner.GetMethod("Set" + prop, BindingFlags.Public | BindingFlags.Static);
                var dp = DependencyProperty.FromName(owner, prop);
                Type ptype = setter != null ? setter.GetParameters()[1].ParameterType : dp != null ? dp.PropertyType : null;
                if (ptype == null) throw Error(at, "Unknown attached property " + owner.Name + "." + prop);
                object v;
                if (IsMarkup(value))
                {
                    v = Evaluate(value, obj, dp, ptype, el);
                    if (v is Binding && dp != null) { var b = (Binding)v; deferred.Add(() => BindingOperations.SetBinding((DependencyObject)obj, dp, b)); return; }
                }
                else v = XamlValueConverter.Convert(value, ptype, el);
                if (setter != null) setter.Invoke(null, new[] { obj, v });
                else ((DependencyObject)obj).SetValue(dp, v);
            }

            void ApplyPropertyElement(object obj, Type type, XElement pe)
            {
                string local = pe.Name.LocalName;
                int dot = local.LastIndexOf('.');
                var owner = ResolveType(pe.Name.Namespace, local.Substring(0, dot));
                string prop = local.Substring(dot + 1);
                if (owner == null) throw Error(pe, "Unknown type " + local);
                var children = pe.Elements().Select(BuildChild).ToList();
                string text = pe.Nodes().OfType<XText>().Aggregate("", (s, t) => s + t.Value).Trim();

                if (owner.IsAssignableFrom(type) && type.GetProperty(prop, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy) != null)
                {
                    var pi = type.GetProperty(prop, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                    if (obj is Setter && prop == "Value") { ((Setter)obj).Value = children.Count > 0 ? Unkey(children[0]) : text; return; }
                    object current = pi.GetGetMethod() != null ? pi.GetValue(obj) : null;
                    if (children.Count == 1 && pi.GetSetMethod(true) != null && (current == null || pi.PropertyType.IsInstanceOfType(Unkey(children[0])) && !(current is ResourceDictionary && !(Unkey(children[0]) is ResourceDictionary))))
                    {
                        if (!(current is IList) || pi.PropertyType.IsInstanceOfType(Unkey(children[0])))
                        {
                            pi.SetValue(obj, Unkey(children[0]));
                            return;
                        }
                    }
                    if (current != null) { AddAll(current, children, pe); return; }
                    if (children.Count == 0 && text.Length > 0) { pi.SetValue(obj, XamlValueConverter.Convert(text, pi.PropertyType, pe)); return; }
                    throw Error(pe, "Cannot set " + local);
                }
                // attached collection (Get…) or attached value (Set…)
                var getter = owner.GetMethod("Get" + prop, BindingFlags.Public | BindingFlags.Static);
                if (getter != null && !getter.ReturnType.IsValueType && getter.ReturnType != typeof(object) && getter.ReturnType != typeof(string))
                {
                    var coll = getter.Invoke(null, new[] { obj });
                    if (coll != null && !(coll is DependencyObject && !(coll is IEnumerable))) { AddAll(coll, children, pe); return; }
                }
                var setter = owner.GetMethod("Set" + prop, BindingFlags.Public | BindingFlags.Static);
                if (setter != null && children.Count == 1) { setter.Invoke(null, new[] { obj, Unkey(children[0]) }); return; }
                var dp = DependencyProperty.FromName(owner, prop);
                if (dp != null && children.Count == 1) { ((DependencyObject)obj).SetValue(dp, Unkey(children[0])); return; }
                throw Error(pe, "Cannot set " + local);
            }

            static object Unkey(object o) { return o is KeyValuePair<object, object> ? ((KeyValuePair<object, object>)o).Value : o; }

            void AddAll(object collection, List<object> children, XElement at)
            {
                foreach (var c in children) Add(collection, c, at);
            }

            void Add(object collection, object child, XObject at)
            {
                var rd = collection as ResourceDictionary;
                if (rd != null)
                {
                    if (child is KeyValuePair<object, object>) { var kv = (KeyValuePair<object, object>)child; rd[kv.Key] = kv.Value; return; }
                    var st = child as Style;
                    if (st != null && st.TargetType != null) { rd[st.TargetType] = st; return; }
                    var md = child as ResourceDictionary;
                    if (md != null) { rd.MergedDictionaries.Add(md); return; }
                    throw Error(at, "A resource needs an x:Key");
                }
                child = Unkey(child);
                var list = collection as IList;
                if (list != null) { list.Add(child); return; }
                var add = collection.GetType().GetMethods().FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(child));
                if (add == null) throw Error(at, "Cannot add to " + collection.GetType().Name);
                add.Invoke(collection, new[] { child });
            }

            static string ContentPropertyOf(Type t)
            {
                var cp = t.GetCustomAttributes(typeof(ContentPropertyAttribute), true).OfType<ContentPropertyAttribute>().FirstOrDefault();
                if (cp != null) return cp.Name;
                if (typeof(Panel).IsAssignableFrom(t)) return "Children";
                if (typeof(ContentControl).IsAssignableFrom(t) || typeof(ContentPresenter).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t)) return "Content";
                if (typeof(ItemsControl).IsAssignableFrom(t)) return "Items";
                if (typeof(Border).IsAssignableFrom(t) || typeof(Popup).IsAssignableFrom(t)) return "Child";
                if (typeof(Style).IsAssignableFrom(t)) return "Setters";
                if (typeof(Storyboard).IsAssignableFrom(t) || typeof(TransformGroup).IsAssignableFrom(t)) return "Children";
                if (typeof(VisualStateGroup).IsAssignableFrom(t)) return "States";
                if (typeof(VisualState).IsAssignableFrom(t)) return "Storyboard";
                if (typeof(GradientBrush).IsAssignableFrom(t)) return "GradientStops";
                if (typeof(TextBlock).IsAssignableFrom(t) || typeof(TextBox).IsAssignableFrom(t) || typeof(Documents.Run).IsAssignableFrom(t)) return "Text";
                if (typeof(Application).IsAssignableFrom(t)) return "Resources";
                if (t.GetProperty("KeyFrames") != null) return "KeyFrames";
                if (t.GetProperty("Content") != null) return "Content";
                if (t.GetProperty("Children") != null) return "Children";
                if (t.GetProperty("Items") != null) return "Items";
                return null;
            }

            void SetContent(object obj, Type type, List<object> items, XElement el)
            {
                if (obj is ResourceDictionary) { AddAll(obj, items, el); return; }
                var name = ContentPropertyOf(type);
                if (name == null) throw Error(el, type.Name + " takes no content");
                var pi = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                if (pi == null) throw Error(el, "No content property " + name + " on " + type.Name);
                object current = pi.GetValue(obj);
                if (items.Count == 1 && items[0] is string)
                {
                    if (pi.PropertyType == typeof(string) || pi.PropertyType == typeof(object)) { pi.SetValue(obj, items[0]); return; }
                    if (current == null) { pi.SetValue(obj, XamlValueConverter.Convert((string)items[0], pi.PropertyType, el)); return; }
                }
                if ((current is IList || current is IDictionary) && !(current is string))
                {
                    if (!(items.Count == 1 && pi.PropertyType.IsInstanceOfType(Unkey(items[0])) && pi.GetSetMethod() != null))
                    {
                        AddAll(current, items, el);
                        return;
                    }
                }
                if (items.Count != 1) throw Error(el, type.Name + "." + name + " takes one value");
                pi.SetValue(obj, Unkey(items[0]));
            }

            // ---- markup extensions ----
            object Evaluate(string text, object target, DependencyProperty dp, Type ptype, XElement el)
            {
                string name; List<KeyValuePair<string, string>> args;
                ParseMarkup(text, out name, out args);
                string positional = args.Where(a => a.Key == null).Select(a => a.Value).FirstOrDefault();
                Func<string, string> arg = k => args.Where(a => a.Key == k).Select(a => a.Value).FirstOrDefault();
                int colon = name.IndexOf(':');
                string local = colon >= 0 ? name.Substring(colon + 1) : name;
                switch (local)
                {
                    case "Null": return null;
                    case "StaticResource":
                        {
                            string key = positional ?? arg("ResourceKey");
                            object r;
                            if (TryFindResource(key, out r)) return r;
                            throw Error(el, "Cannot find resource named '" + key + "'");
                        }
                    case "TemplateBinding":
                        {
                            // Outside a template this gives DependencyProperty.UnsetValue. Inside
                            // a template it makes an ordinary Binding whose source is the
                            // templated parent, so SetProperty defers it like any {Binding} until
                            // the tree is built. Silverlight instead creates a
                            // TemplateBindingExpression for this extension.
                            var tp = templatedParent;
                            if (tp == null) return DependencyProperty.UnsetValue;
                            return new Binding(positional ?? arg("Property")) { Source = tp };
                        }
                    case "RelativeSource":
                        return new RelativeSource((RelativeSourceMode)Enum.Parse(typeof(RelativeSourceMode), positional ?? arg("Mode")));
                    case "Binding":
                        {
                            var b = new Binding(positional ?? arg("Path") ?? "");
                            foreach (var a in args.Where(x => x.Key != null))
                            {
                                string v = a.Value;
                                switch (a.Key)
                                {
                                    case "Path": break;
                                    case "ElementName": b.ElementName = v; break;
                                    case "Mode": b.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), v); break;
                                    case "Converter": b.Converter = (IValueConverter)Evaluate(v, target, null, typeof(IValueConverter), el); break;
                                    case "ConverterParameter": b.ConverterParameter = IsMarkup(v) ? Evaluate(v, target, null, typeof(object), el) : v; break;
                                    case "Source": b.Source = IsMarkup(v) ? Evaluate(v, target, null, typeof(object), el) : v; break;
                                    case "RelativeSource": b.RelativeSource = (RelativeSource)Evaluate(v, target, null, typeof(RelativeSource), el); break;
                                    case "StringFormat": b.StringFormat = v; break;
                                    case "FallbackValue": b.FallbackValue = v; break;
                                    case "TargetNullValue": b.TargetNullValue = v; break;
                                    case "UpdateSourceTrigger": b.UpdateSourceTrigger = (UpdateSourceTrigger)Enum.Parse(typeof(UpdateSourceTrigger), v); break;
                                    case "ValidatesOnExceptions": b.ValidatesOnExceptions = bool.Parse(v); break;
                                    case "ValidatesOnDataErrors": b.ValidatesOnDataErrors = bool.Parse(v); break;
                                    case "ValidatesOnNotifyDataErrors": b.ValidatesOnNotifyDataErrors = bool.Parse(v); break;
                                    case "NotifyOnValidationError": b.NotifyOnValidationError = bool.Parse(v); break;
                                }
                            }
                            return b;
                        }
                }
                throw Error(el, "Unknown markup extension " + name);
            }

            bool TryFindResource(string key, out object value)
            {
                for (int i = stack.Count - 1; i >= 0; i--)
                {
                    var rd = stack[i] as ResourceDictionary ?? (stack[i] is FrameworkElement ? ((FrameworkElement)stack[i]).Resources : null) ?? (stack[i] is Application ? ((Application)stack[i]).Resources : null);
                    if (rd != null && rd.Contains(key)) { value = rd[key]; return true; }
                }
                for (var p = templatedParent; p != null; p = (p.VisualParent ?? p.Parent) as FrameworkElement)
                    if (p.Resources.Contains(key)) { value = p.Resources[key]; return true; }
                var app = Application.Current;
                if (app != null && app.Resources.Contains(key)) { value = app.Resources[key]; return true; }
                value = null;
                return false;
            }

            static void ParseMarkup(string text, out string name, out List<KeyValuePair<string, string>> args)
            {
                string body = text.Trim();
                body = body.Substring(1, body.Length - 2).Trim();
                int sp = 0;
                while (sp < body.Length && !char.IsWhiteSpace(body[sp])) sp++;
                name = body.Substring(0, sp);
                args = new List<KeyValuePair<string, string>>();
                string rest = body.Substring(sp);
                var parts = new List<string>();
                int depth = 0, start = 0; bool quote = false;
                for (int i = 0; i < rest.Length; i++)
                {
                    char c = rest[i];
                    if (c == '\'') quote = !quote;
                    else if (!quote && c == '{') depth++;
                    else if (!quote && c == '}') depth--;
                    else if (!quote && depth == 0 && c == ',') { parts.Add(rest.Substring(start, i - start)); start = i + 1; }
                }
                parts.Add(rest.Substring(start));
                foreach (var p0 in parts)
                {
                    string p = p0.Trim();
                    if (p.Length == 0) continue;
                    int eq = -1; depth = 0;
                    for (int i = 0; i < p.Length; i++) { if (p[i] == '{') depth++; else if (p[i] == '}') depth--; else if (p[i] == '=' && depth == 0) { eq = i; break; } }
                    if (eq < 0) args.Add(new KeyValuePair<string, string>(null, p.Trim('\'')));
                    else args.Add(new KeyValuePair<string, string>(p.Substring(0, eq).Trim(), p.Substring(eq + 1).Trim().Trim('\'')));
                }
            }
        }
    }

    /// <summary>Converts XAML text (and binding values) to property types.</summary>
    internal static partial class XamlValueConverter
    {
        internal static Type ResolveTypeName(string text, XElement context)
        {
            string t = text.Trim();
            if (t.StartsWith("{x:Type ")) t = t.Substring(8).TrimEnd('}').Trim();
            int colon = t.IndexOf(':');
            XNamespace ns = colon >= 0 ? (context == null ? null : context.GetNamespaceOfPrefix(t.Substring(0, colon))) : (context == null ? XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml/presentation") : context.GetDefaultNamespace());
            string name = colon >= 0 ? t.Substring(colon + 1) : t;
            var r = ns == null ? null : XamlReader.ResolveType(ns, name);
            return r ?? XamlReader.FindTypeByShortName(name);
        }

        internal static object ConvertTo(object value, Type type) { return Convert(value, type, null); }

        internal static object Convert(object value, Type type, XElement context)
        {
            if (type == null || type == typeof(object)) return value;
            if (value == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var under = Nullable.GetUnderlyingType(type);
            if (under != null) return Convert(value, under, context);
            var s = value as string;
            if (s == null)
            {
                if (type == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
                if (value is Color && typeof(Brush).IsAssignableFrom(type)) return new SolidColorBrush((Color)value);
                if (type.IsEnum) return Enum.ToObject(type, value);
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                var tc0 = TypeDescriptor.GetConverter(type);
                if (tc0 != null && tc0.CanConvertFrom(value.GetType())) return tc0.ConvertFrom(null, CultureInfo.InvariantCulture, value);
                throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + type.Name);
            }
            s = s.Trim();
            var inv = CultureInfo.InvariantCulture;
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type == typeof(double))
            {
                if (s == "Auto" || s == "NaN") return double.NaN;
                if (s == "Infinity") return double.PositiveInfinity;
                return double.Parse(s, NumberStyles.Float, inv);
            }
            if (type == typeof(bool)) return bool.Parse(s);
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(s, type, inv);
            if (type == typeof(Thickness))
            {
                var n = Numbers(s);
                return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1], n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(CornerRadius)) { var n = Numbers(s); return n.Length == 1 ? new CornerRadius(n[0]) : new CornerRadius(n[0], n[1], n[2], n[3]); }
            if (type == typeof(GridLength))
            {
                if (string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase)) return GridLength.Auto;
                if (s.EndsWith("*")) return new GridLength(s.Length == 1 ? 1.0 : double.Parse(s.TrimEnd('*'), inv), GridUnitType.Star);
                return new GridLength(double.Parse(s, inv));
            }
            if (type == typeof(Point)) { var n = Numbers(s); return new Point(n[0], n[1]); }
            if (type == typeof(Size)) { var n = Numbers(s); return new Size(n[0], n[1]); }
            if (type == typeof(Rect)) { var n = Numbers(s); return new Rect(n[0], n[1], n[2], n[3]); }
            if (type == typeof(Color)) return ParseColor(s);
            if (typeof(Brush).IsAssignableFrom(type) && type.IsAssignableFrom(typeof(SolidColorBrush))) return new SolidColorBrush(ParseColor(s));
            if (type == typeof(FontFamily)) return new FontFamily(s);
            if (type == typeof(FontWeight)) { int w; return int.TryParse(s, out w) ? new FontWeight { weight = w } : StaticNamed(typeof(FontWeights), s); }
            if (type == typeof(FontStyle)) return StaticNamed(typeof(FontStyles), s);
            if (type == typeof(FontStretch)) return StaticNamed(typeof(FontStretches), s);
            if (type == typeof(System.Windows.Input.Cursor)) return StaticNamed(typeof(System.Windows.Input.Cursors), s);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(s, inv);
            if (type == typeof(Duration))
            {
                if (s == "Automatic") return Duration.Automatic;
                if (s == "Forever") return Duration.Forever;
                return new Duration(TimeSpan.Parse(s, inv));
            }
            if (type == typeof(KeyTime)) return KeyTime.FromTimeSpan(TimeSpan.Parse(s, inv));
            if (type == typeof(RepeatBehavior))
            {
                if (s == "Forever") return RepeatBehavior.Forever;
                if (s.EndsWith("x")) return new RepeatBehavior(double.Parse(s.TrimEnd('x'), inv));
                return new RepeatBehavior(TimeSpan.Parse(s, inv));
            }
            if (type == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (type == typeof(Type)) return ResolveTypeName(s, context);
            if (type == typeof(PropertyPath)) return new PropertyPath(s);
            if (type == typeof(XmlLanguage)) return XmlLanguage.GetLanguage(s);
            if (typeof(ImageSource).IsAssignableFrom(type)) return new Media.Imaging.BitmapImage(new Uri(s, UriKind.RelativeOrAbsolute));
            if (typeof(Geometry).IsAssignableFrom(type)) return new PathGeometry(s);
            if (type == typeof(CacheMode)) return new BitmapCache();
            if (type == typeof(DoubleCollection)) { var c = new DoubleCollection(); foreach (var d in Numbers(s)) c.Add(d); return c; }
            if (type == typeof(PointCollection)) { var c = new PointCollection(); var n = Numbers(s); for (int i = 0; i + 1 < n.Length; i += 2) c.Add(new Point(n[i], n[i + 1])); return c; }
            var tc = TypeDescriptor.GetConverter(type);
            if (tc != null && tc.GetType() != typeof(TypeConverter) && tc.CanConvertFrom(typeof(string))) return tc.ConvertFromInvariantString(s);
            var named = type.GetProperty(s, BindingFlags.Public | BindingFlags.Static);
            if (named != null && type.IsAssignableFrom(named.PropertyType)) return named.GetValue(null);
            throw new InvalidCastException("Cannot convert '" + s + "' to " + type.Name);
        }

        static object StaticNamed(Type holder, string name)
        {
            var p = holder.GetProperty(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (p == null) throw new FormatException("Unknown value " + name);
            return p.GetValue(null);
        }

        static double[] Numbers(string s)
        {
            return s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x == "Auto" ? double.NaN : double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        }

        internal static Color ParseColor(string s)
        {
            if (s.StartsWith("#"))
            {
                string h = s.Substring(1);
                if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(c => new string(c, 2)));
                if (h.Length == 6) h = "FF" + h;
                if (h.Length != 8) throw new FormatException("Bad colour " + s);
                uint v = uint.Parse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            var p = typeof(Colors).GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (p != null) return (Color)p.GetValue(null);
            var k = System.Drawing.Color.FromName(s);
            if (!k.IsKnownColor) throw new FormatException("Unknown colour " + s);
            return Color.FromArgb(k.A, k.R, k.G, k.B);
        }
    }
}
