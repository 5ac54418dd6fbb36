/*
 * Lets the user pick a color as hue, saturation and luminance plus alpha, keeping the Color
 * dependency property and a private HSL copy in step. Dragging, clicking or arrow keys on the pad,
 * or moving the hue or alpha slider, write into _hslColor or _alpha and then assign Color. Each
 * Color change rebuilds _hslColor and _alpha from the new Color and calls Update, which queues a
 * repositioning of the sliders and pad indicator on the dispatcher. OnApplyTemplate finds and
 * wires the parts; the alpha slider is optional.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Represents a control that contains pad to control saturation and luminance and hue slider, so it allows user to specify color in hsl.
	/// </summary>
	[TemplatePart(Name = PadElementName, Type = typeof(Canvas))]
	[TemplatePart(Name = IndicatorElementName, Type = typeof(FrameworkElement))]
	[TemplatePart(Name = AlphaElementName, Type = typeof(Slider))]
	[TemplatePart(Name = HueElementName, Type = typeof(Slider))]
	public class C1SpectrumColorPicker : Control
	{
		#region ctor

		/// <summary>
		/// Creates a new instance of <see cref="C1SpectrumColorPicker"/>.
		/// </summary>
		public C1SpectrumColorPicker()
		{
			DefaultStyleKey = typeof(C1SpectrumColorPicker);
		}

		#endregion

		#region TemplateParts

		internal const string PadElementName = "Pad";
		internal const string IndicatorElementName = "Indicator";
		internal const string HueElementName = "Hue";
		internal const string AlphaElementName = "Alpha";
		/// <summary>
		/// Set true while applying the template and reset to false when any part lookup reported an
		/// error.
		/// </summary>
		internal bool _isLoaded;

		internal Canvas _elementPad;
		internal FrameworkElement _elementIndicator;
		internal Slider _elementHue;
		internal Slider _elementAlpha;

		#endregion

		#region private methods

		/// <summary>
		/// The pad maps x to saturation and y, measured from the bottom, to brightness; this method
		/// also hooks keyboard handling on the whole control.
		/// </summary>
		private void InitializePadPart()
		{
			// A transparent brush, unlike no brush, makes the empty canvas hit-testable, so clicks
			// and drags anywhere on it are received.
			_elementPad.Background = new SolidColorBrush(Colors.Transparent);
			_elementPad.Cursor = Cursors.Hand;
			_elementPad.SizeChanged += delegate(object s, SizeChangedEventArgs e)
			{
				// The clip keeps the indicator from drawing outside the pad; Update then re-places
				// it for the new size.
				_elementPad.Clip = new RectangleGeometry() { Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };
				Update();
			};

			var mouseHelper = new C1MouseHelper(_elementPad);
			mouseHelper.MouseDragMove += (s, e) =>
				{
					UIElement rootVisual = PlatformIndependent.C1GetRootVisual(this);
					// Mouse positions are taken relative to the root visual and transformed into
					// pad coordinates before being mapped to a color.
					var p = rootVisual.C1TransformToVisual(_elementPad).Transform(e.GetPosition(rootVisual));
					SetLumSatFromPoint(p);
					// Focusing the control lets the arrow-key handler below receive later key
					// presses.
					Focus();
				};
			mouseHelper.MouseClick += (s, e) =>
				{
					UIElement rootVisual = PlatformIndependent.C1GetRootVisual(this);
					var p = rootVisual.C1TransformToVisual(_elementPad).Transform(e.GetPosition(rootVisual));
					SetLumSatFromPoint(p);
					Focus();
				};
			// Arrow keys move the indicator one pixel, kept within the pad bounds; any other key
			// leaves x and y unchanged but still re-applies that point.
			KeyDown += (s, e) =>
			{
				double x = Canvas.GetLeft(_elementIndicator);
				double y = Canvas.GetTop(_elementIndicator);
				switch (e.Key)
				{
					case Key.Right:
						x = Math.Min(x + 1, _elementPad.ActualWidth);
						break;
					case Key.Left:
						x = Math.Max(x - 1, 0);
						break;
					case Key.Down:
						y = Math.Min(y + 1, _elementPad.ActualHeight);
						break;
					case Key.Up:
						y = Math.Max(y - 1, 0);
						break;
				}
				SetLumSatFromPoint(new Point(x, y));
			};

			Update();
		}

		private void InitializeHuePart()
		{
			_elementHue.ValueChanged += delegate(object s, RoutedPropertyChangedEventArgs<double> e)
				{
					_hslColor.Hue = (float)((Slider)s).Value;
					Color = _hslColor.ToColor(_alpha);
				};
		}

		private void InitializeAlphaPart()
		{
			_elementAlpha.ValueChanged += delegate(object s, RoutedPropertyChangedEventArgs<double> e)
					{
						// The slider value is a fraction from 0 to 1 scaled to a byte; for example
						// 0.5 gives 127.5, which Math.Round rounds to even, 128.
						_alpha = (byte)Math.Round(e.NewValue * 255, 0);
						Color = _hslColor.ToColor(_alpha);
					};
		}

		private void InitializeIndicatorPart()
		{
			// Not hit-testable, so mouse events over the indicator pass through to the pad beneath
			// it.
			_elementIndicator.IsHitTestVisible = false;

			Update();
		}

		/// <summary>
		/// Runs on every Color change, including those made by the pad and sliders, so the HSL copy
		/// is re-derived from the stored Color each time.
		/// </summary>
		private void OnColorChanged(Color oldValue)
		{
			_hslColor = new C1HslColor(Color);
			_alpha = Color.A;
			Update();
		}

		private void Update()
		{
			// The work is queued on the dispatcher, so the pad's ActualWidth and ActualHeight are
			// read when the delegate runs, not at call time; null checks cover parts not found.
			PlatformIndependent.C1BeginInvoke(this, () =>
				{
					if (_elementHue != null)
						_elementHue.Value = _hslColor.Hue;

					if (_elementIndicator != null && _elementPad != null)
					{
						var left = _hslColor.Saturation * _elementPad.ActualWidth;
						// Inverse of the pad mapping: brightness 1 puts the indicator at top 0,
						// brightness 0 at the bottom edge.
						var brightness = GetBrightness(_hslColor.Saturation, _hslColor.Luminance);
						var top = _elementPad.ActualHeight - _elementPad.ActualHeight * brightness;
						Canvas.SetLeft(_elementIndicator, left);
						Canvas.SetTop(_elementIndicator, top);
					}

					if (_elementAlpha != null)
					{
						_elementAlpha.Value = _alpha / 255.0;

						// The first gradient stop of the alpha slider background shows the current
						// color fully opaque.
						if (_elementAlpha.Background is GradientBrush)
							(_elementAlpha.Background as GradientBrush).GradientStops[0].Color = Color.FromArgb(255, Color.R, Color.G, Color.B);
					}
				});
		}

		/// <summary>
		/// Example: on a 200x100 pad, point (50, 25) gives saturation 0.25 and brightness 0.75, so
		/// luminance 0.75 * (1 - 0.125) = 0.65625.
		/// </summary>
		private void SetLumSatFromPoint(Point newPoint)
		{
			// Clamping the point into the pad keeps saturation and brightness within 0 to 1.
			newPoint.X = newPoint.X < 0 ? 0 : newPoint.X > _elementPad.ActualWidth ? _elementPad.ActualWidth : newPoint.X;
			newPoint.Y = newPoint.Y < 0 ? 0 : newPoint.Y > _elementPad.ActualHeight ? _elementPad.ActualHeight : newPoint.Y;

			Canvas.SetLeft(_elementIndicator, newPoint.X);
			Canvas.SetTop(_elementIndicator, newPoint.Y);

			_hslColor.Saturation = (float)(newPoint.X / _elementPad.ActualWidth);
			_hslColor.Luminance = GetLuminance((float)((_elementPad.ActualHeight - newPoint.Y) / _elementPad.ActualHeight), _hslColor.Saturation);

			Color = _hslColor.ToColor(_alpha);
		}

		/// <summary>
		/// Converts pad brightness to HSL luminance: at saturation 0 they are equal, at saturation
		/// 1 luminance is half the brightness.
		/// </summary>
		private float GetLuminance(float brightness, float saturation)
		{
			return brightness * (1 - saturation * 0.5f);
		}

		/// <summary>
		/// Inverse of GetLuminance; with saturation at most 1 the divisor stays at least 0.5.
		/// </summary>
		private float GetBrightness(float saturation, float luminance)
		{
			return luminance / (1 - saturation * 0.5f);
		}

		#endregion

		#region public properties

		/// <summary>
		/// Gets or sets current color.
		/// </summary>
		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}
		/// <summary>
		/// Occurs when the value of the <see cref="Color"/> property changes.
		/// </summary>

		public event EventHandler<PropertyChangedEventArgs<Color>> ColorChanged;

		/// <summary>
		/// Internal state is refreshed before ColorChanged is raised, so handlers see the picker
		/// already updated; the event fires only while _throwColorChanged is set.
		/// </summary>
		private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			C1SpectrumColorPicker current = d as C1SpectrumColorPicker;
			Color oldValue = (Color)e.OldValue;

			current.OnColorChanged(oldValue);

			if (current.ColorChanged != null && current._throwColorChanged)
				current.ColorChanged(current, new PropertyChangedEventArgs<Color> { OldValue = (Color)e.OldValue, NewValue = (Color)e.NewValue });
		}

		/// <summary>
		/// Gets/sets <see cref="Visibility"/> of the alpha channel slider and text box.
		/// </summary>
		public bool ShowAlphaChannel
		{
			get { return (bool)GetValue(ShowAlphaChannelProperty); }
			set { SetValue(ShowAlphaChannelProperty, value); }
		}
		#endregion

		#region public methods

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate.
		/// In simplest terms, this means the method is called just before a UI element displays in an application.
		/// </summary>
		public override void OnApplyTemplate()
		{
			string errors = string.Empty;
			base.OnApplyTemplate();

			_isLoaded = true;

			// Pad, indicator and hue slider are required parts; errors is passed by reference so
			// problems from every lookup end up together.
			_elementPad = GetTemplateChild<Canvas>(PadElementName, true, ref errors);
			if (_elementPad != null)
				InitializePadPart();

			_elementIndicator = GetTemplateChild<FrameworkElement>(IndicatorElementName, true, ref errors);
			if (_elementIndicator != null)
				InitializeIndicatorPart();

			_elementHue = GetTemplateChild<Slider>(HueElementName, true, ref errors);
			if (_elementHue != null)
				InitializeHuePart();

			_elementAlpha = GetTemplateChild<Slider>(AlphaElementName, false, ref errors);
			if (_elementAlpha != null)
				InitializeAlphaPart();

			// On any reported problem the control is marked not loaded; with no template it
			// returns quietly, in design mode it does not throw, otherwise it throws with the
			// details.
			if (!string.IsNullOrEmpty(errors))
			{
				_isLoaded = false;

				if (this.Template == null)
					return;

				if (!PlatformIndependent.IsInDesignMode(this))
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Template cannot be applied to C1SpectrumColorPicker.\nDetails: {0}", errors));
			}
		}

		#endregion

		#region ApplyTemplate Helpers

		/// <summary>
		/// Fetches a named template child, has ApplyTemplateHelper check it against the expected
		/// type and required flag, and returns it cast to T or null.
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

		#region public static fields

		/// <summary>
		/// Identifies the <see cref="Color"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
		"Color",
		typeof(Color),
		typeof(C1SpectrumColorPicker),
		new PropertyMetadata(OnColorPropertyChanged));
		/// <summary>
		/// Identifies the <see cref="ShowAlphaChannel"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ShowAlphaChannelProperty = DependencyProperty.Register(
		"ShowAlphaChannel",
		typeof(bool),
		typeof(C1SpectrumColorPicker),
		new PropertyMetadata(true));
		#endregion

		#region private fields

		/// <summary>
		/// Working copy edited by the pad and sliders; a new picker starts fully opaque.
		/// </summary>
		private C1HslColor _hslColor = new C1HslColor();
		private byte _alpha = 255;
		private bool _throwColorChanged = true;

		#endregion
	}
}
