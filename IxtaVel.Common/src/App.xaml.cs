using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel
{
    /// <summary>
    /// The application the plug-in starts. App.xaml holds the resources the library reads.
    /// Startup puts the dock shell in place and runs the start-up load; when configuration and
    /// messages are in, the user the host page names is taken, the product XAPs and the menus
    /// are loaded and the second-level authentication is asked for where the user needs it.
    /// </summary>
    public partial class App : Application
    {
        IDictionary<string, string> initParams;
        bool menusIn, productsIn;

        /// <summary>The menus opened and not closed since, by id, each once.</summary>
        public List<string> OpenMenuIds = new List<string>();

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            InitializeComponent();
        }

        /// <summary>The second-level authentication dialog, once asked for.</summary>
        public SecondLevelAuth LoginWindow { get; private set; }

        /// <summary>The code the user gave the authentication dialog.</summary>
        public string OTPToken { get; private set; }

        /// <summary>True once the user has passed (or did not need) the second-level authentication.</summary>
        public bool IsAuthenticated { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                initParams = e.InitParams;
                this.RootVisual = new Grid();

                UIManager.UIHeaderContainer = new UserControl() { Content = new Grid() };
                UIManager.UIMainContainer = new MELBERENDockControl();
                Grid layout = new Grid();
                layout.Children.Add(UIManager.UIHeaderContainer);
                layout.Children.Add(UIManager.UIMainContainer);
                UINavigator.Navigate(new UserControl() { Content = layout });

                MenuManager.MenuOpened += MenuManager_MenuOpened;
                UIManager.MenuClosed += UIManager_MenuClosed;
                ConfigManager.evLoadAppParams += ConfigManager_evLoadAppParams;
                ConfigManager.evLoadMenus += ConfigManager_evLoadMenus;
                ProductXAPLoader.evtCompleteHandler += ProductXAPLoader_evtCompleteHandler;
                ConfigManager.LoadAppParams();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "Application_Startup", ex);
            }
        }

        private void Application_Exit(object sender, EventArgs e)
        {
            try
            {
                MenuManager.MenuOpened -= MenuManager_MenuOpened;
                UIManager.MenuClosed -= UIManager_MenuClosed;
                ConfigManager.evLoadAppParams -= ConfigManager_evLoadAppParams;
                ConfigManager.evLoadMenus -= ConfigManager_evLoadMenus;
                ProductXAPLoader.evtCompleteHandler -= ProductXAPLoader_evtCompleteHandler;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "Application_Exit", ex);
            }
        }

        void MenuManager_MenuOpened(string menuId)
        {
            try
            {
                // A menu chosen again while open only refocuses its screen, which closes once.
                if (!OpenMenuIds.Contains(menuId))
                    OpenMenuIds.Add(menuId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "MenuManager_MenuOpened", ex);
            }
        }

        void UIManager_MenuClosed(string menuId)
        {
            try
            {
                OpenMenuIds.Remove(menuId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "UIManager_MenuClosed", ex);
            }
        }

        /// <summary>Configuration and messages are in: the user the host page passed in its init params logs in.</summary>
        void ConfigManager_evLoadAppParams(bool bStatus)
        {
            try
            {
                if (!bStatus)
                {
                    LogManager.WriteErrorLog("App.xaml.cs", "ConfigManager_evLoadAppParams", "The start-up load failed.");
                    return;
                }
                User.UserId = Param("UserId");
                User.GroupId = Param("GroupId");
                User.UserCode = Param("UserCode");
                User.GroupCode = Param("GroupCode");
                User.OCToken = Param("OCToken");
                User.OCTransactionId = Param("OCTransactionId");
                User.SITemplateId = Param("SITemplateId");
                User.FullControl = Param("FullControl") == "True";
                User.AllowedProductsList = new Dictionary<string, string>();
                foreach (string product in Param("AllowedProducts").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    User.AllowedProductsList[product] = product;
                ProductXAPLoader.LoadProductXAP();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "ConfigManager_evLoadAppParams", ex);
            }
        }

        string Param(string key)
        {
            string value;
            return initParams != null && initParams.TryGetValue(key, out value) ? value : string.Empty;
        }

        void ProductXAPLoader_evtCompleteHandler()
        {
            try
            {
                productsIn = true;
                LoadMenusWhenReady();

                Authentication auth = new Authentication();
                auth.evtSetAuthentication += Authentication_evtSetAuthentication;
                auth.SetAuthenticationStatus(true);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "ProductXAPLoader_evtCompleteHandler", ex);
            }
        }

        void ConfigManager_evLoadMenus()
        {
            try
            {
                menusIn = true;
                LoadMenusWhenReady();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "ConfigManager_evLoadMenus", ex);
            }
        }

        /// <summary>The menus are built once their reply and the product XAPs are both in.</summary>
        void LoadMenusWhenReady()
        {
            if (menusIn && productsIn)
                MenuManager.LoadMenus();
        }

        void Authentication_evtSetAuthentication(bool bAuthRequired)
        {
            try
            {
                if (!bAuthRequired)
                {
                    IsAuthenticated = true;
                    return;
                }
                LoginWindow = new SecondLevelAuth();
                LoginWindow.Closing += LoginWindow_Closing;
                LoginWindow.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "Authentication_evtSetAuthentication", ex);
            }
        }

        void LoginWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                SecondLevelAuth login = (SecondLevelAuth)sender;
                // Cancel ends the session as the library's logout does (KeyBehavior.HandleLogout).
                if (login.DialogResult != MessageBoxResult.OK)
                {
                    ServiceManager.InvokeOperation("0", "104", null);
                    return;
                }
                OTPToken = login.OTPToken;
                Authentication auth = new Authentication();
                auth.evtAuthenticationCompleteEvent += Authentication_evtAuthenticationCompleteEvent;
                auth.AuthenticateUser(OTPToken);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "LoginWindow_Closing", ex);
            }
        }

        void Authentication_evtAuthenticationCompleteEvent(string strAuthMsg, bool bHideRegenerate)
        {
            try
            {
                if (strAuthMsg == string.Empty)
                {
                    IsAuthenticated = true;
                    return;
                }
                // "HideGeneration" is the token for a locked user of vendor 4: no other try, the
                // session ends as on Cancel.
                if (strAuthMsg == "HideGeneration")
                {
                    ServiceManager.InvokeOperation("0", "104", null);
                    return;
                }
                LoginWindow.IsGenerateCipherEnabled = !bHideRegenerate;
                LoginWindow.DisplayValidation(strAuthMsg);
                // Shown again with no result yet, so closing it ends the session as Cancel does.
                LoginWindow.DialogResult = MessageBoxResult.None;
                LoginWindow.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "Authentication_evtAuthenticationCompleteEvent", ex);
            }
        }
    }
}
