using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Represents a Slider control with ability to change value by mouse click.
	/// </summary>
	[TemplatePart(Name = TopTrackElementName, Type = typeof(FrameworkElement))]
	[TemplatePart(Name = BottomTrackElementName, Type = typeof(FrameworkElement))]
	public class C1ColorSlider : Slider
	{
		#region Ctor.

		/// <summary>
		/// Initializes a new instance of the <see cref="C1ColorSlider"/> class.
		/// </summary>
		public C1ColorSlider()
		{
			DefaultStyleKey = typeof(C1ColorSlider);
			this.SetCustomDefaultValues();
		}

		#endregion

		#region TemplateParts.

		/// <summary>
		/// Name of the FrameworkElement part of the C1ColorSlider control.
		/// That part acts as an area where user can click to update Value.
		/// </summary>
		internal const string TopTrackElementName = "TopTrack";
		/// <summary>
		/// Name of the FrameworkElement part of the C1ColorSlider control.
		/// That part acts as an area where user can click to update Value.
		/// </summary>
		internal const string BottomTrackElementName = "BottomTrack";
		#endregion

		#region Fields (Private)

		internal bool _isLoaded;

		internal FrameworkElement _elementTopTrack;
		internal FrameworkElement _elementBottomTrack;

		#endregion

		#region Methods (Private)

		private void SetCustomDefaultValues()
		{
		}

		private void InitializeTopTrackPart()
		{
			// Clicking the track moves the thumb straight to the pointer instead of paging.
			_elementTopTrack.MouseLeftButtonDown += MoveThumb;
		}

		private void InitializeBottomTrackPart()
		{
			_elementBottomTrack.MouseLeftButtonDown += MoveThumb;
		}

		private void MoveThumb(object sender, MouseButtonEventArgs e)
		{
			var p = e.GetPosition(this);
			// Assumes the template contains a Thumb named "VerticalThumb"; the cast throws if the
			// part is of another type, and the next line fails if it is absent.
			Thumb verticalThumb = (Thumb)GetTemplateChild("VerticalThumb");
			// Maps the click height onto the range, measured from the bottom and offset by half
			// the thumb. Example: height 110, thumb 10, click at Y=55 gives (110-55-5)/(110-10) =
			// 0.5, so Value is the midpoint. Clicks near the ends give fractions outside 0..1, and
			// the Slider coerces the result to its range.
			Value = Minimum + (Maximum - Minimum) * (ActualHeight - p.Y - verticalThumb.ActualHeight / 2) / (ActualHeight - verticalThumb.ActualHeight);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			string errors = string.Empty;
			base.OnApplyTemplate();

			// Set before the parts are looked up and cleared again below if any lookup reported an
			// error.
			_isLoaded = true;

			// Both track parts are optional, so a missing track never adds to errors; the control
			// then simply lacks click-to-jump on that side.
			_elementTopTrack = GetTemplateChild<FrameworkElement>(TopTrackElementName, false, ref errors);
			if (_elementTopTrack != null)
				InitializeTopTrackPart();

			_elementBottomTrack = GetTemplateChild<FrameworkElement>(BottomTrackElementName, false, ref errors);
			if (_elementBottomTrack != null)
				InitializeBottomTrackPart();

			if (!string.IsNullOrEmpty(errors))
			{
				_isLoaded = false;

				// With no template at all there is nothing to report, so the method returns
				// quietly.
				if (this.Template == null)
					return;

				// In the designer a broken template is tolerated; at runtime it throws with the
				// collected details.
				if (!PlatformIndependent.IsInDesignMode(this))
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Template cannot be applied to C1ColorSlider.\nDetails: {0}", errors));
			}
		}

		#endregion

		#region ApplyTemplate Helpers

		/// <summary>
		/// Fetches a named part and appends a message to errors when it is required but missing or
		/// of the wrong type.
		/// </summary>
		private T GetTemplateChild<T>(string childName, bool required, ref string errors) where T : class
		{
			var child = GetTemplateChild(childName);
			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "template part", childName, child, required, ref errors);
			return child as T;
		}

		private static T GetTemplateChildResource<T>(FrameworkElement root, string resourceName, bool required, ref string errors) where T : class
		{
			var resource = root.Resources[resourceName];
			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "resource", resourceName, resource, required, ref errors);
			return resource as T;
		}

		private static System.Windows.Media.Animation.Storyboard GetTemplateChildResource(FrameworkElement root, string resourceName, bool required, ref string errors)
		{
			return GetTemplateChildResource<System.Windows.Media.Animation.Storyboard>(root, resourceName, required, ref errors);
		}
		#endregion
	}
}
