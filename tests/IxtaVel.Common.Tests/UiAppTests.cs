/*
 * Starts the real App through RaiseStartup against the shared SvcServer and drives its
 * second-level login window, its menus and its exit. Start first resets the static state an
 * earlier start left: the load's result list, the title, the messages, the menus and the UI lists.
 * It then pumps the UI until a condition such as LoginUp holds; Stop raises exit and clears the
 * result list again. Each test pairs Start with Stop in finally because these statics are shared
 * by every test in the collection. Outcomes are read from the login window's named controls, from
 * HtmlPage script calls and from the calls the common product assembly received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>The running App, started as the plug-in starts it, against the back-end stand-in.</summary>
    [Collection("Svc")]
    public class UiAppTests
    {
        readonly SvcServer server;

        public UiAppTests(SvcServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Init parameters for a start. Token and transaction id are derived from the arguments:
        /// user X with code 1002 gives OCT-X-1 and TX-1002. Only product 1 is allowed.
        /// </summary>
        internal static Dictionary<string, string> Params(string userId, string userCode)
        {
            return new Dictionary<string, string>
            {
                { "UserId", userId }, { "GroupId", "HO" }, { "UserCode", userCode }, { "GroupCode", "HO" },
                { "OCToken", "OCT-" + userId + "-1" }, { "OCTransactionId", "TX-" + userCode }, { "SITemplateId", "5" },
                { "FullControl", "True" }, { "AllowedProducts", "1" }
            };
        }

        /// <summary>The start-up load's results as a fresh plug-in process has them (it may run once per process).</summary>
        static void Fresh()
        {
            ((List<bool>)typeof(ConfigManager).GetField("lstResultData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>A new App on the stand-in, started as in a fresh process; pumps until the condition holds.</summary>
        internal static IxtaVel.App Start(SvcServer server, Dictionary<string, string> initParams, Func<IxtaVel.App, bool> until)
        {
            // Clearing the results lets the App's load run as if for the first time. The fields
            // reset below are blank, so the asserts see only what this App's load filled.
            Fresh();
            // What the fixture's start-up load filled: the App's own load fills it again.
            ConfigManager.MAIN_PAGE_TITLE_SILVERLIGHT = string.Empty;
            ConfigManager.dMsgMaster = new Dictionary<string, string>();
            MenuManager.MenuList.Clear();
            UIManager.UIEntityList.Clear();
            UIManager.UIContainerList.Clear();
            // The App is created before the client is pointed at the server. RaiseStartup then
            // runs on the UI thread, and pumping continues until until(app) returns true.
            var app = new IxtaVel.App();
            server.Point();
            Svc.OnUi(() => app.RaiseStartup(initParams), () => until(app));
            return app;
        }

        /// <summary>Ends the App as the plug-in does, leaving the counters fresh for the next start.</summary>
        internal static void Stop(IxtaVel.App app)
        {
            // Exit comes first, then the clear, so the next Start sees none of this App's load
            // results.
            app.RaiseExit();
            Fresh();
        }

        internal static bool LoginUp(IxtaVel.App app)
        {
            // The menu count keeps the pump going until the menu reply has been handled as well,
            // not just until the window is open.
            return app.LoginWindow != null && app.LoginWindow.IsOpen && MenuManager.MenuList.Count > 0;
        }

        /// <summary>Whether the common product (the stand-in IxtaVelServiceManager) was last asked to log the user out.</summary>
        static bool LoggedOut()
        {
            // Only the last received call is compared, so any call made after operation 104 makes
            // this false.
            var calls = (List<string>)ProductXAPLoader.GetAssembly("0").GetType("IxtaVel.ProductCalls").GetField("Received").GetValue(null);
            return calls.LastOrDefault() == "IxtaVelServiceManager.InvokeOperation 104";
        }

        [Fact]
        public void StartPutsTheShellInPlaceLoadsEverythingAndAsksForTheCode()
        {
            var app = Start(server, Params("RAVI", "1002"), LoginUp);
            try
            {
                // RootVisual is a Grid holding one page, and the page's content Grid holds the
                // main dock container.
                var page = (UserControl)((Grid)app.RootVisual).Children.Single();
                Assert.Contains(UIManager.UIMainContainer, ((Grid)page.Content).Children);
                Assert.IsType<MELBERENDockControl>(UIManager.UIMainContainer);
                Assert.Equal("LanteTor Trading Terminal", ConfigManager.MAIN_PAGE_TITLE_SILVERLIGHT);
                // The code prompt label shows message OTP1 from the messages the load filled.
                Assert.Equal(ConfigManager.dMsgMaster["OTP1"], UiControlTests.N<Label>(app.LoginWindow, "lblOTPMsg").Content);
                Assert.NotNull(MenuManager.GetMenuEntity("1001"));
                // Products 0 and 6 are loaded in addition to the one allowed product, 1.
                Assert.All(new[] { "0", "1", "6" }, p => Assert.NotNull(ProductXAPLoader.GetAssembly(p)));
                Assert.False(app.IsAuthenticated);
            }
            finally
            {
                Stop(app);
            }
        }

        [Fact]
        public void LoginChecksTheCodeKeepsItAndTheCipherUserGetsMessageCountdownAndTerms()
        {
            var app = Start(server, Params("RAVI", "1002"), LoginUp);
            try
            {
                SecondLevelAuth login = app.LoginWindow;
                UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton"));
                // OK with no code entered is refused with message OTP5, and the window stays open.
                Assert.Equal(ConfigManager.dMsgMaster["OTP5"], UiControlTests.N<ValidationSummary>(login, "vsSecondLevelAuth").Errors.Single().Message);
                Assert.True(login.IsOpen);

                UiControlTests.N<PasswordBox>(login, "txtOTP").Password = "9999";
                // A wrong code: pumps until the window is open, then expects no authentication and
                // the validation summary panel shown.
                Svc.OnUi(() => UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton")), () => login.IsOpen);
                Assert.False(app.IsAuthenticated);
                Assert.Equal(Visibility.Visible, UiControlTests.N<StackPanel>(login, "stkVsSummary").Visibility);

                // With the back end out of reach the code is asked for again.
                Svc.PointNowhere();
                Svc.OnUi(() => UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton")), () => login.IsOpen);
                Assert.False(app.IsAuthenticated);
                server.Point();

                // Spaces around the code are trimmed, so the stored OTPToken is 4321.
                UiControlTests.N<PasswordBox>(login, "txtOTP").Password = " 4321 ";
                Svc.OnUi(() => UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton")), () => app.IsAuthenticated);
                Assert.Equal(MessageBoxResult.OK, login.DialogResult);
                Assert.Equal("4321", app.OTPToken);
            }
            finally
            {
                Stop(app);
            }

            // A second start with the other user, for whom the window shows the cipher message.
            app = Start(server, Params("ANIL", "1001"), LoginUp);
            try
            {
                SecondLevelAuth login = app.LoginWindow;
                Assert.Equal(Visibility.Visible, UiControlTests.N<Label>(login, "lblCipherMsg").Visibility);
                Assert.False(string.IsNullOrEmpty((string)UiControlTests.N<Label>(login, "lblCipherMsg").Content));

                Button regenerate = UiControlTests.N<Button>(login, "btnRegenCipher");
                // Regenerating starts a countdown: the label asks the user to wait and the button
                // caption gains an "in" suffix. Firing the timers changes the caption, which shows
                // it ticks.
                Svc.Settle(() => UiControlTests.Click(regenerate));
                Assert.StartsWith("Please wait ", (string)UiControlTests.N<Label>(login, "lblCipherMsg").Content);
                Assert.StartsWith(ConfigManager.GENERATE_CIPHER_CAPTION + " in ", (string)regenerate.Content);
                string before = (string)regenerate.Content;
                Dispatcher.Main.FireTimers();
                Assert.NotEqual(before, (string)regenerate.Content);

                UiControlTests.Click(UiControlTests.N<HyperlinkButton>(login, "hylbtnCipherDisc"));
                // In the browser the terms open through a script call whose argument ends with the
                // terms file's path.
                ScriptCall terms = HtmlPage.Window.Calls.Last();
                Assert.Equal("InvokeCipherDisclaimer", terms.Function);
                Assert.EndsWith("/Files/Cipher Terms And Conditions.htm", (string)terms.Arguments[0]);

                // Out of browser, the same link opens an allied popup window instead. Its
                // WebBrowser points at the same address the script call received.
                app.IsRunningOutOfBrowser = true;
                UiControlTests.Click(UiControlTests.N<HyperlinkButton>(login, "hylbtnCipherDisc"));
                var window = VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<LanteTorAllied>().Last();
                Assert.Equal("Terms and Conditons", window.Header);
                Assert.Equal(new Uri((string)terms.Arguments[0]), UiControlTests.N<WebBrowser>(window, "AlliedContainer").Source);
            }
            finally
            {
                Stop(app);
            }
        }

        [Fact]
        public void CancelOnTheLoginEndsTheSession()
        {
            var app = Start(server, Params("RAVI", "1002"), LoginUp);
            try
            {
                // Cancel closes the window without authenticating and sends the logout operation
                // to the common product.
                UiControlTests.Click(UiControlTests.N<Button>(app.LoginWindow, "CancelButton"));
                Assert.False(app.LoginWindow.IsOpen);
                Assert.False(app.IsAuthenticated);
                Assert.True(LoggedOut());
            }
            finally
            {
                Stop(app);
            }

            // Shown again after a wrong code and shut with its own close: no code is sent again.
            app = Start(server, Params("RAVI", "1002"), LoginUp);
            try
            {
                SecondLevelAuth login = app.LoginWindow;
                UiControlTests.N<PasswordBox>(login, "txtOTP").Password = "9999";
                Svc.OnUi(() => UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton")), () => login.IsOpen);
                // The window's own Close is used here rather than Cancel, and it still ends in the
                // logout call.
                Svc.Settle(() => login.Close());
                Assert.False(app.IsAuthenticated);
                Assert.True(LoggedOut());
            }
            finally
            {
                Stop(app);
            }
        }

        [Fact]
        public void ALockedCipherUserIsOfferedNoOtherTryAndTheSessionEnds()
        {
            var app = Start(server, Params("ANIL", "1001"), LoginUp);
            // Locked after the start, so the login window is already up. It is unlocked in finally
            // because the store belongs to the shared fixture.
            server.Host.Store.FindUser("ANIL", "HO").Locked = true;
            try
            {
                SecondLevelAuth login = app.LoginWindow;
                UiControlTests.N<PasswordBox>(login, "txtOTP").Password = "1234";
                // Pumps until either the window reopens or logout is sent, so the pump ends on
                // either path. The asserts then require the logout path.
                Svc.OnUi(() => UiControlTests.Click(UiControlTests.N<Button>(login, "OKButton")), () => login.IsOpen || LoggedOut());
                Assert.False(login.IsOpen);
                Assert.False(app.IsAuthenticated);
                Assert.True(LoggedOut());
            }
            finally
            {
                server.Host.Store.FindUser("ANIL", "HO").Locked = false;
                Stop(app);
            }
        }

        [Fact]
        public void AMenuChosenTwiceIsCountedOpenOnceUntilItsScreenCloses()
        {
            var app = Start(server, Params("RAVI", "1002"), LoginUp);
            try
            {
                // The second choice only refocuses the docked screen the first one opened.
                MenuManager.InvokeMenu("205", null);
                // A second choice of the same menu; OpenMenuIds must still list 205 only once.
                MenuManager.InvokeMenu("205", null);
                Assert.Equal(new[] { "205" }, app.OpenMenuIds);
                UIEntity screen = UIManager.UIEntityList.Single(u => u.MenuId == "205");
                // Removing the tab item through UIManager is what takes 205 off the open list.
                UIManager.RemoveUIEntity((MELBERENDockTabItem)screen.UIControl);
                Assert.Empty(app.OpenMenuIds);
            }
            finally
            {
                Stop(app);
            }
        }
    }
}
