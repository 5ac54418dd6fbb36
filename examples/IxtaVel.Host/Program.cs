// Does the plug-in's part for the IxtaVel application: Host.Source comes from the setting SL_HOST_SOURCE (the
// back-end stand-in's XAP address, e.g. http://127.0.0.1:8080/ClientBin/IxtaVel.xap), the host page's init params
// from IXTAVEL_INITPARAMS (key=value pairs joined by ';'); it creates App, raises Startup and runs the dispatcher,
// printing what the application did. Where the application waits for its user, it acts as one: the code from
// IXTAVEL_OTP goes into the authentication dialog, then the first docked menu is opened and where its screen was docked
// is printed. It stops on its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using IxtaVel.Common;

namespace IxtaVel.Host
{
    static class Program
    {
        static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static bool Pump(Func<bool> until)
        {
            return Dispatcher.Main.RunUntil(until, TimeSpan.FromSeconds(30));
        }

        static int Main()
        {
            Dictionary<string, string> initParams = Setting("IXTAVEL_INITPARAMS",
                "UserId=RAVI;GroupId=HO;UserCode=1002;GroupCode=HO;OCToken=OCT-RAVI-1;OCTransactionId=TX-1002;SITemplateId=5;FullControl=True;AllowedProducts=1")
                .Split(';').Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

            // The plug-in runs the application on its UI thread, where completions are posted back.
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            App app = new App();
            Console.WriteLine("Host.Source: " + app.Host.Source);
            app.RaiseStartup(initParams);
            Console.WriteLine("Startup: root {0}, dock control {1}", app.RootVisual.GetType().Name, UIManager.UIMainContainer.GetType().Name);

            if (!Pump(() => ((app.LoginWindow != null && app.LoginWindow.IsOpen) || app.IsAuthenticated) && MenuManager.MenuList.Count > 0))
            {
                Console.WriteLine("The application did not get past its start-up load (is the back-end stand-in running at Host.Source?).");
                return 1;
            }
            Console.WriteLine("Configuration loaded: {0} (messages: {1})", ConfigManager.MAIN_PAGE_TITLE_SILVERLIGHT, ConfigManager.dMsgMaster.Count);
            Console.WriteLine("Product XAPs loaded: {0}", string.Join(", ", new[] { "0", "1", "6" }.Where(p => ProductXAPLoader.GetAssembly(p) != null)));
            Console.WriteLine("Menus loaded: {0}, top level: {1}", MenuManager.MenuList.Count, string.Join(", ", MenuManager.GetParentMenuList().Select(m => m.MenuHeader)));

            if (app.LoginWindow != null && app.LoginWindow.IsOpen)
            {
                Console.WriteLine("Window open: {0} \"{1}\"", app.LoginWindow.GetType().Name, ((Label)app.LoginWindow.FindName("lblOTPMsg")).Content);
                ((PasswordBox)app.LoginWindow.FindName("txtOTP")).Password = Setting("IXTAVEL_OTP", "4321");
                Button ok = (Button)app.LoginWindow.FindName("OKButton");
                ok.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs());
                ok.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs());
                Console.WriteLine("As the user: code typed, OK pressed");
                if (!Pump(() => app.IsAuthenticated || app.LoginWindow.IsOpen) || !app.IsAuthenticated)
                {
                    Console.WriteLine("Authentication refused; the dialog is open again.");
                    return 1;
                }
            }
            Console.WriteLine("Authenticated, OTPToken kept: {0}", app.OTPToken != null);

            Menu menu = MenuManager.MenuList.FirstOrDefault(m => !m.IsModal && MenuManager.GetChildMenuList(m.MenuId).Count == 0 && m.ParentMenuId != "0" && m.BrowserMode == BrowserMode.Silverlight);
            if (menu != null)
            {
                Console.WriteLine("As the user: menu {0} \"{1}\" chosen", menu.MenuId, menu.MenuHeader);
                MenuManager.InvokeMenu(menu.MenuId, null);
                Dispatcher.Main.DoEvents();
                // A menu that allows several windows gets its own id, "<id>@<ticks>".
                UIEntity screen = UIManager.UIEntityList.FirstOrDefault(u => u.MenuId.Split('@')[0] == menu.MenuId);
                if (screen == null)
                    Console.WriteLine("No screen was made for menu {0}", menu.MenuId);
                else
                    Console.WriteLine("Screen {0} ({1}) docked in pane {2} ({3}), tab \"{4}\"", screen.MenuId, screen.UIControl.Content.GetType().Name,
                        screen.UIContainer.Name, screen.UIContainer.DockMode, ((MELBERENDockTabItem)screen.UIControl).Header);
            }
            Console.WriteLine("Menus opened: {0}", string.Join(", ", app.OpenMenuIds));
            app.RaiseExit();
            return 0;
        }
    }
}
