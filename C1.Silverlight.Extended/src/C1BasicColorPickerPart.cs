/*
 * Shows a grid of color buttons and lets the user pick one by mouse or keyboard. The buttons come
 * from a theme palette, five derived shades per palette color, a standard palette, a short list of
 * recent colors and a transparent swatch. After a template supplies the required grids, Populate
 * rebuilds every section and records each button in a dictionary keyed by a (column, row) point.
 * Rows are numbered continuously across all the grids, so arrow keys can walk from one section
 * into the next. Clicking a button or pressing Enter sets SelectedColor and raises ColorPicked;
 * the SelectedColor callback then pushes the color into the recent queue, rebuilds the buttons and
 * raises SelectedColorChanged. Hovering or arrow keys move CurrentSelection, whose highlight is
 * shown on focus and cleared when focus is lost.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace C1.Silverlight.Extended
{
    /// <summary>
    /// A C1BasicColorPickerPart lets the user select a color from a range of choices given to it. 
    /// </summary>
    [StyleTypedProperty(Property = "ColorContainerStyle", StyleTargetType = typeof(ItemsControl))]
    [TemplatePart(Name = StandardColorsElementName, Type = typeof(Grid))]
    [TemplatePart(Name = RecentColorsElementName, Type = typeof(Grid))]
    [TemplatePart(Name = ThemeColorsHeaderElementName, Type = typeof(Grid))]
    [TemplatePart(Name = ThemeColorsValuesElementName, Type = typeof(Grid))]
    [TemplatePart(Name = RecentColorsHeaderElementName, Type = typeof(FrameworkElement))]
    [TemplatePart(Name = TransparentColorElementName, Type = typeof(Grid))]
    public class C1BasicColorPickerPart : Control
    {
        #region template element names
        // Template element names, when renamed must be changed correspondingly to generic.xaml
        internal const string StandardColorsElementName = "StandardColors";
        internal const string RecentColorsElementName = "RecentColors";
        internal const string ThemeColorsHeaderElementName = "ThemeColorsHeader";
        internal const string ThemeColorsValuesElementName = "ThemeColorsValues";
        /// <summary>
        /// This name and TransparentColor are looked up as optional parts. The other four are
        /// required by OnApplyTemplate, and if any of them is missing, no buttons are built.
        /// </summary>
        internal const string RecentColorsHeaderElementName = "RecentColorsHeader";
        internal const string TransparentColorElementName = "TransparentColor";
        #endregion template element names

        #region private fields, template elements
        /// <summary>
        /// Every button of every section, keyed by its (column, row) point. Rows continue across
        /// sections, so with a ten-entry palette the header row is 0, the shades take rows 1 to 5
        /// and the standard row is 6. Populate clears it before rebuilding, and Dictionary.Add
        /// would throw if two buttons ever got the same point.
        /// </summary>
        private Dictionary<Point, C1ColorButton> _buttons = new Dictionary<Point, C1ColorButton>();
        /// <summary>
        /// The keyboard cursor; its default (0, 0) is the first header button. The point is kept
        /// when the control loses focus, so GotFocus can restore the highlight.
        /// </summary>
        private Point _currentSelection = new Point();
        // Presently there is no member in the library can be spcified between bottom of C1BasicColorPickerPart and its visual tree.
        // So, fix length queue set is used.
        private FixedQueue<Color> _recentColors = new FixedQueue<Color>(10);
        /// <summary>
        /// Gates only the SelectedColorChanged event; the recent-color update in the property
        /// callback runs whatever its value.
        /// </summary>
        private bool _throwSelectedColorChanged = true;
        /// <summary>
        /// Set by OnApplyTemplate only when every required part was found. Populate returns early
        /// while it is false, so palette or color changes made before that build nothing.
        /// </summary>
        internal bool _isLoaded;
        // Template elements
        internal Grid _elementStandardColors;
        internal Grid _elementRecentColors;
        internal Grid _elementThemeColorsHeader;
        internal Grid _elementThemeColorsValues;
        /// <summary>
        /// Optional part; it stays null when the template omits it.
        /// </summary>
        internal FrameworkElement _elementRecentColorsHeader;
        /// <summary>
        /// Optional part; PopulateTransparentColor skips the transparent swatch when this is null.
        /// </summary>
        internal Grid _elementTransparentColor;
        #endregion private fields, template elements


        #region public fields
        /// <summary>
        /// Identifies the SelectedColor dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(C1BasicColorPickerPart), new PropertyMetadata(Colors.White, new PropertyChangedCallback(OnSelectedColorPropertyChanged)));
        /// <summary>
        /// Identifies the Palette dependency property.
        /// </summary>
        public static readonly DependencyProperty PaletteProperty = DependencyProperty.Register("Palette", typeof(ColorPalette), typeof(C1BasicColorPickerPart), new PropertyMetadata(ColorPalette.GetColorPalette(Office2007ColorTheme.Office), new PropertyChangedCallback(OnPalettePropertyChanged)));
        /// <summary>
        /// Identifies the ShowRecentColors dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowRecentColorsProperty = DependencyProperty.Register("ShowRecentColors", typeof(bool), typeof(C1BasicColorPickerPart), new PropertyMetadata(true, new PropertyChangedCallback(OnShowRecentColorsPropertyChanged)));
        /// <summary>
        /// Identifies the ShowTransparentColor dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowTransparentColorProperty = DependencyProperty.Register("ShowTransparentColor", typeof(bool), typeof(C1BasicColorPickerPart), null);
        /// <summary>
        /// Identifies the ColorContainerStyle dependency property.
        /// </summary>
        public static readonly DependencyProperty ColorContainerStyleProperty = DependencyProperty.Register("ColorContainerStyle", typeof(Style), typeof(C1BasicColorPickerPart), null);
        #endregion public fields


        #region public constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="C1BasicColorPickerPart"/> class.
        /// </summary>
        public C1BasicColorPickerPart()
        {
            // Lets the implicit style for this type supply the template that OnApplyTemplate reads
            // its parts from.
            this.DefaultStyleKey = typeof(C1BasicColorPickerPart);
            SetCustomDefaultValues();
        }
        #endregion public constructors

        #region private member methods
        private void SetCustomDefaultValues()
        {
            // The highlight is shown only while the control has focus. GotFocus re-applies the
            // stored CurrentSelection, and LostFocus clears IsSelected on every button without
            // forgetting the point.
            GotFocus += (s, e) => ShowCurrentSelected();
            LostFocus += (s, e) => HideCurrentSelected();
        }

        private void OnAfterApplyTemplate()
        {
            Populate();
            // Passing true for handledEventsToo lets HandleKeyboard see key presses even after a
            // child button has marked them handled, so arrow keys still move the cursor while a
            // button holds focus.
            AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(HandleKeyboard), true);
        }

        #endregion private member methods
        /// <summary>
        /// Occurs when all operations required to picking a color are completed or user cancels it.
        /// </summary>
        public event EventHandler ColorPicked;
        /// <summary>
        /// Backing delegate for SelectedColorChanged. The custom add and remove accessors update
        /// it, and OnSelectedColorPropertyChanged invokes it.
        /// </summary>
        private EventHandler<PropertyChangedEventArgs<Color>> SelectedColorChangedEventHandler;
        #region attached properties on change event handler

        #region SelectedIndexChanged
        private void OnShowRecentColorsChanged(bool oldValue)
        {
        }

        /// <summary>
        /// Runs on each SelectedColor change, whether it comes from a click, from Enter or from
        /// code, so the recent row follows every change.
        /// </summary>
        private void OnSelectedColorChanged(Color oldValue)
        {
            UpdateRecentColors();
        }

        /// <summary>
        /// A new palette changes the number of columns and the shades below them, so the whole grid
        /// is rebuilt.
        /// </summary>
        private void OnPaletteChanged(ColorPalette oldValue)
        {
            Populate();
        }
        #endregion SelectedIndexChanged

        #endregion attached properties on change event handler


        #region handling events and commands
        private void UpdateRecentColors()
        {
            // If a color is already in a List<T>, "Enqueue" method can not treat the color in Least Recently Used manner.
            // So, "ForceEnqueue" methods is called. It has a risk of duplicated colors in the List.
            if (_recentColors.Contains(SelectedColor))
            {
                _recentColors.ForceEnqueue(SelectedColor);
            }
            else
            {
                _recentColors.Enqueue(SelectedColor);
            }
            // Every row is rebuilt at once, so the recent row keeps its place before the
            // transparent one. Populate does nothing until a valid template has been applied.
            Populate();
        }

        /// <summary>
        /// Moves the keyboard cursor through the (column, row) points held in _buttons. Limits come
        /// from the highest index present in the cursor's current row or column, so a short row,
        /// such as the recent colors, wraps at its own length.
        /// </summary>
        private void HandleKeyboard(object sender, KeyEventArgs e)
        {
            int x = Helpers.X(CurrentSelection);
            int y = Helpers.Y(CurrentSelection);
            // GetColCount and GetRowCount return the highest index, not a count, so one is added.
            // For example, in a standard row with ten columns the highest X is 9, so colCount is
            // 10.
            int colCount = GetColCount(y) + 1;
            int rowCount = GetRowCount(x) + 1;
            

            switch (e.Key)
            {
                case Key.Left:
                    // Adding colCount before subtracting keeps the operand non-negative, so the
                    // modulo wraps: with colCount 10, Left from column 0 gives (0 + 10 - 1) % 10 =
                    // 9.
                    x = (x + colCount - 1) % colCount;
                    e.Handled = true;
                    break;
                case Key.Right:
                    // Right from the last column wraps to 0: (9 + 10 + 1) % 10 = 0.
                    x = (x + colCount + 1) % colCount;
                    e.Handled = true;
                    break;
                case Key.Down:
                    // Vertical moves use the row count of the current column. Down therefore walks
                    // from the header row through the shades into the standard, recent and
                    // transparent rows, then wraps to row 0.
                    y = (y + rowCount + 1) % rowCount;
                    e.Handled = true;
                    break;
                case Key.Up:
                    y = (y + rowCount - 1) % rowCount;
                    e.Handled = true;
                    break;
                case Key.Home:
                    x = 0;
                    y = 0;
                    e.Handled = true;
                    break;
                case Key.End:
                    // End goes to the last row of column 0, then to the last column of that row.
                    y = GetRowCount(0);
                    x = GetColCount(y);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    // Picks the color at the cursor. If it equals the current SelectedColor, the
                    // dependency property reports no change, so the recent row is not updated, but
                    // ColorPicked is still raised.
                    SelectedColor =
                        ((ColorInfo)_buttons[CurrentSelection].Tag).Color;
                    e.Handled = true;
                    RaiseColorPicked();
                    break;
            }
            // Assigned after every key, including keys not handled here, which re-applies the
            // highlight even when the point did not move.
            CurrentSelection = new Point(x, y);
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            // Reads the ColorInfo that AddContainer stored in the button's Tag, sets SelectedColor
            // from it, then raises ColorPicked.
            C1ColorButton b = (C1ColorButton)sender;
            ColorInfo c = (ColorInfo)b.Tag;
            SelectedColor = c.Color;
            RaiseColorPicked();
        }

        private void RaiseColorPicked()
        {
            if (ColorPicked != null)
            {
                ColorPicked(this, new EventArgs());

            }
        }

        private void btn_MouseEnter(object sender, MouseEventArgs e)
        {
            C1ColorButton b = (C1ColorButton)sender;
            ColorInfo c = (ColorInfo)b.Tag;
            // Hovering moves the keyboard cursor to the hovered button, so a later arrow key
            // starts from there.
            CurrentSelection = c.Location;
        }
        #endregion handling events and commands

        #region private member methods, button and container
        /// <summary>
        /// Creates an object to contain C1ColorButton objects.
        /// </summary>
        /// <returns>An ItemsControl object.</returns>
        protected virtual ItemsControl CreateColorContainer()
        {
            ItemsControl container = new ItemsControl();
            // The style is copied at creation time, not bound, so a later change to
            // ColorContainerStyle shows only in containers made by the next Populate.
            container.Style = ColorContainerStyle;
            return container;
        }

        /// <summary>
        /// Creates a C1ColorButton object which contains color to be passed.
        /// </summary>
        /// <param name="color">The color which is contained in C1ColorButton object.</param>
        /// <returns>C1ColorButton object.</returns>
        protected virtual C1ColorButton CreateColorButton(Color color)
        {
            // Wraps the bare color in a palette entry so both overloads share one construction
            // path; AddContainer calls this overload.
            return CreateColorButton(new ColorPaletteEntry(color));
        }

        /// <summary>
        /// Creates a C1ColorButton object which contains color to be passed.
        /// </summary>
        /// <param name="colorEntry">A entry of color palette.</param>
        /// <returns>C1ColorButton object.</returns>
        protected virtual C1ColorButton CreateColorButton(ColorPaletteEntry colorEntry)
        {
            C1ColorButton button = new C1ColorButton();
            ToolTipService.SetToolTip(button, colorEntry.ColorName);
            button.Color = colorEntry.Color;
            // Overrides must keep the Click and MouseEnter handlers, because picking and hovering
            // depend on them. The Tag is filled in afterwards by AddContainer, so it need not be
            // set here.
            button.Click += new RoutedEventHandler(btn_Click);
            button.MouseEnter += new MouseEventHandler(btn_MouseEnter);
            // Binds the button's BorderBrush to this picker's BorderBrush through the From helper,
            // so changing the picker's border recolors every button without a rebuild.
            button.SetBinding(C1ColorButton.BorderBrushProperty, new Binding().From(this, (x) => x.BorderBrush));
            return button;
        }

        /// <summary>
        /// Appends one vertical container of buttons to the given grid column. The first new button
        /// goes one row below the highest row already recorded in that column across all sections,
        /// or to row 0 when the column is empty. Example: a palette column already holding rows 0
        /// to 5 gets its standard color at row 6.
        /// </summary>
        private void AddContainer(Grid grid, int col, params Color[] colors)
        {
            int row = GetRowCount(col);
            ItemsControl container = CreateColorContainer();
            for (int i = 0; i < colors.Length; i++)
            {
                C1ColorButton button = CreateColorButton(colors[i]);
                container.Items.Add(button);
                Point location = new Point(col, row + i + 1);
                // The Tag carries both the color and the point; btn_Click and btn_MouseEnter cast
                // it back to ColorInfo.
                button.Tag = new ColorInfo { Color = colors[i], Location = location };
                _buttons.Add(location, button);
            }
            // Adds at most one column definition per call, so columns must be filled in ascending
            // order starting at 0, as each populate loop does. Later rebuilds find the definitions
            // already present and add none.
            if (grid.ColumnDefinitions.Count < col + 1)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            }

            grid.Children.Add(container);
            Grid.SetColumn(container, col);
        }

        /// <summary>
        /// Returns the highest row index used in the column across all sections, or -1 when the
        /// column holds no button. Callers add one to get a count or the next free row.
        /// </summary>
        private int GetRowCount(int col)
        {
            var rows = _buttons
                .Where(b => b.Key.X == col)
                .Select(b => Helpers.Y(b.Key));
            if (rows.Count() <= 0)
            {
                return -1;
            }
            return rows.Max();
        }

        /// <summary>
        /// Works like GetRowCount, but for a row: returns the highest column index in it, or -1 if
        /// the row is empty.
        /// </summary>
        private int GetColCount(int row)
        {
            var cols = _buttons
                .Where(b => b.Key.Y == row)
                .Select(b => Helpers.X(b.Key));
            if (cols.Count() <= 0)
            {
                return -1;
            }
            return cols.Max();
        }

        #endregion private member methods, populating grid

        #region private member methods, populating grid
        /// <summary>
        /// Rebuilds all sections in a fixed order: palette header, shades, standard colors, recent
        /// colors, then transparent. Clearing _buttons first restarts the numbering at row 0, and
        /// this order fixes the row numbers, so reordering the calls would change where keyboard
        /// navigation goes.
        /// </summary>
        private void Populate()
        {
            if (!_isLoaded)
            {
                return;
            }
            _buttons.Clear();
            PopulatePaletteColors();
            PopulateExpandedPaletteColors();
            PopulateStandardColors();
            PopulateRecentColors();
            PopulateTransparentColor();
        }
        #endregion private member methods, populating grid
        #region member methods, functions that are invoked from event handler, for showing and hiding current selection

        private void ShowCurrentSelected()
        {
            UpdateCurrentSelection(_currentSelection);
        }

        private void HideCurrentSelected()
        {
            // Passing null clears IsSelected on every button but leaves _currentSelection
            // unchanged.
            UpdateCurrentSelection(null);
        }

        /// <summary>
        /// Gets and sets location of color button
        /// </summary>
        private Point CurrentSelection
        {
            get
            {
                return _currentSelection;
            }

            set
            {
                _currentSelection = value;
                // Setting the point refreshes the highlight even while the control is unfocused,
                // for example on mouse hover.
                UpdateCurrentSelection(_currentSelection);
            }
        }

        /// <summary>
        /// Moves the cursor to the first button whose color matches, in dictionary enumeration
        /// order. When no button matches, the cursor stays where it was.
        /// </summary>
        private void SetCurrentSelection(Color color)
        {
            foreach (KeyValuePair<Point, C1ColorButton> pair in _buttons)
            {
                if (pair.Value.Color == color)
                {
                    CurrentSelection = pair.Key;
                    break;
                }
            }
        }

        private void UpdateCurrentSelection(Point? value)
        {
            foreach (KeyValuePair<Point, C1ColorButton> pair in _buttons)
            {
                C1ColorButton button = pair.Value;
                Point point = pair.Key;

                // Only the button at the given point is highlighted; a point with no button leaves
                // every button unselected.
                button.IsSelected = (value != null && point == value);
            }
        }
        #endregion member methods, functions that are invoked from event handler, for showing and hiding current selection

        #region functions for handling events from children template of style with eliminating duplicated name

        #region Populating
        private void PopulatePaletteColors()
        {
            _elementThemeColorsHeader.Children.Clear();

            // One header button per palette entry, each in its own column i, so these take row 0
            // of columns 0 to Count - 1.
            for (int i = 0; i < Palette.Count; i++)
            {
                AddContainer(_elementThemeColorsHeader, i, Palette[i].Color);
            }
        }

        private void PopulateExpandedPaletteColors()
        {
            _elementThemeColorsValues.Children.Clear();
            for (int i = 0; i < Palette.Count; i++)
            {
                // Every branch below passes five colors, so each palette column gets five shade
                // rows directly below its header button.
                ColorPaletteEntry entry = Palette[i];
                C1HslColor color = new C1HslColor(entry.Color);
                // Luminance is scaled by 256 and truncated, and the result picks one of five bands
                // of Lighter amounts: exactly 0, below 51, below 204, below 255, and the rest. For
                // example, luminance 0.5 gives 128, the middle band, so the amounts are 80, 60,
                // 40, -25 and -50.
                int luminance = (int)(color.Luminance * 256);
                if (luminance == 0)
                {
                    // The zero band passes only positive amounts, all smaller than those of the
                    // next band.
                    AddContainer(_elementThemeColorsValues, i, 
                        color.Lighter(50).ToColor(),
                        color.Lighter(35).ToColor(),
                        color.Lighter(25).ToColor(),
                        color.Lighter(15).ToColor(),
                        color.Lighter(5).ToColor());
                }
                else if (luminance < 51)
                {
                    AddContainer(_elementThemeColorsValues, i,
                        color.Lighter(90).ToColor(),
                        color.Lighter(75).ToColor(),
                        color.Lighter(50).ToColor(),
                        color.Lighter(25).ToColor(),
                        color.Lighter(10).ToColor());
                }
                else if (luminance < 204)
                {
                    AddContainer(_elementThemeColorsValues, i,
                        color.Lighter(80).ToColor(),
                        color.Lighter(60).ToColor(),
                        color.Lighter(40).ToColor(),
                        color.Lighter(-25).ToColor(),
                        color.Lighter(-50).ToColor());
                }
                else if (luminance < 255)
                {
                    // The top two bands pass only negative amounts.
                    AddContainer(_elementThemeColorsValues, i,
                        color.Lighter(-10).ToColor(),
                        color.Lighter(-25).ToColor(),
                        color.Lighter(-50).ToColor(),
                        color.Lighter(-75).ToColor(),
                        color.Lighter(-90).ToColor());
                }
                else
                {
                    AddContainer(_elementThemeColorsValues, i,
                        color.Lighter(-5).ToColor(),
                        color.Lighter(-15).ToColor(),
                        color.Lighter(-25).ToColor(),
                        color.Lighter(-35).ToColor(),
                        color.Lighter(-50).ToColor());
                }
            }
        }

        private void PopulateStandardColors()
        {
            _elementStandardColors.Children.Clear();
            // The standard row comes from the fixed Standard palette, independent of the Palette
            // property. Where it has more entries than Palette, its extra columns hold no buttons
            // yet, so they start at row 0.
            ColorPalette palette = ColorPalette.GetColorPalette(Office2007ColorTheme.Standard);

            for (int i = 0; i < palette.Count; i++)
            {
                AddContainer(_elementStandardColors, i, palette[i].Color);
            }
        }

        private void PopulateRecentColors()
        {
            if (_elementRecentColors != null)
            {
                _elementRecentColors.Children.Clear();
                IList<Color> colors = _recentColors.ToList();
                // To retain consistency with lengths of controls' lines, 
                // use be colors as they are enumerated - not a currently referred queue. 
                for (int i = 0; i < _recentColors.Count; i++)
                {
                    // Recent color i lands in column i, one row below the standard color when that
                    // column has one, so the row's length follows how many colors are stored.
                    AddContainer(_elementRecentColors, i, colors[i]);
                }
            }
        }

        private void PopulateTransparentColor()
        {
            if (_elementTransparentColor != null)
            {
                _elementTransparentColor.Children.Clear();
                // The transparent swatch goes in column 0, below the last row of that column,
                // which is the recent row when at least one recent color exists.
                AddContainer(_elementTransparentColor, 0, Colors.Transparent);
            }
        }
        #endregion Populating

        #endregion handling events from children template of style with eliminating duplicated name


        #region public properties
        #region SelectedColor Property
        /// <summary>
        /// Gets or sets the selected color.
        /// </summary>
        /// <returns>A color value in Color structure format.</returns>
        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        #region selectedColorChanged user event handling infrastructure
        /// <summary>
        /// Occurs when the selected color has been changed.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs<Color>> SelectedColorChanged
        {
            // Adds a handler without a lock: it combines the delegate read earlier and stores the
            // result only if the field still holds that delegate, retrying when another thread
            // changed it in between.
            add
            {
                EventHandler<PropertyChangedEventArgs<Color>> oldHandler;
                EventHandler<PropertyChangedEventArgs<Color>> currentHandler = SelectedColorChangedEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<PropertyChangedEventArgs<Color>> newHandler = (EventHandler<PropertyChangedEventArgs<Color>>)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<PropertyChangedEventArgs<Color>>>(ref SelectedColorChangedEventHandler, newHandler, oldHandler);
                }

                while (currentHandler != oldHandler);
            }
            // Removal uses the same compare-and-retry loop, with Delegate.Remove.
            remove
            {
                EventHandler<PropertyChangedEventArgs<Color>> oldHandler;
                EventHandler<PropertyChangedEventArgs<Color>> currentHandler = SelectedColorChangedEventHandler;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<PropertyChangedEventArgs<Color>> newHandler = (EventHandler<PropertyChangedEventArgs<Color>>)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<PropertyChangedEventArgs<Color>>>(ref SelectedColorChangedEventHandler, newHandler, oldHandler);
                }

                while (currentHandler != oldHandler);
            }
        }
        #endregion SelectedColorChanged user event handling infrastructure

        #region SelectedColorProperty on change event handler
        /// <summary>
        /// The dependency property system calls this only when the value actually changes, so the
        /// White default alone never triggers it.
        /// </summary>
        private static void OnSelectedColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C1BasicColorPickerPart c = d as C1BasicColorPickerPart;
            // This must be executed regardless of EventHandler, because it calls API of another class even it needs oldValue.
            Color oldValue = (Color)e.OldValue;
            // Runs before the event, so handlers see the recent row already rebuilt.
            c.OnSelectedColorChanged(oldValue);

            // The event fires only when a handler is attached and _throwSelectedColorChanged is
            // true.
            if (c.SelectedColorChangedEventHandler != null && c._throwSelectedColorChanged)
            {
                
                c.SelectedColorChangedEventHandler(c, new PropertyChangedEventArgs<Color>() { OldValue = (Color)e.OldValue, NewValue = (Color)e.NewValue });
            }
        }
        #endregion SelectedColorProperty on change event handler

        #endregion SelectedColor dependency property

        #region Palette Property

        /// <summary>
        /// Gets or sets the palette colors.
        /// </summary>
        public ColorPalette Palette
        {
            // The default palette in the metadata is a single instance shared by every picker that
            // does not set Palette.
            get { return (ColorPalette)GetValue(PaletteProperty); }
            set { SetValue(PaletteProperty, value); }
        }

        private static void OnPalettePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C1BasicColorPickerPart colorPicker = d as C1BasicColorPickerPart;
            ColorPalette oldValue = (ColorPalette)e.OldValue;

            colorPicker.OnPaletteChanged(oldValue);
        }

        #endregion Palette Property

        #region ShowRecentColors Property
        /// <summary>
        /// Gets or sets a value indicating whether color picker shows recently used colors.
        /// </summary>
        public bool ShowRecentColors
        {
            get { return (bool)GetValue(ShowRecentColorsProperty); }
            set { SetValue(ShowRecentColorsProperty, value); }
        }

        private static void OnShowRecentColorsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C1BasicColorPickerPart colorPicker = d as C1BasicColorPickerPart;
            bool oldValue = (bool)e.OldValue;

            colorPicker.OnShowRecentColorsChanged(oldValue);
        }
        #endregion ShowRecentColors Property

        #region ShowTransparentColor Property
        /// <summary>
        /// Gets or sets a value indicating whether color picker shows transparent color.
        /// </summary>
        public bool ShowTransparentColor
        {
            // Registered without metadata, so the value defaults to false and has no change
            // callback.
            get { return (bool)GetValue(ShowTransparentColorProperty); }
            set { SetValue(ShowTransparentColorProperty, value); }
        }

        #endregion ShowTransparentColor Property

        #region ColorContainerStyle Property
        /// <summary>
        /// Gets or sets the style used by the ItemsControl which contains C1ColorButton.
        /// </summary>
        public Style ColorContainerStyle
        {
            get { return (Style)GetValue(ColorContainerStyleProperty); }
            set { SetValue(ColorContainerStyleProperty, value); }
        }

        #endregion ColorContainerStyle Property

        #endregion public properties
        /// <summary>
        /// When overridden in a derived class, is invoked whenever application 
        /// code or internal processes (such as a rebuilding layout pass) call
        /// <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In 
        /// simplest terms, this means the method is called just before a UI 
        /// element displays in an application. For more information, see 
        /// Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Each part lookup reports problems by appending to this string; any non-empty result
            // afterwards is treated as failure.
            string errors = string.Empty;

            base.OnApplyTemplate();
            // Set before the lookups and reset on failure, so Populate runs only against a
            // complete set of parts.
            _isLoaded = true;

            _elementStandardColors = GetTemplateChild<Grid>(StandardColorsElementName, true, ref errors);
            _elementRecentColors = GetTemplateChild<Grid>(RecentColorsElementName, true, ref errors);
            _elementThemeColorsHeader = GetTemplateChild<Grid>(ThemeColorsHeaderElementName, true, ref errors);
            _elementThemeColorsValues = GetTemplateChild<Grid>(ThemeColorsValuesElementName, true, ref errors);
            _elementRecentColorsHeader = GetTemplateChild<FrameworkElement>(RecentColorsHeaderElementName, false, ref errors);
            _elementTransparentColor = GetTemplateChild<Grid>(TransparentColorElementName, false, ref errors);

            if (!string.IsNullOrEmpty(errors))
            {
                // A failed template leaves the picker empty. With no template the method returns
                // quietly, in design mode it also stays quiet, and at run time it throws with the
                // collected details.
                _isLoaded = false;
                if(Template == null)
                {
                    return;
                }
                if (!PlatformIndependent.IsInDesignMode(this))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Template cannot be applied to C1BasicColorPickerPart.\nDetails: {0}", errors));
                }
            }
            else
            {
                // Only a complete template builds the buttons and attaches the keyboard handler.
                OnAfterApplyTemplate();
            }
        }

        /// <summary>
        /// Fetches a named part through the base lookup and lets ApplyTemplateHelper record a
        /// problem for it. A part that is not a T comes back null through the as cast.
        /// </summary>
        private T GetTemplateChild<T>(string childName, bool required, ref string errors)
            where T : class
        {
            DependencyObject part = base.GetTemplateChild(childName);
            ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "template part", childName, part, required, ref errors);

            return part as T;
        }

        /// <summary>
        /// Looks up a named entry in the root element's resources, verifies it the same way and
        /// returns null through the as cast when the entry is not a T.
        /// </summary>
        private static T GetTemplateChildResource<T>(FrameworkElement root, string resourceName, bool required, ref string errors)
            where T : class
        {
            object resource = root.Resources[resourceName];
            ApplyTemplateHelper.VerifyTemplateChild(typeof(T), "resource", resourceName, resource, required, ref errors);

            return resource as T;
        }

        /// <summary>
        /// Storyboard-typed shortcut for the generic resource lookup.
        /// </summary>
        private static Storyboard GetTemplateChildResource(FrameworkElement root, string resourceName, bool required, ref string errors)
        {
            return GetTemplateChildResource<Storyboard>(root, resourceName, required, ref errors);
        }
    }
}
