/*
 * Adds auto-complete and a pop-up list to a TextBox. Typed text is matched case-insensitively
 * against the ListBox items, and the matched item's text is written back with the completed tail
 * highlighted. The ListBox is shown in a lazily created Popup under the TextBox. Because text and
 * selection each update the other, the _updatingText and _updatingSelection flags mark changes
 * made by this code, so the matching handler skips one pass instead of looping. _keyDown links a
 * KeyDown to the TextChanged that follows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using C1.Util;
using System.Windows.Input;
using System.Collections;

namespace C1.Silverlight.FlexGrid
{
	internal class DropDownProvider
	{
		private TextBox _tb;
        private Popup _popup;
		private ListBox _lb;
		private bool _updatingText;
		private bool _updatingSelection;
        private static Brush _ddBrush = new SolidColorBrush(Color.FromArgb(255, 192, 192, 192));
        /// <summary>
        /// Starts true so the first text change is matched. KeyDown sets it for every key except
        /// Back and Delete, and TextChanged clears it, so deleting text never re-completes it.
        /// </summary>
        private bool _keyDown = true;

        #region constructors
		public DropDownProvider(TextBox tb)
		{
			IsEditable = true;
			MaxDropDownHeight = 150;
			_lb = new ListBox();
            _lb.BorderBrush = _ddBrush;
			_lb.IsTabStop = false;
			_lb.SelectionChanged += new SelectionChangedEventHandler(_lbSelChanged);
			_lb.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled);
			_tb = tb;
			tb.TextChanged += new TextChangedEventHandler(_tbTextChanged);
			tb.LostFocus += new RoutedEventHandler(_tbLostFocus);
			tb.KeyDown += new KeyEventHandler(_tbKeyDown);
		}
        #endregion

		#region public
		public ICollection DropDownItems
		{
			get
			{
				return _lb.Items;
			}
			set
			{
				_lb.ItemsSource = value;
			}
		}
		public int SelectedIndex
		{
			get
			{
				return _lb.SelectedIndex;
			}
			set
			{
				Select(value);
			}
		}
		public bool IsDroppedDown
		{
			get
			{
				return _popup != null && _popup.IsOpen;
			}
			// The event is raised only on a real state change; for example, opening with an empty
			// list leaves the popup closed and raises nothing.
			set
			{
				// Check if there is actually a change
				var oldIsDroppedDown = IsDroppedDown;

				// Change to Close takes effect right away
				if (IsDroppedDown == true && value == false)
				{
                    try
                    {
                        _tb.SelectAll();
                        CloseDropDown();
                    }
                    catch (Exception)
                    {
                    }
				}
				else if (value == true)
				{
					ShowDropDown();
				}

				// Raise the IsDroppedDownChanged event only if the value has changed
				if (oldIsDroppedDown != IsDroppedDown)
				{
					OnIsDroppedDownChanged(EventArgs.Empty);
				}
			}
		}

		//--------------------------------------------------
		//
		//  Public Events
		//
		//--------------------------------------------------
		#region Public Eventss
		/// <summary>
		///     The IsDroppedDownChanged event notifies listeners that the DropDownProvider's
		///     IsDroppedDown property is changed
		/// </summary>
		public event EventHandler IsDroppedDownChanged;
		/// <summary>
		///     Raises the IsDroppedDownChanged event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnIsDroppedDownChanged(EventArgs e)
		{
			if (IsDroppedDownChanged != null)
			{
				IsDroppedDownChanged(this, e);
			}
		}
		#endregion Public Events

		public double MaxDropDownHeight
		{
			get;
			set;
		}
		public bool IsEditable
		{
			get;
			set;
		}
		public ListBox ListBox
		{
			get
			{
				return _lb;
			}
		}
        #endregion

		#region events
		/// <summary>
		/// Selections made through Select have already updated the text and keep the list open.
		/// Only other changes, such as a click in the list, copy the item text and close the
		/// drop-down.
		/// </summary>
		private void _lbSelChanged(object sender, SelectionChangedEventArgs e)
		{
			// scroll into view
			if (_lb.SelectedItem != null)
			{
				_lb.ScrollIntoView(_lb.SelectedItem);
			}

			// update textbox
			if (_updatingSelection)
			{
				_updatingSelection = false;
				return;
			}
			if (_lb.SelectedItem != null)
			{
				SetText(_lb.SelectedItem.ToString());
				_tb.SelectAll();
			}
			IsDroppedDown = false;
		}
		/// <summary>
		/// Example with items "Apple" and "Banana": typing "ba" gives keylen 2 and index 1, so the
		/// text becomes "Banana" and "nana" is highlighted, letting the next keystroke overwrite
		/// the completion. A non-editable box with no match falls back to the current item (or item
		/// 0) with keylen 0, which highlights the whole text.
		/// </summary>
		private void _tbTextChanged(object sender, TextChangedEventArgs e)
		{
			if (_updatingText)
			{
				_updatingText = false;
				return;
			}

			if (_lb.Items.Count == 0)
			{
				return;
			}

			// doing keystroke pass
			bool keyDown = _keyDown;
			_keyDown = false;

			// check state
			if (IsEditable == true && keyDown == false)
			{
				return;
			}

			// look for match
			var keylen = _tb.Text.Length;
			var index = SearchItem();
			if (index < 0 && !IsEditable)
			{
				keylen = 0;
				if (_lb.Items.Count > 0)
				{
					index = Math.Max(0, _lb.SelectedIndex);
				}
				else
				{
					SetText(string.Empty);
				}
			}

			// select the match and highlight the completed part
			Select(index);
			if (index > -1)
			{
				_tb.Select(keylen, _tb.Text.Length - keylen);
			}
		}
		private void _tbKeyDown(object sender, KeyEventArgs e)
		{
			// doing keydown pass
			if (e.Key != Key.Back && e.Key != Key.Delete)
			{
				_keyDown = true;
			}

			// don't handle keys if the list is empty.
			if (_lb.Items.Count == 0)
			{
				return;
			}

			// handle keys
			switch (e.Key)
			{
				case Key.Up:
					// Wraps around: no selection goes to 0, and the first item goes to the last.
					Select(_lb.SelectedIndex < 0
						? 0
						: _lb.SelectedIndex > 0
							? _lb.SelectedIndex - 1
							: _lb.Items.Count - 1);
					e.Handled = true;
					break;

				case Key.Down:
					if (!IsDroppedDown)
					{
						// Ctrl+Down or Shift+Down opens a closed list instead of moving the
						// selection.
						if (Kbd.IsControlPressed() || Kbd.IsShiftPressed())
						{
							IsDroppedDown = true;
							e.Handled = true;
							break;
						}
					}
					Select(_lb.SelectedIndex < _lb.Items.Count - 1
						? _lb.SelectedIndex + 1
						: 0);
					e.Handled = true;
					break;

				case Key.Enter:
				case Key.Escape:
					// Moves the caret to the end, clearing the completion highlight. The key is
					// handled only when it closed the list; otherwise it still reaches the grid.
					_tb.Select(int.MaxValue, 0);
					if (IsDroppedDown)
					{
						IsDroppedDown = false;
						e.Handled = true;
					}
					break;
				case Key.Tab:
					IsDroppedDown = false;
					break;
			}
		}
		private void _tbLostFocus(object sender, EventArgs e)
		{
			// close the drop-down when the focus leaves the textbox
			if (IsDroppedDown && Util.Util.ContainsFocus(_tb) == false)
			{
				IsDroppedDown = false;
			}
		}
		private void DropDownProvider_SizeChanged(object sender, EventArgs e)
		{
			CloseDropDown();
		}
		#endregion events
		
		#region private
		private void ShowDropDown()
		{
			if (_lb.Items.Count == 0)
			{
				return;
			}
			// The root visual's SizeChanged closes the popup. The handler is attached only once,
			// when the popup is first created.
			var sizer = Util.Util.GetRootVisual(_tb) as FrameworkElement;
			if (sizer != null)
			{
				if (_popup == null)
				{
					_popup = new Popup();
					_popup.Child = _lb;
					sizer.SizeChanged += DropDownProvider_SizeChanged;
				}

				TextBox parent = _tb;
				// initialize dropdown
				_lb.SelectedItem = _tb.Text; // What should be the current
				_lb.FontFamily = _tb.FontFamily;
				_lb.FontSize = _tb.FontSize;
				_lb.MinWidth = parent.ActualWidth;
				_lb.MaxHeight = MaxDropDownHeight;
				// NaN lets the list size to its content after layout. The width is then widened to
				// at least the TextBox's and the popup is positioned again. If the first
				// positioning throws, the popup is not opened.
				_lb.Width = double.NaN;
				_lb.Foreground = _tb.Foreground;
				if (_tb.Background != null)
				{
					_lb.Background = _tb.Background;
				}
				// position it
				try
				{
					Util.Util.PositionPopup(_popup, parent);
				}
				catch
				{
					return;
				}

				// show dropdown
				_popup.IsOpen = true;
				_lb.UpdateLayout();

				// adjust size
				_lb.Width = Math.Max(_tb.ActualWidth, _lb.ActualWidth);

				// position it
				Util.Util.PositionPopup(_popup, parent);

				// scroll item into view
				if (_lb.SelectedItem != null)
				{
					_lb.ScrollIntoView(_lb.SelectedItem);
				}
			}
		}
		private void CloseDropDown()
		{
			if (_popup != null && _popup.IsOpen)
			{
				_popup.IsOpen = false;
                Util.Util.SetFocus(_tb);
			}
		}
		private int SearchItem()
		{
			// Scans from the current item and wraps. For example, with 3 items and 2 selected, the
			// order is 2, 0, 1. Empty text matches the current item.
			var sel = Math.Max(0, _lb.SelectedIndex);
			for (var ii = 0; ii < _lb.Items.Count; ii++)
			{
				var index = (sel + ii) % _lb.Items.Count;
				var item = _lb.Items[index].ToString();
				if (item.StartsWith(_tb.Text, StringComparison.OrdinalIgnoreCase))
				{
					return index;
				}
			}
			return -1;
		}
		/// <summary>
		/// An index of -1 clears the selection and leaves the text unchanged.
		/// </summary>
		private void Select(int index)
		{
			// mark where the selection comes from, and select item
			if (_lb.Items.Count > 0)
			{
				_updatingSelection = true;
				_lb.SelectedIndex = index;
				_updatingSelection = false;
			}

			// update textbox
			if (_lb.SelectedItem != null)
			{
				SetText(_lb.SelectedItem.ToString());
				_tb.SelectAll();
			}
		}
		private void SetText(string text)
		{
			// Assigning only on a change means the flag is set only when a TextChanged should
			// follow to clear it.
			if (_tb.Text != text)
			{
				_updatingText = true;
				_tb.Text = text;
			}
		}
		#endregion private
	}
}
