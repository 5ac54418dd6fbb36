using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Globalization;

namespace C1.Silverlight.Extended.PropertyGrid
{
	/// <summary>
	/// Represents PropertyAttribute editor.
	/// </summary>
	[TemplatePart(Name = AdvancedEditor.OpenButtonElementName, Type = typeof(Button))]
	[StyleTypedProperty(Property = "ButtonStyle", StyleTargetType = typeof(Button))]
	[StyleTypedProperty(Property = "WindowStyle", StyleTargetType = typeof(C1Window))]
	public class AdvancedEditor : Control
	{
		#region

		/// <summary>
		/// Identifies the <c>Label</c> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty =
			DependencyProperty.Register("Label", typeof(string), typeof(AdvancedEditor), null);

		/// <summary>
		/// Identifies the <c>Editor</c> dependency property.
		/// </summary>
		public static readonly DependencyProperty EditorProperty =
			DependencyProperty.Register("Editor", typeof(object), typeof(AdvancedEditor), new PropertyMetadata(OnEditorPropertyChanged));

		/// <summary>
		/// Identifies the <c>WindowStyle</c> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowStyleProperty =
			DependencyProperty.Register("WindowStyle", typeof(Style), typeof(AdvancedEditor), new PropertyMetadata(OnWindowStylePropertyChanged));

		/// <summary>
		/// Identifies the <c>ButtonStyle</c> dependency property.
		/// </summary>
		public static readonly DependencyProperty ButtonStyleProperty =
			DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(AdvancedEditor), new PropertyMetadata(OnButtonStylePropertyChanged));

		#endregion

		#region

		/// <summary>
		/// Name the control template must give to the Button that opens the window.
		/// </summary>
		internal const string OpenButtonElementName = "OpenButton";
		#endregion

		private C1Window _elementWindow;
		/// <summary>
		/// Set only after OnApplyTemplate has found every required template part.
		/// </summary>
		internal bool _isLoaded;
		internal Button _elementOpenButton;

		/// <summary>
		/// Signals when the window was opened.
		/// </summary>
		public event EventHandler WindowOpened;

		/// <summary>
		/// Keeps an already created window in step with Editor; before the window exists,
		/// CreateWindow copies Editor into it instead, so both paths are needed.
		/// </summary>
		private void OnEditorChanged(object oldContent)
		{
			if (_elementWindow != null)
			{
				_elementWindow.Content = Editor;
			}
		}

		private void OnWindowStyleChanged(Style oldValue)
		{
			if (_elementWindow != null)
			{
				_elementWindow.Style = WindowStyle;
			}
		}

		private void OnButtonStyleChanged(Style oldValue)
		{
			if (_elementOpenButton != null)
			{
				_elementOpenButton.Style = ButtonStyle;
			}
		}

		private void OnAfterApplyTemplate()
		{
			_elementOpenButton.Click += new RoutedEventHandler(OnOpenButtonClick);
			this.OnButtonStyleChanged(null);
		}

		/// <summary>
		/// The window is created lazily on the first open and reused afterwards, so OnWindowCreated
		/// runs at most once per editor instance.
		/// </summary>
		private void CreateWindow()
		{
			if (_elementWindow == null)
			{
				_elementWindow = new C1Window();
				this.OnWindowStyleChanged(null);
				// Pushes the current Editor into the new window, since changes made before the
				// window existed only updated the property.
				this.OnEditorChanged(null);
				_elementWindow.ShowMaximizeButton = false;
				_elementWindow.ShowMinimizeButton = false;
				// Closing is cancelled and the window hidden instead, so the same window and its
				// inner editor survive between openings.
				_elementWindow.Closing += new CancelEventHandler(_elementContentWindow_Closing);
				_elementWindow.SizeChanged += this.Window_SizeChanged;

				OnWindowCreated(_elementWindow);
			}
		}

		/// <summary>
		/// Signals then a new window was created.
		/// </summary>
		/// <param name="win">The created window.</param>
		protected virtual void OnWindowCreated(C1Window win)
		{
		}

		void Window_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Writes the reported size back as explicit Width and Height, so a size the user
			// reached by resizing is kept when the window is shown again.
			_elementWindow.Width = e.NewSize.Width;
			_elementWindow.Height = e.NewSize.Height;
		}

		private void _elementContentWindow_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			_elementWindow.Hide();
		}

		/// <summary>
		/// Event handler to open the inner window.
		/// </summary>
		protected virtual void OnOpenButtonClick(object sender, RoutedEventArgs e)
		{
			// create window if not exists yet
			this.CreateWindow();

			// show window
			Point screenLocation = TransformToVisual(Application.Current.RootVisual).Transform(new Point());
			// Places the window at this control's position relative to the application root
			// visual, measured from the control's top-left corner.
			_elementWindow.Top = screenLocation.Y;
			_elementWindow.Left = screenLocation.X;
			_elementWindow.ShowModal();

			// signal that window was opened
			if (this.WindowOpened != null)
			{
				this.WindowOpened(this, new EventArgs());
			}
		}

		/// <summary>
		/// Gets or sets the text rendered by the <c>AdvancedEditor</c>.
		/// </summary>
		public string Label
		{
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the editor displayed inside the editor window.
		/// </summary>
		public object Editor
		{
			get { return GetValue(EditorProperty); }
			set { SetValue(EditorProperty, value); }
		}

		/// <summary>
		/// The cast uses as, so a non-AdvancedEditor source would throw on the call below; the
		/// property is only registered on AdvancedEditor.
		/// </summary>
		private static void OnEditorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AdvancedEditor source = d as AdvancedEditor;
			object oldContent = e.OldValue;

			source.OnEditorChanged(oldContent);
		}

		/// <summary>
		/// Gets or sets the <c>Style</c> of the editor window.
		/// </summary>
		public Style WindowStyle
		{
			get { return (Style)GetValue(WindowStyleProperty); }
			set { SetValue(WindowStyleProperty, value); }
		}

		private static void OnWindowStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AdvancedEditor source = d as AdvancedEditor;
			Style oldValue = (Style)e.OldValue;

			source.OnWindowStyleChanged(oldValue);
		}

		/// <summary>
		/// Gets or sets the <c>Style</c> applied to the <c>OpenButton</c>.
		/// </summary>
		public Style ButtonStyle
		{
			get { return (Style)GetValue(ButtonStyleProperty); }
			set { SetValue(ButtonStyleProperty, value); }
		}

		private static void OnButtonStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			AdvancedEditor source = d as AdvancedEditor;
			Style oldValue = (Style)e.OldValue;

			source.OnButtonStyleChanged(oldValue);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdvancedEditor"/> class.
		/// </summary>
		public AdvancedEditor()
		{
			this.DefaultStyleKey = typeof(AdvancedEditor);
		}

		/// <summary>
		/// Builds the visual tree for the editor
		/// when a new template is applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Collects the names of missing required parts; an empty string after the lookup means
			// every part was found.
			var elementsNotFound = string.Empty;

			base.OnApplyTemplate();

			_isLoaded = true;

			_elementOpenButton = this.GetTemplateChild<Button>(OpenButtonElementName, true, ref elementsNotFound);
			if (!string.IsNullOrEmpty(elementsNotFound))
			{
				// Without a template there is nothing to check, so a missing part is only fatal
				// when a template is set, and never in design mode.
				_isLoaded = false;
				if (this.Template == null)
				{
					return;
				}

				if (!PlatformIndependent.IsInDesignMode(this))
				{
					throw new InvalidOperationException(
						string.Format(
							CultureInfo.InvariantCulture, "Template cannot be applied to AdvancedEditor.\nDetails: {0}", elementsNotFound));
				}
			}
			else
			{
				// Click is wired only when every required part was found, so _elementOpenButton is
				// never null here.
				this.OnAfterApplyTemplate();
			}
		}

		private T GetTemplateChild<T>(string childName, bool required, ref string errors) where T : class
		{
			DependencyObject element = this.GetTemplateChild(childName);
			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "template part", childName, element, required, ref errors);

			return element as T;
		}

		private static T GetTemplateChildResource<T>(FrameworkElement root, string resourceName, bool required, ref string errors)
			where T : class
		{
			object resource = root.Resources[resourceName];
			ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "resource", resourceName, resource, required, ref errors);

			return resource as T;
		}

		private static System.Windows.Media.Animation.Storyboard GetTemplateChildResource(
			FrameworkElement root, string resourceName, bool required, ref string errors)
		{
			return GetTemplateChildResource<System.Windows.Media.Animation.Storyboard>(root, resourceName, required, ref errors);
		}

	}

}
