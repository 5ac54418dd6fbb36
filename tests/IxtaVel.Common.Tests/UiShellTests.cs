using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight;
using C1.Silverlight.Docking;
using IxtaVel.Common.ChildWindow;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Screens opened into the running App's dock shell, and the shell's panes.</summary>
    [Collection("Svc")]
    public class UiShellTests
    {
        readonly IxtaVel.App app;

        public UiShellTests(SvcServer server)
        {
            // Pumped until the start is done (login up), so that none of its calls runs on into the next test.
            app = UiAppTests.Start(server, UiAppTests.Params("RAVI", "1002"), UiAppTests.LoginUp);
            ConfigManager.VERSION_IS_SP16B = "OFF";
        }

        static Menu Screen(string id, string container, bool modal = false)
        {
            return new Menu() { MenuId = id, MenuHeader = "Screen " + id, UIContainerId = container, IsModal = modal, MenuWidth = 300, MenuHeight = 200, IsVisible = true };
        }

        /// <summary>Chooses the menu as the user does: MenuManager.InvokeMenu, whose product menu manager makes the screen.</summary>
        static UIEntity Open(Menu menu)
        {
            MenuManager.InvokeMenu(menu.MenuId, null, menu);
            return UIManager.GetUIEntity(menu.MenuId);
        }

        [Fact]
        public void ChosenMenuDocksItsScreenInItsPaneOnceAndAModalOneShowsItsWindow()
        {
            try
            {
                MenuManager.InvokeMenu("206", null);
                UIEntity stock = UIManager.GetUIEntity("206");
                var tab = (MELBERENDockTabItem)stock.UIControl;
                Assert.Same(UIManager.GetUIContainer("103"), stock.UIContainer);
                Assert.Contains(stock.UIContainer, UIManager.UIMainContainer.Items);
                Assert.Same(tab, Assert.Single(stock.UIContainer.Items));
                Assert.Equal("Stock Watch", tab.Header);
                Assert.IsType<FTUserControl>(tab.Content);
                MenuManager.InvokeMenu("206", null);
                Assert.Same(stock, Assert.Single(UIManager.UIEntityList));

                MenuManager.InvokeMenu("240", null);
                var window = Assert.IsType<C1Window>(UIManager.GetUIEntity("240").UIControl);
                Assert.True(window.IsOpen);
                Assert.Equal("Payment Gateway", window.Header);
                Assert.IsType<FTUserControl>(window.Content);
            }
            finally
            {
                UiAppTests.Stop(app);
            }
        }

        [Fact]
        public void ScreensTakeFocusInOrderAndCloseIntoTheNext()
        {
            try
            {
                UIEntity watch = Open(Screen("201", "Left"));
                UIEntity book = Open(Screen("204", "Right"));
                Assert.Equal(new[] { "201", "204" }, app.OpenMenuIds);
                Assert.Equal(new[] { book, watch }, UIManager.UIEntityList);
                Assert.Equal(2, UIManager.UIMainContainer.Items.Count);
                Assert.Same(book.UIControl.Content, FocusManager.GetFocusedElement());

                UIManager.ManageFocus(watch);
                UIManager.SetFocus();
                Assert.Equal(new[] { watch, book }, UIManager.UIEntityList);
                Assert.Same(watch.UIControl.Content, FocusManager.GetFocusedElement());

                UIManager.RemoveUIEntity((MELBERENDockTabItem)watch.UIControl);
                Assert.Equal(new[] { "204" }, app.OpenMenuIds);
                Assert.Same(book.UIControl.Content, FocusManager.GetFocusedElement());

                UIManager.UIMainContainer.RaiseUnloaded();
                Assert.Empty(UIManager.UIEntityList);
                Assert.Empty(UIManager.UIMainContainer.Items);
                Assert.Empty(app.OpenMenuIds);

                var next = new UserControl();
                UINavigator.Navigate(next);
                Assert.Same(next, ((Grid)app.RootVisual).Children.Single());
            }
            finally
            {
                UiAppTests.Stop(app);
            }
        }

        static Button Part(MELBERENDockTabControl pane, string name)
        {
            return (Button)((FrameworkElement)VisualTreeHelper.GetChild(pane, 0)).FindName(name);
        }

        static ConfirmationWindow Prompt()
        {
            return (ConfirmationWindow)FocusManager.GetFocusedElement();
        }

        [Fact]
        public void PaneButtonsMoveTheDockModeAndCloseAsksWhenSeveralTabsAreOpen()
        {
            try
            {
                UIEntity watch = Open(Screen("201", "Left"));
                var pane = watch.UIContainer;
                UiControlTests.Click(Part(pane, "Minimize"));
                Assert.Equal(DockMode.Sliding, pane.DockMode);
                Assert.Equal(Dock.Left, ((C1DockTabControl)pane).Dock);
                var tab = (MELBERENDockTabItem)watch.UIControl;
                tab.IsSelected = false;
                tab.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs());
                Assert.True(tab.IsSelected);
                Assert.True(pane.IsSlideOpen);

                UiControlTests.Click(Part(pane, "Dock"));
                Assert.Equal(DockMode.Docked, pane.DockMode);
                Assert.False(pane.IsDockIcon);
                UiControlTests.Click(Part(pane, "Maximize"));
                Assert.True(pane.CanUserRestore && !pane.CanUserMaximize);
                UiControlTests.Click(Part(pane, "Restore"));
                Assert.True(pane.CanUserMaximize && !pane.CanUserRestore);
                UiControlTests.Click(Part(pane, "Float"));
                Assert.Equal(DockMode.Floating, pane.DockMode);
                Assert.False(((C1DockTabControl)pane).CanUserFloat);
                UiControlTests.Click(Part(pane, "Slide"));
                Assert.Equal(DockMode.Sliding, pane.DockMode);

                UIEntity book = Open(Screen("204", "Left"));
                UiControlTests.Click(Part(pane, "Close"));
                Prompt().Close();
                Assert.Equal(2, pane.Items.Count);
                ((MELBERENDockTabItem)book.UIControl).IsSelected = true;
                UiControlTests.Click(Part(pane, "Close"));
                UiControlTests.Click((Button)Prompt().FindName("CancelButton"));
                Assert.Equal(new[] { watch }, UIManager.UIEntityList);
                Open(Screen("204", "Left"));
                UiControlTests.Click(Part(pane, "Close"));
                UiControlTests.Click((Button)Prompt().FindName("OKButton"));
                Assert.Empty(UIManager.UIEntityList);
                Assert.DoesNotContain(pane, UIManager.UIMainContainer.Items);

                UIEntity single = Open(Screen("205", "Bottom"));
                UiControlTests.Click(Part(single.UIContainer, "Close"));
                Assert.Empty(UIManager.UIEntityList);

                // Market Watch as the user chooses it, from the back-end's own menu entry.
                MenuManager.InvokeMenu("1001", null);
                UIEntity orderEntry = UIManager.GetUIEntity("1001");
                Open(Screen("205", "Bottom"));
                UiControlTests.Click(Part(orderEntry.UIContainer, "Close"));
                Assert.Equal(DockMode.Hidden, orderEntry.UIContainer.DockMode);
                UIManager.ManageFocus(orderEntry);
                UIManager.SetFocus();
                Assert.Equal(DockMode.Floating, orderEntry.UIContainer.DockMode);
            }
            finally
            {
                UiAppTests.Stop(app);
            }
        }
    }
}
