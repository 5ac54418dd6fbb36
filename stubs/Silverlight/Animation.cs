// Stands in for the Silverlight runtime's animation, visual states, shapes and automation peers
// (System.Windows.Media.Animation, System.Windows, System.Windows.Shapes, System.Windows.Automation[.Peers/.Provider]):
// no animation runs; Storyboard.Begin applies nothing and reports completion through the dispatcher; GoToState records
// the state in its group; a ButtonAutomationPeer's Invoke clicks the button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace System.Windows.Media.Animation
{
    public enum FillBehavior { HoldEnd = 0, Stop = 1 }
    public enum ClockState { Active = 0, Filling = 1, Stopped = 2 }
    public enum EasingMode { EaseOut = 0, EaseIn = 1, EaseInOut = 2 }

    public partial struct RepeatBehavior
    {
        public RepeatBehavior(double count) { Count = count; HasCount = true; HasDuration = false; Duration = TimeSpan.Zero; forever = false; }
        public RepeatBehavior(TimeSpan duration) { Duration = duration; HasDuration = true; HasCount = false; Count = 0; forever = false; }
        bool forever;
        public static RepeatBehavior Forever { get { return new RepeatBehavior { forever = true }; } }
        public double Count { get; private set; }
        public TimeSpan Duration { get; private set; }
        public bool HasCount { get; private set; }
        public bool HasDuration { get; private set; }
        public bool IsForever { get { return forever; } }
    }

    public partial struct KeyTime
    {
        public static KeyTime FromTimeSpan(TimeSpan timeSpan) { return new KeyTime { TimeSpan = timeSpan }; }
        public TimeSpan TimeSpan { get; private set; }
        public static implicit operator KeyTime(TimeSpan timeSpan) { return FromTimeSpan(timeSpan); }
    }

    public abstract partial class Timeline : DependencyObject
    {
        public Duration Duration { get; set; } = Duration.Automatic;
        public TimeSpan? BeginTime { get; set; } = TimeSpan.Zero;
        public RepeatBehavior RepeatBehavior { get; set; } = new RepeatBehavior(1);
        public bool AutoReverse { get; set; }
        public FillBehavior FillBehavior { get; set; }
        public double SpeedRatio { get; set; } = 1;
        public event EventHandler Completed;
        internal void RaiseCompleted() { var h = Completed; if (h != null) h(this, EventArgs.Empty); }
    }

    public sealed partial class TimelineCollection : PresentationFrameworkCollection<Timeline> { }

    public sealed partial class Storyboard : Timeline
    {
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
        public TimelineCollection Children { get; } = new TimelineCollection();
        ClockState state = ClockState.Stopped;
        public static string GetTargetName(Timeline element) { return (string)element.GetValue(TargetNameProperty); }
        public static void SetTargetName(Timeline element, string name) { element.SetValue(TargetNameProperty, name); }
        public static PropertyPath GetTargetProperty(Timeline element) { return (PropertyPath)element.GetValue(TargetPropertyProperty); }
        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.SetValue(TargetPropertyProperty, path); }
        public static void SetTarget(Timeline timeline, DependencyObject target) { targets.AddOrUpdate(timeline, target); }
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Timeline, DependencyObject> targets = new System.Runtime.CompilerServices.ConditionalWeakTable<Timeline, DependencyObject>();

        /// <summary>No animation runs: the storyboard counts as running until Stop, and Completed is queued on the dispatcher
        /// unless it repeats forever.</summary>
        public void Begin()
        {
            state = ClockState.Active;
            if (!RepeatBehavior.IsForever) Windows.Threading.Dispatcher.Main.BeginInvoke(() => { if (state == ClockState.Active) { state = ClockState.Filling; RaiseCompleted(); } });
        }
        public void Stop() { state = ClockState.Stopped; }
        public void Pause() { }
        public void Resume() { }
        public void Seek(TimeSpan offset) { }
        public void SkipToFill() { }
        public ClockState GetCurrentState() { return state; }
        public TimeSpan GetCurrentTime() { return TimeSpan.Zero; }
    }

    public abstract partial class EasingFunctionBase : DependencyObject { public EasingMode EasingMode { get; set; } }
    public partial class CubicEase : EasingFunctionBase { }
    public partial class QuadraticEase : EasingFunctionBase { }
    public partial class ExponentialEase : EasingFunctionBase { public double Exponent { get; set; } }
    public partial class SineEase : EasingFunctionBase { }
    public partial class BackEase : EasingFunctionBase { public double Amplitude { get; set; } }

    public sealed partial class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public double? By { get; set; }
        public EasingFunctionBase EasingFunction { get; set; }
    }
    public sealed partial class ColorAnimation : Timeline
    {
        public Color? From { get; set; }
        public Color? To { get; set; }
        public Color? By { get; set; }
        public EasingFunctionBase EasingFunction { get; set; }
    }
    public sealed partial class PointAnimation : Timeline
    {
        public Point? From { get; set; }
        public Point? To { get; set; }
        public Point? By { get; set; }
    }

    public abstract partial class ObjectKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public object Value { get; set; }
    }
    public sealed partial class DiscreteObjectKeyFrame : ObjectKeyFrame { }
    public sealed partial class ObjectKeyFrameCollection : PresentationFrameworkCollection<ObjectKeyFrame> { }
    public sealed partial class ObjectAnimationUsingKeyFrames : Timeline
    {
        public ObjectKeyFrameCollection KeyFrames { get; } = new ObjectKeyFrameCollection();
    }

    public abstract partial class DoubleKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public double Value { get; set; }
    }
    public sealed partial class DiscreteDoubleKeyFrame : DoubleKeyFrame { }
    public sealed partial class LinearDoubleKeyFrame : DoubleKeyFrame { }
    public sealed partial class EasingDoubleKeyFrame : DoubleKeyFrame { public EasingFunctionBase EasingFunction { get; set; } }
    public sealed partial class SplineDoubleKeyFrame : DoubleKeyFrame { }
    public sealed partial class DoubleKeyFrameCollection : PresentationFrameworkCollection<DoubleKeyFrame> { }
    public sealed partial class DoubleAnimationUsingKeyFrames : Timeline
    {
        public DoubleKeyFrameCollection KeyFrames { get; } = new DoubleKeyFrameCollection();
    }

    public abstract partial class ColorKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public Color Value { get; set; }
    }
    public sealed partial class DiscreteColorKeyFrame : ColorKeyFrame { }
    public sealed partial class LinearColorKeyFrame : ColorKeyFrame { }
    public sealed partial class EasingColorKeyFrame : ColorKeyFrame { }
    public sealed partial class ColorKeyFrameCollection : PresentationFrameworkCollection<ColorKeyFrame> { }
    public sealed partial class ColorAnimationUsingKeyFrames : Timeline
    {
        public ColorKeyFrameCollection KeyFrames { get; } = new ColorKeyFrameCollection();
    }

    public sealed partial class BeginStoryboard : TriggerAction { public Storyboard Storyboard { get; set; } }
}

namespace System.Windows
{
    public sealed partial class VisualState : DependencyObject
    {
        public string Name { get; internal set; }
        public Storyboard Storyboard { get; set; }
    }

    public sealed partial class VisualTransition : DependencyObject
    {
        public string From { get; set; }
        public string To { get; set; }
        public Duration GeneratedDuration { get; set; }
        public Storyboard Storyboard { get; set; }
    }

    public sealed partial class VisualStateGroup : DependencyObject
    {
        public string Name { get; internal set; }
        public PresentationFrameworkCollection<VisualState> States { get; } = new PresentationFrameworkCollection<VisualState>();
        public PresentationFrameworkCollection<VisualTransition> Transitions { get; } = new PresentationFrameworkCollection<VisualTransition>();
        public VisualState CurrentState { get; internal set; }
        public event EventHandler<VisualStateChangedEventArgs> CurrentStateChanging;
        public event EventHandler<VisualStateChangedEventArgs> CurrentStateChanged;
        internal void Go(Control control, VisualState state)
        {
            var e = new VisualStateChangedEventArgs { OldState = CurrentState, NewState = state, Control = control };
            var h = CurrentStateChanging; if (h != null) h(this, e);
            CurrentState = state;
            h = CurrentStateChanged; if (h != null) h(this, e);
        }
    }

    public sealed partial class VisualStateChangedEventArgs : EventArgs
    {
        public VisualState OldState { get; internal set; }
        public VisualState NewState { get; internal set; }
        public Control Control { get; internal set; }
    }

    public partial class VisualStateManager : DependencyObject
    {
        public static readonly DependencyProperty VisualStateGroupsProperty = DependencyProperty.RegisterAttached("VisualStateGroups", typeof(System.Collections.IList), typeof(VisualStateManager), null);
        public static readonly DependencyProperty CustomVisualStateManagerProperty = DependencyProperty.RegisterAttached("CustomVisualStateManager", typeof(VisualStateManager), typeof(VisualStateManager), null);
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, List<string>> history = new System.Runtime.CompilerServices.ConditionalWeakTable<Control, List<string>>();

        public static System.Collections.IList GetVisualStateGroups(FrameworkElement obj)
        {
            var list = (System.Collections.IList)obj.GetValue(VisualStateGroupsProperty);
            if (list == null) { list = new PresentationFrameworkCollection<VisualStateGroup>(); obj.SetValue(VisualStateGroupsProperty, list); }
            return list;
        }
        public static VisualStateManager GetCustomVisualStateManager(FrameworkElement obj) { return (VisualStateManager)obj.GetValue(CustomVisualStateManagerProperty); }
        public static void SetCustomVisualStateManager(FrameworkElement obj, VisualStateManager value) { obj.SetValue(CustomVisualStateManagerProperty, value); }

        /// <summary>Records the request for the control, then moves the group holding the named state (on the template root,
        /// or a UserControl's content) to it; false when no group holds it.</summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            if (control == null) throw new ArgumentNullException("control");
            if (stateName == null) throw new ArgumentNullException("stateName");
            history.GetOrCreateValue(control).Add(stateName);
            var root = control.TemplateRoot ?? ((control as UserControl) != null ? ((UserControl)control).Content as FrameworkElement : null);
            if (root == null) return false;
            foreach (var g in GetVisualStateGroups(root).OfType<VisualStateGroup>())
            {
                var s = g.States.FirstOrDefault(x => x.Name == stateName);
                if (s == null) continue;
                g.Go(control, s);
                if (s.Storyboard != null) s.Storyboard.Begin();
                return true;
            }
            return false;
        }

        /// <summary>Stand-in: the state names asked of GoToState for this control, oldest first.</summary>
        public static IList<string> GetRequestedStates(Control control)
        {
            List<string> l;
            return history.TryGetValue(control, out l) ? l.ToList() : new List<string>();
        }

        protected virtual bool GoToStateCore(Control control, FrameworkElement templateRoot, string stateName, VisualStateGroup group, VisualState state, bool useTransitions) { return true; }
    }
}

namespace System.Windows.Shapes
{
    public abstract partial class Shape : FrameworkElement
    {
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(Shape), null);
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(Shape), null);
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(Shape), new PropertyMetadata(1.0));
        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register("Stretch", typeof(Stretch), typeof(Shape), null);
        public Brush Fill { get { return (Brush)GetValue(FillProperty); } set { SetValue(FillProperty, value); } }
        public Brush Stroke { get { return (Brush)GetValue(StrokeProperty); } set { SetValue(StrokeProperty, value); } }
        public double StrokeThickness { get { return (double)GetValue(StrokeThicknessProperty); } set { SetValue(StrokeThicknessProperty, value); } }
        public Stretch Stretch { get { return (Stretch)GetValue(StretchProperty); } set { SetValue(StretchProperty, value); } }
        public DoubleCollection StrokeDashArray { get; set; }
        public PenLineCap StrokeStartLineCap { get; set; }
        public PenLineCap StrokeEndLineCap { get; set; }
        public PenLineJoin StrokeLineJoin { get; set; }
    }
    public sealed partial class Rectangle : Shape
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }
    public sealed partial class Ellipse : Shape { }
    public sealed partial class Line : Shape
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
    }
    public sealed partial class Path : Shape
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(Geometry), typeof(Path), null);
        public Geometry Data { get { return (Geometry)GetValue(DataProperty); } set { SetValue(DataProperty, value); } }
    }
    public sealed partial class Polygon : Shape { public PointCollection Points { get; set; } = new PointCollection(); }
    public sealed partial class Polyline : Shape { public PointCollection Points { get; set; } = new PointCollection(); }
}

namespace System.Windows.Media
{
    public sealed partial class DoubleCollection : PresentationFrameworkCollection<double> { }
    public sealed partial class PointCollection : PresentationFrameworkCollection<Point> { }
}

namespace System.Windows.Automation
{
    public enum ExpandCollapseState { Collapsed = 0, Expanded = 1, PartiallyExpanded = 2, LeafNode = 3 }
    public enum ToggleState { Off = 0, On = 1, Indeterminate = 2 }
    public static partial class AutomationProperties
    {
        public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached("Name", typeof(string), typeof(AutomationProperties), new PropertyMetadata(""));
        public static string GetName(DependencyObject element) { return (string)element.GetValue(NameProperty); }
        public static void SetName(DependencyObject element, string value) { element.SetValue(NameProperty, value); }
    }
}

namespace System.Windows.Automation.Provider
{
    public partial interface IInvokeProvider { void Invoke(); }
    public partial interface IToggleProvider { void Toggle(); System.Windows.Automation.ToggleState ToggleState { get; } }
    public partial interface IExpandCollapseProvider { void Expand(); void Collapse(); System.Windows.Automation.ExpandCollapseState ExpandCollapseState { get; } }
}

namespace System.Windows.Automation.Peers
{
    public enum PatternInterface { Invoke = 0, Selection = 1, Value = 2, RangeValue = 3, Scroll = 4, ScrollItem = 5, ExpandCollapse = 6, Grid = 7, GridItem = 8, MultipleView = 9, Window = 10, SelectionItem = 11, Dock = 12, Table = 13, TableItem = 14, Toggle = 15, Transform = 16 }
    public enum AutomationControlType { Button = 0, Calendar = 1, CheckBox = 2, ComboBox = 3, Edit = 4, Hyperlink = 5, Image = 6, ListItem = 7, List = 8, Menu = 9, MenuBar = 10, MenuItem = 11, ProgressBar = 12, RadioButton = 13, ScrollBar = 14, Slider = 15, Spinner = 16, StatusBar = 17, Tab = 18, TabItem = 19, Text = 20, ToolBar = 21, ToolTip = 22, Tree = 23, TreeItem = 24, Custom = 25, Group = 26, Thumb = 27, DataGrid = 28, DataItem = 29, Document = 30, SplitButton = 31, Window = 32, Pane = 33, Header = 34, HeaderItem = 35, Table = 36, TitleBar = 37, Separator = 38 }
    public enum AutomationEvents { ToolTipOpened, ToolTipClosed, MenuOpened, MenuClosed, AutomationFocusChanged, InvokePatternOnInvoked, SelectionItemPatternOnElementAddedToSelection, SelectionItemPatternOnElementRemovedFromSelection, SelectionItemPatternOnElementSelected, SelectionPatternOnInvalidated, TextPatternOnTextSelectionChanged, TextPatternOnTextChanged, AsyncContentLoaded, PropertyChanged, StructureChanged }

    public abstract partial class AutomationPeer : DependencyObject
    {
        public virtual object GetPattern(PatternInterface patternInterface) { return null; }
        public string GetName() { return GetNameCore(); }
        public string GetClassName() { return GetClassNameCore(); }
        public AutomationControlType GetAutomationControlType() { return GetAutomationControlTypeCore(); }
        protected virtual string GetNameCore() { return ""; }
        protected virtual string GetClassNameCore() { return ""; }
        protected virtual AutomationControlType GetAutomationControlTypeCore() { return AutomationControlType.Custom; }
        public static bool ListenerExists(AutomationEvents eventId) { return false; }
        public void RaiseAutomationEvent(AutomationEvents eventId) { }
        public void RaisePropertyChangedEvent(System.Windows.Automation.AutomationProperty property, object oldValue, object newValue) { }
    }

    public partial class FrameworkElementAutomationPeer : AutomationPeer
    {
        public FrameworkElementAutomationPeer(FrameworkElement owner) { if (owner == null) throw new ArgumentNullException("owner"); Owner = owner; }
        public UIElement Owner { get; private set; }
        protected override string GetClassNameCore() { return Owner.GetType().Name; }
        protected override string GetNameCore() { var fe = Owner as FrameworkElement; return fe == null ? "" : fe.Name; }
        public static AutomationPeer CreatePeerForElement(UIElement element) { return element == null ? null : (element.CreatePeer() ?? (element is FrameworkElement ? new FrameworkElementAutomationPeer((FrameworkElement)element) : null)); }
        public static AutomationPeer FromElement(UIElement element) { return CreatePeerForElement(element); }
    }

    public abstract partial class ButtonBaseAutomationPeer : FrameworkElementAutomationPeer
    {
        protected ButtonBaseAutomationPeer(ButtonBase owner) : base(owner) { }
    }

    public partial class ButtonAutomationPeer : ButtonBaseAutomationPeer, System.Windows.Automation.Provider.IInvokeProvider
    {
        public ButtonAutomationPeer(Button owner) : base(owner) { }
        public override object GetPattern(PatternInterface patternInterface) { return patternInterface == PatternInterface.Invoke ? this : base.GetPattern(patternInterface); }
        protected override AutomationControlType GetAutomationControlTypeCore() { return AutomationControlType.Button; }
        /// <summary>Clicks the button (when enabled).</summary>
        void System.Windows.Automation.Provider.IInvokeProvider.Invoke() { ((ButtonBase)Owner).PerformClick(); }
    }

    public partial class ToggleButtonAutomationPeer : ButtonBaseAutomationPeer, System.Windows.Automation.Provider.IToggleProvider
    {
        public ToggleButtonAutomationPeer(ToggleButton owner) : base(owner) { }
        public override object GetPattern(PatternInterface patternInterface) { return patternInterface == PatternInterface.Toggle ? this : base.GetPattern(patternInterface); }
        void System.Windows.Automation.Provider.IToggleProvider.Toggle() { ((ButtonBase)Owner).PerformClick(); }
        System.Windows.Automation.ToggleState System.Windows.Automation.Provider.IToggleProvider.ToggleState
        {
            get { var c = ((ToggleButton)Owner).IsChecked; return c == true ? System.Windows.Automation.ToggleState.On : c == false ? System.Windows.Automation.ToggleState.Off : System.Windows.Automation.ToggleState.Indeterminate; }
        }
    }
}

namespace System.Windows.Automation
{
    public partial class AutomationProperty { }
}
