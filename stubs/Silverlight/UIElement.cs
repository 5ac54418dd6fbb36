// Stands in for the Silverlight runtime's UIElement and routed events (System.Windows): handler store, bubbling along
// the parent chain on a route fixed before handlers run, focus and mouse capture. No rendering; layout is what
// Measure/Arrange are told (Arrange stores the offset and size that GetPosition/TransformToVisual use).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public enum RoutingStrategy { Bubble, Direct }

    public sealed partial class RoutedEvent
    {
        internal RoutedEvent(string name, RoutingStrategy strategy) { Name = name; Strategy = strategy; }
        internal string Name;
        internal RoutingStrategy Strategy;
        public override string ToString() { return Name; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public partial class RoutedEventArgs : EventArgs
    {
        internal bool handled;
        public RoutedEventArgs() { }
        public object OriginalSource { get; set; }
    }

    public partial class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    public partial class SizeChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// previousSize is ignored and has no PreviousSize property to read it back, unlike
        /// Silverlight, whose SizeChangedEventArgs exposes both the previous and the new size.
        /// </summary>
        public SizeChangedEventArgs(Size previousSize, Size newSize) { NewSize = newSize; }
        public Size NewSize { get; private set; }
    }

    public enum Visibility { Visible = 0, Collapsed = 1 }

    public partial class UIElement : DependencyObject
    {
        struct HandlerEntry { public Delegate Handler; public bool HandledToo; }

        public static readonly RoutedEvent KeyDownEvent = new RoutedEvent("KeyDown", RoutingStrategy.Bubble);
        public static readonly RoutedEvent KeyUpEvent = new RoutedEvent("KeyUp", RoutingStrategy.Bubble);
        public static readonly RoutedEvent GotFocusEvent = new RoutedEvent("GotFocus", RoutingStrategy.Bubble);
        public static readonly RoutedEvent LostFocusEvent = new RoutedEvent("LostFocus", RoutingStrategy.Bubble);
        public static readonly RoutedEvent MouseLeftButtonDownEvent = new RoutedEvent("MouseLeftButtonDown", RoutingStrategy.Bubble);
        public static readonly RoutedEvent MouseLeftButtonUpEvent = new RoutedEvent("MouseLeftButtonUp", RoutingStrategy.Bubble);
        public static readonly RoutedEvent MouseMoveEvent = new RoutedEvent("MouseMove", RoutingStrategy.Bubble);
        public static readonly RoutedEvent MouseWheelEvent = new RoutedEvent("MouseWheel", RoutingStrategy.Bubble);
        public static readonly RoutedEvent TextInputEvent = new RoutedEvent("TextInput", RoutingStrategy.Bubble);
        public static readonly RoutedEvent MouseEnterEvent = new RoutedEvent("MouseEnter", RoutingStrategy.Direct);
        public static readonly RoutedEvent MouseLeaveEvent = new RoutedEvent("MouseLeave", RoutingStrategy.Direct);
        public static readonly RoutedEvent LostMouseCaptureEvent = new RoutedEvent("LostMouseCapture", RoutingStrategy.Direct);
        internal static readonly RoutedEvent LayoutUpdatedEvent = new RoutedEvent("LayoutUpdated", RoutingStrategy.Direct);

        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));
        public static readonly DependencyProperty ClipProperty = DependencyProperty.Register("Clip", typeof(Geometry), typeof(UIElement), null);
        public static readonly DependencyProperty EffectProperty = DependencyProperty.Register("Effect", typeof(Media.Effects.Effect), typeof(UIElement), null);
        public static readonly DependencyProperty ProjectionProperty = DependencyProperty.Register("Projection", typeof(Projection), typeof(UIElement), null);
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), null);
        public static readonly DependencyProperty RenderTransformOriginProperty = DependencyProperty.Register("RenderTransformOrigin", typeof(Point), typeof(UIElement), null);

        readonly Dictionary<RoutedEvent, List<HandlerEntry>> handlers = new Dictionary<RoutedEvent, List<HandlerEntry>>();
        internal readonly List<UIElement> VisualChildren = new List<UIElement>();
        internal UIElement VisualParent;
        static UIElement captured;

        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public bool IsHitTestVisible { get { return (bool)GetValue(IsHitTestVisibleProperty); } set { SetValue(IsHitTestVisibleProperty, value); } }
        public Geometry Clip { get { return (Geometry)GetValue(ClipProperty); } set { SetValue(ClipProperty, value); } }
        public Media.Effects.Effect Effect { get { return (Media.Effects.Effect)GetValue(EffectProperty); } set { SetValue(EffectProperty, value); } }
        public Projection Projection { get { return (Projection)GetValue(ProjectionProperty); } set { SetValue(ProjectionProperty, value); } }
        public Transform RenderTransform { get { return (Transform)GetValue(RenderTransformProperty); } set { SetValue(RenderTransformProperty, value); } }
        public Point RenderTransformOrigin { get { return (Point)GetValue(RenderTransformOriginProperty); } set { SetValue(RenderTransformOriginProperty, value); } }

        // ---- layout, as told ----
        /// <summary>Stand-in: offset of this element inside its visual parent (set by Arrange; Canvas.Left/Top add to it).</summary>
        public Point LayoutOffset { get; set; }
        public Size DesiredSize { get; internal set; }
        public Size RenderSize { get; internal set; }

        /// <summary>
        /// Stores MeasureCore's result as it is, without checking Visibility. Silverlight gives a
        /// Collapsed element a DesiredSize of zero.
        /// </summary>
        public void Measure(Size availableSize) { DesiredSize = MeasureCore(availableSize); }
        public void Arrange(Rect finalRect)
        {
            LayoutOffset = new Point(finalRect.X, finalRect.Y);
            Size old = RenderSize;
            RenderSize = ArrangeCore(new Size(finalRect.Width, finalRect.Height));
            OnRenderSizeChanged(old, RenderSize);
        }
        internal virtual Size MeasureCore(Size availableSize) { return new Size(0, 0); }
        internal virtual Size ArrangeCore(Size finalSize) { return finalSize; }
        internal virtual void OnRenderSizeChanged(Size oldSize, Size newSize) { }
        /// <summary>
        /// Has an empty body in this stub. Silverlight's InvalidateMeasure marks the element so
        /// that the next layout pass measures it again.
        /// </summary>
        public void InvalidateMeasure() { }
        /// <summary>Applies pending templates (the layout pass), then raises LayoutUpdated on this element and its visual
        /// descendants.</summary>
        public void UpdateLayout()
        {
            FrameworkElement.ApplyTemplates(this);
            foreach (var el in SelfAndDescendants().ToList())
                el.InvokeHandlers(LayoutUpdatedEvent, el, EventArgs.Empty, null);
        }

        internal IEnumerable<UIElement> SelfAndDescendants()
        {
            yield return this;
            foreach (var c in VisualChildren.ToList())
                foreach (var d in c.SelfAndDescendants()) yield return d;
        }

        internal Point AbsoluteOffset()
        {
            double x = 0, y = 0;
            for (UIElement e = this; e != null; e = e.VisualParent)
            {
                x += e.LayoutOffset.X; y += e.LayoutOffset.Y;
                if (e.VisualParent is Canvas)
                {
                    double l = Canvas.GetLeft(e), t = Canvas.GetTop(e);
                    if (!double.IsNaN(l)) x += l;
                    if (!double.IsNaN(t)) y += t;
                }
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Builds a plain translation from the summed layout offsets and Canvas positions.
        /// RenderTransform and Projection are left out, unlike Silverlight's TransformToVisual,
        /// which includes an element's render transforms.
        /// </summary>
        public GeneralTransform TransformToVisual(UIElement visual)
        {
            Point a = AbsoluteOffset();
            Point b = visual == null ? new Point() : visual.AbsoluteOffset();
            return new TranslateTransform { X = a.X - b.X, Y = a.Y - b.Y };
        }

        // ---- visual tree ----
        internal void AddVisualChild(UIElement child) { AddVisualChild(VisualChildren.Count, child); }
        internal void AddVisualChild(int index, UIElement child)
        {
            if (child == null) return;
            if (child.VisualParent != null && child.VisualParent != this) child.VisualParent.RemoveVisualChild(child);
            if (child.VisualParent == this) VisualChildren.Remove(child);
            child.VisualParent = this;
            VisualChildren.Insert(Math.Min(index, VisualChildren.Count), child);
            child.OnVisualParentChanged();
        }
        internal void RemoveVisualChild(UIElement child)
        {
            if (child == null || child.VisualParent != this) return;
            VisualChildren.Remove(child);
            child.VisualParent = null;
            child.OnVisualParentChanged();
        }
        internal virtual void OnVisualParentChanged() { }
        internal virtual DependencyObject RouteParent { get { return VisualParent; } }

        // ---- events ----
        public void AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            AddHandlerCore(routedEvent, handler, handledEventsToo);
        }
        public void RemoveHandler(RoutedEvent routedEvent, Delegate handler) { RemoveHandlerCore(routedEvent, handler); }

        internal void AddHandlerCore(RoutedEvent evt, Delegate handler, bool handledToo)
        {
            if (handler == null) return;
            List<HandlerEntry> list;
            if (!handlers.TryGetValue(evt, out list)) handlers[evt] = list = new List<HandlerEntry>();
            list.Add(new HandlerEntry { Handler = handler, HandledToo = handledToo });
        }
        internal void RemoveHandlerCore(RoutedEvent evt, Delegate handler)
        {
            List<HandlerEntry> list;
            if (handler == null || !handlers.TryGetValue(evt, out list)) return;
            int i = list.FindLastIndex(h => Equals(h.Handler, handler));
            if (i >= 0) list.RemoveAt(i);
        }

        /// <summary>Stand-in: raises a routed event from this element (OriginalSource defaults to it). Bubbling events
        /// follow the parent chain fixed before any handler runs; once Handled, only handledEventsToo handlers run.</summary>
        public void RaiseEvent(RoutedEvent routedEvent, RoutedEventArgs e)
        {
            if (e.OriginalSource == null) e.OriginalSource = this;
            var route = new List<UIElement> { this };
            if (routedEvent.Strategy == RoutingStrategy.Bubble)
            {
                for (DependencyObject p = RouteParent; p != null; p = (p as UIElement) != null ? ((UIElement)p).RouteParent : null)
                    if (p is UIElement) route.Add((UIElement)p);
            }
            foreach (var el in route)
            {
                if (!e.handled) el.OnClassHandler(routedEvent, e);
                el.InvokeHandlers(routedEvent, el, e, e);
            }
        }

        /// <summary>Calls the protected On… override that matches the event (the class handler).</summary>
        internal virtual void OnClassHandler(RoutedEvent evt, RoutedEventArgs e) { }

        void InvokeHandlers(RoutedEvent evt, object sender, EventArgs args, RoutedEventArgs routed)
        {
            List<HandlerEntry> list;
            if (!handlers.TryGetValue(evt, out list)) return;
            foreach (var h in list.ToArray())
            {
                if (routed != null && routed.handled && !h.HandledToo) continue;
                Invoke(h.Handler, sender, args);
            }
        }

        internal static void Invoke(Delegate d, object sender, object args)
        {
            var rh = d as RoutedEventHandler;
            if (rh != null) { rh(sender, (RoutedEventArgs)args); return; }
            var eh = d as EventHandler;
            if (eh != null) { eh(sender, (EventArgs)args); return; }
            try { d.DynamicInvoke(sender, args); }
            catch (Reflection.TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        public event KeyEventHandler KeyDown { add { AddHandlerCore(KeyDownEvent, value, false); } remove { RemoveHandlerCore(KeyDownEvent, value); } }
        public event KeyEventHandler KeyUp { add { AddHandlerCore(KeyUpEvent, value, false); } remove { RemoveHandlerCore(KeyUpEvent, value); } }
        public event RoutedEventHandler GotFocus { add { AddHandlerCore(GotFocusEvent, value, false); } remove { RemoveHandlerCore(GotFocusEvent, value); } }
        public event RoutedEventHandler LostFocus { add { AddHandlerCore(LostFocusEvent, value, false); } remove { RemoveHandlerCore(LostFocusEvent, value); } }
        public event MouseButtonEventHandler MouseLeftButtonDown { add { AddHandlerCore(MouseLeftButtonDownEvent, value, false); } remove { RemoveHandlerCore(MouseLeftButtonDownEvent, value); } }
        public event MouseButtonEventHandler MouseLeftButtonUp { add { AddHandlerCore(MouseLeftButtonUpEvent, value, false); } remove { RemoveHandlerCore(MouseLeftButtonUpEvent, value); } }
        public event MouseEventHandler MouseMove { add { AddHandlerCore(MouseMoveEvent, value, false); } remove { RemoveHandlerCore(MouseMoveEvent, value); } }
        public event MouseEventHandler MouseEnter { add { AddHandlerCore(MouseEnterEvent, value, false); } remove { RemoveHandlerCore(MouseEnterEvent, value); } }
        public event MouseEventHandler MouseLeave { add { AddHandlerCore(MouseLeaveEvent, value, false); } remove { RemoveHandlerCore(MouseLeaveEvent, value); } }
        public event MouseWheelEventHandler MouseWheel { add { AddHandlerCore(MouseWheelEvent, value, false); } remove { RemoveHandlerCore(MouseWheelEvent, value); } }
        public event TextCompositionEventHandler TextInput { add { AddHandlerCore(TextInputEvent, value, false); } remove { RemoveHandlerCore(TextInputEvent, value); } }
        public event MouseEventHandler LostMouseCapture { add { AddHandlerCore(LostMouseCaptureEvent, value, false); } remove { RemoveHandlerCore(LostMouseCaptureEvent, value); } }

        // ---- focus and capture ----
        /// <summary>Moves focus here: stores the new focus, raises a bubbling LostFocus on the old element, then GotFocus here.</summary>
        public bool Focus()
        {
            // Moves focus and returns true whatever the element's visibility, enabled state or
            // place in the tree. Silverlight returns false when the element cannot take focus.
            var old = FocusManager.focused;
            if (old == this) return true;
            FocusManager.focused = this;
            if (old != null) old.RaiseEvent(LostFocusEvent, new RoutedEventArgs { OriginalSource = old });
            RaiseEvent(GotFocusEvent, new RoutedEventArgs { OriginalSource = this });
            return true;
        }

        /// <summary>
        /// Always succeeds, and takes capture from any element that holds it without raising
        /// LostMouseCapture on that element. Silverlight's CaptureMouse returns false when another
        /// element already holds the capture.
        /// </summary>
        public bool CaptureMouse() { captured = this; return true; }
        public void ReleaseMouseCapture()
        {
            if (captured != this) return;
            captured = null;
            RaiseEvent(LostMouseCaptureEvent, new MouseEventArgs());
        }
        /// <summary>Stand-in: the element that holds the mouse capture.</summary>
        public static UIElement MouseCaptured { get { return captured; } }

        protected virtual AutomationPeer OnCreateAutomationPeer() { return null; }
    }
}
