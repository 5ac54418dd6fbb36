// Stands in for the component library's shared helpers (C1.Silverlight): Extensions (bindings from expressions,
// visual-tree search, type tests), PlatformIndependent (design mode, root visual, deferred work), VisualStateHelper,
// ApplyTemplateHelper, C1MouseHelper (click and drag from the left button), and C1.Silverlight.Automation's factory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.Silverlight
{
    public static partial class Extensions
    {
        /// <summary>Sets the binding's Source and its Path (the member chain the expression reads) and returns it.</summary>
        public static Binding From<T>(this Binding binding, T source, Expression<Func<T, object>> expression)
        {
            binding.Source = source;
            binding.Path = new PropertyPath(MemberPath(expression.Body));
            return binding;
        }

        /// <summary>Binds the property one-way to the member the expression reads on source.</summary>
        public static BindingExpressionBase SetBinding<T>(this FrameworkElement element, DependencyProperty dp, T source, Expression<Func<T, object>> expression)
        {
            return element.SetBinding(dp, new Binding().From(source, expression));
        }

        static string MemberPath(Expression e)
        {
            var names = new List<string>();
            while (true)
            {
                if (e is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked)) { e = u.Operand; continue; }
                if (e is MemberExpression m) { names.Insert(0, m.Member.Name); e = m.Expression; continue; }
                break;
            }
            return string.Join(".", names);
        }

        public static IEnumerable<T> GetEnumValues<T>(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<T>();
        }

        /// <summary>The first visual descendant (depth first, parents before children) the predicate accepts.</summary>
        public static DependencyObject FindChild(this DependencyObject element, Func<DependencyObject, bool> predicate)
        {
            int n = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < n; i++)
            {
                var c = VisualTreeHelper.GetChild(element, i);
                if (predicate(c)) return c;
                var d = c.FindChild(predicate);
                if (d != null) return d;
            }
            return null;
        }

        public static Visibility ToVisibility(this bool value) { return value ? Visibility.Visible : Visibility.Collapsed; }

        public static GeneralTransform C1TransformToVisual(this UIElement element, UIElement visual) { return element.TransformToVisual(visual); }

        public static bool IsNullableType(this Type type) { return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>); }
        public static Type GetNonNullableType(this Type type) { return Nullable.GetUnderlyingType(type) ?? type; }
        public static bool IsNumeric(this Type type) { return IsNumericIntegral(type) || IsNumericNonIntegral(type); }
        public static bool IsNumericIntegral(this Type type)
        {
            return type == typeof(sbyte) || type == typeof(short) || type == typeof(int) || type == typeof(long) || IsNumericIntegralUnsigned(type);
        }
        public static bool IsNumericIntegralUnsigned(this Type type)
        {
            return type == typeof(byte) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong);
        }
        public static bool IsNumericNonIntegral(this Type type) { return type == typeof(float) || type == typeof(double) || type == typeof(decimal); }
    }

    public static partial class PlatformIndependent
    {
        public static bool IsInDesignMode(DependencyObject element) { return false; }

        /// <summary>The application's root visual, else the topmost ancestor of the element.</summary>
        public static UIElement C1GetRootVisual(UIElement element)
        {
            var root = Application.Current.RootVisual;
            if (root != null) return root;
            DependencyObject e = element;
            while (VisualTreeHelper.GetParent(e) != null) e = VisualTreeHelper.GetParent(e);
            return e as UIElement ?? element;
        }

        /// <summary>Queues the action on the element's dispatcher (runs when the loop drains it).</summary>
        public static void C1BeginInvoke(DependencyObject element, Action action) { element.Dispatcher.BeginInvoke(action); }
    }

    public static partial class VisualStateHelper
    {
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            return VisualStateManager.GoToState(control, stateName, useTransitions);
        }
    }

    public static partial class ApplyTemplateHelper
    {
        /// <summary>Appends a line to errors when a required part is missing or a present part has the wrong type.</summary>
        public static void VerifyTemplateChild(Type type, string partKind, string name, object value, bool required, ref string errors)
        {
            string error = null;
            if (value == null) { if (required) error = string.Format("Missing {0} '{1}' of type {2}.", partKind, name, type.Name); }
            else if (!type.IsInstanceOfType(value)) error = string.Format("The {0} '{1}' must be of type {2}, not {3}.", partKind, name, type.Name, value.GetType().Name);
            if (error != null) errors = string.IsNullOrEmpty(errors) ? error : errors + Environment.NewLine + error;
        }
    }

    /// <summary>Turns the element's left-button press, moves and release into a click (no drag between) and drag moves.</summary>
    public partial class C1MouseHelper
    {
        readonly UIElement element;
        bool pressed, dragged;
        Point start;
        public const double DragThreshold = 3;

        public C1MouseHelper(UIElement element)
        {
            this.element = element;
            element.MouseLeftButtonDown += OnDown;
            element.MouseMove += OnMove;
            element.MouseLeftButtonUp += OnUp;
        }

        public UIElement Element { get { return element; } }
        public event MouseButtonEventHandler MouseClick;
        public event MouseEventHandler MouseDragMove;

        void OnDown(object sender, MouseButtonEventArgs e)
        {
            pressed = true; dragged = false;
            start = e.GetPosition(null);
            element.CaptureMouse();
        }

        void OnMove(object sender, MouseEventArgs e)
        {
            if (!pressed) return;
            var p = e.GetPosition(null);
            if (!dragged && Math.Abs(p.X - start.X) < DragThreshold && Math.Abs(p.Y - start.Y) < DragThreshold) return;
            dragged = true;
            var h = MouseDragMove;
            if (h != null) h(element, e);
        }

        void OnUp(object sender, MouseButtonEventArgs e)
        {
            if (!pressed) return;
            pressed = false;
            element.ReleaseMouseCapture();
            if (dragged) return;
            var h = MouseClick;
            if (h != null) h(element, e);
        }
    }
}

namespace C1.Silverlight.Automation
{
    /// <summary>No automation peers are made here; callers fall back to their base peer.</summary>
    public static partial class AutomationPeerFactory
    {
        public static AutomationPeer CreateAutomationPeer(UIElement element, Type type) { return null; }
    }
}
