/*
 * Checks the grid's editing and navigation rules on grids built from EditableItem rows. NewGrid
 * makes one row per name, Edit starts an editor with a key press and then sets its text, and Click
 * hit-tests a point and raises a left button down and then an up. Each test drives the grid only
 * through these helpers and the keyboard, then checks the selection, the active editor, the item
 * values and the view's current edit item. Row-level undo rests on EditableItem, whose CancelEdit
 * brings back the Name saved when the row edit began.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Xunit;

namespace C1.Silverlight.FlexGrid.Tests
{
    /// <summary>
    /// Lets a row edit be undone through the view: BeginEdit saves Name, CancelEdit puts it back
    /// and EndEdit keeps the new value. Only Name is saved, so changes to other properties survive
    /// a cancel.
    /// </summary>
    public class EditableItem : Item, IEditableObject
    {
        string _saved;
        public void BeginEdit() { _saved = Name; }
        public void CancelEdit() { Name = _saved; }
        public void EndEdit() { }
    }

    /// <summary>Rules the jobs rest on: a click in the editor keeps the edit, row commits on row change and their veto,
    /// a refused value within a row, row cancel through the view, Tab at the end, and cancelled sorting or column drags.</summary>
    public class GridRuleTests : GridTestState
    {

        static C1FlexGrid NewGrid(params string[] names)
        {
            // Row i gets Cat "c" plus i and Qty i, so the Cat column reads c0, c1 and so on in row
            // order while the names fill the Name column, which the tests reach as column 1.
            return GridJobTests.NewGrid(names.Select((n, i) => new EditableItem { Cat = "c" + i, Name = n, Qty = i }));
        }
        static void Click(C1FlexGrid grid, double x, double y)
        {
            // Layout is brought up to date first so the hit test sees any editor that has just
            // opened.
            grid.UpdateLayout();
            var target = VisualTreeHelper.FindElementsInHostCoordinates(new Point(x, y), grid).First();
            target.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(x, y)));
            (UIElement.MouseCaptured ?? target).RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(x, y)));
        }
        static void Edit(C1FlexGrid grid, string text)
        {
            // The key press opens the editor on the selected cell, and the cast assumes it is a
            // TextBox; its text is then replaced directly rather than typed.
            Keyboard.Press(Key.Q);
            ((TextBox)grid.ActiveEditor).Text = text;
        }

        [Fact]
        public void ClickInTheEditorKeepsTheEdit_AnotherRowCommitsIt_UnlessRowEditEndingCancels()
        {
            var grid = NewGrid("a", "b", "c");
            var items = ((List<Item>)grid.ItemsSource).Cast<EditableItem>().ToList();
            grid.Select(0, 1);
            Edit(grid, "a2");
            // The first click falls on the cell being edited, so focus stays in the editor and the
            // edit goes on.
            Click(grid, 30 + 120, 24 + 10);
            Assert.Same(grid.ActiveEditor, FocusManager.GetFocusedElement());
            // Clicking in row 2 leaves row 0, which commits the row: the item takes the new Name,
            // the editor closes, the selection moves to (2, 1) and the view has no edit item left.
            Click(grid, 30 + 120, 24 + 60);
            Assert.Equal("a2", items[0].Name);
            Assert.Null(grid.ActiveEditor);
            Assert.Equal(new CellRange(2, 1), grid.Selection);
            Assert.Null(((IEditableCollectionView)grid.CollectionView).CurrentEditItem);

            // From here every RowEditEnding is vetoed, so pressing Up while row 2 is edited keeps
            // the selection on row 2 and the item still open in the view.
            grid.RowEditEnding += (s, e) => e.Cancel = true;
            Edit(grid, "c2");
            Keyboard.Press(Key.Up);
            Assert.Equal(new CellRange(2, 1), grid.Selection);
            Assert.Same(items[2], ((IEditableCollectionView)grid.CollectionView).CurrentEditItem);
        }

        [Fact]
        public void ValueTheBindingRefuses_KeepsTheEditorAndTheCellOnAClickInTheRow()
        {
            var grid = NewGrid("a");
            grid.Select(0, 2);
            Edit(grid, "x");
            // The click stays in the same row, and because the binding refuses "x", the selection
            // stays on column 2 and the editor keeps its text.
            Click(grid, 30 + 120, 24 + 10);
            Assert.Equal(new CellRange(0, 2), grid.Selection);
            Assert.Equal("x", ((TextBox)grid.ActiveEditor).Text);
        }

        [Fact]
        public void EscapeOnTheGrid_CancelsTheWholeRowThroughTheView()
        {
            var grid = NewGrid("a", "b");
            var items = ((List<Item>)grid.ItemsSource).Cast<EditableItem>().ToList();
            grid.Select(0, 1);
            Edit(grid, "a2");
            // Moving right stays inside the row: the cell value reaches the item but the row edit
            // stays open, which is why the Escape below can still undo it.
            Keyboard.Press(Key.Right);
            Assert.Equal("a2", items[0].Name);
            Assert.Equal(new CellRange(0, 2), grid.Selection);
            // Escape cancels the row through the view, and EditableItem.CancelEdit brings back the
            // Name saved at the start of the row edit.
            Assert.True(Keyboard.Press(Key.Escape).Handled);
            Assert.Equal("a", items[0].Name);
        }

        [Fact]
        public void Tab_WrapsRows_AndMoveAcrossOutLeavesTheLastCellUnhandled()
        {
            var grid = NewGrid("a", "b");
            grid.Select(0, 2);
            // Tab on the last column of row 0 wraps to the first column of row 1.
            Keyboard.Press(Key.Tab);
            Assert.Equal(new CellRange(1, 0), grid.Selection);
            grid.KeyActionTab = KeyAction.MoveAcrossOut;
            grid.Select(1, 2);
            // With MoveAcrossOut, Tab on the last cell of the last row is left unhandled and the
            // selection does not move.
            Assert.False(Keyboard.Press(Key.Tab).Handled);
            Assert.Equal(new CellRange(1, 2), grid.Selection);
        }

        [Fact]
        public void CancelledSortingAndColumnDrag_LeaveTheGridAsItWas()
        {
            var grid = NewGrid("b", "a");
            grid.SortingColumn += (s, e) => e.Cancel = true;
            grid.DraggingColumn += (s, e) => e.Cancel = true;
            // A header click that would sort by column 1 is vetoed, so row 0 still holds "b".
            Click(grid, 30 + 120, 12);
            Assert.Equal("b", grid[0, 1]);

            grid.UpdateLayout();
            var header = VisualTreeHelper.FindElementsInHostCoordinates(new Point(70, 12), grid).First();
            header.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(70, 12)));
            // Moves go to the element holding capture, as a real drag would; a small step comes
            // first, then the jump to x 250. DraggingColumn vetoes the drag, so Cat stays the
            // first column.
            foreach (var x in new[] { 75.0, 250.0 })
                UIElement.MouseCaptured.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(x, 12)));
            UIElement.MouseCaptured.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(250, 12)));
            Assert.Equal("Cat", grid.Columns[0].BoundPropertyName);
        }
    }
}
