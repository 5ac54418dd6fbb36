/*
 * Attaches behaviours, grid columns, summary rows and tree helpers to hand-built controls and
 * checks how they react to raised events, with no back end. KeyBehavior reads hotkeys from static
 * User templates and Keyboard.Modifiers, while a MenuManager.MenuOpened handler records which menu
 * ids open. The drag test lays out a ListBox to get item positions, and the summary test reads the
 * text blocks the summary row presents. The constructor creates an App, clears the modifiers and
 * empties the excluded-menu list before each test. Tests remove their event handlers and undo some
 * settings in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Markup;
using System.Windows.Media;
using C1.Silverlight.DataGrid;
using C1.Silverlight.Docking;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>004's behaviours, grid pieces and tree helpers, attached as the application attaches them.</summary>
    public class UiBehaviorTests
    {
        public UiBehaviorTests()
        {
            // Creating an App sets Application.Current, whose RootVisual later tests assign.
            new IxtaVel.App();
            Keyboard.Modifiers = ModifierKeys.None;
            // No menu is excluded until a test loads the menus (another test's load may have left some).
            MenuManager.lstMenuTobeExcluded = new List<string>();
        }

        /// <summary>
        /// Raises only KeyDown, with no KeyUp, and returns the event args so the caller can read
        /// Handled.
        /// </summary>
        static KeyEventArgs KeyDown(UIElement element, Key key)
        {
            var e = new KeyEventArgs(key);
            element.RaiseEvent(UIElement.KeyDownEvent, e);
            return e;
        }

        [Fact]
        public void KeyBehaviorOpensHotkeyMenusPressesTheDefaultButtonAndRedocksOnEscape()
        {
            var opened = new List<string>();
            MenuManager.MenuOpenedHandler onOpened = id => opened.Add(id);
            MenuManager.MenuOpened += onOpened;
            try
            {
                var submit = new Button() { Name = "btnSubmit" };
                var form = new Grid();
                form.Children.Add(submit);
                var keys = new KeyBehavior() { DefaultButtonName = "btnSubmit" };
                Interaction.GetBehaviors(form).Add(keys);
                // Console unlocked and no selected template, so the system template alone supplies
                // the hotkeys. Each hotkey is keyed as the key name and modifier.
                User.IsConsoleInLockedState = false;
                User.SystemHotkeyTemplate = new Dictionary<string, string> { { "F2,Control", "201" }, { "F4,Control", "242" } };
                User.SelectedHotkeyTemplate = null;

                Keyboard.Modifiers = ModifierKeys.Control;
                // A press goes down and up, and opens the menu once.
                Assert.True(Keyboard.Press(Key.F2, form).Handled);
                // F12 has no hotkey entry, so the press is left unhandled.
                Assert.False(KeyDown(form, Key.F12).Handled);
                KeyDown(form, Key.F4);
                // 242 opens as an allied page through a script call that carries the menu id as
                // its fourth argument, and it is still recorded as opened.
                var allied = System.Windows.Browser.HtmlPage.Window.Calls.Last();
                Assert.Equal("InvokeAlliedMenus", allied.Function);
                Assert.Equal("242", allied.Arguments[3]);
                // A selected template takes over from the system one. F2 then opens nothing and F3
                // opens 204, which is why the list ends 201, 242, 204.
                User.SelectedHotkeyTemplate = new Dictionary<string, string> { { "F3,Control", "204" } };
                KeyDown(form, Key.F2);
                KeyDown(form, Key.F3);
                Assert.Equal(new[] { "201", "242", "204" }, opened);

                Keyboard.Modifiers = ModifierKeys.None;
                int clicks = 0;
                submit.Click += (s, e) => clicks++;
                // Enter with no modifier clicks the button named by DefaultButtonName exactly once
                // and marks the key handled.
                Assert.True(KeyDown(form, Key.Enter).Handled);
                Assert.Equal(1, clicks);

                var pane = new MELBERENDockTabControl();
                pane.DockMode = DockMode.Floating;
                // Escape on a floating pane docks it again and marks the key handled.
                Assert.True(KeyDown(pane, Key.Escape).Handled);
                Assert.Equal(DockMode.Docked, pane.DockMode);
            }
            finally
            {
                MenuManager.MenuOpened -= onOpened;
                User.SelectedHotkeyTemplate = null;
            }
        }

        [Fact]
        public void AnAlliedPageHotkeyInAScreenInsideAPaneOpensThePageOnce()
        {
            var opened = new List<string>();
            MenuManager.MenuOpenedHandler onOpened = id => opened.Add(id);
            MenuManager.MenuOpened += onOpened;
            try
            {
                // The screen has its own KeyBehavior and the pane it sits in another.
                var screen = new Grid();
                Interaction.GetBehaviors(screen).Add(new KeyBehavior());
                new MELBERENDockTabControl().Items.Add(new MELBERENDockTabItem() { Content = screen });
                User.IsConsoleInLockedState = false;
                User.SystemHotkeyTemplate = new Dictionary<string, string> { { "F4,Control", "242" } };
                User.SelectedHotkeyTemplate = null;

                Keyboard.Modifiers = ModifierKeys.Control;
                // The key is handled, and 242 is recorded once even though both the screen and its
                // pane hold behaviours.
                Assert.True(KeyDown(screen, Key.F4).Handled);
                Assert.Equal(new[] { "242" }, opened);
            }
            finally
            {
                MenuManager.MenuOpened -= onOpened;
            }
        }

        [Fact]
        public void AMenuExcludedAtLoadOpensNeitherByItsHotkeyNorByItsId()
        {
            var opened = new List<string>();
            MenuManager.MenuOpenedHandler onOpened = id => opened.Add(id);
            // Both settings are static configuration read elsewhere, so they are saved here and
            // restored in finally.
            string sor = ConfigManager.CONST_SOR_ALLOWED, backOffice = ConfigManager.LICENSING_BACKOFFICE_STATUS;
            MenuManager.MenuOpened += onOpened;
            try
            {
                ConfigManager.CONST_SOR_ALLOWED = ConfigManager.LICENSING_BACKOFFICE_STATUS = "OFF";
                User.FullControl = true;
                // The load builds the excluded menus from the two OFF settings, replacing the
                // empty list the constructor set.
                MenuManager.LoadMenus();
                var form = new Grid();
                Interaction.GetBehaviors(form).Add(new KeyBehavior());
                User.IsConsoleInLockedState = false;
                User.SystemHotkeyTemplate = new Dictionary<string, string> { { "F5,Control", "246" } };
                User.SelectedHotkeyTemplate = null;

                // SOR off hides 246 (its hotkey goes through HandleSOR), the refused back-office licence 231.
                Keyboard.Modifiers = ModifierKeys.Control;
                KeyDown(form, Key.F5);
                MenuManager.InvokeMenu("231", null);
                Assert.Empty(opened);
            }
            finally
            {
                MenuManager.MenuOpened -= onOpened;
                ConfigManager.CONST_SOR_ALLOWED = sor;
                ConfigManager.LICENSING_BACKOFFICE_STATUS = backOffice;
            }
        }

        [Fact]
        public void DraggingAListItemOntoAnotherReportsSourceAndDropIndex()
        {
            // With 20-pixel rows, the press at y 5 falls on NSE (index 0) and the release at y 45
            // on MCX, the third row. The behaviour reports that drop as index 3.
            var rows = new Style(typeof(ListBoxItem));
            rows.Setters.Add(new Setter(FrameworkElement.HeightProperty, 20.0));
            var list = new ListBox() { ItemContainerStyle = rows, ItemsSource = new[] { "NSE", "BSE", "MCX" } };
            var page = new Grid();
            page.Children.Add(list);
            var drag = new ListBoxDragDropBehavior();
            Interaction.GetBehaviors(list).Add(drag);
            ItemDroppedEventArgs dropped = null;
            drag.OnItemDropped += (s, e) => dropped = e;
            // The list must sit in the RootVisual and be laid out: the drag item is added to the
            // page, and the positions come from layout.
            Application.Current.RootVisual = page;
            page.Measure(new Size(200, 300));
            page.Arrange(new Rect(0, 0, 200, 300));

            // Pressing adds one DragItem to the page. Releasing on that item ends the drag,
            // reports the drop and removes the item.
            list.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(10, 5)));
            var dragItem = page.Children.OfType<DragItem>().Single();
            dragItem.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(10, 45)));

            Assert.Equal(0, dropped.SourceIndex);
            Assert.Equal(3, dropped.DropIndex);
            Assert.Equal("MCX", dropped.DropItem.Content);
            Assert.DoesNotContain(dragItem, page.Children);
        }

        public class Holding
        {
            public string Symbol { get; set; }
            public double Qty { get; set; }
            public decimal TotalValue { get; set; }
            public double InvestmentCost { get; set; }
            public double CurrentMarketValue { get; set; }
            public double Unrealized { get; set; }
            public double PercentUnrealized { get; set; }
        }

        /// <summary>
        /// Invariant culture keeps bound numbers formatted the same on any machine.
        /// </summary>
        static Binding Bound(string path) { return new Binding(path) { ConverterCulture = CultureInfo.InvariantCulture }; }

        [Fact]
        public void SummaryRowShowsSumsInTheirFormatsAndColoursBySign()
        {
            var grid = new C1DataGrid();
            var symbol = new DataGridBoundColumn() { Name = "Symbol", Binding = Bound("Symbol") };
            var qty = new DataGridCustomNumericColumn() { Name = "Qty", Binding = Bound("Qty"), HorizontalAlignment = HorizontalAlignment.Right };
            var value = new DataGridNumericColumn() { Name = "TotalValue", Binding = Bound("TotalValue") };
            var pnl = new DataGridTemplateColumn()
            {
                CellTemplate = (DataTemplate)XamlReader.Load(@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
                    <StackPanel><TextBlock Text=""{Binding Unrealized}""/><TextBlock x:Name=""perUnrealized"" Text=""{Binding PercentUnrealized}""/></StackPanel></DataTemplate>")
            };
            foreach (var c in new DataGridColumn[] { symbol, qty, value, pnl })
                grid.Columns.Add(c);
            grid.ItemsSource = new[]
            {
                new Holding { Symbol = "INFY", Qty = 10, TotalValue = 1234567.8m, InvestmentCost = 1000, CurrentMarketValue = 1100, Unrealized = 100 },
                new Holding { Symbol = "TCS", Qty = 5, TotalValue = -1500000m, InvestmentCost = 1000, CurrentMarketValue = 800, Unrealized = -200 },
            };

            var sum = new DataGridSummaryRow();
            sum.Summaries[symbol] = new DisplayHeading() { HeaderTitle = "Total" };
            sum.Summaries[qty] = new ComputeQuantity();
            sum.Summaries[value] = new ComputeValue();
            sum.Summaries[pnl] = new ComputeMutiValue();
            grid.Rows.Add(sum);

            Func<DataGridColumn, TextBlock> text = c => (TextBlock)sum.Presenter[c].Content;
            Assert.Equal("Total", text(symbol).Text);
            // Qty sums to 10 + 5 = 15, shown without decimals.
            Assert.Equal("15", text(qty).Text);
            // TotalValue sums to 1,234,567.8 - 1,500,000 = -265,432.2, shown with grouping and two
            // decimals. The negative sum is red, while the positive Qty sum is green.
            Assert.Equal("-265,432.20", text(value).Text);
            Assert.Equal(Color.FromArgb(255, 255, 18, 18), ((SolidColorBrush)text(value).Foreground).Color);
            Assert.Equal(Color.FromArgb(255, 139, 224, 56), ((SolidColorBrush)text(qty).Foreground).Color);
            var lines = ((StackPanel)sum.Presenter[pnl].Content).Children.Cast<TextBlock>().Select(t => t.Text);
            // Unrealized sums to 100 - 200 = -100.00. PercentUnrealized is never set on the rows,
            // so the -5.00% is computed from the other fields rather than summed.
            Assert.Equal(new[] { "-100.00", "-5.00%" }, lines);

            // Rows[1] is the second holding. Its cell shows 5 and keeps the column's right
            // alignment.
            var cell = (TextBlock)grid.Rows[1].Presenter[qty].Content;
            Assert.Equal("5", cell.Text);
            Assert.Equal(HorizontalAlignment.Right, cell.HorizontalAlignment);
        }

        [Fact]
        public void FocusTreeHelpersAndThemeWorkOnTheLiveTree()
        {
            var page = new FTUserControl();
            var inner = new Grid();
            var box = new TextBox();
            inner.Children.Add(box);
            page.Content = inner;
            // The check runs downward only: the box is in the page's tree, but the page is not in
            // the box's.
            Assert.True(ControlVisualTreeHelper.IsInControlTree(page, box));
            Assert.False(ControlVisualTreeHelper.IsInControlTree(box, page));
            // Only the TextBox is found: the page itself is left out although it is a Control, and
            // the Grid is not a Control.
            Assert.Equal(new FrameworkElement[] { box }, ControlVisualTreeHelper.FindDownInTree(page, typeof(Control)));

            page.DefaultFocusElement = box;
            UIManager.UIEntityList.Clear();
            var tab = new ContentControl() { Content = page };
            UIManager.UIEntityList.Add(new UIEntity() { MenuId = "201", UIContainer = new MELBERENDockTabControl(), UIControl = tab });
            // Focus is put on another button first, so the focus on the box afterwards comes from
            // placing the tab that holds the page into the root.
            new Button().Focus();
            var root = new Grid();
            root.Children.Add(tab);
            Application.Current.RootVisual = root;
            Assert.Same(box, FocusManager.GetFocusedElement());
            // Cleared again so the shared UI list does not carry this entry into other tests.
            UIManager.UIEntityList.Clear();
            root.Measure(new Size(100, 100));
            root.Arrange(new Rect(0, 0, 100, 100));
            // The point is relative to the root that raised the event and is mapped into the box's
            // coordinates. The box is laid out at the root's origin, so 30, 40 comes out
            // unchanged.
            var point = new GlobalCursorPoint(new MouseEventArgs(new Point(30, 40)) { OriginalSource = root });
            Assert.Equal(new Point(30, 40), point.GetPoint(box));

            var theme = new ThemeManager();
            // Every public property of a new ThemeManager must be non-null; a failing property's
            // name becomes the assert message.
            foreach (var p in typeof(ThemeManager).GetProperties())
                Assert.True(p.GetValue(theme) != null, p.Name);
        }
    }
}
