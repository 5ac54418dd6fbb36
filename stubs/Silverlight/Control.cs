// Stands in for the Silverlight runtime's Control, ContentControl, ContentPresenter and UserControl
// (System.Windows.Controls): templates applied as the runtime's layout pass would, i.e. on ApplyTemplate(), Measure or
// entering the live tree, or at once when set on a control already in it (root becomes visual child 0, named parts
// feed GetTemplateChild), class handlers (On… overrides) for the routed events, content hosting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{

    public partial class Control : FrameworkElement
    {
        public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), new PropertyMetadata(null, (d, e) => ((Control)d).OnTemplateChanged()));
        /// <summary>
        /// Changing IsEnabled here only raises IsEnabledChanged on this control and nothing is
        /// passed on to the elements inside it, unlike Silverlight, where a disabled control also
        /// leaves the controls it contains disabled.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true, (d, e) => ((Control)d).RaiseIsEnabledChanged(e)));
        public static readonly DependencyProperty IsTabStopProperty = DependencyProperty.Register("IsTabStop", typeof(bool), typeof(Control), new PropertyMetadata(true));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(Control), new PropertyMetadata(new FontFamily("Portable User Interface")));
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(Control), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontStretchProperty = DependencyProperty.Register("FontStretch", typeof(FontStretch), typeof(Control), new PropertyMetadata(FontStretches.Normal));
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register("FontStyle", typeof(FontStyle), typeof(Control), new PropertyMetadata(FontStyles.Normal));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(Control), new PropertyMetadata(FontWeights.Normal));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), new PropertyMetadata(new SolidColorBrush(Colors.Black)));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), null);
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Control), null);
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Control), null);
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Control), null);
        public static readonly DependencyProperty HorizontalContentAlignmentProperty = DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(Control), new PropertyMetadata(HorizontalAlignment.Center));
        public static readonly DependencyProperty VerticalContentAlignmentProperty = DependencyProperty.Register("VerticalContentAlignment", typeof(VerticalAlignment), typeof(Control), new PropertyMetadata(VerticalAlignment.Center));
        public static readonly DependencyProperty DefaultStyleKeyProperty = DependencyProperty.Register("DefaultStyleKey", typeof(object), typeof(Control), null);

        FrameworkElement templateRoot;
        ControlTemplate appliedTemplate;
        Dictionary<string, object> templateNames;

        public ControlTemplate Template { get { return (ControlTemplate)GetValue(TemplateProperty); } set { SetValue(TemplateProperty, value); } }
        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public bool IsTabStop { get { return (bool)GetValue(IsTabStopProperty); } set { SetValue(IsTabStopProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontStretch FontStretch { get { return (FontStretch)GetValue(FontStretchProperty); } set { SetValue(FontStretchProperty, value); } }
        public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush BorderBrush { get { return (Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public HorizontalAlignment HorizontalContentAlignment { get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); } set { SetValue(HorizontalContentAlignmentProperty, value); } }
        public VerticalAlignment VerticalContentAlignment { get { return (VerticalAlignment)GetValue(VerticalContentAlignmentProperty); } set { SetValue(VerticalContentAlignmentProperty, value); } }
        protected object DefaultStyleKey { get { return GetValue(DefaultStyleKeyProperty); } set { SetValue(DefaultStyleKeyProperty, value); } }

        public event DependencyPropertyChangedEventHandler IsEnabledChanged;
        void RaiseIsEnabledChanged(DependencyPropertyChangedEventArgs e) { var h = IsEnabledChanged; if (h != null) h(this, e); }

        /// <summary>Stand-in: the root the applied template built (visual child 0), or null.</summary>
        internal FrameworkElement TemplateRoot { get { return templateRoot; } }

        void OnTemplateChanged()
        {
            if (templateRoot != null)
            {
                RemoveVisualChild(templateRoot);
                templateRoot = null; templateNames = null; appliedTemplate = null;
                OnTemplateRemoved();
            }
            // the next layout pass applies it; only a control in the live tree has one coming
            if (IsLoadedCore) ApplyTemplate();
        }

        internal virtual void OnTemplateRemoved() { }

        public bool ApplyTemplate()
        {
            var t = Template;
            if (t == null || t == appliedTemplate) return false;
            appliedTemplate = t;
            var root = t.Build(this) as FrameworkElement;
            templateNames = new Dictionary<string, object>();
            if (root != null)
            {
                if (root.NameScope != null) foreach (var kv in root.NameScope) templateNames[kv.Key] = kv.Value;
                foreach (var el in root.SelfAndDescendants().OfType<FrameworkElement>())
                {
                    if (!string.IsNullOrEmpty(el.Name) && !templateNames.ContainsKey(el.Name)) templateNames[el.Name] = el;
                    if (el.TemplatedParent == null) el.TemplatedParent = this;
                }
                root.NameScope = templateNames;
                templateRoot = root;
                OnTemplateRootCreated(root);
                AddVisualChild(0, root);
                foreach (var p in root.SelfAndDescendants().OfType<ContentPresenter>().ToList()) p.AttachToTemplatedParent(this);
                foreach (var p in root.SelfAndDescendants().OfType<ItemsPresenter>().ToList()) p.AttachToTemplatedParent(this);
            }
            OnApplyTemplate();
            return true;
        }

        internal virtual void OnTemplateRootCreated(FrameworkElement root) { }
        internal override void ApplyTemplateCore() { ApplyTemplate(); }

        protected DependencyObject GetTemplateChild(string childName)
        {
            object o;
            return templateNames != null && childName != null && templateNames.TryGetValue(childName, out o) ? o as DependencyObject : null;
        }

        internal override void OnClassHandler(RoutedEvent evt, RoutedEventArgs e)
        {
            if (evt == KeyDownEvent) OnKeyDown((KeyEventArgs)e);
            else if (evt == KeyUpEvent) OnKeyUp((KeyEventArgs)e);
            else if (evt == GotFocusEvent) OnGotFocus(e);
            else if (evt == LostFocusEvent) OnLostFocus(e);
            else if (evt == MouseLeftButtonDownEvent) OnMouseLeftButtonDown((MouseButtonEventArgs)e);
            else if (evt == MouseLeftButtonUpEvent) OnMouseLeftButtonUp((MouseButtonEventArgs)e);
            else if (evt == MouseMoveEvent) OnMouseMove((MouseEventArgs)e);
            else if (evt == MouseEnterEvent) OnMouseEnter((MouseEventArgs)e);
            else if (evt == MouseLeaveEvent) OnMouseLeave((MouseEventArgs)e);
            else if (evt == MouseWheelEvent) OnMouseWheel((MouseWheelEventArgs)e);
            else if (evt == TextInputEvent) OnTextInput((TextCompositionEventArgs)e);
            else if (evt == LostMouseCaptureEvent) OnLostMouseCapture((MouseEventArgs)e);
        }

        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyUp(KeyEventArgs e) { }
        protected virtual void OnGotFocus(RoutedEventArgs e) { }
        protected virtual void OnLostFocus(RoutedEventArgs e) { }
        protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
        protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
        protected virtual void OnMouseMove(MouseEventArgs e) { }
        protected virtual void OnMouseEnter(MouseEventArgs e) { }
        protected virtual void OnMouseLeave(MouseEventArgs e) { }
        protected virtual void OnMouseWheel(MouseWheelEventArgs e) { }
        protected virtual void OnTextInput(TextCompositionEventArgs e) { }
        protected virtual void OnLostMouseCapture(MouseEventArgs e) { }
    }

    public partial class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).ContentChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).OnContentTemplateChanged((DataTemplate)e.OldValue, (DataTemplate)e.NewValue)));

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        void ContentChanged(object oldContent, object newContent)
        {
            var o = oldContent as UIElement;
            if (o != null)
            {
                if (o.VisualParent == this) RemoveVisualChild(o);
                var ofe = o as FrameworkElement;
                if (ofe != null && ofe.Parent == this) ofe.SetLogicalParent(null);
            }
            var n = newContent as UIElement;
            if (n != null)
            {
                var nfe = n as FrameworkElement;
                if (nfe != null) nfe.SetLogicalParent(this);
                if (TemplateRoot == null) AddVisualChild(n);
            }
            OnContentChanged(oldContent, newContent);
        }

        internal override void OnTemplateRootCreated(FrameworkElement root)
        {
            var n = Content as UIElement;
            if (n != null && n.VisualParent == this) RemoveVisualChild(n);
        }
        internal override void OnTemplateRemoved()
        {
            var n = Content as UIElement;
            if (n != null && n.VisualParent == null) AddVisualChild(n);
        }

        protected virtual void OnContentChanged(object oldContent, object newContent) { }
        protected virtual void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) { }
    }

    public partial class ContentPresenter : FrameworkElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).Refresh()));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).Refresh()));

        UIElement shown;
        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        internal void AttachToTemplatedParent(Control parent)
        {
            var cc = parent as ContentControl;
            if (cc == null || TemplatedParent != parent) return;
            if (ReadLocalValue(ContentProperty) == DependencyProperty.UnsetValue)
                SetBinding(ContentProperty, new Binding("Content") { Source = cc });
            if (ReadLocalValue(ContentTemplateProperty) == DependencyProperty.UnsetValue)
                SetBinding(ContentTemplateProperty, new Binding("ContentTemplate") { Source = cc });
        }

        void Refresh()
        {
            if (shown != null) { RemoveVisualChild(shown); shown = null; }
            object c = Content;
            UIElement el = c as UIElement;
            if (el == null && c != null)
            {
                var t = ContentTemplate;
                if (t != null)
                {
                    el = t.LoadContent() as UIElement;
                    var fe = el as FrameworkElement;
                    if (fe != null) fe.DataContext = c;
                }
                else el = new TextBlock { Text = c.ToString() };
            }
            if (el != null) { shown = el; AddVisualChild(0, el); }
        }
    }

    public partial class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, (d, e) => ((UserControl)d).ContentChanged((UIElement)e.OldValue, (UIElement)e.NewValue)));
        public UIElement Content { get { return (UIElement)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        void ContentChanged(UIElement o, UIElement n)
        {
            if (o != null) { RemoveVisualChild(o); var f = o as FrameworkElement; if (f != null && f.Parent == this) f.SetLogicalParent(null); }
            if (n != null) { var f = n as FrameworkElement; if (f != null) f.SetLogicalParent(this); AddVisualChild(n); }
        }
    }
}
