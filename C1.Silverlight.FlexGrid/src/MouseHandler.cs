/*
 * Turns the grid's raw mouse, wheel and Escape-key input into grid actions: cell and row
 * selection, resizing rows and columns by dragging header borders, auto-sizing on a border
 * double-click, dragging rows or columns to new positions, sorting by header click and wheel
 * scrolling. A left press records a hit test in _htDown and captures the mouse. Later moves update
 * _htMove and go to HandleDrag, or only to cursor feedback when no press is tracked. The release
 * commits a resize, drop, sort or select-all, chosen by where the press began and ended. The state
 * these handlers share is cleared in ResetMouseState, and a timer replays the last move while a
 * selection drag is under way.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using C1.Util;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// One instance serves one grid: the constructor subscribes to the grid's events, and all
    /// per-gesture state lives in the fields below from a press until the matching ResetMouseState.
    /// </summary>
    internal class MouseHandler
    {
        // constants
        const int DBLCLICK_TIME = 500;      // max time between clicks for a double-click (ms)
        /// <summary>
        /// Together with WHEEL_DELTA this gives three lines per standard notch of 120; see
        /// _grid_MouseWheel for the arithmetic.
        /// </summary>
        const int WHEEL_SCROLLLINES = 3;    // lines scrolled per wheel notch
        const int WHEEL_DELTA = 120;        // wheel delta per notch
        /// <summary>
        /// Interval of _tmScroll, so a pointer held still during a selection drag is re-evaluated
        /// ten times per second.
        /// </summary>
        const int SCROLL_DELAY = 100;       // auto-scroll timer interval (ms)
        /// <summary>
        /// Pixels passed to the AutoSize* calls when a header border is double-clicked.
        /// </summary>
        const int AUTOSIZE_EXTRA = 6;       // extra space added when auto-sizing

        // data
        C1FlexGrid _grid;               // the grid in question
        /// <summary>
        /// Non-null only while a press is being tracked; handlers test it to tell a drag from a
        /// plain move and to skip a release with no matching press.
        /// </summary>
        HitTestInfo _htDown;            // hit test at mouse down
        /// <summary>
        /// Re-hit-tested against the press panel on each move during a press; the timer replays its
        /// stored MouseEventArgs.
        /// </summary>
        HitTestInfo _htMove;            // hit test at mouse move
        /// <summary>
        /// Unlike _htDown, ResetMouseState never clears this, so the next press can still compare
        /// against it for double-click detection.
        /// </summary>
        HitTestInfo _htLast;            // hit test at mouse down (for double-click)
        /// <summary>
        /// Semi-transparent overlay shown while dragging a row or column; removed in
        /// ResetMouseState.
        /// </summary>
        Rectangle _rcHighlight;         // rectangle that highlights potential drag/drop target
        /// <summary>
        /// Non-null means a row or column drag is active, which several branches test; its Grid
        /// row/column attached values hold the dragged item's source index.
        /// </summary>
        Rectangle _rcInsert;            // insert bar rectangle
        /// <summary>
        /// Captured by GetResizeCell when a resize target is found; HandleDrag adds the total mouse
        /// delta to this original size, so repeated moves never compound.
        /// </summary>
        Size _szCell;                   // original cell size
        DateTime _dtDown;               // time of last mouse down (for double-click)
        bool _dblClick;                 // true when double-clicking
        /// <summary>
        /// Computed once per press in ListBox mode as the inverse of the first row's state, then
        /// written to every row a Ctrl-drag passes, so one drag either selects or deselects them
        /// all.
        /// </summary>
        bool _rowSelState;              // row selection state in list-box selection mode
        /// <summary>
        /// Row or Column above -1 names the row or column whose border is being dragged; both at -1
        /// means no resize.
        /// </summary>
        CellRange _cellResize;          // the cell/row/column that we are resizing (or none)
        /// <summary>
        /// Insertion slot chosen by UpdateDragTargetCell; it counts positions before the dragged
        /// item is removed, which HandleRowColDrag corrects for.
        /// </summary>
        CellRange _dragTarget;          // destination of dragged row/column
        Util.Timer _tmScroll;           // timer that keeps scrolling grid when editing near edge

        // resources
        static SolidColorBrush _brHighlight = new SolidColorBrush(Color.FromArgb(128, 0xff, 0xd7, 0x8c));
        static SolidColorBrush _brInsert = new SolidColorBrush(Color.FromArgb(128, 0x0, 0x0, 0x0));

        // ** ctor
        internal MouseHandler(C1FlexGrid grid)
        {
            _grid = grid;
            // Start with no resize target and no drop target.
            _cellResize = _dragTarget = CellRange.Empty;

            // hook up event handlers
            _grid.MouseMove += new MouseEventHandler(_grid_MouseMove);
            // Leaving the grid may or may not end the gesture; see _grid_MouseLeave.
            _grid.MouseLeave += new MouseEventHandler(_grid_MouseLeave);
            _grid.MouseLeftButtonUp += new MouseButtonEventHandler(_grid_MouseLeftButtonUp);
            _grid.MouseWheel += new MouseWheelEventHandler(_grid_MouseWheel);
            _grid.LostMouseCapture += new MouseEventHandler(_grid_LostMouseCapture);
            // Only Escape is handled, to cancel a gesture in progress.
            _grid.KeyDown += new KeyEventHandler(_grid_KeyDown);

            // ** handle mouse down events even when they were already handled
            _grid.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(_grid_MouseLeftButtonDown), true);

            // tracking timer
            //
            _tmScroll = new Util.Timer();
            // The timer is started only when a selection drag begins and is stopped by
            // ResetMouseState.
            _tmScroll.Tick += _tmScroll_Tick;
            _tmScroll.Interval = TimeSpan.FromMilliseconds(SCROLL_DELAY);
        }

        #region Mouse event handlers

        // handle the mouse leaving the grid area
        void _grid_MouseLeave(object sender, MouseEventArgs e)
        {
            // While a press is tracked and the grid holds focus, capture still delivers moves and
            // the release, so the drag state is kept; otherwise state is cleared and the cursor is
            // recomputed.
            if (_htDown == null || !C1.Util.Util.ContainsFocus(_grid))
            {
                ResetMouseState(e);
            }
        }

        // handle mouse down on header: start capture
        void _grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // allow derived objects to process mouse down (by-pass this)
            _grid.OnPreviewMouseLeftButtonDown(e);

            // mouse down event was handled by derived class: don't allow default behavior
            // but if user clicks inside a cell, select the cell
            if (e.Handled)
            {
                // An already handled press still selects a data cell, but only if that cell is
                // unselected and no editor is open, so an existing multi-cell selection that
                // includes the cell is left alone.
                var ht = _grid.HitTest(e);
                if (ht.CellType == CellType.Cell && _grid.ActiveEditor == null)
                {
                    if (_grid.GetSelectedState(ht.CellRange) == SelectedState.None)
                    {
                        _grid.Select(ht.CellRange, false);
                    }
                }
                // Handled presses skip focus, resize, selection and capture entirely.
                return;
            }

            // get focus so we can receive keyboard events
            C1.Util.Util.SetFocus(_grid);

            // check for double-click
            DateTime prevDown = _dtDown;
            // Previous press time and hit test are read before being overwritten, for the
            // double-click comparison below.
            HitTestInfo prevDblClick = _htLast;

            // save down point and time
            _dtDown = DateTime.Now;
            _dblClick = false;
            // All three share the new hit test; _htLast keeps it beyond the next reset.
            _htDown = _htLast = _htMove = _grid.HitTest(e);
            // Presses 300 ms apart on the same panel and cell range count as a double-click; 600
            // ms apart, or on another cell, do not. On the very first press prevDown is the
            // default DateTime, so the elapsed time far exceeds 500 and the short-circuit skips
            // the comparison with the still-null previous hit test.
            if (_dtDown.Subtract(prevDown).TotalMilliseconds <= DBLCLICK_TIME &&
                _htDown.Panel == prevDblClick.Panel && _htDown.CellRange == prevDblClick.CellRange)
            {
                // Acted on at release: OnDoubleClick plus auto-size instead of OnClick and the
                // click actions.
                _dblClick = true;
            }

            // check for resize mouse
            GetResizeCell(e);

            // if we're not resizing or dragging, start selecting
            switch (_htDown.CellType)
            {
                case CellType.Cell:
                case CellType.RowHeader:
                    // Selection starts only when the press is not on a resize border and no row or
                    // column drag is showing, so a press near a row-header edge resizes instead of
                    // selecting.
                    if (_cellResize.Column < 0 && _cellResize.Row < 0 && _rcInsert == null)
                    {
                        _htMove = _htDown;
                        // Shift extends from the current selection; starting=true lets ListBox
                        // mode record the row's toggle state.
                        HandleSelection(e, Kbd.IsShiftPressed(), true);
                        // Keeps the selection tracking while the pointer is outside the panel it
                        // started in.
                        _tmScroll.Start();
                    }
                    break;
            }

            // capture mouse to track moves and ups outside control bounds
            if (_htDown != null && _htDown.CellType != CellType.None)
            {
                // Capture lets moves and the release outside the grid's bounds reach these
                // handlers; if it fails, state is cleared at once so the press is not left
                // half-tracked.
                if (_grid.CaptureMouse())
                {
                    e.Handled = true;
                }
                else
                {
                    ResetMouseState(e);
                }
            }
        }

        // mouse up: handle resizing, dropping
        void _grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // sanity
            if (_htDown == null)
                return;

            // retrieve mouse down state
            if (_dblClick)
            {
                // A derived grid may handle the double-click; only otherwise is the border under
                // the press auto-sized.
                _grid.OnDoubleClick(e);
                if (!e.Handled)
                    HandleDoubleClick(e);
            }
            else
            {
                // OnClick fires on every release that is not part of a double-click, even if a
                // drag or resize happened.
                _grid.OnClick(e);
            }

            // may have called FinishEditing which will end drag
            if (_htDown == null)
                return;

            // do not process if handled by the derived class
            if (!e.Handled)
            {
                // Fresh hit test at the release point against the whole grid, not only the press
                // panel.
                HitTestInfo ht = _grid.HitTest(e);

                // are we resizing rows or columns?
                if (_cellResize.Row > -1 || _cellResize.Column > -1)
                {
                    if (_cellResize.Row > -1)
                    {
                        _grid.OnResizedRow(new CellRangeEventArgs(_htDown.Panel, _cellResize));
                    }
                    else if (_cellResize.Column > -1)
                    {
                        _grid.OnResizedColumn(new CellRangeEventArgs(_htDown.Panel, _cellResize));
                    }
                }

                // are we dropping rows or columns?
                else if (ht.CellType != CellType.None && _rcInsert != null)
                {
                    HandleRowColDrag();
                }

                // did the user click on something? (handle if we started and ended on the same spot)
                else if (_htDown.CellType == ht.CellType && !_dblClick)
                {
                    switch (_htDown.CellType)
                    {
                        case CellType.ColumnHeader:
                            // Column -1 means the press was in header space outside any column,
                            // which has nothing to sort.
                            if (_htDown.Column > -1)
                            {
                                HandleSort();
                            }
                            break;
                        case CellType.TopLeft:
                            // A click on the top-left corner selects the whole grid.
                            _grid.SelectAll();
                            break;
                    }
                }
            }

            // let go of mouse
            ResetMouseState(e);
        }

        // mouse move: handle resizing, sorting, dragging
        void _grid_MouseMove(object sender, MouseEventArgs e)
        {
            // if not pressed, use the hit test panel
            if (_htDown == null || _htDown.Panel == null)
            {
                // not dragging: change mouse cursor to resize
                HandleMove(e);
                // With no tracked press the move only updates the resize cursor.
                return;
            }

            // use the drag panel
            _htMove = _htDown.Panel.HitTest(e);
            HandleDrag(e);
        }

        void _grid_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Losing capture ends the gesture, since later moves and the release may not reach the
            // grid.
            ResetMouseState(e);
        }

        void _grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Null tells ResetMouseState to restore the saved cursor rather than recompute it
                // from a pointer position.
                ResetMouseState(null);
            }
        }

        // mouse wheel: scroll
        void _grid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Modifiers are read at wheel time: Ctrl disables scrolling here and Shift multiplies
            // it.
            bool shiftPressed = !((Keyboard.Modifiers & ModifierKeys.Shift) == 0);
            bool ctrlPressed = !((Keyboard.Modifiers & ModifierKeys.Control) == 0);
            int delta = e.Delta;
            if (!e.Handled)
            {
                if (!ctrlPressed)
                {
                    // Delta 120 gives 3 lines and 240 gives 6, while a fine-grained delta of 30
                    // gives 0 by integer division, which Math.Sign turns into 1; Shift then makes
                    // 3 lines into 30. The event is not marked handled.
                    int lines = delta * WHEEL_SCROLLLINES / WHEEL_DELTA;
                    if (lines == 0) lines = Math.Sign(delta);
                    if (shiftPressed) lines *= 10;
                    Point sp = _grid.ScrollPosition;
                    // Lines become pixels through the vertical scrollbar's SmallChange before the
                    // grid's scroll position is moved.
                    sp.Y += lines * _grid.ScrollBarVertical.SmallChange;
                    _grid.ScrollPosition = sp;
                }
            }
        }

        // track mouse during editing to auto-scroll
        void _tmScroll_Tick(object sender, EventArgs e)
        {
            if (_htMove != null)
            {
                // The stored event is hit-tested again; when it now lands in a different panel
                // than recorded, it is replayed as a move so the selection or drag logic updates
                // even though the pointer sent no new event.
                var ht = _grid.HitTest(_htMove.MouseEventArgs);
                if (ht.Panel != _htMove.Panel)
                {
                    _grid_MouseMove(sender, _htMove.MouseEventArgs);
                }
            }
        }

        #endregion

        #region Actions

        // double-click: AutoSize
        void HandleDoubleClick(MouseButtonEventArgs e)
        {
            // get target cell
            CellRange rng = GetResizeCell(e);

            // AutoSize column or row header or top-left
            GridPanel panel = _htDown.Panel;
            CellRangeEventArgs resizedArgs = new CellRangeEventArgs(panel, rng);
            // Column headers auto-size a column and row headers a row; the top-left area can size
            // both its fixed row and fixed column when the press was near both borders. Each
            // successful auto-size raises the Resized event and marks the event handled.
            switch (_htDown.CellType)
            {
                case CellType.ColumnHeader:
                    if (rng.Column > -1)
                    {
                        _grid.AutoSizeColumn(rng.Column, AUTOSIZE_EXTRA);
                        _grid.OnResizedColumn(resizedArgs);
                        e.Handled = true;
                    }
                    break;
                case CellType.RowHeader:
                    if (rng.Row > -1)
                    {
                        _grid.AutoSizeRow(rng.Row, AUTOSIZE_EXTRA);
                        _grid.OnResizedRow(resizedArgs);
                        e.Handled = true;
                    }
                    break;
                case CellType.TopLeft:
                    if (rng.Row > -1)
                    {
                        _grid.AutoSizeFixedRow(rng.Row, AUTOSIZE_EXTRA);
                        _grid.OnResizedRow(resizedArgs);
                        e.Handled = true;
                    }
                    if (rng.Column > -1)
                    {
                        _grid.AutoSizeFixedColumn(rng.Column, AUTOSIZE_EXTRA);
                        _grid.OnResizedColumn(resizedArgs);
                        e.Handled = true;
                    }
                    break;
            }
        }

        // mouse moved with no button down
        void HandleMove(MouseEventArgs e)
        {
            // get cell that will be resized, if any
            GetResizeCell(e);

            // set new cursor
            SetCursor(_cellResize.Row > -1 ? Cursors.SizeNS :
                _cellResize.Column > -1 ? Cursors.SizeWE : null);
        }

        // mouse down and moved
        void HandleDrag(MouseEventArgs e)
        {
            // _htMove was hit-tested against the press panel by _grid_MouseMove.
            HitTestInfo ht = _htMove;
            if (_htDown.CellType != CellType.None)
            {
                // get mouse movement
                Point pt = GetMouseDelta(e);

                // resizing columns, rows?
                if (_cellResize.Column > -1)
                {
                    // A column 80 px wide at press time becomes 105 after a +25 move; a -100 move
                    // would give -20, which the Math.Max clamps to 0.
                    double szcol = Math.Max(0, _szCell.Width + pt.X);
                    _htDown.Panel.Columns[_cellResize.Column].Width = new GridLength(szcol);
                    _grid.OnResizingColumn(new CellRangeEventArgs(_htDown.Panel, _cellResize));
                    _grid.Cells.InvalidateMeasure();
                }
                else if (_cellResize.Row > -1)
                {
                    double szrow = Math.Max(0, _szCell.Height + pt.Y);
                    _htDown.Panel.Rows[_cellResize.Row].Height = szrow;
                    _grid.OnResizingRow(new CellRangeEventArgs(_htDown.Panel, _cellResize));
                }
                else
                {
                    // dragging a column header?
                    switch (ht.CellType)
                    {
                        case CellType.ColumnHeader:
                            // A column drag starts once the pointer has moved more than 3 px
                            // horizontally while still over the pressed column, and only if
                            // OnDraggingColumn isn't cancelled; CreateDragRects then sets
                            // _rcInsert, so the start block runs once per gesture.
                            if (ht.CellRange.IsValid && AllowDragColumn(ht))
                            {
                                if (_rcInsert == null && Math.Abs(pt.X) > 3 && ht.Column == _htDown.Column)
                                {
                                    CellRangeEventArgs e2 = new CellRangeEventArgs(_htDown.Panel, _htDown.CellRange);
                                    _grid.OnDraggingColumn(e2);
                                    if (!e2.Cancel)
                                    {
                                        CreateDragRects(ht.CellRange);
                                        SetCursor(Cursors.Hand);
                                    }
                                }
                                // Each later move repositions the insert bar and updates
                                // _dragTarget.
                                if (_rcInsert != null)
                                {
                                    UpdateDragTargetCell(e);
                                }
                            }
                            break;
                        case CellType.RowHeader:
                            if (ht.CellRange.IsValid && AllowDragRow(ht))
                            {
                                // Same start rule as columns, using vertical movement.
                                if (_rcInsert == null && Math.Abs(pt.Y) > 3 && ht.Row == _htDown.Row)
                                {
                                    CellRangeEventArgs e2 = new CellRangeEventArgs(_htDown.Panel, _htDown.CellRange);
                                    _grid.OnDraggingRow(e2);
                                    if (!e2.Cancel)
                                    {
                                        CreateDragRects(ht.CellRange);
                                        SetCursor(Cursors.Hand);
                                    }
                                }
                                if (_rcInsert != null)
                                {
                                    UpdateDragTargetCell(e);
                                }
                                // This break is inside the if: a row header that can't be dragged
                                // falls through to extend the selection, as cells do.
                                break;
                            }
                            HandleSelection(e, true, false);
                            break;
                        case CellType.Cell:
                            HandleSelection(e, true, false);
                            break;
                    }
                }
            }
        }

        // extend or start a range selection
        void HandleSelection(MouseEventArgs e, bool extend, bool starting)
        {
            // get selection info
            HitTestInfo ht = _htMove;
            // Selection is always driven by _htMove, set at press time or by the latest move.
            CellRange selcur = _grid.Selection;
            CellType cellType = ht.CellType;
            // Header hits report index -1; clamping maps them to the first row or column.
            int row = Math.Max(ht.Row, 0);
            int col = Math.Max(ht.Column, 0);

            // selection by row
            if (_htDown.Row > -1)
            {
                switch (_grid.SelectionMode)
                {
                    case SelectionMode.ListBox:
                        if (starting)
                        {
                            // Recorded at the initial press: an unselected row gives true, so a
                            // Ctrl-drag selects every row it crosses.
                            _rowSelState = !_grid.Rows[row].Selected;
                        }
                        if (Kbd.IsControlPressed())
                        {
                            // Ctrl in ListBox mode toggles individual rows and skips range
                            // selection.
                            _grid.Rows[row].Selected = _rowSelState;
                            return;
                        }
                        break;
                }
                if (cellType == CellType.RowHeader)
                {
                    // Row-header selection spans every column; when extending, the current
                    // selection's Row2 stays as the fixed end and the row under the pointer
                    // becomes the moving end.
                    int endCol = _grid.Columns.Count - 1;
                    if (extend)
                    {
                        _grid.Select(row, 0, selcur.Row2, endCol, true);
                    }
                    else
                    {
                        _grid.Select(row, 0, row, endCol, true);
                    }
                }

                // selection by cell
                else if (_htDown.Column > -1)
                {
                    if (extend)
                    {
                        // Cell selection extends the same way, with the current Row2 and Column2
                        // as the fixed corner.
                        _grid.Select(row, col, selcur.Row2, selcur.Column2, true);
                    }
                    else
                    {
                        _grid.Select(row, col);
                    }
                }
            }
        }

        // drop a row or column
        void HandleRowColDrag()
        {
            // stop editing before moving anything around
            _grid.FinishEditing();

            // drop columns
            if (_htDown.CellType == CellType.ColumnHeader && _dragTarget.Column > -1)
            {
                // save current selection
                CellRange rng = _grid.Selection;
                // Selection ends are held as Column objects, not indices, so after the move their
                // Index values give the columns' new positions.
                Column colSel1 = rng.Column > -1 ? _grid.Columns[rng.Column] : null;
                Column colSel2 = rng.Column2 > -1 ? _grid.Columns[rng.Column2] : null;

                // move column in order
                int src = (int)_rcInsert.GetValue(Grid.ColumnProperty);
                int dst = _dragTarget.Column;
                // _dragTarget counts slots before the source is removed, so a move to the right
                // needs one less: source 1 dropped at slot 4 lands at index 3, while source 4
                // dropped at slot 1 lands at 1.
                if (dst > src) dst--;
                _htDown.Panel.Columns.MoveElement(src, dst);
                // The event reports the column's new index, with row -1.
                _grid.OnDraggedColumn(new CellRangeEventArgs(_htDown.Panel, new CellRange(-1, dst)));

                // restore column selection
                if (colSel1 != null && colSel2 != null)
                {
                    _grid.Select(rng.Row, colSel1.Index, rng.Row2, colSel2.Index, false);
                }
            }

            // drop rows
            else if (_htDown.CellType == CellType.RowHeader && _dragTarget.Row > -1)
            {
                // save current selection
                CellRange rng = _grid.Selection;
                // Rows are saved as objects for the same reason as the columns above.
                Row rowSel1 = rng.Row > -1 ? _grid.Rows[rng.Row] : null;
                Row rowSel2 = rng.Row2 > -1 ? _grid.Rows[rng.Row2] : null;

                // move row in order
                int src = (int)_rcInsert.GetValue(Grid.RowProperty);
                int dst = _dragTarget.Row;
                // Same slot correction as for columns.
                if (dst > src)
                    dst--;
                _htDown.Panel.Rows.MoveElement(src, dst);
                // The event reports the row's new index, with column -1.
                _grid.OnDraggedRow(new CellRangeEventArgs(_htDown.Panel, new CellRange(dst, -1)));

                if (rowSel1 != null && rowSel2 != null)
                {
                    _grid.Select(rowSel1.Index, rng.Column, rowSel2.Index, rng.Column2, false);
                }
            }
        }

        // sort by clicking column header
        void HandleSort()
        {
            // AllowSortColumn also finishes editing and commits pending view edits before
            // deciding.
            if (AllowSortColumn(_htDown))
            {
                ICollectionView view = _grid.CollectionView;
                Column col = _grid.Columns[_htDown.Column];
                ListSortDirection lsd = ListSortDirection.Ascending;
                SortDescriptionCollection sorts = view.SortDescriptions;
                string sortBy = col.BoundPropertyName;
                // A column with no bound property name has nothing to sort by, so the click does
                // nothing.
                if (!string.IsNullOrEmpty(sortBy))
                {
                    // Only a column already sorted ascending flips to descending; an unsorted
                    // column, one sorted descending, or one whose sort is on another property
                    // starts ascending.
                    foreach (SortDescription sd in sorts)
                    {
                        if (sd.PropertyName == sortBy &&
                            sd.Direction == ListSortDirection.Ascending)
                        {
                            lsd = ListSortDirection.Descending;
                            break;
                        }
                    }

                    // notify, allowing user to cancel or change the order
                    CellRangeEventArgs e = new CellRangeEventArgs(_htDown.Panel, _htDown.CellRange);
                    // A handler may cancel through e.Cancel; nothing in this method reads any
                    // other change from e.
                    _grid.OnSortingColumn(e);
                    if (!e.Cancel)
                    {
                        try
                        {
                            // All existing sort descriptions are cleared, so sorting is on one
                            // column only; Ctrl+click leaves the list empty and removes sorting.
                            sorts.Clear();
                            if (!Kbd.IsControlPressed())
                            {
                                sorts.Add(new SortDescription(sortBy, lsd));
                            }
                        }
                        catch { }
                        // Exceptions raised by the view while the sorts change are swallowed, and
                        // OnSortedColumn still fires.
                        _grid.OnSortedColumn(e);
                    }
                }
            }
        }

        // reset mouse mode, remove rect, stop ticking timer
        void ResetMouseState(MouseEventArgs e)
        {
            // The overlays were added to _htDown.Panel, so they are removed before _htDown is
            // cleared below.
            if (_rcHighlight != null)
            {
                _htDown.Panel.Children.Remove(_rcHighlight);
                _rcHighlight = null;
            }
            if (_rcInsert != null)
            {
                _htDown.Panel.Children.Remove(_rcInsert);
                _rcInsert = null;
            }
            _dblClick = false;
            // Both are reset to CellRange.Empty, as in the constructor.
            _cellResize = _dragTarget = CellRange.Empty;
            _htMove = _htDown = null;
            _tmScroll.Stop();
            // Capture is released on every reset, including when capture had already been lost.
            _grid.ReleaseMouseCapture();

            // update cursor based on mouse position
            if (e != null)
                HandleMove(e);
            else
                SetCursor(null);
        }

        #endregion

        #region Utilities

        // set or clear grid cursor
        bool _hasCursor;
        /// <summary>
        /// Cursor the grid had before the first custom one; _hasCursor is true while a custom
        /// cursor is showing.
        /// </summary>
        Cursor _cursor;
        /// <summary>
        /// With the grid on Arrow, SetCursor(SizeWE) saves Arrow, SetCursor(Hand) keeps that saved
        /// Arrow, and SetCursor(null) puts Arrow back.
        /// </summary>
        private void SetCursor(Cursor c)
        {
            if (!_hasCursor)
            {
                _cursor = _grid.Cursor;
                _hasCursor = true;
            }
            _grid.Cursor = c != null ? c : _cursor;
            _hasCursor = c != null;
        }

        // get the mouse movement since we started
        Point GetMouseDelta(MouseEventArgs e)
        {
            // Current pointer position against the press panel minus the recorded press point, so
            // the result is the total movement since the press, not since the last move.
            Point ptOld = _htDown.Point;
            Point ptNew = C1.Util.Util.GetPosition(e, _htDown.Panel);
            return new Point(ptNew.X - ptOld.X, ptNew.Y - ptOld.Y);
        }

        // get the rows/columns we're resizing (or CellRange.Empty)
        private const int THRESHOLD = 3; // can't resize within < +-THRESHOLD pixels from actual border
        /// <summary>
        /// Within THRESHOLD (3 px) of a header cell's left edge the target is the nearest visible
        /// item before it, whose border that is; within 3 px of the right edge it is the item
        /// itself. In a cell spanning x 100 to 180, x=102 picks the previous visible column and
        /// x=178 picks this one. Per-item and grid-level resize settings can veto the target, and
        /// the item's current size goes to _szCell.
        /// </summary>
        CellRange GetResizeCell(MouseEventArgs e)
        {
            // initialize row and column
            _cellResize = CellRange.Empty;

            // hit test
            HitTestInfo ht = _htDown != null ? _htDown : _grid.HitTest(e);

            // get row/col headers
            if (ht.CellType == CellType.ColumnHeader || ht.CellType == CellType.TopLeft)
            {
                // within borders?
                if (Math.Abs(ht.Point.X - ht.Rect.X) <= THRESHOLD)
                {
                    // skip hidden columns
                    for (int c = ht.Column - 1; c > -1; c--)
                    {
                        // Hidden columns are skipped; the first visible one decides, and if it
                        // can't be resized the search stops with -1 rather than looking further
                        // left.
                        Column colCur = ht.Panel.Columns[c];
                        if (colCur.IsVisible)
                        {
                            _cellResize.Column = colCur.AllowResizing ? c : -1;
                            break;
                        }
                    }
                }
                else if (Math.Abs(ht.Point.X - ht.Rect.Right) <= THRESHOLD)
                {
                    // preferred cell is the right-side one
                    int nCol = ht.Column;
                    Column colRes = ht.Panel.Columns[nCol];

                    // but if mouse is to the left of that cell's border, use left-side cell
                    if (Math.Abs(ht.Point.X - ht.Rect.Right) <= 1 && nCol < ht.Panel.Columns.Count - 1)
                    {
                        for (int c = nCol + 1; c < ht.Panel.Columns.Count; c++)
                        {
                            Column colCur = ht.Panel.Columns[c];
                            if (colCur.IsVisible)
                            {
                                if (colCur.ActualWidth != 0)
                                    break;
                                nCol = c;
                                colRes = colCur;
                                break;
                            }
                        }
                    }

                    // done
                    _cellResize.Column = colRes.AllowResizing ? nCol : -1;
                }
            }
            // Top-left cells test both axes, so the corner can target a fixed row and a fixed
            // column at once.
            if (ht.CellType == CellType.RowHeader || ht.CellType == CellType.TopLeft)
            {
                if (Math.Abs(ht.Point.Y - ht.Rect.Y) <= THRESHOLD)
                {
                    // skip hidden rows
                    for (int r = ht.Row - 1; r > -1; r--)
                    {
                        Row rwCur = ht.Panel.Rows[r];
                        if (rwCur.IsVisible)
                        {
                            _cellResize.Row = rwCur.AllowResizing ? r : -1;
                            break;
                        }
                    }
                }
                else if (Math.Abs(ht.Point.Y - ht.Rect.Bottom) <= THRESHOLD)
                {
                    // The bottom edge always targets this row; there is no zero-height lookahead
                    // as there is for columns.
                    int r = ht.Row;
                    Row rw = ht.Panel.Rows[r];
                    _cellResize.Row = rw.AllowResizing ? r : -1;
                }
            }

            // limit mouse interaction
            switch (_grid.AllowResizing)
            {
                case AllowResizing.Rows:
                    _cellResize.Column = -1;
                    break;
                case AllowResizing.Columns:
                    _cellResize.Row = -1;
                    break;
                case AllowResizing.None:
                    _cellResize.Row = -1;
                    _cellResize.Column = -1;
                    break;
            }

            // save original element size
            if (_cellResize.Column > -1)
            {
                // Original size saved for HandleDrag to add the mouse delta to.
                _szCell.Width = ht.Panel.Columns.GetItemSize(_cellResize.Column, false);
            }
            if (_cellResize.Row > -1)
            {
                _szCell.Height = ht.Panel.Rows.GetItemSize(_cellResize.Row, false);
            }

            // done
            return _cellResize;
        }

        // show drag target for row/column
        CellRange UpdateDragTargetCell(MouseEventArgs e)
        {
            // get target cell from hit test
            GridPanel panel = _htDown.Panel;
            // Hit-tested against the press panel so the target index matches the dragged item's
            // collection.
            HitTestInfo ht = panel.HitTest(e);
            Rect rc;

            // drag target is column header
            switch (ht.CellType)
            {
                case CellType.ColumnHeader:
                    // Scrolls the column under the pointer into view while dragging.
                    _grid.ScrollIntoView(-1, ht.Column);

                    int colSrc = (int)_rcInsert.GetValue(Grid.ColumnProperty);
                    // Clamped so the item never passes a neighbour that can't be dragged.
                    int colDst = GetValidDestination(panel.Columns, colSrc, ht.Column);

                    // get destination rectangle
                    rc = panel.GetCellRect(_htDown.Row, colDst);

                    // decide whether to display insert element before or after cell
                    if (ht.Point.X > rc.X + rc.Width / 2)
                    {
                        rc.X = rc.Right - 2;
                        colDst++;
                    }
                    else
                    {
                        rc.X -= 2;
                    }
                    rc.Width = 3;

                    // move the insert element
                    _rcInsert.Arrange(rc);
                    // Insertion slot read by HandleRowColDrag on release.
                    _dragTarget.SetRange(-1, colDst);
                    break;

                // drag target is row header
                case CellType.RowHeader:
                    // Scrolls the row under the pointer into view while dragging.
                    _grid.ScrollIntoView(ht.Row, -1);

                    int rowSrc = (int)_rcInsert.GetValue(Grid.RowProperty);
                    int rowDst = GetValidDestination(panel.Rows, rowSrc, ht.Row);

                    // get destination rectangle
                    rc = panel.GetCellRect(rowDst, _htDown.Column);

                    // decide whether to display insert element before or after cell
                    if (ht.Point.Y > rc.Y + rc.Height / 2)
                    {
                        rc.Y = rc.Bottom - 2;
                        rowDst++;
                    }
                    else
                    {
                        rc.Y -= 2;
                    }
                    rc.Height = 3;

                    // move the insert element
                    _rcInsert.Arrange(rc);
                    _dragTarget.SetRange(rowDst, -1);
                    break;
            }

            // highlight target cell(s)
            CellRange rngNew = new CellRange(_rcHighlight);
            // The highlight is re-arranged over the cell rectangle of a range built from the
            // highlight element itself.
            _rcHighlight.Arrange(panel.GetCellRect(rngNew));

            // done
            return _dragTarget;
        }

        // checks whether items can be dropped at the provided destination index
        private int GetValidDestination(IList items, int src, int dst)
        {
            // Walking from src toward dst, the destination stops before the first neighbour that
            // can't be dragged. Moving right from 1 to 5 with item 3 locked gives 2; moving left
            // from 5 to 1 with item 2 locked gives 3. When src equals dst neither loop runs.
            for (int i = src; i < dst; i++)
            {
                if (!((RowCol)items[i + 1]).AllowDragging)
                {
                    dst = i;
                }
            }
            for (int i = src; i > dst && i > -1; i--)
            {
                if (!((RowCol)items[i - 1]).AllowDragging)
                {
                    dst = i;
                }
            }
            return dst;
        }

        // create/position highlight rectangles for drag target
        void CreateDragRects(CellRange rng)
        {
            // get target panel(s)
            var panel = _htDown.Panel;

            // create highlight and insert rectangles
            for (int nRect = 0; nRect < 2; nRect++)
            {
                // create rectangle
                Rectangle rc = new Rectangle();
                // Z-index 1 draws the overlays above siblings left at the default z-index.
                rc.SetValue(Canvas.ZIndexProperty, 1);
                // Source row and column are stored on both rectangles; the insert bar's values are
                // read back as the source index when the drop happens.
                rc.SetValue(Grid.ColumnProperty, rng.Column);
                rc.SetValue(Grid.RowProperty, rng.Row);

                // set highlight/insert
                if (nRect == 0)
                {
                    _rcHighlight = rc;
                    rc.Fill = _brHighlight;
                }
                else
                {
                    _rcInsert = rc;
                    rc.Fill = _brInsert;
                }

                // add to target panel
                panel.Children.Add(rc);
            }
        }

        bool AllowDragColumn(HitTestInfo ht)
        {
            // Column dragging needs the grid-level setting to be Columns or Both and the column's
            // own flag.
            if (_grid.AllowDragging != AllowDragging.Columns &&
                _grid.AllowDragging != AllowDragging.Both)
            {
                return false;
            }
            return _grid.Columns[ht.Column].AllowDragging;
        }
        bool AllowDragRow(HitTestInfo ht)
        {
            // Rows can never be dragged while the grid has a collection view, whatever the other
            // settings say.
            if (_grid.CollectionView != null)
                return false;
            if (_grid.AllowDragging != AllowDragging.Rows &&
                _grid.AllowDragging != AllowDragging.Both)
            {
                return false;
            }
            // Otherwise both the grid-level setting and the row's own flag must allow it.
            return _grid.Rows[ht.Row].AllowDragging;
        }
        bool AllowSortColumn(HitTestInfo ht)
        {
            // Besides answering, this finishes editing and commits any pending add or edit on an
            // editable view; if anything stays open afterwards, sorting is refused.
            ICollectionView view = _grid.CollectionView;
            _grid.FinishEditing();
            if (_grid.ActiveEditor != null)
            {
                return false;
            }
            var viewEdit = view as IEditableCollectionView;
            if (viewEdit != null)
            {
                if (viewEdit.IsAddingNew)
                    viewEdit.CommitNew();
                if (viewEdit.IsEditingItem)
                    viewEdit.CommitEdit();
                if (viewEdit.IsAddingNew || viewEdit.IsEditingItem)
                    return false;
            }
            // A null view fails here, as do a view that can't sort, grid or column sorting turned
            // off, an open editor, or a press outside any column.
            return
                view != null && view.CanSort && _grid.AllowSorting &&
                _grid.ActiveEditor == null &&
                ht.Column > -1 &&
                _grid.Columns[ht.Column].AllowSorting;
        }

        #endregion
    }
}
