namespace C1.Silverlight.Extended
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
    using System.Windows.Automation.Peers;
    using C1.Silverlight.Automation;

	/// <summary>
	/// Represents an item within the <see cref="C1CoverFlow"/> control.
	/// </summary>
	[TemplatePart(Name = ReflectorElementName, Type = typeof(C1Reflector))]
	public class C1CoverFlowItem : ContentControl
	{
		/// <summary>
		/// Template part name the template must use for the reflector; OnApplyTemplate looks the
		/// part up by this string.
		/// </summary>
		internal const string ReflectorElementName = "Reflector";

        private AutomationPeer _peer;
        /// <summary>
		/// Builds the automation peer of the current object.
		/// </summary>
		/// <returns>The automation peer of the element instance.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The peer is created once and cached. If the factory returns null, nothing is cached,
            // so every call retries the factory and falls back to the base peer.
            if (_peer == null)
            {
                _peer = AutomationPeerFactory.CreateAutomationPeer(this, typeof(C1CoverFlowItem));
            }
            if (_peer == null)
            {
                return base.OnCreateAutomationPeer();
            }
            return _peer;
        }
		#region ** fields

		/// <summary>
		/// Set true once the template is applied, and reset to false when template verification
		/// reports an error.
		/// </summary>
		internal bool _isLoaded;

		/// <summary>
		/// Stays null until the template is applied, or when the template has no matching part.
		/// Every use except InitializeReflectorPart checks for null first.
		/// </summary>
		internal C1Reflector _elementReflector;

		#endregion // fields

		#region ** public properties

		/// <summary>
		/// Gets or sets the angle at which the projection will be set.
		/// </summary>
		/// <remarks>The value 
		/// of this property is set by the <see cref="C1CoverFlow"/> control to spin its items.
		/// Although the angle value is applied to the <b>Y</b>-axis by default, you may change it 
		/// to be applied to the <b>X</b>-axis by modifying the <see cref="C1CoverFlow.Orientation"/> property.</remarks>
		internal double? Angle { get; set; }

		/// <summary>
		/// Gets or sets the position at which the projection will be set.
		/// </summary>
		/// <remarks>The value of this property is set by the <see cref="C1CoverFlow"/> 
		/// control to space its items properly.
		/// Although the position value is applied to the <b>X</b>-axis by default, you may change it 
		/// to be applied to the <b>Y</b>-axis by modifying the 
		/// <see cref="C1CoverFlow.Orientation"/> property to contain
		/// the value <b>Vertical</b>.</remarks>
		internal Point? Position { get; set; }

		/// <summary>
		/// Updates the 3D cover reflection with the source content.
		/// </summary>
		/// <remarks>
		/// <para>Set the <see cref="AutoUpdateReflection"/> property to <b>false</b> 
		/// to update the reflection only
		/// when needed, and call this method when you need it to update. If the
		/// source content is constantly changing, it might be better to handle the
		/// reflection update later, when all the changes finish.</para>
		/// </remarks>
		public void UpdateReflection()
		{
			// Does nothing before the template is applied or when the template has no reflector.
			if (_elementReflector != null)
				_elementReflector.Update();
		}

		#endregion // public properties

		#region ** public propertie definitions

		/// <summary>
		/// Gets or sets the projection to be applied to the content.
		/// </summary>
		/// <remarks>If you need to do some extra effects to the 
		/// <see cref="C1CoverFlowItem"/> content, you can
		/// set up the projection settings with its <b>ContentProjection</b> property.</remarks>
		public Projection ContentProjection
		{
			get { return (Projection)GetValue(ContentProjectionProperty); }
			set { SetValue(ContentProjectionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the background brush for the reflection.
		/// </summary>
		/// <remarks>Use the <see cref="ReflectionBackground"/> property to 
		/// change the color of the <see cref="C1CoverFlowItem"/> reflection background without affecting
		/// the content of the item.</remarks>
		[Obsolete("Use Background instead")]
		public Brush ReflectionBackground
		{
			get { return (Brush)GetValue(ReflectionBackgroundProperty); }
			set { SetValue(ReflectionBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the reflection of this item
		/// should be updated every time its content changes.
		/// </summary>
		/// <seealso cref="UpdateReflection"/>
		public bool AutoUpdateReflection
		{
			get { return (bool)GetValue(AutoUpdateReflectionProperty); }
			set { SetValue(AutoUpdateReflectionProperty, value); }
		}

		static private void OnAutoUpdateReflectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ctl = d as C1CoverFlowItem;
			// Only the old value is passed on; the handler reads the current value from the
			// property itself.
			var oldValue = (bool)e.OldValue;
			ctl.OnAutoUpdateReflectionChanged(oldValue);
		}

		/// <summary>
		/// Gets or sets a value indicating whether a reflection of this item should be 
		/// displayed.
		/// </summary>
		public bool ShowReflection
		{
			get { return (bool)GetValue(ShowReflectionProperty); }
			set { SetValue(ShowReflectionProperty, value); }
		}

		#endregion

		#region ** public properties definitions

		/// <summary>
		/// Identifies the <see cref="ContentProjection"/> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="ContentProjection"/> dependency property.
		/// </returns>
		/// <seealso cref="ContentProjection"/>
		public static readonly DependencyProperty ContentProjectionProperty = 
			DependencyProperty.Register(
				"ContentProjection", typeof(Projection),
				typeof(C1CoverFlowItem), null);

		/// <summary>
		/// Identifies the <see cref="ReflectionBackground"/> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="ReflectionBackground"/> dependency property.
		/// </returns>
		/// <seealso cref="ReflectionBackground"/>
		[Obsolete("Use Background instead")]
		public static readonly DependencyProperty ReflectionBackgroundProperty = 
			DependencyProperty.Register(
				"ReflectionBackground", typeof(Brush),
				typeof(C1CoverFlowItem), null);

		/// <summary>
		/// Identifies the <see cref="AutoUpdateReflection"/> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="AutoUpdateReflection"/> dependency property.
		/// </returns>
		/// <seealso cref="AutoUpdateReflection"/>
		public static readonly DependencyProperty AutoUpdateReflectionProperty = 
			DependencyProperty.Register(
				"AutoUpdateReflection", typeof(bool),
				typeof(C1CoverFlowItem), new PropertyMetadata(true, OnAutoUpdateReflectionPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ShowReflection"/> dependency property.
		/// </summary>
		/// <returns>
		/// The identifier for the <see cref="ShowReflection"/> dependency property.
		/// </returns>
		/// <seealso cref="ShowReflection"/>
		public static readonly DependencyProperty ShowReflectionProperty = 
			DependencyProperty.Register(
				"ShowReflection", typeof(bool),
				typeof(C1CoverFlowItem), new PropertyMetadata(true));

		#endregion
		
		#region ** initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="C1CoverFlowItem"/> class.
		/// </summary>
		public C1CoverFlowItem()
		{
			// hook up default style
			DefaultStyleKey = typeof(C1CoverFlowItem);
			// Licensing is applied in the constructor, so it runs even if a template is never
			// applied.
			SetCustomDefaultValues();
		}

		#endregion

		#region ** overrides

		/// <summary>
		/// Applies the new <b>AutoUpdateReflection</b> value to the reflector part of the item.
		/// </summary>
		/// <param name="old">The old value of the <b>AutoUpdateReflection</b> property.</param>
		/// <seealso cref="AutoUpdateReflection"/>
		private void OnAutoUpdateReflectionChanged(bool old)
		{
			// A change made before the template is applied is not lost, because
			// InitializeReflectorPart copies the value once the reflector exists.
			if (_elementReflector != null)
				_elementReflector.AutoUpdate = AutoUpdateReflection;
		}

		/// <summary>
		/// Initializes the ReflectorPart of the item.
		/// </summary>
		/// <seealso cref="C1Reflector"/>
		private void InitializeReflectorPart()
		{
			// Requires a non-null reflector; OnApplyTemplate checks before calling.
			_elementReflector.AutoUpdate = AutoUpdateReflection;
		}

		/// <summary>
		/// Applies the licensing to the item.
		/// </summary>
		private void SetCustomDefaultValues()
		{
			C1.Util.Licensing.LicenseHelper.License(typeof(C1CoverFlowItem), this);
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code
		/// or internal processes (such as a rebuilding layout pass) call
		/// <see cref="System.Windows.Controls.Control.OnApplyTemplate"/>. In
		/// simplest terms, this means the method is called just before a UI element
		/// displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// VerifyTemplateChild appends problems to this text; an empty string afterwards means
			// no problems were reported.
			string errorMessage = string.Empty;

			base.OnApplyTemplate();
			_isLoaded = true;

			// The reflector is requested with required set to false, and the result is null when
			// the part is absent or of another type.
			_elementReflector = GetTemplateChild<C1Reflector>(ReflectorElementName, false, ref errorMessage);
			if (_elementReflector != null)
				InitializeReflectorPart();

			if (!string.IsNullOrEmpty(errorMessage))
			{
				// On error the item is not treated as loaded. With no template at all, the method
				// returns quietly.
				_isLoaded = false;
				if (Template == null)
					return;

				// Outside design mode a template error throws. In the designer the error is
				// swallowed so the design surface keeps rendering.
				if (!PlatformIndependent.IsInDesignMode(this))
					throw new System.InvalidOperationException(string.Format(
						System.Globalization.CultureInfo.InvariantCulture,
						"Template cannot be applied to C1CoverFlowItem.\nDetails: {0}", errorMessage));
			}

		}

		#endregion

		#region ** verification and utility methods

		/// <summary>
		/// Checks the named part with VerifyTemplateChild, adding any message to errors. It returns
		/// the part cast to T, or null when it is missing or of another type.
		/// </summary>
		private T GetTemplateChild<T>(string childName, bool required, ref string errors) 
			where T : class
		{
			var c = GetTemplateChild(childName);

			ApplyTemplateHelper.VerifyTemplateChild(typeof(T),
				"template part", childName, c, required, ref errors);

			return c as T;
		}

		/// <summary>
		/// Same check as GetTemplateChild, but against the root element's Resources dictionary.
		/// </summary>
		private static T GetTemplateChildResource<T>(
			FrameworkElement root, string resourceName, bool required, ref string errors)
			where T : class
		{
			var c = root.Resources[resourceName];

			ApplyTemplateHelper.VerifyTemplateChild(typeof(T),
				"resource", resourceName, c, required, ref errors);

			return c as T;
		}

		/// <summary>
		/// Shorthand for the common case of looking up a Storyboard resource.
		/// </summary>
		private static Storyboard GetTemplateChildResource(
			FrameworkElement root, string resourceName, bool required, ref string errors)
		{
			return GetTemplateChildResource<Storyboard>(root, resourceName, required, ref errors);
		}

		#endregion
	}
}
