using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Keyboard handler.
    /// </summary>
    /// <remarks>
    /// Internal. Used for keyboard interaction with the grid.
    /// </remarks>
    internal class KeyboardHandler
    {
        #region ** fields

        private C1FlexGrid _grid;

        #endregion

        #region ** ctor

        internal KeyboardHandler(C1FlexGrid grid)
        {
            // save grid
            _grid = grid;

            // hook up to handle keydown events
            // (editors won't do that, C1FlexGrid.OnKeyDown won't be called either)
            _grid.KeyDown += new KeyEventHandler(_grid_KeyDown);
        }
        #endregion

        #region ** event handlers


        // intercept the key and pass to HandleKeyDown
        void _grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Preview runs first so a handler can mark the key handled and stop the navigation
            // below.
            _grid.OnPreviewKeyDown(e);
            HandleKeyDown(e);
        }

        // the heart of this control: does all the key processing
        internal void HandleKeyDown(KeyEventArgs e)
        {
            // make sure we have a valid selection
            var sel = _grid.Selection;
            // Keys are ignored when the selection is invalid, since sel.Row indexes Rows directly
            // below.
            if (_grid.IsRangeValid(sel) && !e.Handled)
            {
                // get control, shift key states
                var controlPressed = C1.Util.Kbd.IsControlPressed();
                var shiftPressed = C1.Util.Kbd.IsShiftPressed();

                // Keys pressed with only the Windows modifier are marked handled, yet the key
                // switch still runs afterwards.
                switch (Keyboard.Modifiers)
                {
                    case ModifierKeys.Windows:
                        e.Handled = true;
                        break;
                }

                // check if the cell is in grouped row and expand or collapse it if so
                var gr = _grid.Rows[sel.Row] as GroupRow;

                // handle key
                switch (e.Key)
                {
                    // RIGHT: go to next cell or cells
                    case Key.Right:
                        // On a collapsed group row Right expands the group instead of moving; Left
                        // mirrors this by collapsing an expanded one.
                        if (gr != null && gr.IsCollapsed)
                        {
                            gr.IsCollapsed = false;
                        }
                        else
                        {
                            MoveSelection(SelMove.None, (controlPressed) ? SelMove.End : SelMove.Next, shiftPressed, 0);
                        }
                        e.Handled = true;
                        break;
                    // LEFT: go to previous cell or cells
                    case Key.Left:
                        if (gr != null && !gr.IsCollapsed)
                        {
                            gr.IsCollapsed = true;
                        }
                        else
                        {
                            MoveSelection(SelMove.None, (controlPressed) ? SelMove.Home : SelMove.Previous, shiftPressed, 0);
                        }
                        e.Handled = true;
                        break;
                    // UP: go to previous cell or top of the column
                    case Key.Up:
                        MoveSelection((controlPressed) ? SelMove.Home : SelMove.Previous, SelMove.None, shiftPressed, 0);
                        e.Handled = true;
                        break;
                    // DOWN: go to next cell or bottom of the column
                    case Key.Down:
                        MoveSelection((controlPressed) ? SelMove.End : SelMove.Next, SelMove.None, shiftPressed, 0);
                        e.Handled = true;
                        break;
                    // PAGEUP: go to previous page
                    case Key.PageUp:
                        // Paging uses the vertical scroll bar's LargeChange as the page size.
                        MoveSelection(SelMove.PreviousPage, SelMove.None, shiftPressed, _grid.ScrollBarVertical.LargeChange);
                        e.Handled = true;
                        break;
                    // PAGEDOWN: go to next page
                    case Key.PageDown:
                        MoveSelection(SelMove.NextPage, SelMove.None, shiftPressed, _grid.ScrollBarVertical.LargeChange);
                        e.Handled = true;
                        break;
                    // HOME: go to first cell in row
                    case Key.Home:
                        MoveSelection(SelMove.None, SelMove.Home, shiftPressed, 0);
                        e.Handled = true;
                        break;
                    // END: go to last cell in row
                    case Key.End:
                        MoveSelection(SelMove.None, SelMove.End, shiftPressed, 0);
                        e.Handled = true;
                        break;
                    // ENTER: behavior set by KeyActionEnter
                    case Key.Enter:
                        if (_grid.KeyActionEnter != KeyAction.None)
                        {
                            MoveSelection((_grid.KeyActionEnter != KeyAction.None) ? _grid.KeyActionEnter : KeyAction.MoveDown);
                            e.Handled = true;
                        }
                        break;
                    // TAB: behavior set by KeyActionTab
                    case Key.Tab:
                        if (_grid.KeyActionTab != KeyAction.None)
                        {
                            MoveSelection(_grid.KeyActionTab);
                            e.Handled = true;
                            // With MoveAcrossOut, an unchanged selection means the last cell was
                            // reached, so the key is left unhandled and focus can leave the grid.
                            if (_grid.KeyActionTab == KeyAction.MoveAcrossOut
                                && _grid.Selection.Equals(sel))
                            {
                                e.Handled = false;
                            }
                        }
                        break;
                    // CTRL+A: select whole grid
                    case Key.A:
                        if (controlPressed)
                        {
                            _grid.SelectAll();
                            e.Handled = true;
                        }
                        break;
                    // COPY
                    case Key.C:
                    // Ctrl+Insert and Ctrl+X copy; Shift+Insert pastes. Nothing here clears the
                    // cells for Ctrl+X.
                    case Key.Insert:
                    case Key.X:
                        if (controlPressed)
                        {
                            Copy(e);
                        }
                        else if (shiftPressed && e.Key == Key.Insert)
                        {
                            Paste(e);
                        }
                        break;
                    // COPY (alt-clipboard compat only)
                    case Key.Delete:
                        if (controlPressed)
                        {
                            Copy(e);
                        }
                        break;
                    // PASTE
                    case Key.V:
                        if (controlPressed)
                        {
                            Paste(e);
                        }
                        break;
                }
            }
        }

        private void Copy(KeyEventArgs e)
        {
            // Copy and Paste only mark the key handled when the corresponding clipboard mode is
            // enabled.
            if (_grid.ClipboardCopyMode != ClipboardCopyMode.None)
            {
                _grid.Copy();
                e.Handled = true;
            }
        }

        private void Paste(KeyEventArgs e)
        {
            if (_grid.ClipboardPasteMode != ClipboardPasteMode.None)
            {
                _grid.Paste();
                e.Handled = true;
            }
        }

        #endregion

        #region ** implementation


        // validate and set selection
        void MoveSelection(KeyAction action)
        {
            switch (action)
            {
                case KeyAction.MoveAcrossOut:
                case KeyAction.MoveAcross:
                    // Shift reverses the move so Shift+Tab or Shift+Enter walks backwards cell by
                    // cell.
                    if (C1.Util.Kbd.IsShiftPressed())
                    {
                        MoveSelection(SelMove.PreviousCell, SelMove.None, false, 0);
                    }
                    else
                    {
                        MoveSelection(SelMove.NextCell, SelMove.None, false, 0);
                    }
                    break;
                case KeyAction.MoveDown:
                    MoveSelection(SelMove.Next, SelMove.None, false, 0);
                    break;
            }
        }

        void MoveSelection(SelMove rowMove, SelMove colMove, bool extend, double pageSize)
        {
            // Rows and columns move independently; SelMove.None leaves that axis where it is.
            _grid.SelectionHandler.MoveSelection(rowMove, colMove, extend, pageSize);
        }
        #endregion
    }
}
