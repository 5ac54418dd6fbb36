// Stands in for the component library's C1.Util helpers (not available here): Kbd (modifier keys), Util (focus, visual
// tree, popups, editor value and binding write-back) and Timer (a dispatcher timer), called members only.
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using C1.Silverlight;
using C1.Silverlight.FlexGrid;

namespace C1.Util
{
    public static class Kbd
    {
        public static bool IsControlPressed() { return (Keyboard.Modifiers & ModifierKeys.Control) != 0; }
        public static bool IsShiftPressed() { return (Keyboard.Modifiers & ModifierKeys.Shift) != 0; }
    }

    public static class Util
    {
        // the cell each in-place editor edits, set by the cell factory
        internal sealed class EditorCell
        {
            public C1FlexGrid Grid;
            public int Row, Column;
        }
        static readonly ConditionalWeakTable<FrameworkElement, EditorCell> _editorCells = new ConditionalWeakTable<FrameworkElement, EditorCell>();
        internal static void SetEditorCell(FrameworkElement editor, C1FlexGrid grid, CellRange rng)
        {
            _editorCells.AddOrUpdate(editor, new EditorCell { Grid = grid, Row = rng.Row, Column = rng.Column });
        }

        /// <summary>True when the focused element is e or inside it.</summary>
        public static bool ContainsFocus(UIElement e)
        {
            for (var d = FocusManager.GetFocusedElement() as DependencyObject; d != null; d = VisualTreeHelper.GetParent(d))
            {
                if (d == e)
                    return true;
            }
            return false;
        }
        public static void SetFocus(Control c) { c.Focus(); }
        /// <summary>The application's root visual, else the top ancestor of e.</summary>
        public static UIElement GetRootVisual(UIElement e) { return PlatformIndependent.C1GetRootVisual(e); }
        /// <summary>Places the popup under the element, in root coordinates.</summary>
        public static void PositionPopup(Popup popup, FrameworkElement owner)
        {
            var pt = owner.TransformToVisual(GetRootVisual(owner)).Transform(new Point(0, owner.ActualHeight));
            popup.HorizontalOffset = pt.X;
            popup.VerticalOffset = pt.Y;
        }
        /// <summary>First element of type T in the tree under d, d itself included (depth first).</summary>
        public static T GetFirstChildOfType<T>(DependencyObject d) where T : DependencyObject
        {
            return d == null ? null : d as T ?? (T)d.FindChild(c => c is T);
        }
        public static Point GetPosition(MouseEventArgs e, UIElement element) { return e.GetPosition(element); }

        /// <summary>The editor's value: its TextBox text or its CheckBox state.</summary>
        public static object GetValueFromBindings(FrameworkElement editor)
        {
            var tb = GetFirstChildOfType<TextBox>(editor);
            if (tb != null)
                return tb.Text;
            var chk = GetFirstChildOfType<CheckBox>(editor);
            return chk != null ? chk.IsChecked : null;
        }
        /// <summary>Drops the editor's pending write-back: nothing reaches the item after a cancel.</summary>
        public static void CancelBindings(FrameworkElement editor)
        {
            _editorCells.Remove(editor);
        }
        /// <summary>
        /// Writes the editor's value to its cell's item through the column binding (its converter's ConvertBack
        /// gets the column as parameter); a failure raises BindingValidationError from the editor.
        /// </summary>
        public static void UpdateBindingSource(FrameworkElement editor)
        {
            EditorCell cell;
            if (!_editorCells.TryGetValue(editor, out cell))
                return;
            var grid = cell.Grid;
            var col = grid.Columns[cell.Column];
            var item = grid.Rows[cell.Row].DataItem;
            var pi = item != null && col.Binding != null ? item.GetType().GetProperty(col.BoundPropertyName) : null;
            if (pi == null)
                return;
            try
            {
                var value = GetValueFromBindings(editor);
                var b = col.Binding;
                if (b.Converter != null)
                    value = b.Converter.ConvertBack(value, pi.PropertyType, col, b.ConverterCulture ?? CultureInfo.CurrentCulture);
                pi.SetValue(item, C1FlexGrid.ChangeType(value, pi.PropertyType), null);
            }
            catch (Exception ex)
            {
                editor.RaiseBindingValidationError(new ValidationErrorEventArgs(ValidationErrorEventAction.Added, new ValidationError(ex)));
            }
        }
    }

    /// <summary>A timer that ticks on the dispatcher (the grid's thread).</summary>
    public class Timer
    {
        readonly DispatcherTimer _timer = new DispatcherTimer();

        public Timer()
        {
            _timer.Tick += (s, e) =>
            {
                if (Tick != null)
                    Tick(this, e);
            };
        }
        public event EventHandler Tick;
        public TimeSpan Interval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }
        public void Start() { _timer.Start(); }
        public void Stop() { _timer.Stop(); }
    }
}
