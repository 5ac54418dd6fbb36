// Stands in for the Silverlight runtime's FrameworkElement (System.Windows): sizes, alignment, names, styles,
// resources, data context, bindings and the Loaded/Unloaded/SizeChanged/LayoutUpdated events. No real layout pass.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public enum HorizontalAlignment { Left = 0, Center = 1, Right = 2, Stretch = 3 }
    public enum VerticalAlignment { Top = 0, Center = 1, Bottom = 2, Stretch = 3 }
    public enum FlowDirection { LeftToRight = 0, RightToLeft = 1 }

    public partial class FrameworkElement : UIElement
    {
        public static readonly RoutedEvent LoadedEvent = new RoutedEvent("Loaded", RoutingStrategy.Direct);
        internal static readonly RoutedEvent UnloadedEvent = new RoutedEvent("Unloaded", RoutingStrategy.Direct);
        internal static readonly RoutedEvent SizeChangedEvent = new RoutedEvent("SizeChanged", RoutingStrategy.Direct);
        internal static readonly RoutedEvent BindingValidationErrorEvent = new RoutedEvent("BindingValidationError", RoutingStrategy.Bubble);

        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MinHeightProperty = DependencyProperty.Register("MinHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty MaxHeightProperty = DependencyProperty.Register("MaxHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty ActualWidthProperty = DependencyProperty.Register("ActualWidth", typeof(double), typeof(FrameworkElement), null);
        public static readonly DependencyProperty ActualHeightProperty = DependencyProperty.Register("ActualHeight", typeof(double), typeof(FrameworkElement), null);
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), null);
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), null);
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), null);
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).ApplyStyle((Style)e.OldValue, (Style)e.NewValue)));
        public static readonly DependencyProperty CursorProperty = DependencyProperty.Register("Cursor", typeof(Cursor), typeof(FrameworkElement), null);
        public static readonly DependencyProperty LanguageProperty = DependencyProperty.Register("Language", typeof(XmlLanguage), typeof(FrameworkElement), null);
        public static readonly DependencyProperty FlowDirectionProperty = DependencyProperty.Register("FlowDirection", typeof(FlowDirection), typeof(FrameworkElement), null);

        DependencyObject logicalParent;
        internal Dictionary<string, object> NameScope;
        internal FrameworkElement TemplatedParent;
        ResourceDictionary resources;
        bool isLoaded;

        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }
        public double MinHeight { get { return (double)GetValue(MinHeightProperty); } set { SetValue(MinHeightProperty, value); } }
        public double MaxWidth { get { return (double)GetValue(MaxWidthProperty); } set { SetValue(MaxWidthProperty, value); } }
        public double MaxHeight { get { return (double)GetValue(MaxHeightProperty); } set { SetValue(MaxHeightProperty, value); } }
        public double ActualWidth { get { return (double)GetValue(ActualWidthProperty); } }
        public double ActualHeight { get { return (double)GetValue(ActualHeightProperty); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }
        public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }
        public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }
        public string Name { get { return (string)GetValue(NameProperty); } set { SetValue(NameProperty, value); } }
        public object Tag { get { return GetValue(TagProperty); } set { SetValue(TagProperty, value); } }
        public object DataContext { get { return GetValue(DataContextProperty); } set { SetValue(DataContextProperty, value); } }
        public Style Style { get { return (Style)GetValue(StyleProperty); } set { SetValue(StyleProperty, value); } }
        public Cursor Cursor { get { return (Cursor)GetValue(CursorProperty); } set { SetValue(CursorProperty, value); } }
        public XmlLanguage Language { get { return (XmlLanguage)GetValue(LanguageProperty); } set { SetValue(LanguageProperty, value); } }
        public FlowDirection FlowDirection { get { return (FlowDirection)GetValue(FlowDirectionProperty); } set { SetValue(FlowDirectionProperty, value); } }
        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }
        public DependencyObject Parent { get { return logicalParent; } }

        internal void SetLogicalParent(DependencyObject parent)
        {
            logicalParent = parent;
            OnAncestorChanged();
        }
        internal override DependencyObject RouteParent { get { return VisualParent ?? logicalParent; } }

        internal override object GetDefaultValue(DependencyProperty dp)
        {
            if (dp == DataContextProperty)
            {
                var p = (VisualParent ?? logicalParent) as FrameworkElement;
                if (p != null) return p.DataContext;
            }
            return base.GetDefaultValue(dp);
        }

        internal override void OnPropertyChangedCore(DependencyProperty dp, object oldValue, object newValue)
        {
            base.OnPropertyChangedCore(dp, oldValue, newValue);
            if (dp == DataContextProperty) NotifyDataContext();
        }

        internal override void OnVisualParentChanged() { OnAncestorChanged(); }

        void OnAncestorChanged()
        {
            NotifyDataContext();
            var p = (VisualParent ?? logicalParent) as FrameworkElement;
            if (p != null && p.isLoaded && !isLoaded) RaiseLoaded();
            else if ((p == null || !p.isLoaded) && isLoaded && VisualParent == null && logicalParent == null) RaiseUnloaded();
        }

        void NotifyDataContext()
        {
            foreach (var el in SelfAndDescendants().OfType<FrameworkElement>().ToList())
                foreach (var ex in el.Expressions) ex.OnDataContextChanged();
        }

        // ---- loaded ----
        /// <summary>Stand-in: marks this element and its subtree as in the live tree, applying their templates first as
        /// the layout pass does, and raises Loaded (parent first); Application.RootVisual and adding to a loaded parent
        /// do this on their own.</summary>
        public void RaiseLoaded()
        {
            ApplyTemplates(this);
            foreach (var el in SelfAndDescendants().OfType<FrameworkElement>().ToList())
                if (!el.isLoaded) { el.isLoaded = true; el.RaiseEvent(LoadedEvent, new RoutedEventArgs()); }
        }
        /// <summary>Applies the templates of an element and its descendants, parents first, as a layout pass does.</summary>
        internal static void ApplyTemplates(UIElement e)
        {
            var fe = e as FrameworkElement;
            if (fe != null) fe.ApplyTemplateCore();
            foreach (var c in e.VisualChildren.ToList()) ApplyTemplates(c);
        }
        /// <summary>Stand-in: raises Unloaded on this element and its subtree.</summary>
        public void RaiseUnloaded()
        {
            foreach (var el in SelfAndDescendants().OfType<FrameworkElement>().ToList())
                if (el.isLoaded) { el.isLoaded = false; el.RaiseEvent(UnloadedEvent, new RoutedEventArgs()); }
        }
        internal bool IsLoadedCore { get { return isLoaded; } }

        public event RoutedEventHandler Loaded { add { AddHandlerCore(LoadedEvent, value, false); } remove { RemoveHandlerCore(LoadedEvent, value); } }
        public event RoutedEventHandler Unloaded { add { AddHandlerCore(UnloadedEvent, value, false); } remove { RemoveHandlerCore(UnloadedEvent, value); } }
        public event SizeChangedEventHandler SizeChanged { add { AddHandlerCore(SizeChangedEvent, value, false); } remove { RemoveHandlerCore(SizeChangedEvent, value); } }
        public event EventHandler LayoutUpdated { add { AddHandlerCore(LayoutUpdatedEvent, value, false); } remove { RemoveHandlerCore(LayoutUpdatedEvent, value); } }
        public event EventHandler<ValidationErrorEventArgs> BindingValidationError { add { AddHandlerCore(BindingValidationErrorEvent, value, false); } remove { RemoveHandlerCore(BindingValidationErrorEvent, value); } }

        // ---- layout as told ----
        protected virtual Size MeasureOverride(Size availableSize)
        {
            double w = 0, h = 0;
            foreach (var c in VisualChildren.ToList())
            {
                c.Measure(availableSize);
                w = Math.Max(w, c.DesiredSize.Width); h = Math.Max(h, c.DesiredSize.Height);
            }
            return new Size(w, h);
        }
        protected virtual Size ArrangeOverride(Size finalSize)
        {
            foreach (var c in VisualChildren.ToList()) c.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return finalSize;
        }
        internal override Size MeasureCore(Size availableSize)
        {
            ApplyTemplateCore();
            // In this stub Margin and the Min/Max sizes play no part in measuring: children get
            // Width/Height or the available size, and an explicit Width or Height replaces the
            // desired size. Silverlight instead takes the margin off the available size and clamps
            // to MinWidth/MaxWidth and MinHeight/MaxHeight.
            Size s = MeasureOverride(new Size(double.IsNaN(Width) ? availableSize.Width : Width, double.IsNaN(Height) ? availableSize.Height : Height));
            if (!double.IsNaN(Width)) s.Width = Width;
            if (!double.IsNaN(Height)) s.Height = Height;
            return s;
        }
        internal override Size ArrangeCore(Size finalSize)
        {
            // Arrange here ignores Margin, HorizontalAlignment and VerticalAlignment. Silverlight
            // instead insets the slot by the margin and places the element within it by its
            // alignment.
            Size s = ArrangeOverride(new Size(double.IsNaN(Width) ? finalSize.Width : Width, double.IsNaN(Height) ? finalSize.Height : Height));
            return s;
        }
        internal override void OnRenderSizeChanged(Size oldSize, Size newSize)
        {
            SetValue(ActualWidthProperty, newSize.Width);
            SetValue(ActualHeightProperty, newSize.Height);
            if (oldSize.Width != newSize.Width || oldSize.Height != newSize.Height)
                RaiseEvent(SizeChangedEvent, new SizeChangedEventArgs(oldSize, newSize));
        }

        internal virtual void ApplyTemplateCore() { }
        public virtual void OnApplyTemplate() { }

        // ---- names ----
        /// <summary>Finds a named object in this element's name scope (registered by the XAML reader or a template),
        /// else among the descendants.</summary>
        public object FindName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            for (FrameworkElement e = this; e != null; e = (e.VisualParent ?? e.logicalParent) as FrameworkElement)
            {
                object o;
                if (e.NameScope != null && e.NameScope.TryGetValue(name, out o)) return o;
                if (e.NameScope != null) break;
            }
            // When the name scope has no match, this stub also finds any descendant whose Name
            // property matches, even one named in code and never registered. Silverlight's
            // FindName looks only in the name scope, so it would give null there.
            return FindDescendant(this, name);
        }

        static object FindDescendant(FrameworkElement root, string name)
        {
            foreach (var el in root.SelfAndDescendants().OfType<FrameworkElement>())
            {
                if (el.Name == name) return el;
                object o;
                if (el != root && el.NameScope != null && el.NameScope.TryGetValue(name, out o)) return o;
            }
            return null;
        }

        internal void RegisterName(string name, object scoped)
        {
            if (NameScope == null) NameScope = new Dictionary<string, object>();
            NameScope[name] = scoped;
        }

        // ---- styles ----
        void ApplyStyle(Style oldStyle, Style newStyle)
        {
            if (oldStyle != null) foreach (var s in oldStyle.AllSetters()) if (s.Property != null) ClearStyleValue(s.Property);
            if (newStyle != null)
            {
                newStyle.Seal();
                foreach (var s in newStyle.AllSetters()) if (s.Property != null) SetStyleValue(s.Property, s.GetValueFor(s.Property));
            }
        }

        // ---- bindings ----
        public BindingExpressionBase SetBinding(DependencyProperty dp, Binding binding)
        {
            return BindingOperations.SetBinding(this, dp, binding);
        }
        public BindingExpression GetBindingExpression(DependencyProperty dp) { return GetExpression(dp) as BindingExpression; }
    }
}
