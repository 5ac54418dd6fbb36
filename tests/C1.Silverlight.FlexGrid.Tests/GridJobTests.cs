/*
 * Checks the flex grid's merging, keyboard, editing, mouse, hit testing, value conversion and
 * drop-down jobs, each on a fresh grid over Item objects built by NewGrid. Keys go through
 * Keyboard.Press to whatever has focus. Mouse events go to the captured element or the one under
 * the point. Each test therefore relies on the grid holding focus, and on GridTestState setting
 * culture and resetting modifiers, capture and focus around it. Coordinates are sums of the stated
 * geometry: 30 for the row header, 24 for the header row, then 80 per column and 24 per row.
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
using C1.Silverlight.FlexGrid;
using Xunit;

// focus, modifiers, mouse capture and the clipboard are process-wide
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace C1.Silverlight.FlexGrid.Tests
{
    /// <summary>The process-wide input state each grid test starts from and leaves behind: invariant culture, no
    /// modifiers, no mouse capture, focus on no grid.</summary>
    public abstract class GridTestState : IDisposable
    {
        /// <summary>
        /// Invariant culture keeps parsing and formatting of numbers and dates the same on every
        /// machine.
        /// </summary>
        protected GridTestState()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }
        /// <summary>
        /// xUnit calls Dispose after each test, so no modifier stays pressed into the next one.
        /// </summary>
        public void Dispose()
        {
            Keyboard.Modifiers = ModifierKeys.None;
            // A capture left behind would take every later mouse event, since the Mouse helper
            // sends to the captured element first.
            if (UIElement.MouseCaptured != null)
                UIElement.MouseCaptured.ReleaseMouseCapture();
            // focus leaves this test's grid for an element in no tree
            new Border().Focus();
        }
    }

    public class Item
    {
        public string Cat { get; set; }
        public string Name { get; set; }
        public int Qty { get; set; }
        public int Priority { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>The grid's jobs, driven as a host would: keys at the focused element, mouse at the element under
    /// the point. Geometry: row header 30 wide, header row 24 high, columns 80 wide, rows 24 high.</summary>
    public class GridJobTests : GridTestState
    {

        /// <summary>
        /// Binds TwoWay so that edits reach the Item objects. ItemsSource gets a new list holding
        /// the same items, so tests can read edits from their own list. Layout and focus come last,
        /// so hit tests find cells and key presses reach the grid.
        /// </summary>
        internal static C1FlexGrid NewGrid(IEnumerable<Item> items, params string[] columns)
        {
            var grid = new C1FlexGrid();
            foreach (var name in columns.Length > 0 ? columns : new[] { "Cat", "Name", "Qty" })
                grid.Columns.Add(new Column { Binding = new Binding(name) { Mode = BindingMode.TwoWay } });
            grid.ItemsSource = items.ToList();
            grid.UpdateLayout();
            grid.Focus();
            return grid;
        }
        /// <summary>
        /// Each string is Cat:Name and Qty is its index, so A:x becomes Cat A, Name x, Qty 0. A
        /// string without a colon throws.
        /// </summary>
        static List<Item> Items(params string[] catNames)
        {
            return catNames.Select((s, i) => new Item { Cat = s.Split(':')[0], Name = s.Split(':')[1], Qty = i }).ToList();
        }
        /// <summary>
        /// Modifiers are held only for this one press.
        /// </summary>
        static KeyEventArgs Key(Key key, ModifierKeys mods = ModifierKeys.None)
        {
            Keyboard.Modifiers = mods;
            var e = Keyboard.Press(key);
            Keyboard.Modifiers = ModifierKeys.None;
            return e;
        }
        /// <summary>
        /// Layout is updated first so hit testing sees current cells. A move gets plain
        /// MouseEventArgs, and a button event gets MouseButtonEventArgs.
        /// </summary>
        static void Mouse(C1FlexGrid grid, RoutedEvent evt, double x, double y, ModifierKeys mods = ModifierKeys.None)
        {
            grid.UpdateLayout();
            var target = UIElement.MouseCaptured ?? VisualTreeHelper.FindElementsInHostCoordinates(new Point(x, y), grid).FirstOrDefault() ?? grid;
            Keyboard.Modifiers = mods;
            target.RaiseEvent(evt, evt == UIElement.MouseMoveEvent ? new MouseEventArgs(new Point(x, y)) : new MouseButtonEventArgs(new Point(x, y)));
            Keyboard.Modifiers = ModifierKeys.None;
        }
        static void Click(C1FlexGrid grid, double x, double y, ModifierKeys mods = ModifierKeys.None)
        {
            Mouse(grid, UIElement.MouseLeftButtonDownEvent, x, y, mods);
            Mouse(grid, UIElement.MouseLeftButtonUpEvent, x, y, mods);
        }
        /// <summary>
        /// Sends a press, a 5-pixel move right, a move to the target and a release at the target.
        /// </summary>
        static void Drag(C1FlexGrid grid, double x, double y, double x2, double y2)
        {
            Mouse(grid, UIElement.MouseLeftButtonDownEvent, x, y);
            Mouse(grid, UIElement.MouseMoveEvent, x + 5, y);
            Mouse(grid, UIElement.MouseMoveEvent, x2, y2);
            Mouse(grid, UIElement.MouseLeftButtonUpEvent, x2, y2);
        }
        /// <summary>
        /// Returns the row order as names, for checking sorts.
        /// </summary>
        static string Names(C1FlexGrid grid)
        {
            return string.Join(",", grid.Rows.Select(r => ((Item)r.DataItem).Name));
        }

        [Fact]
        public void Merging_JoinsEqualCellsDownAColumnAcrossARowAndOverAGroupCaption()
        {
            // Column 0 merges the two A cells into rows 0 to 1, and row 2 merges across because
            // its Cat and Name are both B. A group row inserted at the top merges its caption over
            // all three columns and pushes the A cells down to rows 1 to 2.
            var grid = NewGrid(Items("A:x", "A:y", "B:B"));
            grid.Columns[0].AllowMerging = true;
            grid.Rows[2].AllowMerging = true;
            Assert.Equal(new CellRange(0, 0, 1, 0), grid.GetMergedRange(grid.Cells, new CellRange(1, 0)));
            Assert.Equal(new CellRange(2, 0, 2, 1), grid.GetMergedRange(grid.Cells, new CellRange(2, 1)));

            grid.Rows.Insert(0, new GroupRow());
            grid[0, 0] = "Group A";
            Assert.Equal(new CellRange(0, 0, 0, 2), grid.GetMergedRange(grid.Cells, new CellRange(0, 0)));
            Assert.Equal(new CellRange(1, 0, 2, 0), grid.GetMergedRange(grid.Cells, new CellRange(1, 0)));
        }

        [Fact]
        public void Keyboard_MovesSelectsCopiesAndPastes()
        {
            var grid = NewGrid(Items("A:a", "B:b", "C:c", "D:d", "E:e"));
            // Leaves room for the header and two rows, so PageDown and PageUp move two rows: from
            // (1, 0) down to (3, 0).
            grid.Height = 24 + 48;
            grid.UpdateLayout();
            Key(System.Windows.Input.Key.Down);
            Key(System.Windows.Input.Key.Right);
            Assert.Equal(new CellRange(1, 1), grid.Selection);
            Key(System.Windows.Input.Key.End);
            Assert.Equal(new CellRange(1, 2), grid.Selection);
            Key(System.Windows.Input.Key.Home);
            Key(System.Windows.Input.Key.PageDown);
            Assert.Equal(new CellRange(3, 0), grid.Selection);
            Key(System.Windows.Input.Key.PageUp);
            // Shift+Down from row 1 extends the selection to rows 1 and 2. Enter then moves to row
            // 3, and Tab to column 1.
            Key(System.Windows.Input.Key.Down, ModifierKeys.Shift);
            Assert.Equal(new CellRange(2, 0, 1, 0), grid.Selection);
            Key(System.Windows.Input.Key.Enter);
            Assert.Equal(new CellRange(3, 0), grid.Selection);
            Key(System.Windows.Input.Key.Tab);
            Assert.Equal(new CellRange(3, 1), grid.Selection);

            Key(System.Windows.Input.Key.A, ModifierKeys.Control);
            Assert.Equal(new CellRange(0, 0, 4, 2), grid.Selection);
            grid.Select(new CellRange(1, 0, 2, 1), false);
            // Copy is handled: it joins columns with tabs and rows with CRLF, with no trailing
            // newline. Pasting at (3, 0) writes that 2 by 2 block over rows 3 and 4.
            Assert.True(Key(System.Windows.Input.Key.C, ModifierKeys.Control).Handled);
            Assert.Equal("B\tb\r\nC\tc", Clipboard.GetText());
            grid.Select(3, 0);
            Key(System.Windows.Input.Key.V, ModifierKeys.Control);
            Assert.Equal("B,b,C,c", string.Join(",", grid[3, 0], grid[3, 1], grid[4, 0], grid[4, 1]));
        }

        [Fact]
        public void Editing_StartsCommitsAndCancels()
        {
            var items = Items("A:a", "B:b", "C:c");
            var grid = NewGrid(items);
            grid.Select(0, 1);
            // F2 opens a focused TextBox on the current text. Enter commits through the TwoWay
            // binding and moves to row 1.
            Key(System.Windows.Input.Key.F2);
            var tb = Assert.IsType<TextBox>(grid.ActiveEditor);
            Assert.Same(tb, FocusManager.GetFocusedElement());
            Assert.Equal("a", tb.Text);
            tb.Text = "new";
            Key(System.Windows.Input.Key.Enter);
            Assert.Null(grid.ActiveEditor);
            Assert.Equal("new", items[0].Name);
            Assert.Equal(new CellRange(1, 1), grid.Selection);

            // Typing a letter starts an edit. Escape drops it, keeps b and returns focus to the
            // grid.
            Key(System.Windows.Input.Key.Q);
            tb = Assert.IsType<TextBox>(grid.ActiveEditor);
            tb.Text = "typed";
            Key(System.Windows.Input.Key.Escape);
            Assert.Null(grid.ActiveEditor);
            Assert.Equal("b", items[1].Name);
            Assert.Same(grid, FocusManager.GetFocusedElement());
            // (150, 54) is column (150 - 30) / 80 = 1 and row (54 - 24) / 24 = 1. Clicking the
            // selected cell again opens the editor.
            Click(grid, 30 + 120, 24 + 30);
            Click(grid, 30 + 120, 24 + 30);
            Assert.IsType<TextBox>(grid.ActiveEditor);
            Key(System.Windows.Input.Key.Escape);

            // Cancelling CellEditEnding keeps the old value after Enter.
            grid.CellEditEnding += (s, e) => e.Cancel = true;
            Key(System.Windows.Input.Key.F2);
            ((TextBox)grid.ActiveEditor).Text = "refused";
            Key(System.Windows.Input.Key.Enter);
            Assert.Equal("b", items[1].Name);
        }

        [Fact]
        public void Mouse_SelectsSortsResizesAndMovesColumnsAndRows()
        {
            var grid = NewGrid(Items("A:c", "B:a", "C:b"));
            Click(grid, 30 + 120, 24 + 30);
            Assert.Equal(new CellRange(1, 1), grid.Selection);
            // (230, 84) lies in column 2, row 2, and Shift extends the selection from (1, 1).
            Click(grid, 30 + 200, 24 + 60, ModifierKeys.Shift);
            Assert.Equal(new CellRange(2, 2, 1, 1), grid.Selection);

            // A header click at y 12 sorts by Name, giving a,b,c. After a click on the Qty header
            // and a Ctrl-click on the Name header, the test expects no sort and the source order
            // c,a,b.
            Click(grid, 30 + 120, 12);
            Assert.Equal("a,b,c", Names(grid));
            Click(grid, 30 + 120 + 80, 12);
            Click(grid, 30 + 120, 12, ModifierKeys.Control);
            Assert.Empty(grid.CollectionView.SortDescriptions);
            Assert.Equal("c,a,b", Names(grid));

            // x 110 is the right edge of column 0, so dragging it 20 to the right makes the column
            // 100 wide.
            Drag(grid, 30 + 80, 12, 30 + 100, 12);
            Assert.Equal(100, grid.Columns[0].ActualWidth);

            // With widths 100, 80 and 80 the columns end at 130, 210 and 290, so dropping column 0
            // at x 270 puts Cat last.
            Drag(grid, 30 + 40, 12, 30 + 100 + 80 + 60, 12);
            Assert.Equal("Name,Qty,Cat", string.Join(",", grid.Columns.Select(c => c.BoundPropertyName)));

            // rows drag only in an unbound grid; the target row scrolls into the 48-high cell area
            grid = new C1FlexGrid { Height = 24 + 48, AllowDragging = AllowDragging.Rows };
            grid.Columns.Add(new Column());
            for (int i = 0; i < 4; i++)
                grid.Rows.Add(new Row());
            // The press lands on row 0's header and the drag moves to 60 below the header, past
            // the 48-high cell area. Row 2 is expected to scroll into view with its top between 0
            // and 24.
            Mouse(grid, UIElement.MouseLeftButtonDownEvent, 15, 24 + 12);
            Mouse(grid, UIElement.MouseMoveEvent, 15, 24 + 17);
            Mouse(grid, UIElement.MouseMoveEvent, 15, 24 + 60);
            Assert.InRange(grid.Cells.GetCellRect(2, 0).Y, 0, 48 - 24);
        }

        [Fact]
        public void HitTest_GivesPanelRowAndColumn()
        {
            var grid = NewGrid(Items("A:a", "B:b", "C:c"));
            Func<double, double, string> hit = (x, y) =>
            {
                var ht = grid.HitTest(new MouseEventArgs(new Point(x, y)));
                return ht.CellType + " " + ht.Row + " " + ht.Column;
            };
            // x 200 is column (200 - 30) / 80 = 2 and y 54 is row 1. The last point lies past
            // three columns and rows, giving None with -1.
            Assert.Equal("Cell 1 2", hit(30 + 170, 24 + 30));
            Assert.Equal("ColumnHeader 0 1", hit(30 + 90, 5));
            Assert.Equal("RowHeader 2 0", hit(5, 24 + 50));
            Assert.Equal("TopLeft 0 0", hit(5, 5));
            Assert.Equal("None -1 -1", hit(500, 500));

            grid.Height = 24 + 48;
            // Scrolled down one row, y 54 now hits row 2, and the cells panel's own HitTest
            // agrees.
            grid.ScrollPosition = new Point(0, -24);
            Assert.Equal("Cell 2 0", hit(30 + 10, 24 + 30));
            Assert.Equal("Cell 2 0", grid.Cells.HitTest(new MouseEventArgs(new Point(30 + 10, 24 + 30))) is var h ? h.CellType + " " + h.Row + " " + h.Column : null);
        }

        [Fact]
        public void ColumnValueConverter_ShowsTextWritesValuesAndRefusesUnknownText()
        {
            var items = new List<Item> { new Item { Priority = 1, Date = new DateTime(2024, 3, 5) } };
            var grid = NewGrid(items, "Priority", "Date");
            grid.Columns[0].Binding.Converter = new ColumnValueConverter(new Dictionary<int, string> { { 1, "High" }, { 2, "Medium" } });
            grid.Columns[1].Binding.Converter = new ColumnValueConverter();
            grid.Columns[1].Format = "dd/MM/yyyy";
            // The dictionary shows 1 as High, and the Date column formats day first, showing 5
            // March as 05/03/2024.
            Assert.Equal("High", grid.Cells.GetDataFormatted(0, 0));
            Assert.Equal("05/03/2024", grid.Cells.GetDataFormatted(0, 1));

            Key(System.Windows.Input.Key.F2);
            var combo = (C1FlexComboBox)((Border)grid.ActiveEditor).Child;
            // Lowercase medium is matched to Medium and writes 2.
            combo.Text = "medium";
            Key(System.Windows.Input.Key.Enter);
            Assert.Equal(2, items[0].Priority);

            grid.Select(0, 0);
            Key(System.Windows.Input.Key.F2);
            ((C1FlexComboBox)((Border)grid.ActiveEditor).Child).Text = "urgent";
            Key(System.Windows.Input.Key.Enter);
            Assert.NotNull(grid.ActiveEditor);
            Assert.Equal(2, items[0].Priority);
            Key(System.Windows.Input.Key.Escape);

            grid.Select(0, 1);
            Key(System.Windows.Input.Key.F2);
            ((TextBox)grid.ActiveEditor).Text = " 06/04/2024 ";
            Key(System.Windows.Input.Key.Enter);
            Assert.Equal(new DateTime(2024, 4, 6), items[0].Date);

            // With the second argument true, ConvertBack ignores case and returns the list's
            // spelling. Assert.Throws requires exactly Exception for unknown text.
            var list = new ColumnValueConverter(new[] { "High", "Low" }, true);
            Assert.Equal("High", list.ConvertBack("HIGH", typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Throws<Exception>(() => list.ConvertBack("x", typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void DropDown_CompletesTypingWrapsAndCloses()
        {
            var items = new List<Item> { new Item { Priority = 1 } };
            var grid = NewGrid(items, "Priority");
            grid.Columns[0].Binding.Converter = new ColumnValueConverter(new Dictionary<int, string> { { 1, "High" }, { 2, "Medium" }, { 3, "Low" } });
            Key(System.Windows.Input.Key.F2);
            var combo = (C1FlexComboBox)((Border)grid.ActiveEditor).Child;
            // L is pressed and its text input l is sent to the combo, which completes it to Low
            // with the added ow selected.
            Key(System.Windows.Input.Key.L);
            combo.RaiseEvent(UIElement.TextInputEvent, new TextCompositionEventArgs("l"));
            Assert.Equal("Low", combo.Text);
            Assert.Equal("ow", combo.SelectedText);
            // Down from the last entry wraps to High, and Up wraps back to Low.
            Key(System.Windows.Input.Key.Down);
            Assert.Equal("High", combo.Text);
            Key(System.Windows.Input.Key.Up);
            Assert.Equal("Low", combo.Text);

            // Ctrl+Down opens the list. Escape closes only the list and keeps the same editor,
            // while Enter closes it and commits Low as 3.
            Key(System.Windows.Input.Key.Down, ModifierKeys.Control);
            Assert.True(combo.IsDroppedDown);
            Key(System.Windows.Input.Key.Escape);
            Assert.False(combo.IsDroppedDown);
            Assert.Same(combo, ((Border)grid.ActiveEditor).Child);
            Key(System.Windows.Input.Key.Down, ModifierKeys.Control);
            Key(System.Windows.Input.Key.Enter);
            Assert.False(combo.IsDroppedDown);
            Assert.Equal(3, items[0].Priority);
        }
    }
}
