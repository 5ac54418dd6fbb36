using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using C1.Silverlight;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>004's controls, windows and converters, each built as the application builds it.</summary>
    public class UiControlTests
    {
        public UiControlTests()
        {
            // Each test needs a fresh App so Application.Current exists, and Keyboard.Modifiers is
            // reset because it is static.
            new IxtaVel.App();
            Keyboard.Modifiers = ModifierKeys.None;
        }

        internal static void Click(UIElement element)
        {
            // Both down and up are raised, because some controls act only on the release.
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs());
            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs());
        }

        /// <summary>
        /// Gives the test access to the protected error methods.
        /// </summary>
        class OrderViewModel : BaseViewModel
        {
            public void Error(string property, string message) { AddError(property, message); }
            public void Clear() { RemoveAllErrors(); }
        }

        [Fact]
        public void BaseViewModelMergesErrorsPerPropertyAndClearsEachOne()
        {
            var vm = new OrderViewModel();
            var changed = new List<string>();
            vm.ErrorsChanged += (s, e) => changed.Add(e.PropertyName);

            vm.Error("Qty", "Required");
            vm.Error("Qty", "Must be positive");
            vm.Error("Price", "Out of range");

            Assert.True(vm.HasErrors);
            // Errors on the same property merge into one string joined by CRLF. An unknown
            // property gives an empty list.
            Assert.Equal(new[] { "Required\r\nMust be positive" }, vm.GetErrors("Qty").Cast<string>());
            Assert.Empty(vm.GetErrors("Symbol").Cast<string>());

            // Cleared so that only the events from clearing are counted: one per property, in the
            // order they were added.
            changed.Clear();
            vm.Clear();
            Assert.False(vm.HasErrors);
            Assert.Equal(new[] { "Qty", "Price" }, changed);
        }

        [Fact]
        public void MultiSelectComboBoxListsThePicksAndItsCheckedListBoxSelectsAllOrUnticks()
        {
            var exchanges = new[] { "NSE", "BSE", "MCX" };
            var box = new MultiSelectComboBox() { ItemsSource = exchanges };
            var changes = new List<SelectionChangedEventArgs>();
            box.OnSelectionChanged += (s, e) => changes.Add(e);
            // Measuring applies the template, so its named parts can be found.
            box.Measure(new Size(200, 300));
            var list = (CheckedListBox)N<Grid>(box, "grdContainer").Children.Single();
            var chkAll = N<CheckBox>(list, "chkAll");
            var text = (TextBlock)N<ContentPresenter>(box, "ContentPresenter").Content;

            Click((UIElement)list.ItemContainerGenerator.ContainerFromIndex(0));
            Click((UIElement)list.ItemContainerGenerator.ContainerFromIndex(2));
            // The picks are listed in item order, joined by " , ".
            Assert.Equal("NSE , MCX", text.Text);
            Assert.Equal(new object[] { "NSE", "MCX" }, box.SelectedItems.Cast<object>());
            // The change event carries only the item just added.
            Assert.Equal(new object[] { "MCX" }, changes.Last().AddedItems.Cast<object>());

            Click(chkAll);
            Assert.Equal(exchanges, list.SelectedItems.Cast<object>());
            // Ticking "All" selects every item and shows "All". Ticking it again clears the
            // selection and leaves an empty text.
            Assert.Equal("All", text.Text);
            Click(chkAll);
            Assert.Empty(box.SelectedItems);
            Assert.Equal("", text.Text);

            Click(chkAll);
            Click((UIElement)list.ItemContainerGenerator.ContainerFromIndex(1));
            // Unticking one item after "All" unticks chkAll and lists the items still picked.
            Assert.False(chkAll.IsChecked);
            Assert.Equal("NSE , MCX", text.Text);
            Assert.Equal(new object[] { "BSE" }, changes.Last().RemovedItems.Cast<object>());
        }

        internal static T N<T>(FrameworkElement root, string name) { return (T)root.FindName(name); }

        [Fact]
        public void NotificationWindowClosesAfterItsTimeAndTakesTheButtonsResult()
        {
            var timed = new NotificationWindow("Alert");
            timed.DisplayNotofication(Anchor.Center, null, Anchor.Center, false, 2, "Order placed");
            Assert.True(timed.IsOpen);
            Assert.Equal("Order placed", N<TextBlock>(timed, "tbMessage").Text);
            // The window has a time of 2, and firing the timers closes it.
            Dispatcher.Main.FireTimers();
            Assert.False(timed.IsOpen);

            var asked = new NotificationWindow();
            asked.DisplayNotofication(Anchor.Center, null, Anchor.Center, true, 0, "Continue?");
            Click(N<Button>(asked, "CancelButton"));
            Assert.Equal(MessageBoxResult.Cancel, asked.DialogResult);
            Assert.False(asked.IsOpen);
        }

        [Fact]
        public void NotificationWindowCancelledBeforeItsTimeIsNotClosedAgain()
        {
            var window = new NotificationWindow("Alert");
            int closings = 0;
            window.Closing += (s, e) => closings++;
            window.DisplayNotofication(Anchor.Center, null, Anchor.Center, false, 2, "Order placed");
            Click(N<Button>(window, "CancelButton"));
            Dispatcher.Main.FireTimers();
            // The cancel closes the window, and the later timer must not close it a second time.
            Assert.Equal(1, closings);
        }

        [Fact]
        public void ValidationWindowListsTheTargetsErrorsAndHidesOnEscapeAndOk()
        {
            var vm = new OrderViewModel();
            var form = new Grid() { DataContext = vm };
            var window = new ValidationWindow(form, 300, 200, "Order entry");
            vm.Error("Qty", "Quantity is required");
            // Errors are read live from the target's DataContext, so an error added after
            // construction still appears.
            Assert.Equal("Quantity is required", N<ValidationSummary>(window, "vsSummary").Errors.Single().Message);

            window.DisplayValidation(Anchor.Center, form, Anchor.Center, true, 0);
            Assert.True(window.IsOpen);
            Assert.True(Keyboard.Press(Key.Escape, window).Handled);
            Assert.False(window.IsOpen);

            window.DisplayValidation(Anchor.Center, form, Anchor.Center, true, 0);
            Click(N<Button>(window, "OKButton"));
            Assert.False(window.IsOpen);
        }

        [Fact]
        public void ProgressBarShowsHidesAndSwitchesItsStates()
        {
            var bar = new MELBERENProgressBar();
            bar.DisplayText = "Loading orders";
            Assert.Equal("Loading orders", N<TextBlock>(bar, "txtBoxLabel").Text);

            bar.Show();
            Assert.Equal(Visibility.Visible, bar.Visibility);
            // Show requests Indeterminate and Hide requests Determinate. Setting IsIndeterminate
            // asks for Indeterminate again.
            Assert.Equal("Indeterminate", VisualStateManager.GetRequestedStates(bar).Last());
            bar.Hide();
            Assert.Equal(Visibility.Collapsed, bar.Visibility);
            Assert.Equal("Determinate", VisualStateManager.GetRequestedStates(bar).Last());
            bar.IsIndeterminate = true;
            Assert.Equal("Indeterminate", VisualStateManager.GetRequestedStates(bar).Last());
        }

        [Fact]
        public void MessageBoxesReachC1MessageBoxWithTheirStylesAndCallbacks()
        {
            var answers = new List<MessageBoxResult>();

            MELBERENMessageBox.Show("Session expired", "IxtaVel", C1MessageBoxButton.OK, answers.Add);
            C1Window box = C1MessageBox.LastWindow;
            Assert.Equal(typeof(C1Window), box.Style.TargetType);
            Assert.Equal(FontWeights.Normal, Message(box).FontWeight);
            Click(Buttons(box).Single());
            Assert.Equal(new[] { MessageBoxResult.OK }, answers);
            Assert.False(box.IsOpen);

            OrderConfirmMessageBox.Show("Buy 10 @ 101.5?", "Confirm", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Question, answers.Add);
            box = C1MessageBox.LastWindow;
            Assert.Equal("Confirm", box.Header);
            // The order-confirm box shows its message in bold. The plain box uses normal weight.
            Assert.Equal(FontWeights.Bold, Message(box).FontWeight);
            // For YesNo the last button is No.
            Click(Buttons(box).Last());
            Assert.Equal(MessageBoxResult.No, answers.Last());
        }

        static TextBlock Message(C1Window box)
        {
            // Box content: the message comes first, then a panel holding the buttons.
            return (TextBlock)((StackPanel)box.Content).Children[0];
        }

        static IEnumerable<Button> Buttons(C1Window box)
        {
            return ((StackPanel)((StackPanel)box.Content).Children[1]).Children.Cast<Button>();
        }

        [Fact]
        public void MaskedTextboxKeepsTheCaretAtTheValuesEnd()
        {
            var box = new MELBERENMaskedTextbox() { Text = "12___" };
            box.SelectionStart = 5;
            box.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs());
            box.Focus();
            // On focus the mask blanks are dropped and the caret is placed at the end of the
            // value, even though it was set to 5.
            Assert.Equal("12", box.Text);
            Assert.Equal(2, box.SelectionStart);

            // None of these keys may move the caret past the end of the value.
            foreach (Key key in new[] { Key.Right, Key.Space, Key.End })
            {
                box.Text = "12___";
                box.SelectionStart = 4;
                Keyboard.Press(key, box);
                Assert.Equal(2, box.SelectionStart);
            }

            box.Text = "345__";
            box.SelectionStart = 0;
            new TextBox().Focus();
            // Focusing the box again after leaving it trims the blanks and moves the caret to the
            // end: "345__" with the caret at 0 becomes "345" with the caret at 3.
            box.Focus();
            Assert.Equal("345", box.Text);
            Assert.Equal(3, box.SelectionStart);
        }

        [Fact]
        public void ConvertersMapStringsTextsAndVisibility()
        {
            var toBool = new StringToBoolConverter();
            Assert.Equal(true, toBool.Convert("True", typeof(bool), null, null));
            // The match is case-sensitive: only "True" gives true.
            Assert.Equal(false, toBool.Convert("true", typeof(bool), null, null));
            // With "SelectedItem" as the parameter, any non-null value gives true and null gives
            // false.
            Assert.Equal(true, toBool.Convert(new object(), typeof(bool), "SelectedItem", null));
            Assert.Equal(false, toBool.Convert(null, typeof(bool), "SelectedItem", null));

            Dictionary<string, string> texts = ResourceManager.ResourceDictionary;
            ResourceManager.ResourceDictionary = new Dictionary<string, string> { { "BUY", "Acheter" } };
            try
            {
                var text = new MultiLingualConverter();
                Assert.Equal("Acheter", text.Convert(null, typeof(string), "BUY", null));
                // A key missing from the dictionary comes back unchanged.
                Assert.Equal("SELL", text.Convert(null, typeof(string), "SELL", null));
                text.IsBinding = true;
                // With IsBinding set, the bound value is the key and the parameter is not used.
                Assert.Equal("Acheter", text.Convert("BUY", typeof(string), "ignored", null));
            }
            finally
            {
                ResourceManager.ResourceDictionary = texts;
            }

            var visibility = new BoolToVisibilityConverter();
            Assert.Equal(Visibility.Visible, visibility.Convert(true, typeof(Visibility), null, null));
            visibility.IsReversed = true;
            Assert.Equal(Visibility.Collapsed, visibility.Convert(true, typeof(Visibility), null, null));
        }
    }
}
