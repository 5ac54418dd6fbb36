// Stands in for the component library's grid core (not available here): rows from the items source through a collection
// view, the four panels, selection, scrolling, editing and the events the handlers raise. It starts the handlers of
// C1.Silverlight.FlexGrid; no rendering (sizes and positions in pixels drive hit testing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace C1.Silverlight.FlexGrid
{
    public class C1FlexGrid : Control
    {
        readonly GridPanel _cells, _colHeaders, _rowHeaders, _topLeft;
        readonly Canvas _root;
        readonly MouseHandler _mouseHandler;
        readonly KeyboardHandler _keyboardHandler;
        readonly EditHandler _editHandler;
        readonly ICellFactory _cellFactory = new CellFactory();
        IEnumerable _itemsSource;
        ICollectionView _view;
        CellRange _selection = CellRange.Empty;
        Point _scrollPosition;

        public C1FlexGrid()
        {
            Rows = new RowCollection(this, 24);
            Columns = new ColumnCollection(this, 80);
            Columns.Changed += (s, e) => SelectFirstCell();
            var headerRows = new RowCollection(this, 24) { new Row() };
            var headerColumns = new ColumnCollection(this, 30) { new Column() };
            _cells = new GridPanel(this, CellType.Cell, Rows, Columns);
            _colHeaders = new GridPanel(this, CellType.ColumnHeader, headerRows, Columns);
            _rowHeaders = new GridPanel(this, CellType.RowHeader, Rows, headerColumns);
            _topLeft = new GridPanel(this, CellType.TopLeft, headerRows, headerColumns);
            _root = new Canvas();
            foreach (var panel in new[] { _cells, _colHeaders, _rowHeaders, _topLeft })
                _root.Children.Add(panel);
            Template = new ControlTemplate(() => _root);
            ScrollBarVertical = new ScrollBar();

            KeyActionEnter = KeyAction.MoveDown;
            KeyActionTab = KeyAction.MoveAcross;
            ClipboardCopyMode = ClipboardCopyMode.Enabled;
            ClipboardPasteMode = ClipboardPasteMode.Enabled;
            AllowSorting = true;
            AllowDragging = AllowDragging.Columns;
            AllowResizing = AllowResizing.Both;

            SelectionHandler = new SelectionHandler(this);
            MergeManager = new MergeManager();
            _mouseHandler = new MouseHandler(this);
            _keyboardHandler = new KeyboardHandler(this);
            _editHandler = new EditHandler(this);

            // layout is brought up to date whenever someone asks for it (hit testing calls UpdateLayout)
            LayoutUpdated += (s, e) => Arrange(new Rect(LayoutOffset, GetSize()));
        }

        #region ** object model

        public RowCollection Rows { get; private set; }
        public ColumnCollection Columns { get; private set; }
        public GridPanel Cells { get { return _cells; } }
        public GridPanel ColumnHeaders { get { return _colHeaders; } }
        public GridPanel RowHeaders { get { return _rowHeaders; } }
        public GridPanel TopLeftCells { get { return _topLeft; } }
        public IMergeManager MergeManager { get; set; }
        public string ChildItemsPath { get; set; }
        public FrameworkElement ActiveEditor { get { return _editHandler.ActiveEditor; } }
        public CellRange EditorRange { get { return _editHandler.EditorRange; } }
        public SelectionMode SelectionMode { get; set; }
        internal SelectionHandler SelectionHandler { get; private set; }
        public KeyAction KeyActionEnter { get; set; }
        public KeyAction KeyActionTab { get; set; }
        public ClipboardCopyMode ClipboardCopyMode { get; set; }
        public ClipboardPasteMode ClipboardPasteMode { get; set; }
        public ScrollBar ScrollBarVertical { get; private set; }
        public bool IsCommitting { get; set; }
        public bool IsReadOnly { get; set; }
        public bool ShowErrors { get; set; }
        public bool AllowSorting { get; set; }
        public AllowDragging AllowDragging { get; set; }
        public AllowResizing AllowResizing { get; set; }

        /// <summary>The items shown, one row per item of the collection view built over them.</summary>
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                if (_view != null)
                    _view.CollectionChanged -= View_CollectionChanged;
                _view = value as ICollectionView;
                if (_view == null && value != null)
                    _view = new ListCollectionView(value as IList ?? value.Cast<object>().ToList());
                if (_view != null)
                    _view.CollectionChanged += View_CollectionChanged;
                // Rows are loaded but no columns are made from the items' properties, unlike
                // C1FlexGrid, which generates columns by default (AutoGenerateColumns is true).
                LoadRows();
            }
        }
        /// <summary>The view rows come from (also an IEditableCollectionView); null when unbound.</summary>
        public ICollectionView CollectionView { get { return _view; } }

        /// <summary>The selection: (Row, Column) is the cursor, (Row2, Column2) the anchor.</summary>
        public CellRange Selection { get { return _selection; } }

        /// <summary>Scroll offset of the cells: 0 at the top-left, negative when scrolled.</summary>
        public Point ScrollPosition
        {
            get { return _scrollPosition; }
            set
            {
                OnScrollPositionChanging(EventArgs.Empty);
                var view = ViewportSize();
                value.X = Math.Max(Math.Min(0, view.Width - Columns.GetTotalSize()), Math.Min(0, value.X));
                value.Y = Math.Max(Math.Min(0, view.Height - Rows.GetTotalSize()), Math.Min(0, value.Y));
                // The offset changes without any ScrollPositionChanged event, unlike C1FlexGrid,
                // which raises ScrollPositionChanged after scrolling; here only
                // ScrollPositionChanging fires, and it fires before the value is clamped.
                _scrollPosition = value;
                Arrange(new Rect(LayoutOffset, GetSize()));
            }
        }

        /// <summary>A cell's value: the bound property of the row's item, else a value kept in the row.</summary>
        public object this[int row, int col]
        {
            get
            {
                var r = Rows[row];
                var c = Columns[col];
                var pi = GetProperty(r, c);
                if (pi != null)
                    return pi.GetValue(r.DataItem, null);
                object value;
                return r._values.TryGetValue(c, out value) ? value : null;
            }
            set
            {
                var r = Rows[row];
                var c = Columns[col];
                var pi = GetProperty(r, c);
                if (pi != null)
                    pi.SetValue(r.DataItem, ChangeType(value, pi.PropertyType), null);
                else
                    r._values[c] = value;
            }
        }

        #endregion

        #region ** methods

        public bool IsRangeValid(CellRange rng)
        {
            return rng.IsValid && rng.Row < Rows.Count && rng.Row2 < Rows.Count &&
                rng.Column < Columns.Count && rng.Column2 < Columns.Count;
        }
        public CellRange GetMergedRange(GridPanel panel, CellRange rng)
        {
            return MergeManager != null ? MergeManager.GetMergedRange(this, panel.CellType, rng) : rng;
        }
        public void Select(int row, int col) { Select(new CellRange(row, col), true); }
        public void Select(int row, int col, bool scrollIntoView) { Select(new CellRange(row, col), scrollIntoView); }
        public void Select(int row, int col, int row2, int col2, bool scrollIntoView)
        {
            Select(new CellRange(row, col, row2, col2), scrollIntoView);
        }
        /// <summary>Raises SelectionChanging (a handler may cancel), then selects; an unchanged range raises nothing.</summary>
        public void Select(CellRange rng, bool scrollIntoView)
        {
            if (rng == _selection)
                return;
            var e = new CellRangeEventArgs(_cells, rng);
            OnSelectionChanging(e);
            if (e.Cancel)
                return;
            // The new range is stored without raising SelectionChanged, unlike C1FlexGrid, which
            // raises it after the selection changes; this stub declares no such event.
            _selection = rng;
            if (scrollIntoView)
                ScrollIntoView(rng.Row, rng.Column);
        }
        public void SelectAll()
        {
            if (Rows.Count > 0 && Columns.Count > 0)
                Select(0, 0, Rows.Count - 1, Columns.Count - 1, false);
        }
        public SelectedState GetSelectedState(CellRange rng)
        {
            bool sel = _selection.IsValid && _selection.Contains(rng) ||
                rng.Row > -1 && rng.Row < Rows.Count && Rows[rng.Row].Selected;
            // Only None or Selected comes back; C1FlexGrid also reports the cursor cell as
            // SelectedState.Cursor.
            return sel ? SelectedState.Selected : SelectedState.None;
        }
        /// <summary>Scrolls so the row and column show (-1 leaves an axis alone).</summary>
        public void ScrollIntoView(int row, int col)
        {
            var sp = _scrollPosition;
            var view = ViewportSize();
            if (row > -1 && row < Rows.Count && !Rows.IsFrozen(row))
                sp.Y = Into(sp.Y, Rows.GetItemPosition(row), Rows.GetItemSize(row, false), Rows.GetFrozenSize(), view.Height);
            if (col > -1 && col < Columns.Count && !Columns.IsFrozen(col))
                sp.X = Into(sp.X, Columns.GetItemPosition(col), Columns.GetItemSize(col, false), Columns.GetFrozenSize(), view.Width);
            if (sp != _scrollPosition)
                ScrollPosition = sp;
        }
        static double Into(double scroll, double pos, double size, double frozen, double view)
        {
            if (pos + scroll < frozen)
                return frozen - pos;
            if (pos + size + scroll > view)
                return Math.Min(frozen - pos, view - pos - size);
            return scroll;
        }

        /// <summary>Copies the selected cells' text, tab-separated, one line per row.</summary>
        public void Copy()
        {
            var sel = _selection;
            if (!IsRangeValid(sel))
                return;
            var lines = new List<string>();
            for (int r = sel.TopRow; r <= sel.BottomRow; r++)
            {
                var cells = new List<string>();
                for (int c = sel.LeftColumn; c <= sel.RightColumn; c++)
                    cells.Add((string)_cells.GetDataFormatted(r, c));
                lines.Add(string.Join("\t", cells));
            }
            Clipboard.SetText(string.Join("\r\n", lines));
        }
        /// <summary>Pastes clipboard text (tab-separated lines) from the selection's top-left cell; read-only and
        /// unconvertible cells are skipped.</summary>
        public void Paste()
        {
            var sel = _selection;
            if (!IsRangeValid(sel) || IsReadOnly || !Clipboard.ContainsText())
                return;
            var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < lines.Length && sel.TopRow + i < Rows.Count; i++)
            {
                var cells = lines[i].Split('\t');
                for (int j = 0; j < cells.Length && sel.LeftColumn + j < Columns.Count; j++)
                {
                    int r = sel.TopRow + i, c = sel.LeftColumn + j;
                    if (Rows[r].IsReadOnly || Columns[c].IsReadOnly)
                        continue;
                    try
                    {
                        this[r, c] = StringToNumber(cells[j], c);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public ICellFactory GetCellFactory() { return _cellFactory; }
        public bool StartEditing(bool fullEdit) { return _editHandler.StartEditing(fullEdit, _selection.Row, _selection.Column); }
        public bool FinishEditing() { return _editHandler.FinishEditing(false); }
        internal void HandleKeyDown(KeyEventArgs e) { _keyboardHandler.HandleKeyDown(e); }
        public HitTestInfo HitTest(MouseEventArgs e) { return new HitTestInfo(this, e); }

        /// <summary>A string becomes the column's numeric type when it parses; anything else is returned as is.</summary>
        public object StringToNumber(object value, int col)
        {
            var s = value as string;
            var type = Columns[col].DataType;
            type = type != null ? Nullable.GetUnderlyingType(type) ?? type : null;
            if (s != null && type != null && (type.IsPrimitive && type != typeof(bool) && type != typeof(char) || type == typeof(decimal)))
            {
                try
                {
                    return System.Convert.ChangeType(s, type, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
            }
            return value;
        }
        /// <summary>Group rows carry no aggregates in this stand-in: nothing to update.</summary>
        public void UpdateAggregates() { }

        // auto-sizing measures text as 0.6 em per character and 1.4 em per line (no rendering here)
        public void AutoSizeColumn(int col, double extra)
        {
            double w = TextWidth(Columns[col].Header);
            for (int r = 0; r < Rows.Count; r++)
                w = Math.Max(w, TextWidth(_cells.GetDataFormatted(r, col)));
            Columns[col].Width = new GridLength(w + extra);
        }
        public void AutoSizeRow(int row, double extra)
        {
            double h = 0;
            for (int c = 0; c < Columns.Count; c++)
                h = Math.Max(h, TextHeight(_cells.GetDataFormatted(row, c)));
            Rows[row].Height = h + extra;
        }
        public void AutoSizeFixedRow(int row, double extra)
        {
            double h = 0;
            for (int c = 0; c < Columns.Count; c++)
                h = Math.Max(h, TextHeight(_colHeaders.GetDataFormatted(row, c)));
            _colHeaders.Rows[row].Height = h + extra;
        }
        public void AutoSizeFixedColumn(int col, double extra)
        {
            double w = 0;
            for (int r = 0; r < Rows.Count; r++)
                w = Math.Max(w, TextWidth(_rowHeaders.GetDataFormatted(r, col)));
            _rowHeaders.Columns[col].Width = new GridLength(w + extra);
        }
        double TextWidth(object text)
        {
            var s = text as string ?? string.Empty;
            return Math.Ceiling(s.Split('\n').Max(l => l.Length) * FontSize * 0.6);
        }
        double TextHeight(object text)
        {
            var s = text as string ?? string.Empty;
            return Math.Ceiling(s.Split('\n').Length * FontSize * 1.4);
        }

        #endregion

        #region ** events

        public event EventHandler<CellRangeEventArgs> SelectionChanging;
        public event EventHandler ScrollPositionChanging;
        public event MouseButtonEventHandler DoubleClick;
        public event MouseButtonEventHandler Click;
        public event EventHandler<CellEditEventArgs> BeginningEdit;
        public event EventHandler<CellEditEventArgs> PrepareCellForEdit;
        public event EventHandler<CellEditEventArgs> CellEditEnding;
        public event EventHandler<CellEditEventArgs> CellEditEnded;
        public event EventHandler<CellEditEventArgs> RowEditEnding;
        public event EventHandler<CellEditEventArgs> RowEditEnded;
        public event EventHandler<CellRangeEventArgs> ResizingColumn;
        public event EventHandler<CellRangeEventArgs> ResizedColumn;
        public event EventHandler<CellRangeEventArgs> ResizingRow;
        public event EventHandler<CellRangeEventArgs> ResizedRow;
        public event EventHandler<CellRangeEventArgs> DraggingColumn;
        public event EventHandler<CellRangeEventArgs> DraggedColumn;
        public event EventHandler<CellRangeEventArgs> DraggingRow;
        public event EventHandler<CellRangeEventArgs> DraggedRow;
        public event EventHandler<CellRangeEventArgs> SortingColumn;
        public event EventHandler<CellRangeEventArgs> SortedColumn;

        /// <summary>Hooks for derived grids, called before the handlers act; a handled key or press is left alone.</summary>
        protected internal virtual void OnPreviewKeyDown(KeyEventArgs e) { }
        protected internal virtual void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) { }

        internal void OnSelectionChanging(CellRangeEventArgs e) { Raise(SelectionChanging, e); }
        internal void OnScrollPositionChanging(EventArgs e) { if (ScrollPositionChanging != null) ScrollPositionChanging(this, e); }
        internal void OnDoubleClick(MouseButtonEventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        internal void OnClick(MouseButtonEventArgs e) { if (Click != null) Click(this, e); }
        internal void OnBeginningEdit(CellEditEventArgs e) { Raise(BeginningEdit, e); }
        internal void OnPrepareCellForEdit(CellEditEventArgs e) { Raise(PrepareCellForEdit, e); }
        internal void OnCellEditEnding(CellEditEventArgs e) { Raise(CellEditEnding, e); }
        internal void OnCellEditEnded(CellEditEventArgs e) { Raise(CellEditEnded, e); }
        internal void OnRowEditEnding(CellEditEventArgs e) { Raise(RowEditEnding, e); }
        internal void OnRowEditEnded(CellEditEventArgs e) { Raise(RowEditEnded, e); }
        internal void OnResizingColumn(CellRangeEventArgs e) { Raise(ResizingColumn, e); }
        internal void OnResizedColumn(CellRangeEventArgs e) { Raise(ResizedColumn, e); }
        internal void OnResizingRow(CellRangeEventArgs e) { Raise(ResizingRow, e); }
        internal void OnResizedRow(CellRangeEventArgs e) { Raise(ResizedRow, e); }
        internal void OnDraggingColumn(CellRangeEventArgs e) { Raise(DraggingColumn, e); }
        internal void OnDraggedColumn(CellRangeEventArgs e) { Raise(DraggedColumn, e); }
        internal void OnDraggingRow(CellRangeEventArgs e) { Raise(DraggingRow, e); }
        internal void OnDraggedRow(CellRangeEventArgs e) { Raise(DraggedRow, e); }
        internal void OnSortingColumn(CellRangeEventArgs e) { Raise(SortingColumn, e); }
        internal void OnSortedColumn(CellRangeEventArgs e) { Raise(SortedColumn, e); }
        void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region ** implementation

        void View_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            LoadRows();
        }
        // one row per view item, in view order; rows of items still there are kept
        void LoadRows()
        {
            var old = new Dictionary<object, Row>(ReferenceEqualityComparer.Instance);
            foreach (var row in Rows)
            {
                if (row.DataItem != null)
                    old[row.DataItem] = row;
            }
            // ChildItemsPath is ignored here: each view item gets one flat row, unlike C1FlexGrid,
            // which adds rows for the child items found through that path.
            var rows = new List<Row>();
            if (_view != null)
            {
                foreach (var item in _view)
                {
                    Row row;
                    rows.Add(item != null && old.TryGetValue(item, out row) ? row : new Row(item));
                }
            }
            Rows.Reset(rows);
            SelectFirstCell();
        }
        // a grid with cells starts with the cursor on the first one
        void SelectFirstCell()
        {
            if (!_selection.IsValid && Rows.Count > 0 && Columns.Count > 0)
                _selection = new CellRange(0, 0);
        }
        static System.Reflection.PropertyInfo GetProperty(Row r, Column c)
        {
            var name = c.BoundPropertyName;
            return r.DataItem != null && !string.IsNullOrEmpty(name) ? r.DataItem.GetType().GetProperty(name) : null;
        }
        /// <summary>Converts a value to a type: null or "" to null where allowed, enums by name, others by IConvertible.</summary>
        internal static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && ((string)value).Length == 0 && (t != type || !t.IsValueType))
                return null;
            if (t.IsEnum)
                return Enum.Parse(t, value.ToString(), true);
            return System.Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        Size GetSize()
        {
            double w = _rowHeaders.Columns.GetTotalSize() + Columns.GetTotalSize();
            double h = _colHeaders.Rows.GetTotalSize() + Rows.GetTotalSize();
            return new Size(double.IsNaN(Width) ? w : Width, double.IsNaN(Height) ? h : Height);
        }
        Size ViewportSize()
        {
            var sz = GetSize();
            return new Size(Math.Max(0, sz.Width - _rowHeaders.Columns.GetTotalSize()), Math.Max(0, sz.Height - _colHeaders.Rows.GetTotalSize()));
        }
        /// <summary>Places the panels: top-left, column headers along the top, row headers down the left, cells.</summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            double rw = _rowHeaders.Columns.GetTotalSize(), ch = _colHeaders.Rows.GetTotalSize();
            double w = Math.Max(0, finalSize.Width - rw), h = Math.Max(0, finalSize.Height - ch);
            _root.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            _topLeft.Arrange(new Rect(0, 0, rw, ch));
            _colHeaders.Arrange(new Rect(rw, 0, w, ch));
            _rowHeaders.Arrange(new Rect(0, ch, rw, h));
            _cells.Arrange(new Rect(rw, ch, w, h));
            ScrollBarVertical.SmallChange = Rows.DefaultSize;
            ScrollBarVertical.LargeChange = h;
            return finalSize;
        }

        #endregion
    }
}
