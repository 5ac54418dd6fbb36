/*
 * Each column binds by name to the Trade property of the same name, so columns 0, 1 and 2 hold
 * Desk, Symbol and Qty throughout. Print and the key loop read cells back as formatted text
 * through grid.Cells, so they show the grid's current row order rather than the list's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight.FlexGrid;

namespace FlexGrid.Example
{
    public class Trade
    {
        public string Desk { get; set; }
        public string Symbol { get; set; }
        public int Qty { get; set; }
    }

    /// <summary>
    /// Fills a grid with a few rows, merges the Desk column, sorts by a click on the Symbol header and moves the
    /// selection by keys, printing what the grid shows after each step.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var grid = new C1FlexGrid();
            foreach (var name in new[] { "Desk", "Symbol", "Qty" })
                grid.Columns.Add(new Column { Binding = new Binding(name) { Mode = BindingMode.TwoWay } });
            grid.ItemsSource = new List<Trade>
            {
                new Trade { Desk = "Equities", Symbol = "MSFT", Qty = 100 },
                new Trade { Desk = "Equities", Symbol = "AAPL", Qty = 250 },
                new Trade { Desk = "Bonds", Symbol = "T10Y", Qty = 5 },
                new Trade { Desk = "Bonds", Symbol = "BUND", Qty = 8 },
            };
            grid.UpdateLayout();
            grid.Focus();
            Print(grid, "filled");

            // Merging is switched on for Desk alone; Distinct drops repeated ranges, so rows that
            // share one merged range print once.
            grid.Columns[0].AllowMerging = true;
            Console.WriteLine("merged Desk: " + string.Join(" ", Enumerable.Range(0, grid.Rows.Count)
                .Select(r => grid.GetMergedRange(grid.Cells, new CellRange(r, 0)))
                .Distinct().Select(m => string.Format("rows {0}-{1}", m.TopRow, m.BottomRow))));

            // a click on the Symbol header (row header 30 px, columns 80 px, header row 24 px)
            var header = new Point(30 + 80 + 40, 12);
            // Updated again so the hit test below resolves the point against current element
            // positions.
            grid.UpdateLayout();
            // The first element found under the point takes the press.
            var target = VisualTreeHelper.FindElementsInHostCoordinates(header, grid).First();
            // The release goes to the element that captured the mouse on press, else to the press
            // target, as in a real click.
            target.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(header));
            (UIElement.MouseCaptured ?? target).RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(header));
            Print(grid, "sorted by a click on the Symbol header");

            // Each key's effect is printed at once, from the row and column the selection holds
            // after it.
            foreach (var key in new[] { Key.Down, Key.Down, Key.Right, Key.End })
            {
                Keyboard.Press(key);
                var sel = grid.Selection;
                Console.WriteLine("key {0,-5} -> row {1}, column {2}: {3}", key, sel.Row, sel.Column, grid.Cells.GetDataFormatted(sel.Row, sel.Column));
            }
        }

        /// <summary>
        /// Prints the headers, then each row's formatted cells padded to 8 characters; a cell whose
        /// formatted value is not a string fails the cast.
        /// </summary>
        static void Print(C1FlexGrid grid, string title)
        {
            Console.WriteLine(title + ":");
            Console.WriteLine("  " + string.Join(" | ", grid.Columns.Select(c => c.Header.PadRight(8))));
            for (int r = 0; r < grid.Rows.Count; r++)
                Console.WriteLine("  " + string.Join(" | ", Enumerable.Range(0, grid.Columns.Count).Select(c => ((string)grid.Cells.GetDataFormatted(r, c)).PadRight(8))));
        }
    }
}
