using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using C1.Util;

namespace C1.Silverlight.FlexGrid
{
	/// <summary>
	/// Owns the grid's single in-place editor: at most one editor and one edit range are active at
	/// a time, and the grid's keyboard, mouse, focus and selection events decide when it starts,
	/// commits or cancels.
	/// </summary>
	internal class EditHandler
	{
		// fields
		private C1FlexGrid _grid;
		private FrameworkElement _editor;
		private CellRange _editRange;
		private bool _fullEdit;
		/// <summary>
		/// Holds the last binding validation error raised while committing; cleared when the error
		/// is removed and at the start of every FinishEditing.
		/// </summary>
		private ValidationErrorEventArgs _validationErrors;
		/// <summary>
		/// Cell value captured at edit start so that ESC can put it back on single cells.
		/// </summary>
		private object _editCellOriginalValue;

		// ctor
		internal EditHandler(C1FlexGrid grid)
		{
			_grid = grid;
			_editRange = CellRange.Empty;

			// handle global events
			_grid.LostFocus +=new RoutedEventHandler(_grid_LostFocus);
			_grid.SelectionChanging += new EventHandler<CellRangeEventArgs>(_grid_SelectionChanging);
			_grid.DoubleClick += new MouseButtonEventHandler(_grid_DoubleClick);
			_grid.KeyDown += new KeyEventHandler(_grid_KeyDown);
			_grid.KeyUp += new KeyEventHandler(_grid_KeyUp);
			_grid.TextInput += new TextCompositionEventHandler(_grid_TextInput);
			// An open combo drop-down would stay at its old screen position while the cells
			// scroll, so it is closed before scrolling.
			_grid.ScrollPositionChanging += (s, e) =>
				{
					Border b = grid.ActiveEditor as Border;
					var cb = b != null ? b.Child as C1FlexComboBox : null;
					if (cb != null)
					{
						cb.IsDroppedDown = false;
					}
				};

			// handle validation
			_grid.BindingValidationError += (s, e) =>
				{
					// Only the latest notification counts: a Removed action leaves no pending
					// error.
					_validationErrors = null;
					if (e.Action != ValidationErrorEventAction.Removed)
					{
						_validationErrors = e;
					}
				};
		}

		// public
		public bool StartEditing(bool fullEdit, int row, int col)
		{
			// commit current changes
			if (!FinishEditing(false))
			{
				// A pending edit that fails validation blocks the new edit, keeping the user on
				// the invalid cell.
				return false;
			}

			// validate input
			var rng = new CellRange(row, col);
			if (!_grid.IsRangeValid(rng))
			{
				return false;
			}

			// make sure we start editing at the upper left corner of a merged range
			var mr = _grid.GetMergedRange(_grid.Cells, rng);
			// Editing always targets the top-left cell of a merged range, so a merged block has
			// one editor and one original value.
			row = mr.Row;
			col = mr.Column;

			// validate
			if (!AllowEditing(row, col))
			{
				return false;
			}

			// check that the editing started event was not canceled
			Row r = _grid.Rows[row];
			var e = new CellEditEventArgs(_grid.Cells, mr, null, false);
			_grid.OnBeginningEdit(e);
			if (e.Cancel)
			{
				return false;
			}

			// make sure the selection is visible and took
			CellRange sel = _grid.Selection;
			if (sel.Row != row || sel.Column != col)
			{
				_grid.Select(row, col, false);
			}
			_grid.ScrollIntoView(row, col);

			// make sure we can still edit this cell
			// after all the events and API calls
			if (!AllowEditing(row, col))
			{
				return false;
			}

			// if we are editing an AddNew row, commit the item
			if (r != _grid.Rows[row])
			{
				var cv = _grid.CollectionView as System.ComponentModel.IEditableCollectionView;
				if (_grid.Rows[row].DataItem != cv.CurrentAddItem)
				{
					return false;
				}
			}

			// if we are going to edit just one cell, begin edit on its row data item
			var item = _grid.Rows[row].DataItem;
			if (item != null && mr.IsSingleCell)
			{
				var eic = _grid.CollectionView as System.ComponentModel.IEditableCollectionView;
				if (eic != null && eic.CurrentEditItem != item)
				{
					// Opening an item edit on the collection view lets a later CancelEdit roll
					// back the whole row; multi-cell ranges skip this.
					eic.EditItem(item);
				}
			}

			// try creating an editor
			ICellFactory cf = _grid.GetCellFactory();
			_editor = cf.CreateCellEditor(_grid, CellType.Cell, mr);
			if (_editor != null)
			{
				// activate the editor
				e = new CellEditEventArgs(_grid.Cells, mr, _editor, false);
				// PrepareCellForEdit runs before the editor is placed in the cells, so handlers
				// can adjust it first.
				_grid.OnPrepareCellForEdit(e);
				_editRange = mr;
				_fullEdit = fullEdit;
				_grid.Cells.ActivateEditor(_editor, _editRange);
				_editor.KeyDown += new KeyEventHandler(_editor_KeyDown);
				ActivateEditor();
			}

			// keep track of original cell content, so we can restore later in case of ESC
			_editCellOriginalValue = _grid[row, col];

			// done
			return _editor != null;
		}
		/// <summary>
		/// Returns false only when a bound single-cell commit raised a validation error; the editor
		/// then stays active and focused. Returns true when no editor was active.
		/// </summary>
		public bool FinishEditing(bool cancel)
		{
			// start by resetting the validation error flag
			_validationErrors = null;

			// this flag tells us we need to refresh the grid due to changes in grouping columns
			bool needsRefresh = false;

			// if the editor is not active, stop here
			if (_editor == null)
			{
				return true;
			}

			// if the selection is not valid, cancel the edit
			if (!_grid.IsRangeValid(_editRange))
			{
				cancel = true;
			}

			// notify that the edit will end soon
			var e = new CellEditEventArgs(_grid.Cells, _editRange, _editor, cancel);
			_grid.OnCellEditEnding(e);
			// Any CellEditEnding handler can turn a commit into a cancel, but not the reverse.
			cancel |= e.Cancel;

			// finish editing
			if (cancel)
			{
				// clear the array of changed values from the bindings
				Util.Util.CancelBindings(_editor);

				// restore the row's error state
				if (_grid.IsRangeValid(_editRange))
				{
					_grid.Rows[e.Row].UpdateErrors();

					// if this cell has an editor bound to a non-data source,
					// restore the cell's content
					if (_editRange.IsSingleCell)
					{
						// Covers editors bound to something other than the data source, whose text
						// CancelBindings alone would not restore.
						_grid[e.Row, e.Column] = _editCellOriginalValue;
					}
				}
			}
			else
			{
				// get changed value
				if (!_editRange.IsSingleCell)
				{
					// multiple selection
					object value = Util.Util.GetValueFromBindings(_editor);
					// The same edited value is written to every cell of the range, converted per
					// column.
					foreach (CellRange rng in _editRange.Cells)
					{
						// update cell
						_grid[rng.Row, rng.Column] = _grid.StringToNumber(value, rng.Column);
					}

					// refresh when grouping changed due to user input
					needsRefresh = _grid.CollectionView != null && _grid.CollectionView.GroupDescriptions.Count > 0;
				}
				else if (_grid.Columns[e.Column].Binding == null || _grid.Rows[e.Row].DataItem == null)
				{
					// unbound and virtual grids
					var value = Util.Util.GetValueFromBindings(_editor);
					_grid[e.Row, e.Column] = _grid.StringToNumber(value, e.Column);
				}
				else
				{
					// single selection, bound to data
					Util.Util.UpdateBindingSource(_editor);

					// check for validation errors, if we have any,
					// return to edit mode and set the focus to the
					// editor where the error occurred...
					if (_validationErrors != null)
					{
						// active inline editor
						if (Util.Util.ContainsFocus(_grid))
						{
							ActivateEditor();
						}
						// The editor stays set and KeyDown stays hooked, so the user can correct
						// the value.
						return false;
					}

					// no validation errors, update the row's error state
					_grid.Rows[e.Row].UpdateErrors();
				}
			}

			// remove the editor
			if (_editor != null)
			{
				// Unhooked before clearing the field so a later editor does not inherit this
				// handler.
				_editor.KeyDown -= new KeyEventHandler(_editor_KeyDown);
			}
			_editor = null;
			_grid.Cells.Invalidate(_editRange);
			_editCellOriginalValue = null;

			// notify that the edit has been done
			_grid.OnCellEditEnded(e);

			// update aggregates once
			_grid.UpdateAggregates();

			// refresh grid view when we have column groups
			// and we got notified by editable collection 
			// view that the cell was edited
			var cvs = _grid.CollectionView;
			// Refresh is deferred while the view is still adding or editing an item, because
			// refreshing then would disturb that pending transaction.
			if (needsRefresh && cvs != null)
			{
				var ccv = _grid.CollectionView as System.ComponentModel.IEditableCollectionView;
				if (ccv == null || (!ccv.IsAddingNew && !ccv.IsEditingItem))
				{
					// IsCommitting makes the grid ignore currency changes raised by Refresh;
					// exceptions from Refresh are swallowed so the flag is always reset.
					_grid.IsCommitting = true;
					try
					{
						cvs.Refresh();
					}
					catch
					{
					}
					_grid.IsCommitting = false;
				}
			}

			// done with editor
			return true;
		}
		public FrameworkElement ActiveEditor
		{
			get { return _editor; }
		}
		public CellRange EditorRange
		{
			get { return _editRange; }
		}
		/// <summary>
		/// Cells are editable only when the grid, row and column are all writable and the column
		/// binding can write back (not OneTime or OneWay).
		/// </summary>
		public bool AllowEditing(int row, int col)
		{
			// grid is readonly? -> cancel edit
			if (_grid.IsReadOnly)
			{
				return false;
			}

			// if we are off range -> cancel edit
			if (row < 0 || col < 0 || row > _grid.Rows.Count - 1 || col > _grid.Columns.Count - 1)
			{
				return false;
			}

			// if either the row or the column is readonly -> cancel edit
			Column c = _grid.Columns[col];
			Row r = _grid.Rows[row];
			if (c.IsReadOnly || r.IsReadOnly)
			{
				return false;
			}

			// if the binding is read-only -> cancel edit
			var b = c.Binding;
			if (b != null)
			{
				if (b.Mode == BindingMode.OneTime || b.Mode == BindingMode.OneWay)
				{
					return false;
				}
			}

			// we're good
			return true;
		}

		// implementation
		private void ActivateEditor()
		{
			if (_editor != null)
			{
				// Focus goes to the first Control inside the editor, then to a nested TextBox
				// whose text is fully selected, so typing replaces it.
				var ctl = Util.Util.GetFirstChildOfType<Control>(_editor);
				if (ctl != null)
				{
					Util.Util.SetFocus(ctl);
					var tb = Util.Util.GetFirstChildOfType<TextBox>(ctl);
					if (tb != null)
					{
						Util.Util.SetFocus(tb);
						tb.SelectAll();
					}
				}
			}
		}
		/// <summary>
		/// Ends the cell edit and then the row-level item edit. Returns false only when a
		/// RowEditEnding handler cancels; a cell validation failure is passed to that event as
		/// Cancel = true.
		/// </summary>
		private bool CommitRowChanges(bool cancel)
		{
			CellRange rng = _editRange;

			// valid edit range? try to commit
			if (_grid.IsRangeValid(rng))
			{
				var e = new CellEditEventArgs(_grid.Cells, rng, _editor, cancel);
				if (!FinishEditing(cancel))
				{
					e.Cancel = true;
				}

				// notify listeners and handle cancel
				_grid.OnRowEditEnding(e);
				if (e.Cancel)
				{
					return false;
				}

				// mark end of editing
				_editRange = CellRange.Empty;

				// finish row editing
				var cv = _grid.CollectionView as System.ComponentModel.IEditableCollectionView;
				if (cv != null && cv.IsEditingItem)
				{
					//ignore CurrentChanged event during commiting changes.
					_grid.IsCommitting = true;

					// CancelEdit is used only when the view supports it; otherwise even a cancel
					// commits the item.
					if (cancel && cv.CanCancelEdit)
					{
						cv.CancelEdit();
					}
					else
					{
						cv.CommitEdit();
					}

					_grid.IsCommitting = false;
				}

				// notify listeners
				_grid.OnRowEditEnded(e);

				// validate
				if (_grid.CollectionView != null && _grid.ShowErrors)
				{
					// Column -1 spans the whole row, so cell and header error marks for the row
					// are redrawn.
					_grid.Cells.Invalidate(new CellRange(rng.Row, -1));
					_grid.RowHeaders.Invalidate(new CellRange(rng.Row, -1));
				}
			}

			// done
			return true;
		}

		// event handling
		void _grid_KeyDown(object sender, KeyEventArgs e)
		{
			// check that we have a valid selection
			CellRange sel = _grid.Selection;

			// handle keys
			switch (e.Key)
			{
				// F2: toggle editing
				case Key.F2:
					if (_grid.IsRangeValid(sel))
					{
						e.Handled = true;
						StartEditing(true, sel.Row, sel.Column);
					}
					break;

				// escape: cancel row edits
				case Key.Escape:
					if (_grid.IsRangeValid(_editRange))
					{
						e.Handled = true;
						var cv = _grid.CollectionView as System.ComponentModel.IEditableCollectionView;
						if (cv != null && cv.IsAddingNew)
						{
							// A new item being added is discarded entirely rather than having its
							// edits reverted.
							cv.CancelNew();
						}
						else
						{
							CommitRowChanges(true);
						}
					}
					break;

				// other keys: start editing if they were pressed over the grid
				default:
					// Typing over the grid itself (not inside an editor), without Ctrl, starts a
					// quick edit so the keystroke's text goes into the new editor.
					if (WantsInputKey(e) && ActiveEditor == null && e.OriginalSource == _grid && !Kbd.IsControlPressed())
					{
						_grid.StartEditing(false);
						TextBox tb = Util.Util.GetFirstChildOfType<TextBox>(_editor);
						if (tb != null)
						{
							Util.Util.SetFocus(tb);
							tb.SelectAll();
						}
						else if (e.Key == Key.Space)
						{
							var chk = Util.Util.GetFirstChildOfType<CheckBox>(_editor);
							if (chk != null)
							{
								// Space toggles a checkbox editor; a null (indeterminate) state
								// becomes checked.
								chk.IsChecked = !chk.IsChecked.HasValue || !chk.IsChecked.Value;
							}
						}
					}
					break;
			}
		}
		void _grid_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Enter:
					// Enter ends both the cell and the row edit on key up, after the editor has
					// seen key down.
					if (FinishEditing(false))
					{
						CommitRowChanges(false);

						// let the grid handle keys that came from the editor
						if (e.OriginalSource != _grid)
						{
							_grid.HandleKeyDown(e); 
						}
					}
					break;
			}
		}
		static bool WantsInputKey(KeyEventArgs e)
		{
			if (e.Key >= Key.A && e.Key <= Key.Z ||
				e.Key >= Key.D0 && e.Key <= Key.D9 || e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9 ||
				e.Key == Key.Space ||
				e.Key == Key.Multiply || e.Key == Key.Add || e.Key == Key.Subtract || e.Key == Key.Decimal ||
				e.Key == Key.Divide)
			{
				return true;
			}

			// Punctuation keys have no portable Key value, so they are matched by platform key
			// code.
			switch (e.PlatformKeyCode)
			{
				case 0xBA:
				case 0xBB:
				case 0xBC:
				case 0xBD:
				case 0xBE:
				case 0xBF:
				case 0xDB:
				case 0xDC:
				case 0xDD:
				case 0xDE:
					return true;
			}

			return false;
		}
		void _grid_DoubleClick(object sender, MouseButtonEventArgs e)
		{
			// get where this event occurred
			HitTestInfo ht = _grid.HitTest(e);

			// over a cell?
			if (ht.CellType == CellType.Cell)
			{
				// are we in edit mode?
				CellRange sel = _grid.Selection;
				CellRange rng = ht.CellRange;
				// Only a double-click on the currently selected cell enters full edit mode.
				if (rng.Row == sel.Row && ht.CellRange.Column == sel.Column)
				{
					e.Handled = true;
					StartEditing(true, sel.Row, sel.Column);
				}
			}
		}
		void _grid_LostFocus(object sender, RoutedEventArgs e)
		{
			// don't commit when focus is lost if keyboard input is routed to a child element (i.e. ActiveEditor).
			if (!Util.Util.ContainsFocus(_grid) && _grid.IsRangeValid(_editRange))
			{
				CommitRowChanges(false);
			}
		}
		void _grid_SelectionChanging(object sender, CellRangeEventArgs e)
		{
			// committing on row changes
			if (_grid.IsRangeValid(_editRange) && _editRange.Row != e.Row)
			{
				// Moving to another row commits the row; if a handler refuses, the selection
				// change is cancelled.
				if (!CommitRowChanges(false))
				{
					e.Cancel = true;
				}
			}
			// moving within a row, don't commit unless the current editor has focus (when ok editing within the editor)
			else if (_editor != null)
			{
				if (!FinishEditing(false))
				{
					e.Cancel = true;
				}
			}
		}
		void _editor_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.F2: // toggle in-place editing vs. navigation on/off
					e.Handled = true;
					// In full-edit mode arrow keys move the caret inside the editor instead of
					// moving between cells.
					_fullEdit = !_fullEdit;
					break;

				case Key.Enter:
					// Enter is marked handled so the key up handler on the grid does the commit.
					e.Handled = true;
					break;

				case Key.Tab:
					if (FinishEditing(false))
					{
						Util.Util.SetFocus(_grid);
						_grid.HandleKeyDown(e);
					}
					else
					{
						e.Handled = true;
					}
					break;

				case Key.Escape:
					if (FinishEditing(true))
					{
						e.Handled = true;
						Util.Util.SetFocus(_grid);
					}
					break;

				// movement key that could end up committing a change, need to treat similar to enter (finishing only).
				case Key.PageUp:
				case Key.PageDown:
				case Key.Up:
				case Key.Down:
				case Key.Left:
				case Key.Right:
				case Key.Home:
				case Key.End:
					// Handled even when not forwarded, so arrows in full-edit mode never reach the
					// grid twice.
					if (!_fullEdit && FinishEditing(false))
					{
						Util.Util.SetFocus(_grid);
						_grid.HandleKeyDown(e);
					}
					e.Handled = true;
					break;
			}
		}
		void _grid_TextInput(object sender, TextCompositionEventArgs e)
		{
		}
	}
}
