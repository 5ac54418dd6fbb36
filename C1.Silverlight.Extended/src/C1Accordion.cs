using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight.Automation;
using System.Windows.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Markup;
using C1.Util.Licensing;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Represents a control that shows a list of headered items (<see cref="C1AccordionItem"/>) in a limited space. The later allows expanding or collapsing using their headers to show or hide their contents.
	/// </summary>
	[TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "Disabled", GroupName = "CommonStates")]
	[StyleTypedProperty(Property = "ItemStyle", StyleTargetType = typeof(C1AccordionItem))]
	[TemplateVisualState(Name = "MouseOver", GroupName = "CommonStates")]
	public class C1Accordion : C1HeaderedItemsControl
	{
		/// <summary>
		/// Cached so that repeated automation queries get the same peer instead of a new one each
		/// time.
		/// </summary>
		AutomationPeer _peer;
		/// <summary>
		/// The single container currently open, or null; kept in step by OnItemIsExpandedChanged so
		/// that at most one section is open at once.
		/// </summary>
		C1AccordionItem _expanded;
		/// <summary>
		/// Re-entrancy guard: set while OnItemIsExpandedChanged collapses the previously open item,
		/// whose own change notification must then be ignored.
		/// </summary>
		bool _updating;
		/// <summary>
		/// The panel that hosts the containers. It is taken from the first prepared container's
		/// parent and stays null until then, so every user checks it first.
		/// </summary>
		internal Grid itemsHost;

		// indication whether should throw PropertyChanged event for IsMouseOverProperty
		bool _throwIsMouseOverChanged = true;

		/// <summary>
		/// Creates appropriate automation peer for the control.
		/// </summary>
		/// <returns>An automation peer for the control or null if the automation peer could not be created.</returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			if (_peer == null)
			{
				// The factory may return null; the base peer is then used instead, and creation is
				// tried again on the next call.
				_peer = AutomationPeerFactory.CreateAutomationPeer(this, typeof(C1Accordion));
			}
			return _peer == null ? base.OnCreateAutomationPeer() : _peer;
		}

		/// <summary>
		/// Called from the constructor, so the items panel is a Grid before any container is
		/// generated. FixLayout depends on this, because it positions children through Grid rows
		/// and columns.
		/// </summary>
		void SetCustomDefaultValues()
		{
			LicenseHelper.License(typeof(C1Accordion), this);
			ItemsPanel = (ItemsPanelTemplate)XamlReader.Load(@"<ItemsPanelTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""><Grid/></ItemsPanelTemplate>");
		}

		#region Public properties

		/// <summary>
		/// Gets an expanded item. Null if no item is expanded.
		/// </summary>
		public object ExpandedItem
		{
			// Maps the open container back to its data item by position. This relies on the host's
			// children being in the same order as Items. For example, if the open container is
			// child 2, the result is Items[2]. Any index outside Items gives null.
			get
			{
				if (_expanded == null || itemsHost == null)
					return null;

				var index = itemsHost.Children.IndexOf(_expanded);
				if (index >= 0 && Items.Count > index)
					return Items[index];

				return null;
			}
		}  
		#endregion

		#region Events

		/// <summary>
		/// Occurs when <see cref="C1AccordionItem.IsExpanded"/> property value of any <see cref="C1AccordionItem"/> in <see cref="C1Accordion"/> has changed.
		/// </summary>
		public event EventHandler IsItemExpandedChanged;

		/// <summary>
		/// Only closing can be vetoed. Opening is always allowed, and the other item is closed
		/// afterwards in OnItemIsExpandedChanged. With AllowCollapseAll false, a header click
		/// cannot close the open section.
		/// </summary>
		void OnIsItemExpandedChanging(object sender, PropertyChangingEventArgs<bool> e)
		{
			if (e.NewValue)
				return;
			if (!AllowCollapseAll)
				e.Cancel = true;
		}

		/// <summary>
		/// The accordion's own bookkeeping and layout run before subscribers are told, so handlers
		/// already see the updated ExpandedItem and layout.
		/// </summary>
		void OnIsItemExpandedChanged(object sender, PropertyChangedEventArgs<bool> e)
		{
			OnItemIsExpandedChanged(sender as C1AccordionItem);
			if (IsItemExpandedChanged != null)
				IsItemExpandedChanged(sender, e);
		}

		/// <summary>
		/// Keeps the single-open rule. Opening an item closes the previous one. Closing the tracked
		/// item clears the tracking field. Closing any other item only triggers a relayout.
		/// </summary>
		void OnItemIsExpandedChanged(C1AccordionItem sender)
		{
			if (_updating)
				return;

			// Setting the previous item's IsExpanded to false raises this path again for that
			// item; the guard makes that nested call return at once.
			_updating = true;

			if (sender.IsExpanded)
			{
				// The identity check stops the item that was just opened from closing itself when
				// it is reported twice, as PrepareContainerForItemOverride can do.
				if (_expanded != null && _expanded != sender)
					_expanded.IsExpanded = false;

				_expanded = sender;
			}
			else if (sender == _expanded)
			{
				_expanded = null;
			}

			// Runs on every change, because with Fill on, the star-sized row or column must move
			// to the newly opened item.
			FixLayout();

			// Not reset in a finally block; if FixLayout or a nested handler throws, later changes
			// are skipped.
			_updating = false;
		}
		#endregion

		#region Public data members

		#region Fill

		/// <summary>
		/// Identifies the <see cref="Fill"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FillProperty =
			 DependencyProperty.Register(
				  "Fill",
				  typeof(bool),
				  typeof(C1Accordion),
				  new PropertyMetadata(OnFillPropertyChanged));

		/// <summary>
		/// Gets or sets a bool value indicating where the expanded item should fill all free space of the <see cref="C1Accordion"/>.
		/// </summary>
		public bool Fill
		{
			get
			{
				return (bool)GetValue(FillProperty);
			}
			set
			{
				SetValue(FillProperty, value);
			}
		}

		/// <summary>
		/// Fill only changes how the rows or columns are sized, so a relayout is all that is
		/// needed.
		/// </summary>
		private static void OnFillPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var instance = d as C1Accordion;
			var oldValue = (bool)e.OldValue;
			instance.OnFillChanged(oldValue);
		}

		void OnFillChanged(bool oldValue)
		{
			FixLayout();
		}
		#endregion

		#region AllowCollapseAll

		/// <summary>
		/// Identifies the <see cref="AllowCollapseAll"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AllowCollapseAllProperty =
			 DependencyProperty.Register(
				  "AllowCollapseAll",
				  typeof(bool),
				  typeof(C1Accordion),
				  new PropertyMetadata(true));

		/// <summary>
		/// Gets or sets a bool value indicating where all items in the <see cref="C1Accordion"/> can be collapsed.
		/// </summary>
		public bool AllowCollapseAll
		{
			get
			{
				return (bool)GetValue(AllowCollapseAllProperty);
			}
			set
			{
				SetValue(AllowCollapseAllProperty, value);
			}
		}
		#endregion

		#region ExpandDirection

		/// <summary>
		/// Identifies the <see cref="ExpandDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ExpandDirectionProperty =
			 DependencyProperty.Register(
				  "ExpandDirection",
				  typeof(ExpandDirection),
				  typeof(C1Accordion),
				  new PropertyMetadata(ExpandDirection.Down, OnExpandDirectionPropertyChanged));

		/// <summary>
		/// Gets or sets a direction to expand item contents.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use <see cref="ExpandDirection"/> property to specify that the content of the item can be expanded in <b>Down</b> or <b>Up</b> direction.
		/// The default value of this property is <b>Down</b>.
		/// </para>
		/// <para>
		/// For detailed information see the <see cref="ExpandDirection"/>.
		/// </para>
		/// </remarks>
		public ExpandDirection ExpandDirection
		{
			get
			{
				return (ExpandDirection)GetValue(ExpandDirectionProperty);
			}
			set
			{
				SetValue(ExpandDirectionProperty, value);
			}
		}

		private static void OnExpandDirectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var instance = d as C1Accordion;
			var oldValue = (ExpandDirection)e.OldValue;
			instance.OnExpandDirectionChanged(oldValue);
		}

		/// <summary>
		/// Pushes the direction to every existing container. New containers get it in
		/// PrepareContainerForItemOverride. The relayout then switches between rows and columns.
		/// </summary>
		void OnExpandDirectionChanged(ExpandDirection oldValue)
		{
			if (itemsHost != null)
			{
				foreach (C1AccordionItem item in itemsHost.Children)
				{
					item.ExpandDirection = ExpandDirection;
				}
			}
			FixLayout();
		}
		#endregion

		#region ItemStyle

		/// <summary>
		/// Identifies the <see cref="ItemStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemStyleProperty =
			 DependencyProperty.Register(
				  "ItemStyle",
				  typeof(Style),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		/// Gets or sets the <see cref="Style"/> that is applied to each <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/>.
		/// </summary>
		public Style ItemStyle
		{
			get
			{
				return (Style)GetValue(ItemStyleProperty);
			}
			set
			{
				SetValue(ItemStyleProperty, value);
			}
		}
		#endregion

		#region CornerRadius

		/// <summary>
		/// Identifies the <see cref="CornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty =
			 DependencyProperty.Register(
				  "CornerRadius",
				  typeof(CornerRadius),
				  typeof(C1Accordion),
				  new PropertyMetadata(new CornerRadius(0)));

		/// <summary>
		/// Gets or sets the radius for the corners of the border around the <see cref="C1Accordion"/>.
		/// </summary>
		public CornerRadius CornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(CornerRadiusProperty);
			}
			set
			{
				SetValue(CornerRadiusProperty, value);
			}
		}
		#endregion

		#region FocusCuesVisibility

		/// <summary>
		/// Identifies the <see cref="FocusCuesVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FocusCuesVisibilityProperty =
			 DependencyProperty.Register(
				  "FocusCuesVisibility",
				  typeof(Visibility),
				  typeof(C1Accordion),
				  new PropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Gets or sets the tri-state property representing the visibility state of focus cues for keyboarding purposes.
		/// </summary>
		public Visibility FocusCuesVisibility
		{
			get
			{
				return (Visibility)GetValue(FocusCuesVisibilityProperty);
			}
			set
			{
				SetValue(FocusCuesVisibilityProperty, value);
			}
		}
		#endregion

		#region DisabledCuesVisibility

		/// <summary>
		/// Identifies the <see cref="DisabledCuesVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DisabledCuesVisibilityProperty =
			 DependencyProperty.Register(
				  "DisabledCuesVisibility",
				  typeof(Visibility),
				  typeof(C1Accordion),
				  new PropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Gets or sets the tri-state property representing the visibility state of disabled cues when the <see cref="C1Accordion"/> is disabled.
		/// </summary>
		public Visibility DisabledCuesVisibility
		{
			get
			{
				return (Visibility)GetValue(DisabledCuesVisibilityProperty);
			}
			set
			{
				SetValue(DisabledCuesVisibilityProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// Identifies the <see cref="IsMouseOver"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMouseOverProperty =
			 DependencyProperty.Register(
				  "IsMouseOver",
				  typeof(bool),
				  typeof(C1Accordion),
				  new PropertyMetadata(OnIsMouseOverPropertyChanged));

		public bool IsMouseOver
		{
			get { return (bool)GetValue(IsMouseOverProperty); }
			internal set { SetValue(IsMouseOverProperty, value); }
		}

		public event EventHandler<PropertyChangedEventArgs<bool>> IsMouseOverChanged;

		/// <summary>
		/// Raised before the visual state is updated. The cast assumes this property is only
		/// registered on C1Accordion.
		/// </summary>
		private static void OnIsMouseOverPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ctl = d as C1Accordion;

			if (ctl.IsMouseOverChanged != null && ctl._throwIsMouseOverChanged)
			{
				ctl.IsMouseOverChanged(ctl, new PropertyChangedEventArgs<bool>
				{
					OldValue = (bool)e.OldValue,
					NewValue = (bool)e.NewValue,
				});
			}

			ctl.ChangeVisualStateCommon(true);
		}

		/// <summary>
		/// Keeps the MouseOver visual state even when the pointer is not over the control; see
		/// ChangeVisualStateCommon.
		/// </summary>
		internal static readonly DependencyProperty ForceMouseOverProperty =
			 DependencyProperty.Register(
				  "ForceMouseOver",
				  typeof(bool),
				  typeof(C1Accordion),
				  new PropertyMetadata(OnForceMouseOverPropertyChanged));

		internal bool ForceMouseOver
		{
			get { return (bool)GetValue(ForceMouseOverProperty); }
			set { SetValue(ForceMouseOverProperty, value); }
		}

		private static void OnForceMouseOverPropertyChanged(DependencyObject d,
			 DependencyPropertyChangedEventArgs e)
		{
			var ctl = d as C1Accordion;
			ctl.ChangeVisualStateCommon(true);
		}

		#region HeaderFontFamily

		/// <summary>
		/// Identifies the <see cref="HeaderFontFamily"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderFontFamilyProperty =
			 DependencyProperty.Register(
				  "HeaderFontFamily",
				  typeof(FontFamily),
				  typeof(C1Accordion),
				  new PropertyMetadata(new FontFamily("Portable User Interface")));

		/// <summary>
		///	Gets or sets the font used to display the header text.
		/// </summary>
		public FontFamily HeaderFontFamily
		{
			get
			{
				return (FontFamily)GetValue(HeaderFontFamilyProperty);
			}
			set
			{
				SetValue(HeaderFontFamilyProperty, value);
			}
		}
		#endregion

		#region HeaderFontSize

		/// <summary>
		/// Identifies the <see cref="HeaderFontSize"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderFontSizeProperty =
			 DependencyProperty.Register(
				  "HeaderFontSize",
				  typeof(double),
				  typeof(C1Accordion),
				  new PropertyMetadata(11.0));

		/// <summary>
		///	Gets or sets the size of the header text.
		/// </summary>
		public double HeaderFontSize
		{
			get
			{
				return (double)GetValue(HeaderFontSizeProperty);
			}
			set
			{
				SetValue(HeaderFontSizeProperty, value);
			}
		}
		#endregion

		#region HeaderFontStretch

		/// <summary>
		/// Identifies the <see cref="HeaderFontStretch"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderFontStretchProperty =
			 DependencyProperty.Register(
				  "HeaderFontStretch",
				  typeof(FontStretch),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the degree to which a font is condensed or expanded on the screen.
		/// </summary>
		public FontStretch HeaderFontStretch
		{
			get
			{
				return (FontStretch)GetValue(HeaderFontStretchProperty);
			}
			set
			{
				SetValue(HeaderFontStretchProperty, value);
			}
		}
		#endregion

		#region HeaderFontStyle

		/// <summary>
		/// Identifies the <see cref="HeaderFontStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderFontStyleProperty =
			 DependencyProperty.Register(
				  "HeaderFontStyle",
				  typeof(FontStyle),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the header text style.
		/// </summary>
		public FontStyle HeaderFontStyle
		{
			get
			{
				return (FontStyle)GetValue(HeaderFontStyleProperty);
			}
			set
			{
				SetValue(HeaderFontStyleProperty, value);
			}
		}
		#endregion

		#region HeaderFontWeight

		/// <summary>
		/// Identifies the <see cref="HeaderFontWeight"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderFontWeightProperty =
			 DependencyProperty.Register(
				  "HeaderFontWeight",
				  typeof(FontWeight),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the header weight of the text.
		/// </summary>
		public FontWeight HeaderFontWeight
		{
			get
			{
				return (FontWeight)GetValue(HeaderFontWeightProperty);
			}
			set
			{
				SetValue(HeaderFontWeightProperty, value);
			}
		}
		#endregion

		#region HeaderPadding

		/// <summary>
		/// Identifies the <see cref="HeaderPadding"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderPaddingProperty =
			 DependencyProperty.Register(
				  "HeaderPadding",
				  typeof(Thickness),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the padding within the bounds of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/>.
		/// </summary>
		public Thickness HeaderPadding
		{
			get
			{
				return (Thickness)GetValue(HeaderPaddingProperty);
			}
			set
			{
				SetValue(HeaderPaddingProperty, value);
			}
		}
		#endregion

		#region HorizontalHeaderAlignment

		/// <summary>
		/// Identifies the <see cref="HorizontalHeaderAlignment"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HorizontalHeaderAlignmentProperty =
			 DependencyProperty.Register(
				  "HorizontalHeaderAlignment",
				  typeof(HorizontalAlignment),
				  typeof(C1Accordion),
				  new PropertyMetadata(HorizontalAlignment.Stretch));

		/// <summary>
		///	Gets or sets horizontal alignment of the header content inside the border of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/>.
		/// </summary>
		public HorizontalAlignment HorizontalHeaderAlignment
		{
			get
			{
				return (HorizontalAlignment)GetValue(HorizontalHeaderAlignmentProperty);
			}
			set
			{
				SetValue(HorizontalHeaderAlignmentProperty, value);
			}
		}
		#endregion

		#region VerticalHeaderAlignment

		/// <summary>
		/// Identifies the <see cref="VerticalHeaderAlignment"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty VerticalHeaderAlignmentProperty =
			 DependencyProperty.Register(
				  "VerticalHeaderAlignment",
				  typeof(VerticalAlignment),
				  typeof(C1Accordion),
				  new PropertyMetadata(VerticalAlignment.Stretch));

		/// <summary>
		///	Gets or sets vertical alignment of the header content inside the border of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/>.
		/// </summary>
		public VerticalAlignment VerticalHeaderAlignment
		{
			get
			{
				return (VerticalAlignment)GetValue(VerticalHeaderAlignmentProperty);
			}
			set
			{
				SetValue(VerticalHeaderAlignmentProperty, value);
			}
		}
		#endregion

		#region HeaderBackground

		/// <summary>
		/// Identifies the <see cref="HeaderBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderBackgroundProperty =
			 DependencyProperty.Register(
				  "HeaderBackground",
				  typeof(Brush),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the background brush of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/> in a collapsed state.
		/// </summary>
		public Brush HeaderBackground
		{
			get
			{
				return (Brush)GetValue(HeaderBackgroundProperty);
			}
			set
			{
				SetValue(HeaderBackgroundProperty, value);
			}
		}
		#endregion

		#region HeaderForeground

		/// <summary>
		/// Identifies the <see cref="HeaderForeground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderForegroundProperty =
			 DependencyProperty.Register(
				  "HeaderForeground",
				  typeof(Brush),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the foreground brush of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/> in a collapsed state.
		/// </summary>
		public Brush HeaderForeground
		{
			get
			{
				return (Brush)GetValue(HeaderForegroundProperty);
			}
			set
			{
				SetValue(HeaderForegroundProperty, value);
			}
		}
		#endregion

		#region MouseOverBrush

		/// <summary>
		/// Identifies the <see cref="MouseOverBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MouseOverBrushProperty =
			 DependencyProperty.Register(
				  "MouseOverBrush",
				  typeof(Brush),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the mouse over brush of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/> in a collapsed state.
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
		#endregion

		#region ExpandedBackground

		/// <summary>
		/// Identifies the <see cref="ExpandedBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ExpandedBackgroundProperty =
			 DependencyProperty.Register(
				  "ExpandedBackground",
				  typeof(Brush),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the background brush of the <see cref="C1AccordionItem"/> of the <see cref="C1Accordion"/> in an expanded state.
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
		#endregion

		#region FocusBrush
		/// <summary>
		/// Identifies the <see cref="FocusBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FocusBrushProperty =
			 DependencyProperty.Register(
				  "FocusBrush",
				  typeof(Brush),
				  typeof(C1Accordion),
				  null);

		/// <summary>
		///	Gets or sets the brush used to display the dotted rectangle surrounding an item in case of it has a focus.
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
		#endregion

		#endregion

		#region Event handlers

		/// <summary>
		/// Mouse tracking only sets IsMouseOver; visual-state changes follow from its change
		/// callback.
		/// </summary>
		private void C1Control_MouseLeave(object sender, MouseEventArgs e)
		{
			IsMouseOver = false;
		}

		private void C1Control_MouseEnter(object sender, MouseEventArgs e)
		{
			IsMouseOver = true;
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="C1Accordion"/> class.
		/// </summary>
		public C1Accordion()
		{
			// Visual states are first applied without transitions on Loaded, so no animation plays
			// at startup. Later enable or disable changes are animated.
			this.DefaultStyleKey = typeof(C1Accordion);
			this.Loaded += (s, e) => { this.ChangeVisualStateCommon(false); };
			this.IsEnabledChanged += (s, a) => { this.ChangeVisualStateCommon(true); };
			MouseEnter += C1Control_MouseEnter;
			MouseLeave += C1Control_MouseLeave;
			// Must run in the constructor so the Grid items panel is in place before the template
			// creates the items host.
			SetCustomDefaultValues();
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// Nothing ever assigns this, so the error branch below is never taken and the visual
			// state is always refreshed.
			string text = string.Empty;

			base.OnApplyTemplate();

			if (!string.IsNullOrEmpty(text))
			{
				if (this.Template == null)
				{
					return;
				}

				if (!PlatformIndependent.IsInDesignMode(this))
				{
					throw new InvalidOperationException(string.Format(
						 System.Globalization.CultureInfo.InvariantCulture,
						 "Template cannot be applied to C1Accordion.\nDetails: {0}", text));
				}
			}
			else
			{
				// Re-applied because a new template brings new visual state groups, which start in
				// no state.
				ChangeVisualStateCommon(false);
			}
		}

		/// <summary>
		/// Rebuilds one row or column per child, all in child order. Child i goes into definition
		/// i. An open item is star-sized only when Fill is on; every other definition is Auto. For
		/// example, with three items, the second open and Fill on, the sizes are Auto, 1*, Auto, so
		/// the open item takes all the leftover space. Definitions are cleared first, so repeated
		/// calls never pile up.
		/// </summary>
		private void FixLayout()
		{
			Grid host = itemsHost;
			if (host == null)
				return;
			host.RowDefinitions.Clear();
			host.ColumnDefinitions.Clear();

			for (int i = 0; i < host.Children.Count; i++)
			{
				// Children that are not C1AccordionItem always get Auto.
				var length = (host.Children[i] is C1AccordionItem && (host.Children[i] as C1AccordionItem).IsExpanded && Fill)
								 ? new GridLength(1d, GridUnitType.Star)
								 : GridLength.Auto;

				// Down and Up lay the children out in rows; Left and Right use columns.
				if (ExpandDirection == ExpandDirection.Down || ExpandDirection == ExpandDirection.Up)
				{
					host.RowDefinitions.Add(new RowDefinition() { Height = length });
					host.Children[i].SetValue(Grid.RowProperty, i);
				}
				else
				{
					host.ColumnDefinitions.Add(new ColumnDefinition() { Width = length });
					host.Children[i].SetValue(Grid.ColumnProperty, i);
				}
			}
		}

		/// <summary>
		/// Determines whether the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>Returns true if the item is (or is eligible to be) its own container; otherwise, false.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			// Items that are already C1AccordionItem are used as they are, so they get none of the
			// ItemStyle binding set in GetContainerForItemOverride.
			return item is C1AccordionItem;
		}

		/// <summary>
		/// Creates or identifies the element that is used to display the given item.
		/// </summary>
		/// <returns>The ContentControl that is used to display the item.</returns>
		protected override DependencyObject GetContainerForItemOverride()
		{
			var item = new C1AccordionItem();
			// Bound rather than copied, so a later change to ItemStyle restyles generated
			// containers that already exist.
			item.SetBinding(FrameworkElement.StyleProperty,
				Extensions.From<C1Accordion>(new Binding(), this, x => x.ItemStyle));
			return item;
		}

		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <param name="element">Element used to display the specified item.</param>
		/// <param name="item">The item to display.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			var container = element as C1AccordionItem;
			// Captured here because the host exists only inside the template. It is refreshed for
			// each container, so the host from the latest template is used.
			itemsHost = VisualTreeHelper.GetParent(container) as Grid;

			// Base preparation runs first, so the direction, handlers and bindings below are
			// applied to a container whose content is already set.
			base.PrepareContainerForItemOverride(element, item);
			container.ExpandDirection = ExpandDirection;
			// The handlers are attached before the forced expansion below, so that change already
			// goes through the AllowCollapseAll veto and the single-open bookkeeping.
			container.IsExpandedChanging += OnIsItemExpandedChanging;
			container.IsExpandedChanged += OnIsItemExpandedChanged;

			#region Binding properties
			// Each accordion appearance property is bound one-way onto the container, so later
			// changes to the accordion reach every section.
			container.SetBinding<C1Accordion>(C1Expander.FocusBrushProperty, this, acc => acc.FocusBrush);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.FontFamilyProperty, this, acc => acc.FontFamily);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.FontSizeProperty, this, acc => acc.FontSize);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.FontStretchProperty, this, acc => acc.FontStretch);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.FontStyleProperty, this, acc => acc.FontStyle);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.FontWeightProperty, this, acc => acc.FontWeight);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.ForegroundProperty, this, acc => acc.Foreground);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.BackgroundProperty, this, acc => acc.Background);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.BorderBrushProperty, this, acc => acc.BorderBrush);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.BorderThicknessProperty, this, acc => acc.BorderThickness);
			container.SetBinding<C1Accordion>(C1Expander.CornerRadiusProperty, this, acc => acc.CornerRadius);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderFontFamilyProperty, this, acc => acc.HeaderFontFamily);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderFontSizeProperty, this, acc => acc.HeaderFontSize);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderFontStretchProperty, this, acc => acc.HeaderFontStretch);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderFontStyleProperty, this, acc => acc.HeaderFontStyle);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderFontWeightProperty, this, acc => acc.HeaderFontWeight);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderForegroundProperty, this, acc => acc.HeaderForeground);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderBackgroundProperty, this, acc => acc.HeaderBackground);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HeaderPaddingProperty, this, acc => acc.HeaderPadding);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.PaddingProperty, this, acc => acc.Padding);
			container.SetBinding<C1Accordion>(C1Expander.MouseOverBrushProperty, this, acc => acc.MouseOverBrush);
			container.SetBinding<C1Accordion>(C1Expander.ExpandedBackgroundProperty, this, acc => acc.ExpandedBackground);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.HorizontalContentAlignmentProperty, this, acc => acc.HorizontalContentAlignment);
			container.SetBinding<C1Accordion>(C1HeaderedItemsControl.VerticalContentAlignmentProperty, this, acc => acc.VerticalContentAlignment);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.HorizontalHeaderAlignmentProperty, this, acc => acc.HorizontalHeaderAlignment);
			container.SetBinding<C1Accordion>(C1HeaderedContentControl.VerticalHeaderAlignmentProperty, this, acc => acc.VerticalHeaderAlignment);
			// This binding has no explicit source, so it resolves against the container's
			// DataContext, not the accordion.
			container.SetBinding(C1HeaderedItemsControl.IsTabStopProperty, new Binding("IsTabStop"));
			#endregion

			// With AllowCollapseAll off, the first container prepared while nothing is open is
			// forced open, so one section is always open.
			if (!AllowCollapseAll && _expanded == null)
				container.IsExpanded = true;

			// Registers the container's current state even if it raised no change, for example an
			// item created already expanded. This closes any other open item and updates the
			// tracking field.
			OnItemIsExpandedChanged(container);

			// Every new child needs its own row or column and index, so the grid is rebuilt each
			// time.
			FixLayout();
		}

		/// <summary>
		/// Lays the items out again once the panel has changed, so a removed item leaves no row or
		/// column behind.
		/// </summary>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
			FixLayout();
		}

		/// <summary>
		/// Undoes the effects of the PrepareContainerForItemOverride method.
		/// </summary>
		/// <param name="element">The container element.</param>
		/// <param name="item">The item.</param>
		protected override void ClearContainerForItemOverride(DependencyObject element, object item)
		{
			// Runs while the container is still counted among the host's children;
			// OnItemsChanged lays the items out again once it is gone.
			FixLayout();
			var container = element as C1AccordionItem;
			container.IsExpandedChanged -= OnIsItemExpandedChanged;

			// Only generated containers are cleared; an item that is its own container keeps its
			// content and DataContext.
			if (container != null && !ReferenceEquals(item, element))
			{
				container.DataContext = null;
				container.Content = null;
			}

			C1AccordionItem expanded;
			// If closing-all is forbidden and no other item is open (the departing one is ignored
			// even if open), the first other accordion item is opened, so one section stays open.
			// When no other item exists, nothing is opened.
			if (!AllowCollapseAll && itemsHost != null &&
				 itemsHost.Children
				 .All(e => !(e is C1AccordionItem) || ReferenceEquals(element, e) || !((e as C1AccordionItem).IsExpanded)))
			{
				var first = itemsHost.Children.FirstOrDefault(e => e is C1AccordionItem && !ReferenceEquals(e, element));
				if ((expanded = first as C1AccordionItem) != null)
				{
					expanded.IsExpanded = true;
				}
			}

			// A departing item still tracked as open is forgotten, so the next container prepared
			// is forced open.
			if (ReferenceEquals(_expanded, element))
				_expanded = null;
		}

		#region Visual states changing

		/// <summary>
		/// Changes to the current visual state.
		/// </summary>
		/// <param name="useTransitions">
		/// true to use transitions when updating the visual state, false to
		/// snap directly to the new visual state.
		/// </param>
		protected void ChangeVisualStateCommon(bool useTransitions)
		{
			// The checks run in order and the last GoToState wins. A disabled control shows
			// Disabled. An enabled one shows MouseOver, then drops to Normal unless the pointer is
			// over it or ForceMouseOver is set.
			if (!IsEnabled)
			{
				VisualStateHelper.GoToState(this, "Disabled", useTransitions);
			}

			if (IsEnabled)
			{
				VisualStateHelper.GoToState(this, "MouseOver", useTransitions);
			}

			if (IsEnabled && !IsMouseOver && !ForceMouseOver)
			{
				VisualStateHelper.GoToState(this, "Normal", useTransitions);
			}
		} 
		#endregion

	}
}
