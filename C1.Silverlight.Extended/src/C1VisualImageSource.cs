using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Creates an <see cref="T:System.Windows.Media.ImageSource"/> of a <see cref="T:System.Windows.FrameworkElement"/>.
	/// </summary>
	public class C1VisualImageSource : FrameworkElement
	{
		/// <summary>
		/// Identifies the <see cref="Element"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ElementProperty =
			DependencyProperty.Register("Element", typeof(FrameworkElement), typeof(C1VisualImageSource), new PropertyMetadata(OnElementPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="AutoUpdate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AutoUpdateProperty =
			DependencyProperty.Register("AutoUpdate", typeof(bool), typeof(C1VisualImageSource), new PropertyMetadata(true, OnAutoUpdatePropertyChanged));

		/// <summary>
		/// Identifies the Source attached dependency property.
		/// </summary>
		public static readonly DependencyProperty SourceProperty =
			DependencyProperty.RegisterAttached("Source", typeof(C1VisualImageSource), typeof(C1VisualImageSource), new PropertyMetadata(OnSourcePropertyChanged));

		private bool _dirty = true;
		private ImageBrush _target;

		#region Public properties

		/// <summary>
		/// Gets or sets the <see cref="T:System.Windows.FrameworkElement"/> to create an image of.
		/// </summary>
		public FrameworkElement Element
		{
			get { return (FrameworkElement)GetValue(ElementProperty); }
			set { SetValue(ElementProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value whether to automatically update the image when the <see cref="P:C1.Silverlight.Extended.C1VisualImageSource.Element"/> layout updates.
		/// </summary>
		public bool AutoUpdate
		{
			get { return (bool)GetValue(AutoUpdateProperty); }
			set { SetValue(AutoUpdateProperty, value); }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Updates the image.
		/// </summary>
		public void Update()
		{
			// Forces one capture even when AutoUpdate is off, since OnRendering only draws when
			// the image is dirty.
			_dirty = true;
			OnRendering(null, null);
		}

		#endregion

		#region Helpers

		private static void OnSourceChanged(DependencyObject sender, C1VisualImageSource oldValue)
		{
			if (oldValue != null)
			{
				// The old capture stops rendering and is detached from its brush, so only one
				// capture writes into a given brush.
				oldValue.StopRendering();
				oldValue._target = null;
			}

			var imageBrush = sender as ImageBrush;
			if (imageBrush == null)
			{
				// The property is only meaningful on an ImageBrush, because the captured bitmap
				// goes into its ImageSource.
				throw new ArgumentException("C1VisualImageSource.Source attached property should only be set in an ImageBrush");
			}

			var imageSource = imageBrush.GetValue(SourceProperty) as C1VisualImageSource;
			if (imageSource != null)
			{
				imageSource._target = imageBrush;
				imageSource.StartRendering();
			}
		}

		void OnElementChanged(FrameworkElement old)
		{
			if (old != null)
			{
				old.LayoutUpdated -= ElementLayoutUpdated;
			}
			if (Element != null)
			{
				Element.LayoutUpdated += ElementLayoutUpdated;
			}
		}

		void OnAutoUpdateChanged(bool old)
		{
			if (AutoUpdate)
			{
				StartRendering();
				Update();
			}
			else
			{
				StopRendering();
			}
		}

		void ElementLayoutUpdated(object sender, EventArgs e)
		{
			// Layout changes mark the image stale only while AutoUpdate is on.
			_dirty |= AutoUpdate;
		}

		void StartRendering()
		{
			// Removing the handler before adding it keeps it from being attached twice when
			// rendering starts again.
			CompositionTarget.Rendering -= OnRendering;
			CompositionTarget.Rendering += OnRendering;
		}

		void StopRendering()
		{
			CompositionTarget.Rendering -= OnRendering;
		}

		private void OnRendering(object sender, EventArgs args)
		{
			if (_dirty && _target != null && Element != null)
			{
				try
				{
					// The element's local Projection value is saved here and put back after the
					// capture, whether it was a binding or a plain value.
					var p = Element.ReadLocalValue(FrameworkElement.ProjectionProperty);
					_target.ImageSource = new WriteableBitmap(this.Element, null);
					var b = p as BindingExpression;
					if (b != null)
					{
						this.Element.SetBinding(FrameworkElement.ProjectionProperty, b.ParentBinding);
					}
					else
					{
						Element.SetValue(FrameworkElement.ProjectionProperty, p);
					}

					// The dirty flag stays set if the capture fails, so the next frame tries
					// again.
					_dirty = false;
				}
				catch (ArgumentException)
				{
				}
			}
		}

		#endregion

		#region GetSource

		/// <summary>
		/// Returns the value of the C1VisualImageSource.Source attached property for a image brush.
		/// </summary>
		/// <param name="element">Image brush</param>
		/// <returns>Image source</returns>
		public static C1VisualImageSource GetSource(DependencyObject element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			return (C1VisualImageSource)element.GetValue(SourceProperty);
		}

		/// <summary>
		/// Sets the value of the Source attached property to a image brush.
		/// </summary>
		/// <param name="element">Image brush</param>
		/// <param name="value">Image source</param>
		public static void SetSource(DependencyObject element, C1VisualImageSource value)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.SetValue(SourceProperty, value);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="C1VisualImageSource"/> class.
		/// </summary>
		public C1VisualImageSource()
		{
		}

		#endregion

		#region Property change callbacks

		private static void OnElementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1VisualImageSource;
			var oldValue = (FrameworkElement)e.OldValue;
			source.OnElementChanged(oldValue);
		}

		private static void OnAutoUpdatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1VisualImageSource;
			var oldValue = (bool)e.OldValue;
			source.OnAutoUpdateChanged(oldValue);
		}

		private static void OnSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			OnSourceChanged(d, (C1VisualImageSource)e.OldValue);
		}
		#endregion
	}
}
