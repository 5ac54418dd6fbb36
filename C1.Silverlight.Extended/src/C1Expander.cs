using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Globalization;
using C1.Silverlight.Automation;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// Represents a C1Expander element.
    /// The C1Expander control begins a container that holds arbitrary
    /// content that may or may not be visible, depending on the state of the
    /// C1Expander control. The expanded, or open, state of the C1Expander
    /// control reveals the content; the collapsed, or closed, state conceals
    /// the content of the control. The C1Expander control is a Headered
    /// ContentsControl, giving the required capability of dividing the
    /// content into one or more separate panes that can be concurrently
    /// visible and can be collapsed or expanded independent of one another.
    /// </summary>
    [TemplateVisualState(Name = "Expanded", GroupName = "ExpansionStates")]
    [TemplateVisualState(Name = "Right", GroupName = "DirectionStates")]
    [TemplateVisualState(Name = "Collapsed", GroupName = "ExpansionStates")]
    [TemplateVisualState(Name = "Up", GroupName = "DirectionStates")]
    [TemplateVisualState(Name = "Down", GroupName = "DirectionStates")]
    [TemplateVisualState(Name = "Left", GroupName = "DirectionStates")]
    [TemplatePart(Name = ExpandButtonElementName, Type = typeof(ToggleButton))]
    public class C1Expander : C1HeaderedContentControl
    {
        internal const string ExpandButtonElementName = "ExpandButton";
         private AutomationPeer _peer;
        internal ToggleButton _elementExpandButton;
        /// <summary>
        /// Identifies the dependency property that indicates whether the
        /// associated content of the C1Expander control is in an expanded
        /// state.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
        DependencyProperty.Register("IsExpanded",
        typeof(bool), typeof(C1Expander),
        new PropertyMetadata(
        new PropertyChangedCallback(OnIsExpandedPropertyChanged)));


        /// <summary>
        /// Identifies the dependency property that indicates whether the
        /// C1Expander is expandable.
        /// </summary>
        public static readonly DependencyProperty IsExpandableProperty =
        DependencyProperty.Register("IsExpandable",
        typeof(bool), typeof(C1Expander),
        new PropertyMetadata(true));


        /// <summary>
        /// Identifies the dependency property that indicates the direction in
        /// which the associated content of the C1Expander expands or
        /// collapses.
        /// </summary>
        public static readonly DependencyProperty ExpandDirectionProperty =
        DependencyProperty.Register("ExpandDirection",
        typeof(ExpandDirection), typeof(C1Expander),
        new PropertyMetadata(ExpandDirection.Down,
        new PropertyChangedCallback(OnExpandDirectionPropertyChanged)));


        /// <summary>
        /// Identifies the dependency property that gets or sets the
        /// C1Expander control's border radii.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
        DependencyProperty.Register("CornerRadius",
        typeof(CornerRadius), typeof(C1Expander),
        new PropertyMetadata(new CornerRadius(0)));


        /// <summary>
        /// Identifies the dependency property to store the brush to use when
        /// the mouse is over the C1Expander.
        /// </summary>
        public static readonly DependencyProperty MouseOverBrushProperty =
        DependencyProperty.Register("MouseOverBrush",
        typeof(Brush), typeof(C1Expander), null);


        /// <summary>
        /// Identifies the dependency property to store the brush to use when
        /// the C1Expander is in the expanded (open) state.
        /// </summary>
        public static readonly DependencyProperty ExpandedBackgroundProperty =
        DependencyProperty.Register("ExpandedBackground",
        typeof(Brush), typeof(C1Expander), null);


        /// <summary>
        /// Identifies the dependency property to store the brush to use when
        /// the C1Expander is in the focused state.
        /// </summary>
        public static readonly DependencyProperty FocusBrushProperty =
        DependencyProperty.Register("FocusBrush",
        typeof(Brush), typeof(C1Expander), null);

        #region Automation

        /// <summary>
        /// Creates System.Windows.Automation.Peers.C1ExpanderAutomationPeer for
        /// this C1Expander instance.
        /// </summary>
        /// <returns>
        /// The automation peer for this instance of C1Expander.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The peer is created once and cached, so repeated requests from the automation system
            // get the same instance; if the factory yields null the base peer is used and the
            // factory is tried again next time.
            if (_peer == null)
            _peer = AutomationPeerFactory.CreateAutomationPeer(this,
            typeof(C1Expander));
            return _peer ?? base.OnCreateAutomationPeer();
        }
        #endregion Automation

        #region Protected Methods

        private void OnBeforeApplyTemplate()
        { }

        private void OnAfterApplyTemplate()
        {
            _elementExpandButton.IsThreeState = false;
            _elementExpandButton.IsChecked = IsExpanded;
            _elementExpandButton.Click += OnExpandButtonClick;
        }


        /// <summary>
        /// Runs after the toggle button has already flipped its own IsChecked, so the button holds
        /// the proposed value and IsExpanded still holds the current one.
        /// </summary>
        void OnExpandButtonClick(object sender, RoutedEventArgs e)
        {
            // When IsExpandable is false the click is ignored, but the button has already toggled
            // itself and stays out of step with IsExpanded until the next change.
            if (IsExpandable == true)
            {
                // IsThreeState is set to false when the template is applied, so null is not
                // expected here; the check keeps the cast below from failing if it appears anyway.
                if (_elementExpandButton.IsChecked != null)
                {
                    bool newSelection = (bool)_elementExpandButton.IsChecked;

                   	// Handlers of IsExpandedChanging see the old and proposed values before
                   	// anything is committed, and can set Cancel to veto the change.
                   	PropertyChangingEventArgs<bool> args = new PropertyChangingEventArgs<bool>()
					{
						OldValue = IsExpanded,
						NewValue = newSelection
					};

					// Only the click path raises IsExpandedChanging; setting IsExpanded from code
					// or a binding skips it and cannot be cancelled.
					if (IsExpandedChanging != null)
						IsExpandedChanging(this, args);

					// If cancel = true, undo the event 
					if (!args.Cancel)
					{
						 // Setting the dependency property runs OnIsExpandedPropertyChanged, which
						 // resyncs the button, raises IsExpandedChanged and moves to the matching
						 // visual state.
						 IsExpanded = newSelection;
					}
					else
					{
						// On cancel the button is pushed back to match IsExpanded, because it
						// toggled itself before this handler ran.
						_elementExpandButton.IsChecked = IsExpanded;

					}
                                    
                }
            }
        }


        /// <summary>
        /// Raised before a click-driven change to IsExpanded; it is not raised for changes made in
        /// code.
        /// </summary>
        public event EventHandler<PropertyChangingEventArgs<bool>>
              IsExpandedChanging;


        /// <summary>
        /// Keeps the template's toggle button in step when IsExpanded changes from code or a
        /// binding; before the template is applied there is no button to update.
        /// </summary>
        private void OnIsExpandedChanged(bool oldValue)
        {
            if (_elementExpandButton != null)
                _elementExpandButton.IsChecked = IsExpanded;
        }

        /// <summary>
        /// Updates the visual state of the C1Expander using the current value
        /// of the IsExpanded property.
        /// </summary>
        /// <param name="useTransitions">
        /// A value indicating whether to automatically generate transitions to
        /// the new state, or instantly transition to the new state.
        /// </param>
        protected void ChangeVisualStateExpansion(bool useTransitions)
        {
            // The two checks cover both values, so exactly one expansion state is requested on
            // each call.
            if (IsExpanded == false)
                VisualStateHelper.GoToState(this, "Collapsed", useTransitions);

            if (IsExpanded == true)
                VisualStateHelper.GoToState(this, "Expanded", useTransitions);
        }


        /// <summary>
        /// Updates the visual state of the C1Expander using the current value
        /// of the ExpandDirection property.
        /// </summary>
        /// <param name="useTransitions">
        /// A value indicating whether to automatically generate transitions to
        /// the new state, or instantly transition to the new state.
        /// </param>
        protected void ChangeVisualStateDirection(bool useTransitions)
        {
            // Each ExpandDirection value maps to the visual state of the same name in the
            // DirectionStates group.
            if (ExpandDirection == ExpandDirection.Left)
                VisualStateHelper.GoToState(this, "Left", useTransitions);

            if (ExpandDirection == ExpandDirection.Right)
                VisualStateHelper.GoToState(this, "Right", useTransitions);

            if (ExpandDirection == ExpandDirection.Up)
                VisualStateHelper.GoToState(this, "Up", useTransitions);

            if (ExpandDirection == ExpandDirection.Down)
                VisualStateHelper.GoToState(this, "Down", useTransitions);
        }


        #endregion Protected Methods


        #region Public Properties


        /// <summary>
        /// Gets or sets a value indicating whether the content of the
        /// C1Expander is visible.
        /// </summary>
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        

        /// <summary>
        /// IsExpandedChanged is raised only while this is true; the code shown never sets it to
        /// false.
        /// </summary>
        bool _throwIsExpandedChanged = true;

        /// <summary>
        /// Occurs when the value of the IsExpanded property changes.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs<bool>>
               IsExpandedChanged;


        /// <summary>
        /// Order matters: the button is resynced first, then IsExpandedChanged is raised, then the
        /// visual state is changed with transitions.
        /// </summary>
        static private void OnIsExpandedPropertyChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
        {
            C1Expander c1expander = d as C1Expander;
            bool oldValue = (bool)e.OldValue;

            c1expander.OnIsExpandedChanged(oldValue);

            if (c1expander.IsExpandedChanged != null && c1expander._throwIsExpandedChanged == true)
            {
                c1expander.IsExpandedChanged(c1expander,
                new PropertyChangedEventArgs<bool>
                {
                    OldValue = (bool)e.OldValue,
                    NewValue = (bool)e.NewValue
                });
            }

			// Change visual state
			c1expander.ChangeVisualStateExpansion(true);
        }


        /// <summary>
        /// Gets or sets a value indicating whether
        /// it is possible to expand the C1Expander using the UI.
        /// </summary>
        public bool IsExpandable
        {
            get { return (bool)GetValue(IsExpandableProperty); }
            set { SetValue(IsExpandableProperty, value); }
        }

        /// <summary>
        /// Gets or sets the direction that the C1Expander expands or
        /// collapses.
        /// </summary>
        public ExpandDirection ExpandDirection
        {
            get { return (ExpandDirection)GetValue(ExpandDirectionProperty); }
            set { SetValue(ExpandDirectionProperty, value); }
        }


        static private void OnExpandDirectionPropertyChanged(
        DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C1Expander c1expander = d as C1Expander;

            // Change visual state
            c1expander.ChangeVisualStateDirection(true);
        }


        /// <summary>
        /// Gets or sets the C1Expander control's border radii.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }


        /// <summary>
        /// Gets or sets the brush to use when the mouse is over the
        /// C1Expander.
        /// </summary>
        public Brush MouseOverBrush
        {
            get
            {
                return (Brush)GetValue(MouseOverBrushProperty);
            }
            set
            {
                SetValue(MouseOverBrushProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the brush to use when the C1Expander is in the 
        /// expanded (open) state.
        /// </summary>
        public Brush ExpandedBackground
        {
            get
            {
                return (Brush)GetValue(ExpandedBackgroundProperty);
            }
            set
            {
                SetValue(ExpandedBackgroundProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the brush to use when the C1Expander is in the 
        /// focused mode.
        /// </summary>
        public Brush FocusBrush
        {
            get
            {
                return (Brush)GetValue(FocusBrushProperty);
            }
            set
            {
                SetValue(FocusBrushProperty, value);
            }
        }

        #endregion Public Properties


        #region Constructor


        /// <summary>
        /// Initializes a new instance of the C1Expander class.
        /// </summary>
        public C1Expander()
        {
            // DefaultStyleKey is overridden in the constructor
            // so that the framework can find the control's generic style
            // and apply it to instances of the control.
            DefaultStyleKey = typeof(C1Expander);

            // Attach to Loaded event so we can display the initial
            // state of the control.
            Loaded += (s, e) =>
            {
                // Transitions are off so the first display shows the current state at once instead
                // of animating from the template's defaults.
                ChangeVisualStateExpansion(false);
                ChangeVisualStateDirection(false);
            };
        }


        #endregion Constructor


        #region templatable

        /// <summary>
        /// The expand button is a required part; a template without it fails here instead of
        /// failing later on a null button.
        /// </summary>
        public override void OnApplyTemplate()
        {
            OnBeforeApplyTemplate();
            string errors = String.Empty;
            base.OnApplyTemplate();
            // Missing or mistyped required parts are added to errors rather than throwing at once,
            // so every problem is reported together.
            _elementExpandButton = this.GetTemplateChild<ToggleButton>(ExpandButtonElementName, true, ref errors);

            if (!string.IsNullOrEmpty(errors))
            {
                // With no template there is nothing to validate, so the method returns quietly.
                if( Template == null)                         
                    return;
                // In design mode a broken template is tolerated so the designer can still render
                // the control; at run time it throws.
                if (!PlatformIndependent.IsInDesignMode(this))
                    throw new InvalidOperationException(
                string.Format(CultureInfo.InvariantCulture,
                "Template cannot be applied to C1Expander.\nDetails: {0}", errors));
            }
            else
            {

                // States are set without transitions so a newly applied template matches the
                // current properties at once.
                ChangeVisualStateExpansion(false);
                ChangeVisualStateDirection(false);

                // Runs only when the button was found, because it dereferences
                // _elementExpandButton without a null check.
                OnAfterApplyTemplate();
            }
        }

        #region GetTemplateChild Helpers
        private T GetTemplateChild<T>(string childName, bool required,
            ref string errors) where T : class
        {
            DependencyObject d = GetTemplateChild(childName);
            ApplyTemplateHelper.VerifyTemplateChild(typeof(T),
                "template part", childName, d, required, ref errors);
            return d as T;
        }

        private static T GetTemplateChildResource<T>(
            FrameworkElement root, string resourceName,  bool required, ref string errors) where T : class
        {
            // A missing key returns null from the resource dictionary, which VerifyTemplateChild
            // reports when the resource is required.
            object r = root.Resources[resourceName];
            ApplyTemplateHelper.VerifyTemplateChild(typeof(T),
                "resource", resourceName, r, required, ref errors);
            return r as T;
        }

        private static Storyboard GetTemplateChildResource(
            FrameworkElement root, string resourceName, bool required, ref string errors)
        {
            return GetTemplateChildResource<Storyboard>(
                root, resourceName, required, ref errors);
        }
        #endregion
        #endregion templatable
}
}
