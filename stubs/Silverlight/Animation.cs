// Stands in for the Silverlight runtime's animation, visual states, shapes and automation peers
// (System.Windows.Media.Animation, System.Windows, System.Windows.Shapes, System.Windows.Automation[.Peers/.Provider]):
// no animation runs; GoToState records the request and finds the group holding the state; a ButtonAutomationPeer's
// Invoke clicks the button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace System.Windows.Media.Animation
{
    public partial struct RepeatBehavior
    {
        /// <summary>
        /// Neither constructor checks its argument, while Silverlight throws
        /// ArgumentOutOfRangeException for a negative, infinite or NaN count and for a negative
        /// duration.
        /// </summary>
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
    }

    public abstract partial class Timeline : DependencyObject
    {
        public Duration Duration { get; set; } = Duration.Automatic;
        public RepeatBehavior RepeatBehavior { get; set; } = new RepeatBehavior(1);
    }

    public sealed partial class TimelineCollection : PresentationFrameworkCollection<Timeline> { }

    public sealed partial class Storyboard : Timeline
    {
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
        public TimelineCollection Children { get; } = new TimelineCollection();
    }

    public sealed partial class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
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
}

namespace System.Windows
{
    public sealed partial class VisualState : DependencyObject
    {
        public string Name { get; internal set; }
        public Storyboard Storyboard { get; set; }
    }

    public sealed partial class VisualStateGroup : DependencyObject
    {
        public string Name { get; internal set; }
        public PresentationFrameworkCollection<VisualState> States { get; } = new PresentationFrameworkCollection<VisualState>();
    }

    public partial class VisualStateManager : DependencyObject
    {
        public static readonly DependencyProperty VisualStateGroupsProperty = DependencyProperty.RegisterAttached("VisualStateGroups", typeof(System.Collections.IList), typeof(VisualStateManager), null);
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, List<string>> history = new System.Runtime.CompilerServices.ConditionalWeakTable<Control, List<string>>();

        public static System.Collections.IList GetVisualStateGroups(FrameworkElement obj)
        {
            var list = (System.Collections.IList)obj.GetValue(VisualStateGroupsProperty);
            if (list == null) { list = new PresentationFrameworkCollection<VisualStateGroup>(); obj.SetValue(VisualStateGroupsProperty, list); }
            return list;
        }

        /// <summary>Records the request for the control; true when a group on the template root (or a UserControl's
        /// content) holds the named state.</summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            if (control == null) throw new ArgumentNullException("control");
            if (stateName == null) throw new ArgumentNullException("stateName");
            // Recorded before the lookup, so a name for which GoToState returns false, even on a
            // control with no template root, still shows in GetRequestedStates.
            history.GetOrCreateValue(control).Add(stateName);
            var root = control.TemplateRoot ?? ((control as UserControl) != null ? ((UserControl)control).Content as FrameworkElement : null);
            if (root == null) return false;
            return GetVisualStateGroups(root).OfType<VisualStateGroup>().Any(g => g.States.Any(x => x.Name == stateName));
        }

        /// <summary>Stand-in: the state names asked of GoToState for this control, oldest first.</summary>
        public static IList<string> GetRequestedStates(Control control)
        {
            List<string> l;
            // A copy, so later requests do not change a list already returned; a control never
            // passed to GoToState gives an empty list.
            return history.TryGetValue(control, out l) ? l.ToList() : new List<string>();
        }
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
    }
    public sealed partial class Rectangle : Shape { }
    public sealed partial class Path : Shape
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(Geometry), typeof(Path), null);
        public Geometry Data { get { return (Geometry)GetValue(DataProperty); } set { SetValue(DataProperty, value); } }
    }
}

namespace System.Windows.Media
{
    public sealed partial class DoubleCollection : PresentationFrameworkCollection<double> { }
    public sealed partial class PointCollection : PresentationFrameworkCollection<Point> { }
}

namespace System.Windows.Automation.Provider
{
    public partial interface IInvokeProvider { void Invoke(); }
}

namespace System.Windows.Automation.Peers
{
    public enum PatternInterface { Invoke = 0 }

    public abstract partial class AutomationPeer : DependencyObject
    {
        public virtual object GetPattern(PatternInterface patternInterface) { return null; }
    }

    public partial class FrameworkElementAutomationPeer : AutomationPeer
    {
        public FrameworkElementAutomationPeer(FrameworkElement owner) { if (owner == null) throw new ArgumentNullException("owner"); Owner = owner; }
        public UIElement Owner { get; private set; }
    }

    public partial class ButtonAutomationPeer : FrameworkElementAutomationPeer, System.Windows.Automation.Provider.IInvokeProvider
    {
        public ButtonAutomationPeer(Button owner) : base(owner) { }
        public override object GetPattern(PatternInterface patternInterface) { return patternInterface == PatternInterface.Invoke ? this : base.GetPattern(patternInterface); }
        /// <summary>Clicks the button (when enabled).</summary>
        void System.Windows.Automation.Provider.IInvokeProvider.Invoke() { ((ButtonBase)Owner).PerformClick(); }
    }
}
