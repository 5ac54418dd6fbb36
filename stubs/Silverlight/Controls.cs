// Stands in for the Silverlight runtime's standard controls (System.Windows.Controls[.Primitives]): buttons (a press
// and release of the left button, or the automation peer's Invoke, clicks; a ToggleButton toggles before Click),
// TextBox/PasswordBox (TextChanged synchronous, only on change), range controls (Value coerced into [Min, Max],
// ValueChanged only on change), selectors (a ListBox in Multiple/Extended mode keeps several items; changes to
// SelectedItems select and raise SelectionChanged), Popup, ScrollViewer. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    /// <summary>
    /// Models each control's state as dependency properties whose change callbacks do the work.
    /// Mouse, key or hover input on a button reaches OnClick, where a ToggleButton first toggles
    /// and then the Click handlers and the Command run. RangeBase pulls Value back into Minimum and
    /// Maximum after every change. Selector keeps SelectedIndex, SelectedItem, SelectedItems and
    /// each ListBoxItem's IsSelected in step, and sets its syncing flag while it writes one from
    /// another so that the change callbacks do not run into each other.
    /// </summary>
    public enum ClickMode { Release = 0, Press = 1, Hover = 2 }
    public enum SelectionMode { Single = 0, Multiple = 1, Extended = 2 }
    public enum ScrollBarVisibility { Disabled = 0, Auto = 1, Hidden = 2, Visible = 3 }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
    public sealed partial class TextChangedEventArgs : RoutedEventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public partial class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public partial class Button : ButtonBase { }

    public partial class HyperlinkButton : ButtonBase
    {
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.Register("TargetName", typeof(string), typeof(HyperlinkButton), null);
        public string TargetName { get { return (string)GetValue(TargetNameProperty); } set { SetValue(TargetNameProperty, value); } }
    }

    public partial class CheckBox : ToggleButton { }

    public partial class RadioButton : ToggleButton
    {
        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName", typeof(string), typeof(RadioButton), null);
        public string GroupName { get { return (string)GetValue(GroupNameProperty); } set { SetValue(GroupNameProperty, value); } }
        protected internal override void OnToggle() { IsChecked = true; }
        internal override void OnCheckedChanged(bool? value)
        {
            if (value != true) return;
            var parent = VisualParent as Panel;
            if (parent == null) return;
            foreach (var rb in parent.Children.OfType<RadioButton>())
                if (rb != this && rb.GroupName == GroupName && rb.IsChecked == true) rb.IsChecked = false;
        }
    }

    public partial class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata("", (d, e) => ((TextBox)d).TextChangedCore()));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBox), null);
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(TextBox), null);
        public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextBox), null);
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBox), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBox), new PropertyMetadata(TextAlignment.Left));

        int selStart, selLength;
        public string Text { get { return (string)GetValue(TextProperty); } set { if (value == null) throw new ArgumentNullException("value"); SetValue(TextProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }
        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextAlignment TextAlignment { get { return (TextAlignment)GetValue(TextAlignmentProperty); } set { SetValue(TextAlignmentProperty, value); } }

        /// <summary>Caret position; a value past the end is clamped to the text length.</summary>
        public int SelectionStart
        {
            get { return selStart; }
            set { if (value < 0) throw new ArgumentOutOfRangeException("value"); selStart = Math.Min(value, Text.Length); selLength = Math.Min(selLength, Text.Length - selStart); }
        }
        public string SelectedText
        {
            get { return Text.Substring(selStart, selLength); }
            set
            {
                string t = Text, v = value ?? "";
                int s = selStart, l = selLength;
                selStart = s + v.Length; selLength = 0; // the caret moves before TextChanged runs
                Text = t.Substring(0, s) + v + t.Substring(s + l);
            }
        }
        public void Select(int start, int length)
        {
            if (start < 0 || length < 0) throw new ArgumentOutOfRangeException();
            selStart = Math.Min(start, Text.Length);
            selLength = Math.Min(length, Text.Length - selStart);
        }
        public void SelectAll() { selStart = 0; selLength = Text.Length; }

        public event TextChangedEventHandler TextChanged;
        /// <summary>
        /// This stub never raises SelectionChanged, not even from Select, SelectAll or typed input,
        /// unlike Silverlight, which raises it whenever the selection in the box changes.
        /// </summary>
        public event RoutedEventHandler SelectionChanged;

        void TextChangedCore()
        {
            if (selStart > Text.Length) selStart = Text.Length;
            if (selStart + selLength > Text.Length) selLength = Text.Length - selStart;
            var h = TextChanged;
            if (h != null) h(this, new TextChangedEventArgs { OriginalSource = this });
        }

        /// <summary>Text input typed at the caret (the runtime's editing step): replaces the selection.</summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            // Typed text is not cut to MaxLength in this stub, unlike Silverlight, where a nonzero
            // MaxLength limits how many characters the user can enter.
            if (e.Handled || IsReadOnly || string.IsNullOrEmpty(e.Text)) return;
            SelectedText = e.Text;
            e.Handled = true;
        }
    }

    public sealed partial class PasswordBox : Control
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBox), new PropertyMetadata(""));
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(PasswordBox), null);
        public string Password { get { return (string)GetValue(PasswordProperty); } set { SetValue(PasswordProperty, value ?? ""); } }
        public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }
        /// <summary>
        /// SelectAll does nothing in this stub, unlike Silverlight, which selects the whole
        /// password.
        /// </summary>
        public void SelectAll() { }
    }

    public partial class Slider : RangeBase
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(Slider), new PropertyMetadata(Orientation.Horizontal));
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public Slider() { Maximum = 10; }
    }

    public partial class ProgressBar : RangeBase
    {
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ProgressBar), null);
        public bool IsIndeterminate { get { return (bool)GetValue(IsIndeterminateProperty); } set { SetValue(IsIndeterminateProperty, value); } }
        public ProgressBar() { Maximum = 100; }
    }

    public partial class ListBoxItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ListBoxItem), new PropertyMetadata(false, (d, e) => ((ListBoxItem)d).OnIsSelectedChanged((bool)e.NewValue)));
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
        internal Selector Owner;
        void OnIsSelectedChanged(bool value) { if (Owner != null) Owner.OnContainerSelected(this, value); }
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled) return;
            e.Handled = true;
            Focus();
            if (Owner != null) Owner.SelectContainer(this);
        }
    }

    public partial class ComboBoxItem : ListBoxItem { }

    public partial class ListBox : Selector
    {
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(ListBox), null);
        public static readonly DependencyProperty ItemContainerStyleProperty = DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(ListBox), null);
        public SelectionMode SelectionMode { get { return (SelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public Style ItemContainerStyle { get { return (Style)GetValue(ItemContainerStyleProperty); } set { SetValue(ItemContainerStyleProperty, value); } }
        internal override bool IsMultiSelect { get { return SelectionMode != SelectionMode.Single; } }
        protected override DependencyObject GetContainerForItemOverride() { return new ListBoxItem(); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is ListBoxItem; }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var li = element as ListBoxItem;
            if (li != null && ItemContainerStyle != null && li.Style == null) li.Style = ItemContainerStyle;
        }
        /// <summary>Records the request only: there is no scrolling to do without layout.</summary>
        public void ScrollIntoView(object item) { LastScrolledIntoView = item; }
        internal object LastScrolledIntoView;
    }

    public partial class ComboBox : Selector
    {
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight", typeof(double), typeof(ComboBox), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty ItemContainerStyleProperty = DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(ComboBox), null);
        public double MaxDropDownHeight { get { return (double)GetValue(MaxDropDownHeightProperty); } set { SetValue(MaxDropDownHeightProperty, value); } }
        public Style ItemContainerStyle { get { return (Style)GetValue(ItemContainerStyleProperty); } set { SetValue(ItemContainerStyleProperty, value); } }
        protected override DependencyObject GetContainerForItemOverride() { return new ComboBoxItem(); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is ComboBoxItem; }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var li = element as ListBoxItem;
            if (li != null && ItemContainerStyle != null && li.Style == null) li.Style = ItemContainerStyle;
        }
    }

    public sealed partial class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Disabled));
    }

    public partial class ToolTip : ContentControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ToolTip), null);
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
    }

    public static partial class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(object), typeof(ToolTipService), null);
        public static void SetToolTip(DependencyObject element, object value) { element.SetValue(ToolTipProperty, value); }
    }
}

namespace System.Windows.Controls.Primitives
{

    public abstract partial class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), null);
        public static readonly DependencyProperty IsPressedProperty = DependencyProperty.Register("IsPressed", typeof(bool), typeof(ButtonBase), null);
        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.Register("IsFocused", typeof(bool), typeof(ButtonBase), null);
        public static readonly DependencyProperty IsMouseOverProperty = DependencyProperty.Register("IsMouseOver", typeof(bool), typeof(ButtonBase), null);
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(System.Windows.Input.ICommand), typeof(ButtonBase), null);
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), null);
        public ClickMode ClickMode { get { return (ClickMode)GetValue(ClickModeProperty); } set { SetValue(ClickModeProperty, value); } }
        public bool IsPressed { get { return (bool)GetValue(IsPressedProperty); } protected internal set { SetValue(IsPressedProperty, value); } }
        public bool IsFocused { get { return (bool)GetValue(IsFocusedProperty); } }
        public bool IsMouseOver { get { return (bool)GetValue(IsMouseOverProperty); } }
        public System.Windows.Input.ICommand Command { get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        public event RoutedEventHandler Click;

        protected virtual void OnClick()
        {
            var h = Click;
            if (h != null) h(this, new RoutedEventArgs { OriginalSource = this });
            var c = Command;
            if (c != null && c.CanExecute(CommandParameter)) c.Execute(CommandParameter);
        }
        internal void PerformClick() { if (IsEnabled) OnClick(); }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled || !IsEnabled) return;
            e.Handled = true;
            IsPressed = true;
            CaptureMouse();
            if (ClickMode == ClickMode.Press) OnClick();
        }
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (e.Handled || !IsEnabled) return;
            bool pressed = IsPressed;
            e.Handled = true;
            IsPressed = false;
            ReleaseMouseCapture();
            if (pressed && ClickMode == ClickMode.Release) OnClick();
        }
        protected override void OnMouseEnter(MouseEventArgs e) { base.OnMouseEnter(e); SetValue(IsMouseOverProperty, true); if (ClickMode == ClickMode.Hover) OnClick(); }
        protected override void OnMouseLeave(MouseEventArgs e) { base.OnMouseLeave(e); SetValue(IsMouseOverProperty, false); }
        protected override void OnGotFocus(RoutedEventArgs e) { base.OnGotFocus(e); SetValue(IsFocusedProperty, true); }
        protected override void OnLostFocus(RoutedEventArgs e) { base.OnLostFocus(e); SetValue(IsFocusedProperty, false); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || !IsEnabled) return;
            if (e.Key == Key.Enter || e.Key == Key.Space) { e.Handled = true; OnClick(); }
        }
    }

    public partial class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false, (d, e) => ((ToggleButton)d).IsCheckedChanged((bool?)e.NewValue)));
        public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register("IsThreeState", typeof(bool), typeof(ToggleButton), null);
        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
        public bool IsThreeState { get { return (bool)GetValue(IsThreeStateProperty); } set { SetValue(IsThreeStateProperty, value); } }
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
        public event RoutedEventHandler Indeterminate;

        void IsCheckedChanged(bool? value)
        {
            var args = new RoutedEventArgs { OriginalSource = this };
            if (value == true) { OnChecked(args); }
            else if (value == false) { OnUnchecked(args); }
            else { OnIndeterminate(args); }
            OnCheckedChanged(value);
        }
        internal virtual void OnCheckedChanged(bool? value) { }
        protected virtual void OnChecked(RoutedEventArgs e) { var h = Checked; if (h != null) h(this, e); }
        protected virtual void OnUnchecked(RoutedEventArgs e) { var h = Unchecked; if (h != null) h(this, e); }
        protected virtual void OnIndeterminate(RoutedEventArgs e) { var h = Indeterminate; if (h != null) h(this, e); }

        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }
        protected internal virtual void OnToggle()
        {
            if (IsChecked == true) IsChecked = IsThreeState ? (bool?)null : false;
            else IsChecked = IsChecked.HasValue;
        }
    }

    public partial class RepeatButton : ButtonBase
    {
        /// <summary>
        /// Interval is only stored in this stub and a held press never repeats, unlike Silverlight,
        /// where holding a RepeatButton down raises Click again every Interval milliseconds.
        /// </summary>
        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", typeof(int), typeof(RepeatButton), new PropertyMetadata(33));
        public int Interval { get { return (int)GetValue(IntervalProperty); } set { SetValue(IntervalProperty, value); } }
    }

    public abstract partial class RangeBase : Control
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, (d, e) => ((RangeBase)d).OnMinimumChangedCore((double)e.OldValue, (double)e.NewValue)));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0, (d, e) => ((RangeBase)d).OnMaximumChangedCore((double)e.OldValue, (double)e.NewValue)));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, (d, e) => ((RangeBase)d).OnValueChangedCore((double)e.OldValue, (double)e.NewValue)));
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(RangeBase), new PropertyMetadata(0.1));
        public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0));
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double SmallChange { get { return (double)GetValue(SmallChangeProperty); } set { SetValue(SmallChangeProperty, value); } }
        public double LargeChange { get { return (double)GetValue(LargeChangeProperty); } set { SetValue(LargeChangeProperty, value); } }
        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        void OnMinimumChangedCore(double o, double n)
        {
            if (Maximum < n) Maximum = n;
            Coerce();
        }
        void OnMaximumChangedCore(double o, double n)
        {
            if (n < Minimum) { Maximum = Minimum; return; }
            Coerce();
        }
        void Coerce()
        {
            double v = Value;
            if (v < Minimum) Value = Minimum; else if (v > Maximum) Value = Maximum;
        }
        void OnValueChangedCore(double o, double n)
        {
            if (n < Minimum || n > Maximum) { Value = Math.Max(Minimum, Math.Min(Maximum, n)); return; }
            double old = reported;
            reported = n;
            if (old != n) OnValueChanged(old, n);
        }
        double reported;
        protected virtual void OnValueChanged(double oldValue, double newValue)
        {
            var h = ValueChanged;
            if (h != null) h(this, new RoutedPropertyChangedEventArgs<double>(oldValue, newValue) { OriginalSource = this });
        }
    }

    public sealed partial class ScrollBar : RangeBase
    {
    }
    public sealed partial class Thumb : Control { }

    public abstract partial class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, (d, e) => ((Selector)d).OnSelectedIndexChanged((int)e.OldValue, (int)e.NewValue)));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null, (d, e) => ((Selector)d).OnSelectedItemChanged(e.OldValue, e.NewValue)));
        bool syncing;

        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public IList SelectedItems { get { return selectedItems; } }
        public event SelectionChangedEventHandler SelectionChanged;
        readonly SelectedItemList selectedItems;

        protected Selector() { selectedItems = new SelectedItemList(this); }

        /// <summary>Whether more than one item may be selected (a ListBox in Multiple or Extended mode).</summary>
        internal virtual bool IsMultiSelect { get { return false; } }

        void OnSelectedIndexChanged(int oldIndex, int newIndex)
        {
            if (syncing) return;
            if (newIndex < -1 || newIndex >= Items.Count) { syncing = true; SelectedIndex = oldIndex; syncing = false; throw new ArgumentException("SelectedIndex"); }
            Sync(newIndex >= 0 ? Items[newIndex] : null, newIndex);
        }
        void OnSelectedItemChanged(object oldItem, object newItem)
        {
            if (syncing) return;
            int i = newItem == null ? -1 : Items.IndexOf(newItem);
            if (newItem != null && i < 0) { syncing = true; SelectedItem = oldItem; syncing = false; return; }
            Sync(newItem, i);
        }

        /// <summary>Makes the item the only one selected.</summary>
        void Sync(object item, int index)
        {
            var removed = selectedItems.Where(o => !Equals(o, item)).ToList();
            bool wasSelected = item != null && selectedItems.Contains(item);
            if (removed.Count == 0 && (item == null || wasSelected) && SelectedIndex == index && ReferenceEquals(SelectedItem, item)) return;
            syncing = true;
            try
            {
                SelectedIndex = index;
                SelectedItem = item;
                for (int i = 0; i < containers.Count; i++)
                {
                    var li = containers[i] as ListBoxItem;
                    if (li != null) li.IsSelected = i == index;
                }
                selectedItems.Clear();
                if (item != null) selectedItems.Add(item);
            }
            finally { syncing = false; }
            var added = item == null || wasSelected ? new List<object>() : new List<object> { item };
            OnSelectionChanged(new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
        }

        /// <summary>SelectedItems changed by a caller: containers and SelectedItem (the first selected) follow.</summary>
        void OnSelectedItemsChanged(IList removed, IList added)
        {
            if (syncing) return;
            syncing = true;
            try
            {
                for (int i = 0; i < containers.Count; i++)
                {
                    var li = containers[i] as ListBoxItem;
                    if (li != null) li.IsSelected = selectedItems.Contains(Items[i]);
                }
                object first = selectedItems.Count > 0 ? selectedItems[0] : null;
                SelectedIndex = first == null ? -1 : Items.IndexOf(first);
                SelectedItem = first;
            }
            finally { syncing = false; }
            OnSelectionChanged(new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
        }

        /// <summary>The observable SelectedItems: each change tells the owner what was added or removed.</summary>
        sealed class SelectedItemList : System.Collections.ObjectModel.ObservableCollection<object>
        {
            readonly Selector owner;
            public SelectedItemList(Selector owner) { this.owner = owner; }
            protected override void InsertItem(int index, object item)
            {
                base.InsertItem(index, item);
                owner.OnSelectedItemsChanged(new List<object>(), new List<object> { item });
            }
            protected override void RemoveItem(int index)
            {
                var item = this[index];
                base.RemoveItem(index);
                owner.OnSelectedItemsChanged(new List<object> { item }, new List<object>());
            }
            protected override void ClearItems()
            {
                var items = this.ToList();
                base.ClearItems();
                if (items.Count > 0) owner.OnSelectedItemsChanged(items, new List<object>());
            }
        }

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) { var h = SelectionChanged; if (h != null) h(this, e); }

        /// <summary>A click on a container: in multiple selection (Extended with Ctrl) it toggles the item, else selects it alone.</summary>
        internal void SelectContainer(ListBoxItem li)
        {
            int i = containers.IndexOf(li);
            if (i < 0) return;
            if (IsMultiSelect && (((ListBox)this).SelectionMode == SelectionMode.Multiple || (Keyboard.Modifiers & ModifierKeys.Control) != 0))
            {
                if (selectedItems.Contains(Items[i])) selectedItems.Remove(Items[i]);
                else selectedItems.Add(Items[i]);
            }
            else SelectedIndex = i;
        }
        internal void OnContainerSelected(ListBoxItem li, bool value)
        {
            if (syncing) return;
            int i = containers.IndexOf(li);
            if (i < 0) return;
            if (IsMultiSelect)
            {
                if (value && !selectedItems.Contains(Items[i])) selectedItems.Add(Items[i]);
                else if (!value) selectedItems.Remove(Items[i]);
            }
            else if (value) SelectedIndex = i;
            else if (SelectedIndex == i) SelectedIndex = -1;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var li = element as ListBoxItem;
            if (li != null)
            {
                li.Owner = this;
                if (li.IsSelected) OnContainerSelected(li, true);
                else if (ReferenceEquals(SelectedItem, item) && item != null) { syncing = true; li.IsSelected = true; syncing = false; }
            }
        }
        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);
            var li = element as ListBoxItem;
            if (li != null) li.Owner = null;
        }
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            foreach (var o in selectedItems.Where(o => !Items.Contains(o)).ToList()) selectedItems.Remove(o);
            var sel = SelectedItem;
            if (sel != null)
            {
                int i = Items.IndexOf(sel);
                if (i != SelectedIndex) { syncing = true; SelectedIndex = i; syncing = false; }
            }
        }
    }

    public sealed partial class Popup : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Popup), new PropertyMetadata(null, (d, e) => ((Popup)d).ChildChanged((UIElement)e.OldValue, (UIElement)e.NewValue)));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Popup), new PropertyMetadata(false, (d, e) => ((Popup)d).IsOpenChanged((bool)e.NewValue)));
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(Popup), null);
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(Popup), null);
        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get { return (double)GetValue(HorizontalOffsetProperty); } set { SetValue(HorizontalOffsetProperty, value); } }
        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } set { SetValue(VerticalOffsetProperty, value); } }
        void ChildChanged(UIElement o, UIElement n)
        {
            if (o != null) { RemoveVisualChild(o); var f = o as FrameworkElement; if (f != null && f.Parent == this) f.SetLogicalParent(null); }
            if (n != null) { var f = n as FrameworkElement; if (f != null) f.SetLogicalParent(this); AddVisualChild(n); }
        }
        /// <summary>The popups open now, in the order they opened (VisualTreeHelper.GetOpenPopups).</summary>
        internal static readonly List<Popup> OpenPopups = new List<Popup>();
        void IsOpenChanged(bool open)
        {
            OpenPopups.Remove(this);
            if (open) OpenPopups.Add(this);
        }
    }
}
