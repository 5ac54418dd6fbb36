using System;
using System.Globalization;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using C1.Silverlight.Automation;
using System.Windows;
using System.Windows.Media;
using C1.Silverlight;

namespace C1.Silverlight.Extended
{
	[TemplateVisualState(Name = "Right", GroupName = "DirectionStates")]
	[TemplateVisualState(Name = "Left", GroupName = "DirectionStates")]
	[TemplateVisualState(Name = "Up", GroupName = "DirectionStates")]
    [TemplateVisualState(Name = "Down", GroupName = "DirectionStates")]
	/// <summary>
    /// Represents the C1ExpanderButton class
    /// Implements the C1Expander control Expander button.
	/// </summary>
    public class C1ExpanderButton : ToggleButton
	{
		private AutomationPeer _peer;

		internal bool _isLoaded;

		/// <summary>
        /// Creates System.Windows.Automation.Peers.C1ExpanderButtonAutomationPeer for
		/// this C1ExpanderButton instance.
		/// </summary>
		/// <returns>
        /// The automation peer for this instance of C1ExpanderButton.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			if( _peer == null )
                _peer = AutomationPeerFactory.CreateAutomationPeer(this, typeof(C1ExpanderButton));
			return _peer ?? base.OnCreateAutomationPeer();
		}

        
        
        #region Public Properties        
        

        /// <summary>
		/// Gets or sets the direction that the C1Expander expands or
		/// collapses.
		/// </summary>
		public ExpandDirection ExpandDirection
			{
			get { return (ExpandDirection)GetValue(ExpandDirectionProperty); }
			set { SetValue(ExpandDirectionProperty, value); }
			}


		/// <summary>
		/// Identifies the dependency property that indicates the direction in
		/// which the associated content of the C1Expander expands or
		/// collapses.
		/// </summary>
		public static readonly DependencyProperty ExpandDirectionProperty =
		DependencyProperty.Register("ExpandDirection",
		typeof(ExpandDirection), typeof(C1ExpanderButton),
		new PropertyMetadata(ExpandDirection.Down,
		new PropertyChangedCallback(OnExpandDirectionPropertyChanged)));

		
		static private void OnExpandDirectionPropertyChanged(
		DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			C1ExpanderButton c1expanderbutton = d as C1ExpanderButton;

			// Change visual state
			c1expanderbutton.ChangeVisualStateDirection(true);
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
		/// Identifies the dependency property that gets or sets the
		/// C1Expander control's border radii.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty =
		DependencyProperty.Register("CornerRadius",
		typeof(CornerRadius), typeof(C1ExpanderButton),
		new PropertyMetadata(new CornerRadius(0)));
		
		/// <summary>
        /// Gets or sets the brush to use when the mouse is over the
		/// C1ExpanderButton.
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
        /// Identifies the dependency property to store the brush to use when
        /// the mouse is over the C1ExpanderButton.
        /// </summary>
        public static readonly DependencyProperty MouseOverBrushProperty =
        DependencyProperty.Register("MouseOverBrush",
        typeof(Brush), typeof(C1ExpanderButton), null);
		
		
		

		/// <summary>
        /// Gets or sets the brush to use when the C1ExpanderButton is in the
		/// expanded (open) state.
		/// </summary>
		public Brush PressedBrush
		{
		get
			{
			return (Brush)GetValue(PressedBrushProperty);
			}

		set
			{
			SetValue(PressedBrushProperty, value);
			}
		}


        /// <summary>
        /// Identifies the dependency property to store the brush to use when
        /// the C1ExpanderButton is in the expanded (open) state.
        /// </summary>
        public static readonly DependencyProperty PressedBrushProperty =
        DependencyProperty.Register("PressedBrush",
        typeof(Brush), typeof(C1ExpanderButton), null);

		
		
		
		
		/// <summary>
        /// Gets or sets the brush to use when the C1ExpanderButton is in the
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
        
        /// <summary>
        /// Identifies the dependency property to store the brush to use when
        /// the C1ExpanderButton is in the focused state.
        /// </summary>
        public static readonly DependencyProperty FocusBrushProperty =
        DependencyProperty.Register("FocusBrush",
        typeof(Brush), typeof(C1ExpanderButton), null);
        
        #endregion Public Properties


        #region Constructor


        /// <summary>
        /// Initializes a new instance of the C1ExpanderButton class.
        /// </summary>
        public C1ExpanderButton()
            {
            // DefaultStyleKey is overridden in the constructor
            // so that the framework can find the control's generic style
            // and apply it to instances of the control.
            DefaultStyleKey = typeof(C1ExpanderButton);

            // Attach to Loaded event so we can display the initial
            // state of the control.
            Loaded += (s, e) =>
            {
                // Transitions are off so the first display shows the arrow direction at once
                // instead of animating from the template's default.
                ChangeVisualStateDirection(false);
            };
        }
 
 
        #endregion Constructor

        
        #region protected methods
        /// <summary>
        /// Each ExpandDirection value maps to the visual state of the same name in the
        /// DirectionStates group.
        /// </summary>
        protected void ChangeVisualStateDirection(bool useTransitions)
			{
			if (ExpandDirection == ExpandDirection.Left)
				VisualStateHelper.GoToState(this, "Left", useTransitions);

			if (ExpandDirection == ExpandDirection.Right)
				VisualStateHelper.GoToState(this, "Right", useTransitions);

			if (ExpandDirection == ExpandDirection.Up)
				VisualStateHelper.GoToState(this, "Up", useTransitions);

			if (ExpandDirection == ExpandDirection.Down)
				VisualStateHelper.GoToState(this, "Down", useTransitions);
			}
		#endregion

        #region templatable

		public override void OnApplyTemplate()
        {
            string errors = String.Empty;
            base.OnApplyTemplate();
            // _isLoaded is set as soon as the base template is applied and is cleared again only
            // if errors were reported.
            _isLoaded = true;
            
            // errors is never filled in this method, so the else branch is the path that runs.
            if (!string.IsNullOrEmpty(errors))
            {
            	_isLoaded = false;
                if (Template == null)
                    return;
                if (!PlatformIndependent.IsInDesignMode(this))
                    throw new InvalidOperationException(
                string.Format(CultureInfo.InvariantCulture,
                "Template cannot be applied to C1ExpanderButton.\nDetails: {0}", errors));
            }
            else
            {
                // Without transitions, a newly applied template shows the current direction at
                // once.
                ChangeVisualStateDirection(false);
            }
        }
        
        #endregion templatable
	}
}
