/*
 * Attaches to a FrameworkElement and turns key presses into application actions. Enter clicks a
 * named default button, Escape closes or redocks the attached window, and other keys are looked up
 * in a hotkey template that maps a key plus a set of modifiers to a menu id. HandleMenu sends a
 * matched id to a small handler, which asks MenuManager or ServiceManager to open a screen or run
 * an operation, often passing the bound SelectedObject and OrderType. Handlers report success
 * through the shared IsHandled flag, which the key-down and key-up handlers read to mark the event
 * handled and then reset. Enter finishes in a later GotFocus callback, so the view, button and
 * invokeProvider fields carry state between those two events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;

namespace IxtaVel.Common
{
    /// <summary>
    /// Class that support HotKey Preferences
    /// </summary>
    public class KeyBehavior : Behavior<FrameworkElement>
    {
        #region Dependency Properties

        /// <summary>
        /// Backing store for SelectedObject, registered under the name SelectedObject with a
        /// default of null. Handlers that act on a selection check it for null and otherwise open
        /// their screen with no parameters.
        /// </summary>
        public static readonly DependencyProperty ObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(Object), typeof(KeyBehavior), new PropertyMetadata(null));

        /// <summary>
        /// This property is used to pass the ObjectProperty instance to the MenuManager during a call.
        /// </summary>
        public object SelectedObject
        {
            get { return GetValue(ObjectProperty); }
            set { SetValue(ObjectProperty, value); }
        }

        /// <summary>
        /// Order type passed unchanged as the third parameter of the operations started by
        /// HandleOE; its default is an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty OrderTypeProperty =
           DependencyProperty.Register("OrderType", typeof(string), typeof(KeyBehavior), new PropertyMetadata(string.Empty));

        public string OrderType
        {
            get { return (string)GetValue(OrderTypeProperty); }
            set { SetValue(OrderTypeProperty, value); }
        }
        #endregion

        #region Global Variables Defined

        /// <summary>
        /// Name that FindName looks up on the attached element when Enter is pressed; while it is
        /// empty, Enter is ignored entirely.
        /// </summary>
        String pDefaultButtonName = String.Empty;
        /// <summary>
        /// Set true when a handler acted on the key, either through ClearElements or
        /// HandleEnterKey. The key event handlers read it, mark the event handled and reset it to
        /// false so it does not carry over to the next key press.
        /// </summary>
        bool IsHandled = false;
        /// <summary>
        /// view, button and invokeProvider hold the Enter-key target between HandleEnterKey and
        /// DefaultButtonBehavior_GotFocus; ClearElements and the GotFocus handler set them back to
        /// null.
        /// </summary>
        FrameworkElement view;
        Button button;
        ButtonAutomationPeer peer;
        IInvokeProvider invokeProvider;

        /// <summary>
        /// This variable holds the default button's name.
        /// </summary>
        public string DefaultButtonName
        {
            get { return pDefaultButtonName; }
            set { pDefaultButtonName = value; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Subscribes to both key events: most hotkeys act on key-down, while Tab, S, F6 and F7 act
        /// on key-up.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.KeyDown += new KeyEventHandler(KeyBehaviorKeyDown);
            this.AssociatedObject.KeyUp += new KeyEventHandler(KeyBehaviorKeyUp);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates for the same method on the
        /// same instance compare equal, so the handlers added in OnAttached are the ones removed.
        /// </summary>
        protected override void OnDetaching()
        {
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.KeyDown -= new KeyEventHandler(KeyBehaviorKeyDown);
                this.AssociatedObject.KeyUp -= new KeyEventHandler(KeyBehaviorKeyUp);
            }
        }

        #endregion

        #region KeyBehavior KeyDown

        /// <summary>
        /// Enter and Escape act only when no modifier is held. Ctrl+Enter, for example, does
        /// nothing here and is not looked up as a hotkey either.
        /// </summary>
        public void KeyBehaviorKeyDown(object sender, KeyEventArgs e)
        {            
            try
            {
                switch (e.Key)
                {
                    case Key.Enter:
                        if (!string.IsNullOrEmpty(DefaultButtonName) && Keyboard.Modifiers == ModifierKeys.None)
                            HandleEnterKey(sender);
                        break;
                    case Key.Escape:
                        if (Keyboard.Modifiers == ModifierKeys.None)
                            HandleEscapeKey(sender);
                        break;
                    // Tab, S, F6 and F7 are never treated as hotkeys on key-down; they reach
                    // HandleMenu on key-up, and no other key does.
                    case Key.Tab:
                    case Key.S:
                    case Key.F6:
                    case Key.F7:
                        break;
                    default:
                        // Every other key, with or without modifiers, is first checked by
                        // IsExcluded, so typing in a multiline TextBox or in a locked console does
                        // not fire hotkeys; the key is then resolved through the template by
                        // HandleMenu.
                        if (!IsExcluded(sender as DependencyObject, e.Key))
                        {
                            HandleMenu(e.Key, sender);
                        }
                        break;
                }

                // Runs only when a handler acted: CheckForConsoleLock is called before the event
                // is marked handled, and the flag is reset. A key with no mapping leaves the event
                // unhandled, so the focused control still receives it.
                if (IsHandled)
                {
                    CheckForConsoleLock();
                    e.Handled = true;
                    IsHandled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure in lookup or dispatch is logged and swallowed, so the event stays
                // unhandled and the key reaches the control.
                LogManager.WriteErrorLog("KeyBehavior.cs", "KeyBehaviorKeyDown", ex);
            }
        }

        #endregion

        #region Key Up

        public void KeyBehaviorKeyUp(object sender, KeyEventArgs e)
        {            
            try
            {
                // Only the keys key-down leaves out reach HandleMenu here, so no key acts twice.
                switch (e.Key)
                {
                    case Key.Tab:
                    case Key.S:
                    case Key.F6:
                    case Key.F7:
                        if (!IsExcluded(sender as DependencyObject, e.Key))
                        {
                            HandleMenu(e.Key, sender);
                        }
                        break;
                }

                // Unlike key-down, this path makes no CheckForConsoleLock call before marking the
                // event handled.
                if (IsHandled)
                {
                    e.Handled = true;
                    IsHandled = false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("KeyBehavior.cs", "KeyBehaviorKeyUp", ex);
            }
        }

        /// <summary>
        /// Convert Numeric Keys to Corresponding numbers
        /// </summary>
        string HandleNumericKey(Key key)
        {
            // Maps top-row and numeric-keypad digits to the same string, so D5 and NumPad5 both
            // give "5" and hit the same template entry. Any other key returns an empty string, and
            // callers then fall back to Key.ToString().
            String retVal = String.Empty;
            switch (key)
            {
                case Key.D0:
                case Key.NumPad0:
                    retVal = "0";
                    break;
                case Key.D1:
                case Key.NumPad1:
                    retVal = "1";
                    break;
                case Key.D2:
                case Key.NumPad2:
                    retVal = "2";
                    break;
                case Key.D3:
                case Key.NumPad3:
                    retVal = "3";
                    break;
                case Key.D4:
                case Key.NumPad4:
                    retVal = "4";
                    break;
                case Key.D5:
                case Key.NumPad5:
                    retVal = "5";
                    break;
                case Key.D6:
                case Key.NumPad6:
                    retVal = "6";
                    break;
                case Key.D7:
                case Key.NumPad7:
                    retVal = "7";
                    break;
                case Key.D8:
                case Key.NumPad8:
                    retVal = "8";
                    break;
                case Key.D9:
                case Key.NumPad9:
                    retVal = "9";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true when the key must not be treated as a hotkey. The regex accepts exactly one
        /// letter or digit, so Key.A ("A") and NumPad3 ("3") match while F6 or Tab do not. On a
        /// match it finds the first focused Control among the sender's visual descendants, and if
        /// that is a TextBox with AcceptsReturn the key is left for typing. Separately, every key
        /// is excluded while User.IsConsoleInLockedState is true.
        /// </summary>
        private bool IsExcluded(DependencyObject sender, Key key)
        {
            Regex onlyAlphaNum = new Regex(@"(^[A-Za-z0-9]$){1}");
            string pressedKey = HandleNumericKey(key);
            if (string.IsNullOrEmpty(pressedKey))
                pressedKey = key.ToString();
            if (onlyAlphaNum.IsMatch(pressedKey))
            {
                var focusedElement = (sender.GetVisualDescendants().OfType<Control>().FirstOrDefault(cntrl => cntrl.IsFocused()));
                if (focusedElement != null)
                {
                    TextBox tBox = focusedElement as TextBox;
                    if ((tBox != null) && (tBox.AcceptsReturn)) // to support multiline textschange in which numeric keys  are accepted.
                        return true;
                }
            }
            if (User.IsConsoleInLockedState)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Menu handling

        /// <summary>
        /// Resolves the key to a menu id and dispatches it. Ids that are not listed go to
        /// HandleDefaultMenu. The four ids that call HandleOE run only when User.FullControl is
        /// true; otherwise nothing is invoked, IsHandled stays false and the key event passes on.
        /// </summary>
        private void HandleMenu(Key key, Object sender = null)
        {
            string sMenuId = this.GetMenuId(key);
            if (!string.IsNullOrEmpty(sMenuId))
            {
                switch (sMenuId)
                {
                    case "112":
                        if (User.FullControl)
                            HandleOE("112", "BUY", "1001");
                        break;
                    case "113":
                        if (User.FullControl)
                            HandleOE("113", "BUY", "1002");
                        break;
                    case "114":
                        if (User.FullControl)
                            HandleOE("114", "SELL", "1001");
                        break;
                    case "115":
                        if (User.FullControl)
                            HandleOE("115", "SELL", "1002");
                        break;
                    case "104":
                        HandleLogout();
                        break;
                    case "253":
                        HandleOrderBookHistory();
                        break;
                    case "105":
                        HandleConsoleLock();
                        break;
                    case "107":
                        HandleDocumentNavigator();
                        break;
                    case "108":
                        HandleMostActiveSecuritiesSummary();
                        break;
                    case "201":
                        HandleMarketWatchW(null);
                        break;
                    case "1009":
                        HandleCombinedDepth();
                        break;
                    case "202":
                        break;
                    case "203":
                        HandleTradeBook(null);
                        break;
                    case "204":
                        HandleOrderBook(null);
                        break;
                    case "205":
                        HandleNetPosition(null);
                        break;
                    case "206":
                        HandleStockView(null);
                        break;
                    case "110":
                        HandleScripInfo(sender);
                        break;
                    case "213":
                        HandleMostActiveSecurities();
                        break;
                    case "214":
                        HandleTopGainersAndLosers();
                        break;
                    case "215":
                        HandleMarketMovement();
                        break;
                    case "217":
                        HandleOrderMessages();
                        break;
                    case "111":
                        HandleLookup(sender);
                        break;
                    case "223":
                        HandleFairValueConverter();
                        break;
                    case "224":
                        HandleOptionConverter();
                        break;
                    case "1003":
                        HandleBest5();
                        break;
                    case "122":
                        HandleTopGainersLosersSummary(true);
                        break;
                    case "123":
                        HandleTopGainersLosersSummary(false);
                        break;
                    case "124":
                        HandleTopGainersLosersReport(true);
                        break;
                    case "125":
                        HandleTopGainersLosersReport(false);
                        break;
                    case "126":
                        HandleChart(1);
                        break;
                    case "127":
                        HandleChart(2);
                        break;
                    case "128":
                        HandleAdvancedChart("128", 1);
                        break;
                    case "129":
                        HandleAdvancedChart("129", 2);
                        break;
                    case "236":
                        HandleAlert();
                        break;
                    case "238":
                        HandleBulkOrderEntry();
                        break;
                    case "240":
                        HandleMyPreferences();
                        break;
                    case "246":
                        HandleSOR();
                        break;
                    case "256":
                        HandlePivotPointCalculator();
                        break;
                    case "257":
                        HandleOptionsChain();
                        break;
                    case "230":
                    case "231":
                    case "241":
                    case "242":
                    case "243":
                    case "294":
                        // These ids are passed to MenuManager.InvokeParentMenuInBrowser and then
                        // marked handled.
                        MenuManager.InvokeParentMenuInBrowser(sMenuId);
                        ClearElements();
                        break;
                    case "247":
                        HandleMultiLegOrderEntry(sMenuId, "BUY", sender);
                        break;
                    default:
                        if (!string.IsNullOrEmpty(sMenuId))
                            HandleDefaultMenu(sMenuId);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the menu id for the key plus the modifiers currently held.
        /// Keyboard.Modifiers.ToString() gives text such as "Control, Shift", which becomes
        /// [Control, Shift]; "None" becomes an empty list. Template keys are comma-separated: the
        /// first part is the key and the rest are modifiers, e.g. "A,Shift,Control". An entry
        /// matches when its key is equal, its modifier count is equal and it contains every pressed
        /// modifier, so order does not matter. Returns null when nothing matches.
        /// </summary>
        private string GetMenuId(Key key)
        {
            string retVal = string.Empty;
            var lstPressedModifiers = Keyboard.Modifiers.ToString().Replace("None", "").Replace(" ", "").Replace("|", ",").Split(new char[] { ',' }).ToList();
            lstPressedModifiers.Remove("");
            var pressedKey = HandleNumericKey(key);
            if (string.IsNullOrEmpty(pressedKey))
                pressedKey = key.ToString();
            // The user's selected template takes precedence; the system template is used only when
            // none is selected.
            if (User.SelectedHotkeyTemplate != null)
            {
                // A key with no comma, e.g. "F2", gives a PressedKey of the whole string and no
                // modifiers, so it matches only a press with no modifiers. Empty segments, such as
                // those from a trailing comma, are dropped.
                var lst = User.SelectedHotkeyTemplate.Select(item => new { PressedKey = item.Key.Substring(0, item.Key.Contains(',') ? item.Key.IndexOf(',') : item.Key.Length), PressedModifiers = item.Key.Substring((item.Key.Contains(',') ? (item.Key.IndexOf(',') + 1) : item.Key.Length)).Split(new char[] { ',' }).ToList().Where(mo => !string.IsNullOrEmpty(mo)), Menu = item.Value }).ToList();
                retVal = lst.Where(m => m.PressedKey.Equals(pressedKey) && m.PressedModifiers.Count() == lstPressedModifiers.Count() && (m.PressedModifiers.Intersect(lstPressedModifiers)).Count() == lstPressedModifiers.Count()).Select(m => m.Menu).FirstOrDefault();
            }
            else
            {
                var lst = User.SystemHotkeyTemplate.Select(item => new { PressedKey = item.Key.Substring(0, item.Key.Contains(',') ? item.Key.IndexOf(',') : item.Key.Length), PressedModifiers = item.Key.Substring((item.Key.Contains(',') ? (item.Key.IndexOf(',') + 1) : item.Key.Length)).Split(new char[] { ',' }).ToList().Where(mo => !string.IsNullOrEmpty(mo)), Menu = item.Value }).ToList();
                retVal = lst.Where(m => m.PressedKey.Equals(pressedKey) && m.PressedModifiers.Count() == lstPressedModifiers.Count() && (m.PressedModifiers.Intersect(lstPressedModifiers)).Count() == lstPressedModifiers.Count()).Select(m => m.Menu).FirstOrDefault();
            }
            return retVal;
        }

        /// <summary>
        /// Called after every key-down that a handler acted on, before the event is marked handled.
        /// </summary>
        private void CheckForConsoleLock()
        {
            ServiceManager.InvokeOperation("0", "106", null);
        }

        #endregion

        #region Individual Menu Handler

        /// <summary>
        /// The handlers below share one pattern: request a screen through MenuManager.InvokeMenu or
        /// an operation through ServiceManager.InvokeOperation, then call ClearElements, which also
        /// marks the key handled.
        /// </summary>
        private void HandleMarketWatchW(Object sender)
        {
            MenuManager.InvokeMenu("201", null);
            ClearElements();
        }


        /// <summary>
        /// Always passes SelectedObject, even when it is null, together with false and the chart
        /// type; ids 126 and 127 give chart types 1 and 2.
        /// </summary>
        private void HandleChart(int chartType = 1)
        {
            MenuManager.InvokeMenu("1004", new Object[] { this.SelectedObject, false, chartType });
            ClearElements();
        }

        /// <summary>
        /// With no selection nothing opens, yet ClearElements still runs, so the key is consumed.
        /// </summary>
        private void HandleCombinedDepth()
        {
            if (SelectedObject != null)
            {
                MenuManager.InvokeMenu("1009", new Object[] { SelectedObject });
            }
            ClearElements();
        }

        /// <summary>
        /// Runs only when ConfigManager.ADVANCE_CHART is exactly "Y"; otherwise the key is left
        /// unhandled. The operation id is the menu id itself (128 or 129), with a data type of 1 or
        /// 2.
        /// </summary>
        private void HandleAdvancedChart(string strOperationId, int chartDataType = 1)
        {
            if (ConfigManager.ADVANCE_CHART == "Y")
            {
                if (this.SelectedObject != null)
                    ServiceManager.InvokeOperation("1", strOperationId, new Object[] { SelectedObject, chartDataType });
                else
                    ServiceManager.InvokeOperation("1", strOperationId, null);
                ClearElements();
            }
        }

        /// <summary>
        /// Passes the selection only when its runtime type name is MWData; any other selection, or
        /// none, opens the screen without parameters.
        /// </summary>
        private void HandleBest5()
        {
            if (SelectedObject != null && SelectedObject.GetType().Name=="MWData")
            {
                MenuManager.InvokeMenu("1003", new Object[] { SelectedObject,false });
            }
            else
            {
                MenuManager.InvokeMenu("1003", null);
            }
            ClearElements();
        }

        /// <summary>
        /// A non-null selection of any type is passed along with false; otherwise the screen opens
        /// with no parameters.
        /// </summary>
        private void HandlePivotPointCalculator()
        {
            if (SelectedObject != null)
                MenuManager.InvokeMenu("256", new Object[] { SelectedObject, false });
            else
                MenuManager.InvokeMenu("256", null);
            ClearElements();
        }

        private void HandlePivotPointWatch()
        {
            if (SelectedObject != null)
                MenuManager.InvokeMenu("250", new Object[] { SelectedObject, false });
            else
                MenuManager.InvokeMenu("250", null);
            ClearElements();
        }

        private void HandleSOR()
        {
            if (SelectedObject != null)
            {
                MenuManager.InvokeMenu("246", new Object[] { this.SelectedObject, false });
            }
            else
            {
                MenuManager.InvokeMenu("246", null);
            }
            ClearElements();
        }

        private void HandleOrderBook(Object sender)
        {
            MenuManager.InvokeMenu("204", null);
            ClearElements();
        }

        private void HandleTradeBook(Object sender)
        {
            MenuManager.InvokeMenu("203", null);
            ClearElements();
        }

        private void HandleNetPosition(Object sender)
        {
            MenuManager.InvokeMenu("205", null);
            ClearElements();
        }

        private void HandleMostActiveSecurities()
        {
            MenuManager.InvokeMenu("213", null);
            ClearElements();
        }

        private void HandleTopGainersAndLosers()
        {
            MenuManager.InvokeMenu("214", null);
            ClearElements();
        }

        /// <summary>
        /// Same type-name check as HandleBest5: only an MWData selection is passed.
        /// </summary>
        private void HandleOptionConverter()
        {
              if (SelectedObject != null && SelectedObject.GetType().Name == "MWData")
                  MenuManager.InvokeMenu("224", new Object[] { this.SelectedObject, false });
              else
                  MenuManager.InvokeMenu("224", null);
              ClearElements();
        }

        /// <summary>
        /// Opens only when the STOCKWATCH client facility is allowed. Otherwise it shows a message
        /// from dMsgMaster, and because ClearElements is not called, the key stays unhandled.
        /// </summary>
        private void HandleStockView(Object sender)
        {
            if (CommonMethods.IsAllowedClientFacility("STOCKWATCH"))
            {
                MenuManager.InvokeMenu("206", null);
                ClearElements();
            }
            else
            {
                MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL272"], "STOCKVIEW", C1.Silverlight.C1MessageBoxButton.OK);
            }
        }

        private void HandleFairValueConverter()
        {
            MenuManager.InvokeMenu("223", null);
            ClearElements();
        }

        private void HandleOrderMessages()
        {
            MenuManager.InvokeMenu("217", null);
            ClearElements();
        }

        /// <summary>
        /// Parameters go in the order menu id, side, OrderType, selection. For example, menu id 114
        /// from HandleMenu runs operation 114 with SELL and 1001.
        /// </summary>
        private void HandleOE(string sOperationId, string orderSide, string sMenuId)
        {
            ServiceManager.InvokeOperation("1", sOperationId, new object[] { sMenuId, orderSide, OrderType, SelectedObject });
            ClearElements();
        }

        /// <summary>
        /// With a selection it runs operation 110 on that selection; without one it opens menu 211
        /// instead.
        /// </summary>
        private void HandleScripInfo(Object sender)
        {
            if (this.SelectedObject != null)
            {
                ServiceManager.InvokeOperation("1", "110", new object[] { this.SelectedObject });
            }
            else
            {
                MenuManager.InvokeMenu("211", null);
            }
            ClearElements();
        }

        private void HandleMyPreferences()
        {
            MenuManager.InvokeMenu("240", null);
            ClearElements();
        }

        private void HandleDocumentNavigator()
        {
            ServiceManager.InvokeOperation("0", "107", null);
            ClearElements();
        }

        /// <summary>
        /// Failures from InvokeMenu are swallowed, and ClearElements is then skipped, so a menu
        /// that fails leaves the key unhandled.
        /// </summary>
        private void HandleDefaultMenu(string sMenuId)
        {
            try
            {
                object[] parameterObject = null;
                MenuManager.InvokeMenu(sMenuId, parameterObject);
                ClearElements();
            }
            catch
            {
              
            }
        }

        #endregion

        #region Key Handling

        /// <summary>
        /// Clicks the default button through UI Automation. It finds the button by name on the
        /// sender, requires it to be enabled, subscribes to its GotFocus and then focuses it. The
        /// click itself happens in DefaultButtonBehavior_GotFocus, once the previously focused
        /// control has given up focus. IsHandled is set here because the click runs in a separate
        /// event handler.
        /// </summary>
        private void HandleEnterKey(Object sender)
        {
            view = sender as FrameworkElement;
            if (view != null)
            {
                button = view.FindName(this.DefaultButtonName) as Button;
                if (button != null && button.IsEnabled)
                {
                    peer = new ButtonAutomationPeer(button);
                    invokeProvider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    if (invokeProvider != null)
                    {
                        ((invokeProvider as FrameworkElementAutomationPeer).Owner as Button).GotFocus += new RoutedEventHandler(DefaultButtonBehavior_GotFocus);
                        ((invokeProvider as FrameworkElementAutomationPeer).Owner as Button).Focus();
                        IsHandled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clicks the button only while all three fields are still set, then unsubscribes so later
        /// focus changes do not click it again. The shared Enter state is cleared in every case.
        /// </summary>
        void DefaultButtonBehavior_GotFocus(object sender, RoutedEventArgs e)
        {
            if (view != null && button != null && invokeProvider != null)
            {
                invokeProvider.Invoke();
                ((invokeProvider as FrameworkElementAutomationPeer).Owner as Button).GotFocus -= DefaultButtonBehavior_GotFocus;
            }
            view = null;
            button = null;
            invokeProvider = null;
        }

        /// <summary>
        /// Acts only on the element the behavior is attached to. A sender whose base type is named
        /// C1Window is closed, and a MELBERENDockTabControl is handled only while it is floating.
        /// Any other sender, or a docked tab control, leaves the key unhandled.
        /// </summary>
        private void HandleEscapeKey(Object sender)
        {
            view = sender as FrameworkElement;
            if (view != null && view.GetType().BaseType.Name == "C1Window")
            {
                C1.Silverlight.C1Window closeWindow = view as C1.Silverlight.C1Window;
                if (closeWindow != null)
                {
                    closeWindow.Close();
                    ClearElements();
                }
            }
            // Handled For Tab Window DockMode
            if (view != null && view.GetType().Name == "MELBERENDockTabControl")
            {
                MELBERENDockTabControl closeTabWindow = view as MELBERENDockTabControl;
                if (closeTabWindow != null && closeTabWindow.DockMode == C1.Silverlight.Docking.DockMode.Floating)
                {
                    // An order-entry container is hidden instead of redocked; other floating panes go
                    // back to docked.
                    if (UIManager.CheckIfOEContainer(closeTabWindow) > 0)
                    {
                        closeTabWindow.SetVisibility(0, 0);
                    }
                    else
                        closeTabWindow.DockMode = C1.Silverlight.Docking.DockMode.Docked;
                    ClearElements();
                }
            }
        }
        #endregion

        private void HandleLogout()
        {
            ServiceManager.InvokeOperation("0", "104", null);
            ClearElements();
        }

        private void HandleMarketMovement()
        {
            MenuManager.InvokeMenu("215", null);
            ClearElements();
        }

        private void HandleMostActiveSecuritiesReport(Object sender)
        {
            MenuManager.InvokeMenu("213", null);
            ClearElements();
        }

        /// <summary>
        /// Passes the header element from GetProductHeaderObject, which may be null, to operation
        /// 108. It does not call ClearElements, so the key event is not marked handled.
        /// </summary>
        private void HandleMostActiveSecuritiesSummary()
        {
            ServiceManager.InvokeOperation("1", "108", new object[] { GetProductHeaderObject() });
        }

        private void HandleTopGainersLosersReport(bool isGainers = true)
        {
            MenuManager.InvokeMenu("214", new Object[] { isGainers });
            ClearElements();
        }

        /// <summary>
        /// isGainers chooses operation 122 or 123 and is also passed as the first parameter; as in
        /// the summary above, the key is not marked handled.
        /// </summary>
        private void HandleTopGainersLosersSummary(bool isGainers = true)
        {
            if (isGainers)
                ServiceManager.InvokeOperation("1", "122", new object[] { isGainers, GetProductHeaderObject() });
            else
                ServiceManager.InvokeOperation("1", "123", new object[] { isGainers, GetProductHeaderObject() });
        }

        /// <summary>
        /// Follows a fixed path of child indices from UIManager.UIHeaderContainer: child 0, then 0,
        /// 1 and 2, and finally child 1 of that grid. The result depends on the header's exact
        /// layout. If a step is missing or is not a Grid, the exception is swallowed and null is
        /// returned.
        /// </summary>
        private Object GetProductHeaderObject()
        {
            Object productHeaderObject = null;
            try
            {
                Grid parentHeader = VisualTreeHelper.GetChild(UIManager.UIHeaderContainer, 0) as Grid;
                parentHeader = VisualTreeHelper.GetChild(parentHeader, 0) as Grid;
                parentHeader = VisualTreeHelper.GetChild(parentHeader, 1) as Grid;
                parentHeader = VisualTreeHelper.GetChild(parentHeader, 2) as Grid;
                productHeaderObject = VisualTreeHelper.GetChild(parentHeader, 1);
            }
            catch { }
            return productHeaderObject;
        }

        private void HandleConsoleLock()
        {
            ServiceManager.InvokeOperation("0", "105", null);
            ClearElements();
        }


        /// <summary>
        /// Requires the CONST_ALERT_ALLOWED switch to be "ON" and the ALERT client facility to be
        /// allowed. If the switch is off nothing happens; if the facility is missing a message is
        /// shown. In both cases the key is not marked handled.
        /// </summary>
        private void HandleAlert()
        {
            if (ConfigManager.CONST_ALERT_ALLOWED == "ON")
            {
                if (CommonMethods.IsAllowedClientFacility("ALERT"))
                {
                    ServiceManager.InvokeOperation("1", "109", new object[] { SelectedObject });
                    ClearElements();
                }
                else
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL272"], "ALERT", C1.Silverlight.C1MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Same gating as HandleAlert, using BULK_ORDERENTRY_STATUS and the BULKORDER facility.
        /// </summary>
        private void HandleBulkOrderEntry()
        {
            if (ConfigManager.BULK_ORDERENTRY_STATUS == "ON")
            {
                if (CommonMethods.IsAllowedClientFacility("BULKORDER"))
                {
                    MenuManager.InvokeMenu("238", null);
                    ClearElements();
                }
                else
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL272"],"BULKORDER ENTRY", C1.Silverlight.C1MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Resets the Enter-key state and sets IsHandled. Each handler that completes an action
        /// calls this, and the key event handlers read the flag afterwards.
        /// </summary>
        private void ClearElements()
        {
            view = null;
            button = null;
            invokeProvider = null;
            IsHandled = true;
        }

        /// <summary>
        /// Passes the originating sender itself, not SelectedObject, to operation 111.
        /// </summary>
        private void HandleLookup(object sender)
        {
            ServiceManager.InvokeOperation("1", "111", new object[] { sender });
            ClearElements();

        }
        /// <summary>
        /// Passes SelectedObject even when it is null.
        /// </summary>
        public void HandleOptionsChain()
        {
            MenuManager.InvokeMenu("257", new Object[] { SelectedObject });
            ClearElements();
        }

        /// <summary>
        /// Opens only when CONST_OBH_ALLOWED is "ON"; otherwise the key is not marked handled.
        /// </summary>
        private void HandleOrderBookHistory()
        {
            if (ConfigManager.CONST_OBH_ALLOWED == "ON")
            {
                MenuManager.InvokeMenu("253", null);
                ClearElements();
            }

        }

        /// <summary>
        /// With a selection it runs operation 131 with the menu id, the side, an empty order type
        /// and the selection; without one it opens menu 247. HandleMenu always passes BUY.
        /// </summary>
        private void HandleMultiLegOrderEntry(string sMenuId, string orderSide, object sender)
        {
            if (SelectedObject != null)
                ServiceManager.InvokeOperation("1", "131", new Object[] { sMenuId, orderSide, string.Empty, SelectedObject });
            else
                MenuManager.InvokeMenu("247", null);
            ClearElements();
        }

        private void InvokeParentMenuInBrowser(string sParentMenuId)
        {
            string currentAddress = Application.Current.Host.Source.AbsoluteUri;
            currentAddress = currentAddress.Substring(0, currentAddress.IndexOf("/ClientBin"));
            string nnslProductName = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";
            currentAddress = currentAddress + "/IxtaVelAllied.aspx?" + "MenuId=" + sParentMenuId + "&UserID=" + User.UserId
                            + "&GroupId=" + User.GroupId + "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP
                            + "&UserCode=" + User.UserCode + "&GroupCode=" + User.GroupCode + "&Product=" + nnslProductName;
            if (Application.Current.IsRunningOutOfBrowser)
            {
                LanteTorAllied lbmpWindow = new LanteTorAllied(currentAddress);
                Grid rootVisual = Application.Current.RootVisual as Grid;
                lbmpWindow.Height = rootVisual.ActualHeight - 200;
                lbmpWindow.Width = rootVisual.ActualWidth - 200;
                lbmpWindow.Position(C1.Silverlight.Anchor.Center, rootVisual, C1.Silverlight.Anchor.Center);
                lbmpWindow.ShowModal();
            }
            else
                HtmlPage.Window.Invoke("InvokeAlliedMenus", currentAddress);
        }
    }
}
