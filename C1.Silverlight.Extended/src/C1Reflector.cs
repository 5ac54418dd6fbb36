/*
 * Builds a mirrored copy of this control's content under it. The template's Reflection panel shows
 * an ImageBrush fed by C1VisualImageSource snapshots of the presenter's first visual child,
 * wrapped in nested Grids that carry the ReflectionEffects. On each layout pass it picks up the
 * current content element and tracks that element's Projection through bindings to dependency
 * properties registered in the static constructor. Any change there calls UpdateProjection and
 * then UpdateReflection, which mirrors the projection about the bottom edge and pushes a
 * width-normalized matrix, plane and eye point into every ReflectionEffect. OnApplyTemplate must
 * resolve the Reflection panel and a ContentPresenter before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Represents a control that creates a reflection effect on the content of the <see cref="C1Reflector"/> control.
	/// </summary>
	[TemplatePart(Name = C1Reflector.ReflectionElementName, Type = typeof(Panel))]
	public class C1Reflector : ContentControl
	{
		
		
		
		#region Dependency property

		/// <summary>
		/// Identifies the <see cref="ReflectionBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ReflectionBackgroundProperty =
			DependencyProperty.Register("ReflectionBackground", typeof(Brush), typeof(C1Reflector), new PropertyMetadata(OnReflectionBackgroundPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="AutoUpdate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AutoUpdateProperty = DependencyProperty.Register("AutoUpdate", typeof(bool), typeof(C1Reflector), new PropertyMetadata(true, OnAutoUpdatePropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ContentProjection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProjectionProperty =
			DependencyProperty.Register("ContentProjection", typeof(Projection), typeof(C1Reflector), new PropertyMetadata(OnContentProjectionPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ShowReflection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ShowReflectionProperty =
			DependencyProperty.Register("ShowReflection", typeof(bool), typeof(C1Reflector), new PropertyMetadata(true, OnShowReflectionPropertyChanged));

		#endregion

		#region Constants

		/// <summary>
		/// Field of view in radians from which the eye distance below is derived; changing it moves
		/// the Eye point handed to every ReflectionEffect.
		/// </summary>
		internal const double _planeProjectionFov = 0.9948376736367679;
		/// <summary>
		/// Name of the required template part; it must be a Panel, otherwise OnApplyTemplate
		/// reports it and throws outside design mode.
		/// </summary>
		internal const string ReflectionElementName = "Reflection";

		#endregion

		#region Readonly & static fields

		/// <summary>
		/// Distance from the eye to a plane one unit wide that exactly fills the field of view:
		/// half the width divided by the tangent of half the angle. UpdateReflection uses it as the
		/// eye X in width-normalized units.
		/// </summary>
		private static readonly double _normalizedEyeDistance = 0.5 / Math.Tan(_planeProjectionFov / 2d);

		/// <summary>
		/// Maps each projection property name to a same-named dependency property on this control;
		/// it is filled once in the static constructor and read by UpdateProjection to bind to
		/// whatever projection the content uses.
		/// </summary>
		private static Dictionary<string, DependencyProperty> ProjectionProperties = new Dictionary<string, DependencyProperty>();
		/// <summary>
		/// Bound to the content element's Projection in UpdateContent, so replacing that projection
		/// object re-runs UpdateProjection.
		/// </summary>
		private static DependencyProperty InternalContentProjection = DependencyProperty.Register("InternalContentProjection", typeof(Projection), typeof(C1Reflector), new PropertyMetadata((s, e) => ((C1Reflector)s).UpdateProjection()));
		/// <summary>
		/// Model matrix attached to a Matrix3DProjection and read in UpdateReflection; it stays
		/// identity when a projection never sets it.
		/// </summary>
		internal static readonly DependencyProperty ModelMatrixProperty = DependencyProperty.RegisterAttached("ModelMatrix", typeof(Matrix3D), typeof(C1Reflector), new PropertyMetadata(Matrix3D.Identity));

		#endregion

		#region Private fields

		/// <summary>
		/// Found by a tree search after the template is applied; while it is null, layout handling
		/// does nothing.
		/// </summary>
		private ContentPresenter _contentPresenter;
		/// <summary>
		/// First visual child of the presenter; Unloaded clears it, so that the next layout pass
		/// treats the same child as new and attaches a fresh image source.
		/// </summary>
		private FrameworkElement _content;
		/// <summary>
		/// Projection whose properties are currently bound; it starts as an empty PlaneProjection,
		/// so the reflection math always has a projection to mirror.
		/// </summary>
		private Projection _contentProjection;
		/// <summary>
		/// Brush showing the snapshot; its attached C1VisualImageSource.Source is what Update and
		/// AutoUpdate act on.
		/// </summary>
		private ImageBrush _reflectionBrush;

		/// <summary>
		/// True once the required template part is resolved, false when it is missing.
		/// </summary>
		internal bool _isLoaded = false;

		/// <summary>
		/// Reflection host panel; UpdateEffects clears and rebuilds its children on every effect or
		/// background change.
		/// </summary>
		internal Panel _elementReflection;

		#endregion

		#region Static constructor

		/// <summary>
		/// Registers twelve double properties (three each for center of rotation, global offset,
		/// local offset and rotation) and one Matrix3D property; each change calls
		/// UpdateProjection, so edits to the content's projection refresh the reflection.
		/// </summary>
		static C1Reflector()
		{
			string[] simpleProperties = new[] {
				"CenterOfRotationX", "CenterOfRotationY", "CenterOfRotationZ",
				"GlobalOffsetX", "GlobalOffsetY", "GlobalOffsetZ",
				"LocalOffsetX", "LocalOffsetY", "LocalOffsetZ",
				"RotationX", "RotationY", "RotationZ"
			};

			foreach (var property in simpleProperties)
			{
				// Names must match the property names of Projection types, because
				// UpdateProjection binds by name and only when the projection's type has that
				// property.
				ProjectionProperties.Add(property, DependencyProperty.Register(property, typeof(double), typeof(C1Reflector), new PropertyMetadata(0.0, (s, e) => ((C1Reflector)s).UpdateProjection())));
			}

			// ProjectionMatrix is the property a Matrix3DProjection offers; it has none of the
			// plane properties above.
			ProjectionProperties.Add("ProjectionMatrix", DependencyProperty.Register("ProjectionMatrix", typeof(Matrix3D), typeof(C1Reflector), new PropertyMetadata(Matrix3D.Identity, (s, e) => ((C1Reflector)s).UpdateProjection())));
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the collection of <see cref="Effect"/>s applied to the reflection.
		/// </summary>
		/// <remarks>
		/// Effects are executed in an order descending from their order in the collection. Therefore the last effect in the collection is executed first.
		/// </remarks>
		public Collection<Effect> ReflectionEffects { get; private set; }

		/// <summary>
		/// Gets or sets the reflection background.
		/// </summary>
		public Brush ReflectionBackground
		{
			get { return (Brush)GetValue(ReflectionBackgroundProperty); }
			set { SetValue(ReflectionBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to update the reflection automatically.
		/// </summary>
		public bool AutoUpdate
		{
			get { return (bool)GetValue(AutoUpdateProperty); }
			set { SetValue(AutoUpdateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Projection"/> that will be used for the original element.
		/// </summary>
		public Projection ContentProjection
		{
			get { return (Projection)GetValue(ContentProjectionProperty); }
			set { SetValue(ContentProjectionProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to render the reflection.
		/// </summary>
		public bool ShowReflection
		{
			get { return (bool)GetValue(ShowReflectionProperty); }
			set { SetValue(ShowReflectionProperty, value); }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Updates the reflection.
		/// </summary>
		public void Update()
		{
			// Forces a new snapshot even when AutoUpdate is false; before content has been found,
			// no source is attached and nothing happens.
			var imageSource = C1VisualImageSource.GetSource(this._reflectionBrush);
			if (imageSource != null)
			{
				imageSource.Update();
			}
		}

		#endregion

		#region Helpers
		
		private void SetCustomDefaultValues()
		{
			C1.Util.Licensing.LicenseHelper.License(typeof(C1Reflector), this);

			// Unloaded releases the snapshot source, and LayoutUpdated drives content discovery
			// and reflection sizing.
			Unloaded += new RoutedEventHandler(C1Reflector_Unloaded);
			LayoutUpdated += new EventHandler(OnLayoutUpdated);
			// Observable, so adding or removing an effect rebuilds the nested effect panels and
			// reapplies the reflection geometry.
			var reflectionEffects = new ObservableCollection<Effect>();
			ReflectionEffects = reflectionEffects;
			reflectionEffects.CollectionChanged += (s, e) =>
			{
				UpdateEffects();
				UpdateReflection();
			};
		}

		private void C1Reflector_Unloaded(object sender, RoutedEventArgs e)
		{
			// Clearing the attached source makes it stop its rendering hook and drop its target
			// brush.
			if (_reflectionBrush != null)
			{
				_reflectionBrush.ClearValue(C1VisualImageSource.SourceProperty);
			}
			_content = null;
		}

		private void OnAfterApplyTemplate()
		{
			// Finds the presenter by searching the visual tree rather than by a named part;
			// without one the reflection is never set up.
			_contentPresenter = this.FindChild(c => c is ContentPresenter) as ContentPresenter;
			if (_contentPresenter == null)
				return;

			// The argument is not used; the call only syncs the panel's visibility with
			// ShowReflection.
			OnShowReflectionChanged(true);

			UpdateEffects();
		}

		void OnLayoutUpdated(object sender, EventArgs e)
		{
			if (_contentPresenter == null || _elementReflection == null)
			{
				return;
			}

			// Content is refreshed first so that a new element gets its source and bindings, then
			// the reflection is resized to the presenter's current size.
			UpdateContent();
			UpdateReflection();
		}

		void OnReflectionBackgroundChanged(Brush old)
		{
			UpdateEffects();
		}

		void OnShowReflectionChanged(bool oldValue)
		{
			if (_elementReflection != null)
			{
				// Only hides the panel; UpdateReflection also skips all work while ShowReflection
				// is false.
				_elementReflection.Visibility = ShowReflection.ToVisibility();
			}
		}
		
		void OnContentProjectionChanged(Projection old)
		{
			// Clears the old projection from the content before binding the new one; when
			// ContentProjection becomes null, the content is left with no projection from this
			// control.
			if (old != null && _content != null)
			{
				_content.Projection = null;
			}
			if (ContentProjection != null && _content != null)
			{
				// A binding rather than a copy, so later ContentProjection changes reach the
				// content, which in turn fires InternalContentProjection and UpdateProjection.
				_content.SetBinding(FrameworkElement.ProjectionProperty, new Binding().From(this, x => x.ContentProjection));
			}
		}

		void OnAutoUpdateChanged(bool old)
		{
			// Pushes the flag to the active image source; before content is found there is none,
			// and the source gets the flag when it is created.
			var imageSource = C1VisualImageSource.GetSource(this._reflectionBrush);
			if (imageSource != null)
			{
				imageSource.AutoUpdate = AutoUpdate;
			}
		}

		/// <summary>
		/// Rebuilds from scratch. For example, with effects [A, B] the panel holds Grid(A) &gt;
		/// Grid(B) &gt; Grid showing the image, so B acts on the image first and A on B's output,
		/// matching the collection remarks.
		/// </summary>
		void UpdateEffects()
		{
			if (_elementReflection == null)
			{
				return;
			}

			_elementReflection.Children.Clear();
			_elementReflection.Effect = null;
			// The background sits on the outer panel, outside every effect.
			_elementReflection.Background = ReflectionBackground;

			_elementReflection.Children.Add(new Grid());

			Panel curPanel = _elementReflection.Children.First() as Panel;

			foreach (var effect in ReflectionEffects)
			{
				curPanel.Effect = effect;
				curPanel.Children.Add(new Grid());
				// First() is the grid just added, because each new grid starts empty.
				curPanel = curPanel.Children.First() as Panel;
			}

			// Without a template, the snapshot brush fills the innermost grid; with one, a second
			// live copy of Content is rendered through the same template instead of the snapshot.
			if (ContentTemplate == null)
				curPanel.Background = _reflectionBrush;
			else
			{
				var control = new ContentControl();
				control.SetBinding(ContentControl.ContentProperty, new Binding().From(this, x => x.Content));
				control.SetBinding(ContentControl.ContentTemplateProperty, new Binding().From(this, x => x.ContentTemplate));

				curPanel.Children.Add(control);
			}
		}

		void UpdateContent()
		{
			// Only the presenter's first visual child is tracked; an empty presenter yields null,
			// which leaves the current content in place.
			var newContent = VisualTreeHelper.GetChildrenCount(_contentPresenter) == 0 ? null : VisualTreeHelper.GetChild(_contentPresenter, 0) as FrameworkElement;
			if (_content != newContent && newContent != null)
			{
				_content = newContent;
				// Passing null skips the clear step, so the call only binds the new element to
				// ContentProjection when one is set.
				OnContentProjectionChanged(null);
				if (newContent != null)
				{
					// One new source per element: setting it stops the previous source's rendering
					// and starts the new one on this brush.
					C1VisualImageSource.SetSource(_reflectionBrush, new C1VisualImageSource
					{
						Element = _content,
						AutoUpdate = AutoUpdate
					});
				}
				else
				{
					_reflectionBrush.ClearValue(C1VisualImageSource.SourceProperty);
				}
				// Tracks the element's own Projection, so a projection set directly on the content
				// also re-runs UpdateProjection.
				SetBinding(InternalContentProjection, new Binding().From(_content, x => x.Projection));
			}
		}

		void UpdateProjection()
		{
			var oldProjection = _contentProjection;
			// A missing projection is replaced by a new default PlaneProjection, so in that case
			// the bindings below are redone on every call.
			_contentProjection = _content != null ? _content.Projection : null;
			if (_contentProjection == null)
				_contentProjection = new PlaneProjection();

			// Rebinds only when the object changes; value changes on the same object arrive
			// through the existing bindings.
			if (_contentProjection != oldProjection)
			{
				foreach (var property in ProjectionProperties)
				{
					// Binds only the names the projection's type has; for example, a
					// Matrix3DProjection gets ProjectionMatrix but none of the plane properties.
					if (_contentProjection.GetType().GetProperty(property.Key) != null)
					{
						SetBinding(property.Value, new Binding(property.Key) { Source = _contentProjection });
					}
				}
			}

			UpdateReflection();
		}

		void UpdateReflection()
		{
			// A zero size would make normalizedWidth infinite, so nothing is computed until the
			// presenter has been measured.
			if (!ShowReflection || _contentPresenter == null || _contentPresenter.ActualWidth == 0 || _contentPresenter.ActualHeight == 0)
				return;

			var width = _contentPresenter.ActualWidth;
			var height = _contentPresenter.ActualHeight;
			// All effect values are in units of the width. For example, 200x100 content gives
			// normalizedWidth 0.005, plane 0.5 and eye Y 0.25.
			var normalizedWidth = 1 / width;

			_elementReflection.Width = width;
			_elementReflection.Height = height;

			// The mirror line is the bottom edge of the content, at y = height in local pixels.
			var reflectionPlane = height;
			var matrix = Matrix3D.Identity;

			if (_contentProjection is PlaneProjection)
			{
				var pp = _contentProjection as PlaneProjection;
				// Mirrors the plane projection about y = height: X rotation becomes 180 -
				// RotationX, Z rotation flips sign, and the center of rotation is folded into
				// pixel offsets and zeroed. For example, with all values zero and height 100,
				// GlobalOffsetY is 200 and RotationX is 180.
				PlaneProjection p2 = new PlaneProjection()
				{
					GlobalOffsetX = pp.GlobalOffsetX + pp.CenterOfRotationX * width,
					GlobalOffsetY = 2 * reflectionPlane - pp.GlobalOffsetY - pp.CenterOfRotationY * height,
					GlobalOffsetZ = pp.GlobalOffsetZ + pp.CenterOfRotationZ,
					RotationX = -pp.RotationX + 180,
					RotationY = pp.RotationY,
					RotationZ = -pp.RotationZ,
					LocalOffsetX = pp.LocalOffsetX - pp.CenterOfRotationX * width,
					LocalOffsetY = pp.LocalOffsetY - pp.CenterOfRotationY * height,
					LocalOffsetZ = -pp.LocalOffsetZ + pp.CenterOfRotationZ,
					CenterOfRotationX = 0,
					CenterOfRotationY = 0,
					CenterOfRotationZ = 0
				};
				_elementReflection.Projection = p2;
				// The same projection as a matrix in pixel space, for the effects below.
				matrix = MatrixUtil.ProjectionMatrix(p2, new Size(width, height));
			}
			else if (_contentProjection is Matrix3DProjection)
			{
				var p = _contentProjection as Matrix3DProjection;
				// Translate by -height, flip y, translate back: in Silverlight's row-vector order
				// this maps y to 2*height - y, so y = 30 with height 100 becomes 170.
				var adjust = MatrixUtil.Translation(0, -reflectionPlane, 0) * MatrixUtil.Scale(1, -1, 1) * MatrixUtil.Translation(0, reflectionPlane, 0);
				// The model matrix comes from the ModelMatrix attached to the projection and is
				// identity unless set.
				matrix = adjust * (Matrix3D)p.GetValue(ModelMatrixProperty);
				_elementReflection.Projection = new Matrix3DProjection() { ProjectionMatrix = adjust * p.ProjectionMatrix };
			}

			// Scales to pixels, applies the mirrored matrix, then divides all three axes by the
			// width so the effect works in width units.
			matrix = MatrixUtil.Scale(width, height, 1) * matrix * MatrixUtil.Scale(normalizedWidth, normalizedWidth, normalizedWidth);
			// Only ReflectionEffect entries receive geometry; other effects keep whatever they
			// were given.
			foreach (var effect in ReflectionEffects.OfType<ReflectionEffect>())
			{
				effect.Matrix = matrix;
				effect.ReflectionPlane = reflectionPlane * normalizedWidth;
				// The eye sits at the normalized eye distance on X and halfway down the content on
				// Y.
				effect.Eye = new Point(_normalizedEyeDistance, height * normalizedWidth * 0.5);
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="C1Reflector"/> class.
		/// </summary>
		public C1Reflector()
		{
			// Default, so UpdateReflection has a plane projection before any content appears.
			_contentProjection = new PlaneProjection();
			// Stretch None keeps the snapshot at its pixel size instead of scaling it to the
			// panel.
			_reflectionBrush = new ImageBrush { Stretch = Stretch.None };

			DefaultStyleKey = typeof(C1Reflector);
			SetCustomDefaultValues();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Collects messages about unresolved parts from GetTemplateChild; an empty string
			// means success.
			string reasons = string.Empty;
			base.OnApplyTemplate();
			// Set before the lookup and reset below if the part is missing.
			this._isLoaded = true;
			this._elementReflection = this.GetTemplateChild<Panel>(C1Reflector.ReflectionElementName, true, ref reasons);
			if (!string.IsNullOrEmpty(reasons))
			{
				// one or more required template parts was not able to be resolved
				this._isLoaded = false;

				//// control is in invalid state
				if (this.Template == null)
					return;

				// don'tthrow in design mdoe
				if (PlatformIndependent.IsInDesignMode(this) == true)
					return;

				// Outside design mode, a template that lacks the Reflection panel is an error.
				throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Template cannot be applied to C1Reflector.\nDetails: {0}", reasons));
			}
			// Runs only after the part is known, because it sets visibility on the panel and
			// builds the effects in it.
			this.OnAfterApplyTemplate();
		}
		#endregion
		#region GetTemplateChild

		/// <summary>
		/// Looks up a named template part and lets ApplyTemplateHelper append any problem to
		/// errors; the result is null when the part is absent or of another type.
		/// </summary>
		private T GetTemplateChild<T>(string childName, bool required, ref string errors) where T : class
		{
			var child = base.GetTemplateChild(childName);

			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "template part", childName, child, required, ref errors);

			return child as T;
		}

		/// <summary>
		/// Same check for an entry in the given root's resource dictionary instead of a template
		/// part.
		/// </summary>
		private static T GetTemplateChildResource<T>(FrameworkElement root, string resourceName, bool required, ref string errors) where T : class
		{
			var source = root.Resources[resourceName];

			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "resource", resourceName, source, required, ref errors);
			return source as T;
		}

		private static Storyboard GetTemplateChildResource(FrameworkElement root, string resourceName, bool required, ref string errors)
		{
			return GetTemplateChildResource<Storyboard>(root, resourceName, required, ref errors);
		}
		#endregion

		#region Property change callbacks

		/// <summary>
		/// Each static callback forwards the old value to an instance handler; d is a C1Reflector
		/// because the properties are registered on that type.
		/// </summary>
		private static void OnReflectionBackgroundPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1Reflector;
			var oldValue = (Brush)e.OldValue;
			source.OnReflectionBackgroundChanged(oldValue);
		}
		
		private static void OnAutoUpdatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1Reflector;
			var oldValue = (bool)e.OldValue;
			source.OnAutoUpdateChanged(oldValue);
		}
		
		private static void OnContentProjectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1Reflector;
			var oldValue = (Projection)e.OldValue;
			source.OnContentProjectionChanged(oldValue);
		}
		
		private static void OnShowReflectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var source = d as C1Reflector;
			var oldValue = (bool)e.OldValue;
			source.OnShowReflectionChanged(oldValue);
		}
		#endregion
	}
}
