// Stands in for the Silverlight runtime's value types and markup base classes (System.Windows): Point, Size, Rect,
// Thickness, CornerRadius, GridLength, Duration, font values, Style/Setter, ResourceDictionary, templates,
// PresentationFrameworkCollection and the template/part attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace System.Windows
{
    public partial struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public override string ToString() { return X.ToString(CultureInfo.InvariantCulture) + "," + Y.ToString(CultureInfo.InvariantCulture); }
        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point a, Point b) { return !(a == b); }
        public override bool Equals(object o) { return o is Point && (Point)o == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 31); }
    }

    public partial struct Size
    {
        public Size(double width, double height)
        {
            if (width < 0 || height < 0) throw new ArgumentException("Width and Height cannot be negative.");
            _w = width; _h = height;
        }
        double _w, _h;
        public double Width { get { return _w; } set { if (value < 0) throw new ArgumentException("Width cannot be negative."); _w = value; } }
        public double Height { get { return _h; } set { if (value < 0) throw new ArgumentException("Height cannot be negative."); _h = value; } }
        public static Size Empty { get { var s = new Size(); s._w = double.NegativeInfinity; s._h = double.NegativeInfinity; return s; } }
        public bool IsEmpty { get { return _w < 0; } }
        public static bool operator ==(Size a, Size b) { return a._w == b._w && a._h == b._h; }
        public static bool operator !=(Size a, Size b) { return !(a == b); }
        public override bool Equals(object o) { return o is Size && (Size)o == this; }
        public override int GetHashCode() { return _w.GetHashCode() ^ (_h.GetHashCode() * 31); }
        public override string ToString() { return _w.ToString(CultureInfo.InvariantCulture) + "," + _h.ToString(CultureInfo.InvariantCulture); }
    }

    public partial struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            if (width < 0 || height < 0) throw new ArgumentException("Width and Height cannot be negative.");
            X = x; Y = y; Width = width; Height = height;
        }
        public Rect(Point p1, Point p2) : this(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y)) { }
        public Rect(Point location, Size size) : this(location.X, location.Y, size.Width, size.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>
        /// Width and Height are not checked, unlike the constructor and Silverlight's Rect setters,
        /// which reject a negative value. Empty relies on this to hold negative infinity, and a
        /// negative Width set here makes IsEmpty true, so Right and Bottom become negative
        /// infinity.
        /// </summary>
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return IsEmpty ? double.NegativeInfinity : X + Width; } }
        public double Bottom { get { return IsEmpty ? double.NegativeInfinity : Y + Height; } }
        public static Rect Empty { get { return new Rect { X = double.PositiveInfinity, Y = double.PositiveInfinity, Width = double.NegativeInfinity, Height = double.NegativeInfinity }; } }
        public bool IsEmpty { get { return Width < 0; } }
        public bool Contains(Point p) { return !IsEmpty && p.X >= X && p.X <= X + Width && p.Y >= Y && p.Y <= Y + Height; }
        public void Intersect(Rect r)
        {
            double l = Math.Max(X, r.X), t = Math.Max(Y, r.Y), ri = Math.Min(Right, r.Right), b = Math.Min(Bottom, r.Bottom);
            if (IsEmpty || r.IsEmpty || ri < l || b < t) { this = Empty; return; }
            X = l; Y = t; Width = ri - l; Height = b - t;
        }
        public void Union(Rect r)
        {
            if (IsEmpty) { this = r; return; }
            if (r.IsEmpty) return;
            double l = Math.Min(X, r.X), t = Math.Min(Y, r.Y), ri = Math.Max(Right, r.Right), b = Math.Max(Bottom, r.Bottom);
            X = l; Y = t; Width = ri - l; Height = b - t;
        }
        public static bool operator ==(Rect a, Rect b) { return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height; }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }
        public override bool Equals(object o) { return o is Rect && (Rect)o == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", X, Y, Width, Height); }
    }

    public partial struct Thickness
    {
        public Thickness(double uniformLength) { Left = Top = Right = Bottom = uniformLength; }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public static bool operator ==(Thickness a, Thickness b) { return a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom; }
        public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }
        public override bool Equals(object o) { return o is Thickness && (Thickness)o == this; }
        public override int GetHashCode() { return Left.GetHashCode() ^ Top.GetHashCode() ^ Right.GetHashCode() ^ Bottom.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Left, Top, Right, Bottom); }
    }

    public partial struct CornerRadius
    {
        public CornerRadius(double uniformRadius) { TopLeft = TopRight = BottomRight = BottomLeft = uniformRadius; }
        public CornerRadius(double topLeft, double topRight, double bottomRight, double bottomLeft) { TopLeft = topLeft; TopRight = topRight; BottomRight = bottomRight; BottomLeft = bottomLeft; }
        public double TopLeft { get; set; }
        public double TopRight { get; set; }
        public double BottomRight { get; set; }
        public double BottomLeft { get; set; }
        public static bool operator ==(CornerRadius a, CornerRadius b) { return a.TopLeft == b.TopLeft && a.TopRight == b.TopRight && a.BottomRight == b.BottomRight && a.BottomLeft == b.BottomLeft; }
        public static bool operator !=(CornerRadius a, CornerRadius b) { return !(a == b); }
        public override bool Equals(object o) { return o is CornerRadius && (CornerRadius)o == this; }
        public override int GetHashCode() { return TopLeft.GetHashCode() ^ BottomRight.GetHashCode(); }
    }

    public enum GridUnitType { Auto = 0, Pixel = 1, Star = 2 }

    public partial struct GridLength
    {
        readonly double value; readonly GridUnitType type;
        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
        public GridLength(double value, GridUnitType type) { this.value = type == GridUnitType.Auto ? 1.0 : value; this.type = type; }
        public static GridLength Auto { get { return new GridLength(1.0, GridUnitType.Auto); } }
        public double Value { get { return value; } }
        public GridUnitType GridUnitType { get { return type; } }
        public bool IsAbsolute { get { return type == GridUnitType.Pixel; } }
        public bool IsAuto { get { return type == GridUnitType.Auto; } }
        public bool IsStar { get { return type == GridUnitType.Star; } }
        public static bool operator ==(GridLength a, GridLength b) { return a.type == b.type && a.value == b.value; }
        public static bool operator !=(GridLength a, GridLength b) { return !(a == b); }
        public override bool Equals(object o) { return o is GridLength && (GridLength)o == this; }
        public override int GetHashCode() { return value.GetHashCode() ^ (int)type; }
        public override string ToString()
        {
            if (type == GridUnitType.Auto) return "Auto";
            if (type == GridUnitType.Star) return value == 1 ? "*" : value.ToString(CultureInfo.InvariantCulture) + "*";
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }

    public enum DurationType { Automatic, TimeSpan, Forever }

    public partial struct Duration
    {
        readonly TimeSpan ts; readonly DurationType kind;
        public Duration(TimeSpan timeSpan) { ts = timeSpan; kind = DurationType.TimeSpan; }
        Duration(DurationType k) { ts = TimeSpan.Zero; kind = k; }
        public static Duration Automatic { get { return new Duration(DurationType.Automatic); } }
        public static Duration Forever { get { return new Duration(DurationType.Forever); } }
        public bool HasTimeSpan { get { return kind == DurationType.TimeSpan; } }
        public TimeSpan TimeSpan { get { if (!HasTimeSpan) throw new InvalidOperationException(); return ts; } }
        public static implicit operator Duration(TimeSpan timeSpan) { return new Duration(timeSpan); }
        public static bool operator ==(Duration a, Duration b) { return a.kind == b.kind && a.ts == b.ts; }
        public static bool operator !=(Duration a, Duration b) { return !(a == b); }
        public override bool Equals(object o) { return o is Duration && (Duration)o == this; }
        public override int GetHashCode() { return ts.GetHashCode() ^ (int)kind; }
    }

    public partial struct FontWeight
    {
        internal int weight;
        public static bool operator ==(FontWeight a, FontWeight b) { return a.weight == b.weight; }
        public static bool operator !=(FontWeight a, FontWeight b) { return a.weight != b.weight; }
        public override bool Equals(object o) { return o is FontWeight && ((FontWeight)o).weight == weight; }
        public override int GetHashCode() { return weight; }
        public override string ToString()
        {
            foreach (var p in typeof(FontWeights).GetProperties())
                if (((FontWeight)p.GetValue(null)).weight == weight) return p.Name;
            return weight.ToString(CultureInfo.InvariantCulture);
        }
    }
    public static partial class FontWeights
    {
        static FontWeight W(int w) { return new FontWeight { weight = w }; }
        public static FontWeight Thin { get { return W(100); } }
        public static FontWeight Light { get { return W(300); } }
        public static FontWeight Normal { get { return W(400); } }
        public static FontWeight Medium { get { return W(500); } }
        public static FontWeight Bold { get { return W(700); } }
        public static FontWeight Black { get { return W(900); } }
    }
    public partial struct FontStyle
    {
        internal int style;
        public static bool operator ==(FontStyle a, FontStyle b) { return a.style == b.style; }
        public static bool operator !=(FontStyle a, FontStyle b) { return a.style != b.style; }
        public override bool Equals(object o) { return o is FontStyle && ((FontStyle)o).style == style; }
        public override int GetHashCode() { return style; }
        public override string ToString() { return style == 0 ? "Normal" : style == 1 ? "Oblique" : "Italic"; }
    }
    public static partial class FontStyles
    {
        public static FontStyle Normal { get { return new FontStyle { style = 0 }; } }
        public static FontStyle Italic { get { return new FontStyle { style = 2 }; } }
    }
    public partial struct FontStretch
    {
        internal int stretch;
        public static bool operator ==(FontStretch a, FontStretch b) { return a.stretch == b.stretch; }
        public static bool operator !=(FontStretch a, FontStretch b) { return a.stretch != b.stretch; }
        public override bool Equals(object o) { return o is FontStretch && ((FontStretch)o).stretch == stretch; }
        public override int GetHashCode() { return stretch; }
    }
    public static partial class FontStretches
    {
        static FontStretch S(int s) { return new FontStretch { stretch = s }; }
        public static FontStretch Normal { get { return S(5); } }
        public static FontStretch Expanded { get { return S(7); } }
    }
    public enum TextWrapping { NoWrap = 1, Wrap = 2 }
    public enum TextAlignment { Center = 0, Left = 1, Right = 2, Justify = 3 }
    public enum TextTrimming { None = 0, WordEllipsis = 1 }

    public partial class XmlLanguage
    {
        XmlLanguage(string tag) { IetfLanguageTag = tag; }
        public string IetfLanguageTag { get; private set; }
        public static XmlLanguage GetLanguage(string ietfLanguageTag) { return new XmlLanguage(ietfLanguageTag); }
    }

    /// <summary>A list whose changes go through overridable hooks (Silverlight's collection base).</summary>
    public partial class PresentationFrameworkCollection<T> : DependencyObject, IList<T>, IList, INotifyCollectionChanged
    {
        internal readonly List<T> items = new List<T>();
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public T this[int index]
        {
            get { return items[index]; }
            // A replace goes through RemoveItemCore and then InsertItemCore, so an overriding
            // subclass sees a removal and an insert, yet only one Replace event is raised.
            set { var old = items[index]; RemoveItemCore(index, old); InsertItemCore(index, value); Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index)); }
        }
        public void Add(T value) { Insert(items.Count, value); }
        public void Insert(int index, T value)
        {
            InsertItemCore(index, value);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, index));
        }
        public bool Remove(T value)
        {
            int i = items.IndexOf(value);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }
        public void RemoveAt(int index)
        {
            var old = items[index];
            RemoveItemCore(index, old);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, index));
        }
        public void Clear()
        {
            ClearCore();
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        /// <summary>
        /// Items are removed from the end through RemoveItemCore so that an override sees each item
        /// leave; Clear then raises a single Reset.
        /// </summary>
        internal virtual void ClearCore() { for (int i = items.Count - 1; i >= 0; i--) RemoveItemCore(i, items[i]); }
        internal virtual void InsertItemCore(int index, T value) { items.Insert(index, value); }
        internal virtual void RemoveItemCore(int index, T value) { items.RemoveAt(index); }
        /// <summary>
        /// A subclass's OnCollectionChanged runs before any CollectionChanged handler is called.
        /// </summary>
        internal void Raise(NotifyCollectionChangedEventArgs e) { OnCollectionChanged(e); var h = CollectionChanged; if (h != null) h(this, e); }
        internal virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e) { }
        public bool Contains(T value) { return items.Contains(value); }
        public int IndexOf(T value) { return items.IndexOf(value); }
        public void CopyTo(T[] array, int index) { items.CopyTo(array, index); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        int IList.Add(object value) { Add((T)value); return items.Count - 1; }
        bool IList.Contains(object value) { return value is T && Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { if (value is T) Remove((T)value); }
        object IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
    }


    public abstract partial class SetterBase : DependencyObject { public bool IsSealed { get; internal set; } }

    public sealed partial class Setter : SetterBase
    {
        public Setter() { }
        public Setter(DependencyProperty property, object value) { Property = property; Value = value; }
        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
        internal object GetValueFor(DependencyProperty dp)
        {
            return Markup.XamlValueConverter.ConvertTo(Value, dp.PropertyType);
        }
    }

    public sealed partial class SetterBaseCollection : PresentationFrameworkCollection<SetterBase> { }

    public sealed partial class Style : DependencyObject
    {
        public Style() { }
        public Style(Type targetType) { TargetType = targetType; }
        public Type TargetType { get; set; }
        public Style BasedOn { get; set; }
        public SetterBaseCollection Setters { get; } = new SetterBaseCollection();
        public bool IsSealed { get; private set; }
        /// <summary>
        /// This only sets the flag; Silverlight's Seal also locks TargetType and the setters, which
        /// can still be changed here.
        /// </summary>
        public void Seal() { IsSealed = true; }
        internal IEnumerable<Setter> AllSetters()
        {
            // BasedOn setters come first and the style's own come last. A base setter whose
            // property the style also sets is dropped at every level, so a property set in both
            // the base and the derived style yields only the derived setter. Two own setters for
            // one property are both yielded.
            var own = Setters.OfType<Setter>().ToList();
            if (BasedOn != null)
                foreach (var s in BasedOn.AllSetters()) if (!own.Any(o => o.Property == s.Property)) yield return s;
            foreach (var s in own) yield return s;
        }
    }

    /// <summary>A keyed resource store; a missing key gives null.</summary>
    public partial class ResourceDictionary : DependencyObject, IDictionary<object, object>, IDictionary
    {
        readonly Dictionary<object, object> map = new Dictionary<object, object>();
        public PresentationFrameworkCollection<ResourceDictionary> MergedDictionaries { get; } = new PresentationFrameworkCollection<ResourceDictionary>();
        /// <summary>
        /// The setter only stores the address; Silverlight loads the dictionary's entries from the
        /// XAML found there.
        /// </summary>
        public Uri Source { get; set; }

        public object this[object key]
        {
            get
            {
                object v;
                if (key != null && map.TryGetValue(key, out v)) return v;
                for (int i = MergedDictionaries.Count - 1; i >= 0; i--)
                    if (MergedDictionaries[i].Contains(key)) return MergedDictionaries[i][key];
                return null;
            }
            set { map[key] = value; }
        }
        public void Add(object key, object value) { map.Add(key, value); }
        public bool Contains(object key) { return key != null && (map.ContainsKey(key) || MergedDictionaries.Any(m => m.Contains(key))); }
        public bool ContainsKey(object key) { return Contains(key); }
        public bool Remove(object key) { return map.Remove(key); }
        public void Clear() { map.Clear(); }
        public int Count { get { return map.Count; } }
        public bool IsReadOnly { get { return false; } }
        public ICollection<object> Keys { get { return map.Keys; } }
        public ICollection<object> Values { get { return map.Values; } }
        public bool TryGetValue(object key, out object value) { value = this[key]; return Contains(key); }
        public void Add(KeyValuePair<object, object> item) { map.Add(item.Key, item.Value); }
        public bool Contains(KeyValuePair<object, object> item) { return ((ICollection<KeyValuePair<object, object>>)map).Contains(item); }
        public void CopyTo(KeyValuePair<object, object>[] array, int arrayIndex) { ((ICollection<KeyValuePair<object, object>>)map).CopyTo(array, arrayIndex); }
        public bool Remove(KeyValuePair<object, object> item) { return map.Remove(item.Key); }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return map.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return map.GetEnumerator(); }
        IDictionaryEnumerator IDictionary.GetEnumerator() { return map.GetEnumerator(); }
        void IDictionary.Remove(object key) { map.Remove(key); }
        bool IDictionary.IsFixedSize { get { return false; } }
        ICollection IDictionary.Keys { get { return map.Keys; } }
        ICollection IDictionary.Values { get { return map.Values; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)map).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return map; } }
    }

    /// <summary>A template builds its tree on demand: from code (a factory) or from XAML text kept by the reader.</summary>
    public abstract partial class FrameworkTemplate : DependencyObject
    {
        internal Func<DependencyObject> Factory;
        internal DependencyObject Build(FrameworkElement templatedParent)
        {
            if (Factory == null) return null;
            // CurrentTemplatedParent is restored in finally, so a nested build or a throwing
            // factory leaves the outer build's templated parent in place.
            var saved = Markup.XamlReader.CurrentTemplatedParent;
            Markup.XamlReader.CurrentTemplatedParent = templatedParent;
            try { return Factory(); }
            finally { Markup.XamlReader.CurrentTemplatedParent = saved; }
        }
    }

    public sealed partial class ControlTemplate : FrameworkTemplate
    {
        public ControlTemplate() { }
        /// <summary>Stand-in: a template built in code; the factory returns the root, named parts carry Name.</summary>
        public ControlTemplate(Func<FrameworkElement> visualTree) { Factory = visualTree; }
        public Type TargetType { get; set; }
    }

    public partial class DataTemplate : FrameworkTemplate
    {
        public DataTemplate() { }
        public DataTemplate(Func<DependencyObject> visualTree) { Factory = visualTree; }
        public DependencyObject LoadContent() { return Build(null); }
        public Type DataType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class TemplatePartAttribute : Attribute
    {
        public string Name { get; set; }
        public Type Type { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class TemplateVisualStateAttribute : Attribute
    {
        public string Name { get; set; }
        public string GroupName { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class StyleTypedPropertyAttribute : Attribute
    {
        public string Property { get; set; }
        public Type StyleTargetType { get; set; }
    }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
    public enum MessageBoxButton { OK = 0, OKCancel = 1 }

    /// <summary>Stands in for Silverlight's message box: writes the text as one line and answers OK.</summary>
    public sealed partial class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) { return Show(messageBoxText, "", MessageBoxButton.OK); }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("MessageBox: " + caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
