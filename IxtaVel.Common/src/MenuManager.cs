/*
 * Builds the application's menu catalog and opens menus from it. LoadMenus first computes a list
 * of excluded menu ids from ConfigManager switches, client facilities and User.FullControl. It
 * then turns each remaining row of the configured menu dataset into a Menu, keeping only visible
 * ones in the shared static MenuList that every lookup method reads. InvokeMenu resolves a Menu,
 * rejects excluded ids, tags multi-instance menus with a tick-based suffix, and passes the call to
 * the owning product's menu manager through ProductXAPLoader before focusing the new UI entity.
 * Parent menus that open as allied web pages take a separate path, and some of them first wait on
 * an asynchronous encrypted-user-id service call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using C1.Silverlight;
using System.Windows.Browser;

namespace IxtaVel.Common
{
    public class MenuManager
    {
        #region Public Variables

        /// <summary>
        /// Filled only by CreateMenu, with visible rows that were not excluded. Every lookup here
        /// reads it, so it stays empty until LoadMenus has run.
        /// </summary>
        public static List<Menu> MenuList = new List<Menu>();
        /// <summary>
        /// LoadMenus replaces this wholesale with ConfigManager.dsSLMenus, and its table "0" is the
        /// row source for the catalog.
        /// </summary>
        public static SLDataSet SLMenus = new SLDataSet();
        /// <summary>
        /// Rebuilt on each LoadMenus call and read again by InvokeMenu, so an id excluded at load
        /// time also cannot be opened by a direct call.
        /// </summary>
        public static List<string> lstMenuTobeExcluded=new List<string>();
        /// <summary>
        /// Holds the encrypted id from the most recent service response, and each response
        /// overwrites it.
        /// </summary>
        public static string strEncryptTedUserId = "";
        
        #endregion

        #region Public Methods

        public delegate void MenuOpenedHandler(string menuId);
        /// <summary>
        /// Raised with the requested id, without any instance suffix, once the product has been
        /// called, whatever the product returned. It is not raised for excluded ids, when the view
        /// limit is reached, or when an exception is caught.
        /// </summary>
        public static event MenuOpenedHandler MenuOpened;

        /// <summary>
        /// Method inovked when the menu was clicked
        /// </summary>
        /// <param name="sMenuId"></param>
        /// <param name="param"></param>
        public static void InvokeMenu(string sMenuId, object[] param, object objMen = null)
        {
            try
            {
                // A caller-supplied menu is used as given and skips both suffix steps below.
                // Otherwise a Menu is constructed from the catalog entry for the requested id.
                Menu objMenu =objMen==null? new Menu(GetMenuEntity(sMenuId)):objMen as Menu;

                // The id asked for is checked too: an excluded id is never in MenuList, so its
                // copy has an empty MenuId.
                if(lstMenuTobeExcluded.Contains(sMenuId) || lstMenuTobeExcluded.Contains(objMenu.MenuId.ToString()))
                    return;

                // Menu 227 keeps its catalog header only when advanced charts are allowed.
                // Otherwise the header shown in the window, and in any limit message, becomes
                // "Basic Chart".
                if (objMenu.MenuId == "227")
                {
                    if (!CommonMethods.IsAdvancedChartAllowed())
                        objMenu.MenuHeader = "Basic Chart";
                }
                //Multiple Popup Allowed
                if (objMenu.IsMultipleAllowed && objMen == null)
                {
                    //Added to restrict the maximum popups that can be opened for the menu
                    if (IsMaxMultiViewOpen(sMenuId))
                    {
                        // The limit is checked with the plain requested id, because open instances
                        // carry ids of the form "<id>@<ticks>" and IsMaxMultiViewOpen compares
                        // only the part before the "@".
                        MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL269"], objMenu.MenuHeader, C1MessageBoxButton.OK);
                        return;
                    }

                    // Appending DateTime.Now.Ticks gives each instance its own MenuId, so several
                    // windows of one menu can be open together and still be counted against
                    // MaxViews.
                    objMenu.MenuId = objMenu.MenuId + "@" + DateTime.Now.Ticks;
                }

                // The container id gets the same kind of tick suffix, so each instance is placed
                // in its own container rather than sharing the catalog one.
                if (objMenu.IsMultipleContainer && objMen == null)
                    objMenu.UIContainerId = objMenu.UIContainerId + "@" + DateTime.Now.Ticks;
                 
                //For Market Watch - setting the height of window, since height attributes of two products in feature table is conflicting.
                if (objMenu.MenuId == "1001" || objMenu.MenuId == "1002")
                {
                    objMenu.MenuHeight = double.NaN;
                }
                
                //Invoke the method of the corresponding product which inturn will create the ui entity and returns it 
                //The the ui entity of the product is added to this class local ui entity
                bool bResult = InvokeProductMenu(objMenu.ProductID.ToString(), sMenuId, param, objMenu);

                // Focus moves only when the product reports success. The lookup uses
                // objMenu.MenuId, which includes any instance suffix, so the window just created
                // is the one focused, while the product itself received the unsuffixed sMenuId
                // alongside the suffixed Menu.
                if (bResult)
                {
                    UIManager.ManageFocus(UIManager.GetUIEntity(objMenu.MenuId));
                    UIManager.SetFocus();
                }

                //Raise the event
                if (MenuOpened != null)
                    MenuOpened(sMenuId);
            }
            catch (Exception excp)
            {
                // Any failure is logged and swallowed, so callers get no signal and MenuOpened is
                // not raised.
                LogManager.WriteErrorLog("MenuManager.cs", "InvokeMenu", excp);
            }
        }

        public static void InvokeMethod(string sMenuId,object objMen = null)
        {
            
        }

        //Invoke this method only for a product Menu
        private static bool InvokeProductMenu(string ProductCode,string sMenuId,object[] param, Menu objMenu)
        {
            try
            {
                
                // The product's own menu manager class is found from the product code and its
                // InvokeMenu is called with the requested id, the parameters and the prepared
                // Menu. For example, product "1" targets TradingMenuManager in that product's
                // namespace.
                object objRetVal = ProductXAPLoader.InvokeMethod(ProductCode, CommonMethods.GetProductNameSpaceName(ProductCode),GetProductMenuMgrClassName(ProductCode), "InvokeMenu", null, new object[] { sMenuId, param, objMenu });

                // Only a boolean return value is honoured. A null or non-boolean return counts as
                // success, and so does a caught exception after it is logged, so InvokeMenu still
                // tries to focus the window.
                if (objRetVal != null && objRetVal is bool)
                    return (bool)objRetVal;
            
                return true;
            }
            catch (Exception excp)
            {
                LogManager.WriteErrorLog("MenuManager.cs", "InvokeProductMenu", excp);
                return true;
            }
        }

        //Returns the classname of the colatral product.
        public static string GetProductMenuMgrClassName(string ProductCode)
        {
            string sName = string.Empty;

            // Product codes map to class names: "0" gives IxtaVelMenuManager, "1" gives
            // TradingMenuManager and "6" gives PGMenuManager. Any other code, including null,
            // falls to the default "MenuManager".
            switch (ProductCode)
            {
                case "0":
                    sName = "IxtaVelMenuManager";
                    break;
                case "1":
                    sName = "TradingMenuManager";
                    break;
                case "6":
                    sName = "PGMenuManager";
                    break;
                default:
                    sName = "MenuManager";
                    break;
            }

            return sName;
        }


        public static Menu GetMenuEntity(string sMenuId)
        {
            // Returns the first catalog entry with an exact string id match, or null when there is
            // none, for example for an id that was excluded or hidden at load time.
            return MenuList.FirstOrDefault(m => m.MenuId == sMenuId);
        }

        internal static List<Menu> GetMenuEntitiesByUIContainer(string sUIContainerId)
        {
            // Returns a new list, empty when nothing matches, using exact string equality on the
            // container id.
            return MenuList.Where(m => m.UIContainerId == sUIContainerId).ToList();

        }

        /// <summary>
        /// Get Parent Menu List
        /// </summary>
        /// <returns>The matched Menu</returns>
        public static List<Menu> GetParentMenuList()
        {
            // Parent id "0" marks top-level entries. AppMode 0 means the entry shows in every
            // login mode; otherwise it must equal User.LoginMode. Results are sorted by ascending
            // Sequence.
            return MenuList.Where(m => m.ParentMenuId == "0" &&
                                 (m.AppMode == 0 || m.AppMode == User.LoginMode)).OrderBy(pi => pi.Sequence).ToList();
        }

        /// <summary>
        /// Get child menu list for the given parent menu id
        /// </summary>
        /// <param name="sParentMenuId">Parent menu id</param>
        /// <returns>The matched Menus</returns>
        public static List<Menu> GetChildMenuList(string sParentMenuId)
        {
            // The "Advance Chart" test compares against MenuHeader, which CreateMenu already
            // passed through the resource dictionary, so it matches only when the header is
            // exactly that text after translation.
            return MenuList.Where(m => m.ParentMenuId == sParentMenuId &&
                                        m.MenuHeader != "Advance Chart" &&
                                        (m.AppMode == 0 || m.AppMode == User.LoginMode)).OrderBy(pi => pi.Sequence).ToList();
        }

        /// <summary>
        /// Load dynamic grid menu
        /// </summary>
        public static void LoadMenus()
        {
            try
            {
                // The exclusion list is built before any row is read because each row is filtered
                // against it. It reads ConfigManager settings and User details, so those must be
                // populated before this runs.
                SLMenus = ConfigManager.dsSLMenus;
                lstMenuTobeExcluded = GetMenuTobeExcludedList();

                // An exception while converting a row ends the loop. Rows read before it stay in
                // MenuList and rows after it are never added.
                if (SLMenus.IsNotNull() && SLMenus.Tables["0"].Rows.Count > 0)
                {
                    foreach (Dictionary<string, object> objDataRow in SLMenus.Tables["0"].Rows.Values)
                    {
                        // Exclusions are held as strings, so the row's nMenuId is converted to
                        // text before the lookup.
                        if (lstMenuTobeExcluded.Contains(Convert.ToString(objDataRow["nMenuId"])))
                        {
                            continue;  
                        }
                        CreateMenu(objDataRow);
                        
                    }
                }
            }
            catch (Exception excp)
            {
                LogManager.WriteErrorLog("MenuManager.cs", "LoadMenus", excp);
            }
        }

        private static List<string> GetMenuTobeExcludedList()
        {
            // Ids are collected as strings and may repeat; for example, 257 and 245 can each be
            // added by two rules. Repeats do no harm because callers only use Contains on this
            // list.
            var List = new List<string>();
            
            if (ConfigManager.CONST_SOR_ALLOWED =="OFF" || !User.FullControl)
            {
                List.Add("246");
                List.Add("251");
            }
            if (ConfigManager.VERSION_IS_SP16B == "ON")
            {
                List.Add("292");
            }
            if (ConfigManager.CONST_OBH_ALLOWED == "OFF" || !User.FullControl)
                List.Add("253");
            // Menu 238 stays only when the bulk order switch is "ON", the BULKORDER facility is
            // granted and the user has FullControl. Failing any one of these excludes it.
            if (ConfigManager.BULK_ORDERENTRY_STATUS == "OFF" || (ConfigManager.BULK_ORDERENTRY_STATUS == "ON" && !CommonMethods.IsAllowedClientFacility("BULKORDER")) || !User.FullControl)
                List.Add("238");

            if (!CommonMethods.IsAllowedClientFacility("GREEKWATCH") || !User.FullControl)
                List.Add("257");
            if (!CommonMethods.IsAllowedClientFacility("MULTILEG") || !User.FullControl)
            {
                List.Add("247");
                List.Add("267");
            }
            if (ConfigManager.MAILBOX_STATUS == "OFF")
                List.Add("239");
            if (ConfigManager.LICENSING_BACKOFFICE_STATUS == "OFF")
            {
                List.Add("231");
                List.Add("241");
            }
            if (ConfigManager.QFI_ALLOWED.ToString().ToUpper() == "OFF" || User.FullControl)
            {
                List.Add("285");
            }
            if (!CommonMethods.IsAllowedClientFacility("DERIVATIVEWATCH") || !User.FullControl)
                List.Add("254");
            if (!CommonMethods.IsAllowedClientFacility("OPTIONWATCH") || !User.FullControl)
                List.Add("257");
            if (!CommonMethods.IsAllowedClientFacility("NETPOSITION") || !User.FullControl)
            {
                List.Add("205");
                List.Add("235");
            }
            if (ConfigManager.RECOMMENDATIONS_ALLOWED == "OFF")
                List.Add("293");
            if (!CommonMethods.IsAllowedClientFacility("FUNDSVIEW") || !User.FullControl)
            {
                List.Add("207");
                List.Add("1005");
            }
            if (!CommonMethods.IsAllowedClientFacility("ORDERENTRY") || !User.FullControl)
            {
                List.Add("1001");
                List.Add("1002");
                List.Add("1010");
                List.Add("1011");
                List.Add("204");
                List.Add("203");
                List.Add("217");
                List.Add("218");
                List.Add("216");
                List.Add("209");
            }
            // Without FullControl these ten ids are excluded unconditionally, on top of the
            // facility-based rules above.
            if (!User.FullControl)
            {
                List.Add("14");
                List.Add("6");
                List.Add("7");
                List.Add("9");
                List.Add("226");
                List.Add("233");
                List.Add("234");
                List.Add("288");
                List.Add("4");
                List.Add("13");
                
            }
            // Ids 270 to 284 are fifteen dynamic link slots, and only the first
            // NO_OF_DYNAMIC_SSOLINKS of them are kept. With 5 links the loop starts at 275 and
            // excludes 275 through 284, keeping 270 to 274. With 15 or more links nothing is
            // excluded, and with 0 links all fifteen are excluded.
            var nCustomLink = 270;
            nCustomLink += ConfigManager.NO_OF_DYNAMIC_SSOLINKS;
            for (int i = nCustomLink; i <= 284; i++)
            {
                List.Add(i.ToString()); 
            }
            // Alert menus 236 and 237 are excluded when the switch is "OFF", or when it is "ON"
            // and the ALERT facility is not granted. A switch value that is neither string keeps
            // them.
            if (ConfigManager.CONST_ALERT_ALLOWED == "OFF" || (ConfigManager.CONST_ALERT_ALLOWED == "ON" && !CommonMethods.IsAllowedClientFacility("ALERT")))
            {
                List.Add("236");
                List.Add("237");
            }
            if (!CommonMethods.IsAllowedClientFacility("FILTERWATCH"))
            {
                List.Add("292");
            }
            if (ConfigManager.CONST_EVENT_SCANNER_ALLOWED == "OFF" || (ConfigManager.CONST_EVENT_SCANNER_ALLOWED == "ON" && !CommonMethods.IsAllowedClientFacility("ADVCHARTS")))
            {
                List.Add("269");
            }
            if (!CommonMethods.IsAllowedClientFacility("PREVTRADES") || !User.FullControl)
            {
                List.Add("221");
            }
            if (!CommonMethods.IsAllowedClientFacility("STOCKWATCH") || !User.FullControl)
            {
                List.Add("206");
                List.Add("245");
            }
            if (ConfigManager.CONST_NEWS_ALLOWED == "OFF")
                List.Add("12");
            if (ConfigManager.MANAGECOLLATERAL_ALLOWED == "OFF")
                List.Add("245");
            // Menu 294 survives only when second-level authentication is not "OFF", the user's
            // auth vendor equals C_S_VENDOR_PTN and PTNType is "1". Every other combination
            // excludes it.
            if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "OFF")
            {
                List.Add("294");
            }
            else
            {
                if (User.AuthVendorId != Constants.C_S_VENDOR_PTN)
                {
                    List.Add("294");
                }
                else
                {
                    if (User.PTNType != "1")
                    {
                        List.Add("294");
                    }
                }
            }
            return List;
        }
        /// <summary>
        /// Create a menu entity object with the data
        /// </summary>
        /// <param name="objDataRow">menu data</param>
        /// <returns>Menu object created from the data</returns>
        private static Menu CreateMenu(Dictionary<string, object> objDataRow)
        {
            // Flags are true only for an exact "Y". Width and height become 0 when the column text
            // is empty, and 0 is what the allied-window code reads as having no stored size.
            Menu objMenu = new Menu();

            objMenu.MenuId = Convert.ToString(objDataRow["nMenuId"]);

            // The header is translated at load time, so the resource dictionary should already be
            // loaded. Otherwise GetCultureSpecificValues returns the raw display name and the
            // header stays untranslated.
            objMenu.MenuHeader = ResourceManager.GetCultureSpecificValues(Convert.ToString(objDataRow["sDisplayName"]));

            objMenu.IsVisible = Convert.ToString(objDataRow["cDisplay"]) == "Y";
            objMenu.IsPopUp = Convert.ToString(objDataRow["cPopUp"]) == "Y";
            objMenu.IsModal = Convert.ToString(objDataRow["cModal"]) == "Y";
            objMenu.IsGadget = Convert.ToString(objDataRow["cGadget"]) == "Y";
            objMenu.ParentMenuId = Convert.ToString(objDataRow["nParentId"]);
            objMenu.MenuWidth = Convert.ToString(objDataRow["nMenuWidth"]) != string.Empty ? Convert.ToDouble(objDataRow["nMenuWidth"]) : 0;
            objMenu.MenuHeight = Convert.ToString(objDataRow["nMenuHeight"]) != string.Empty ? Convert.ToDouble(objDataRow["nMenuHeight"]) : 0;
            objMenu.IsMultipleAllowed = Convert.ToString(objDataRow["cIsMultiplePopups"]) == "Y";
            objMenu.IsMultipleContainer = Convert.ToString(objDataRow["cIsMultipleContainer"]) == "Y";
            objMenu.UIContainerId = Convert.ToString(objDataRow["nUIContainerId"]);
            objMenu.ImageId = Convert.ToString(objDataRow["sImgSource"]);
            objMenu.ToolTip = Convert.ToString(objDataRow["sToolTip"]);
            // Convert.ToInt32 and Convert.ToBoolean throw on text they cannot parse, and that
            // exception ends the loading loop in LoadMenus.
            objMenu.AppMode = Convert.ToInt32(objDataRow["nAppMode"]);
            objMenu.ProductID = Convert.ToInt32(objDataRow["nProductId"]);
            objMenu.MaxViews = Convert.ToInt32(objDataRow["nMaxViews"]);
            objMenu.IsKeyPress = Convert.ToBoolean(objDataRow["bIsKeyPress"]);
            objMenu.Sequence = Convert.ToInt32(objDataRow["nSequence"]);
            // Enum.Parse ignores case here and accepts either a BrowserMode name or its numeric
            // value as text. An unknown value throws.
            objMenu.BrowserMode = (BrowserMode)Enum.Parse(typeof(BrowserMode), Convert.ToString(objDataRow["iBrowserMode"]), true);
            objMenu.BrowserURL = Convert.ToString(objDataRow["sBrowserURL"]);
            // Hidden rows are built but never stored, so no lookup can find them. The Contains
            // check depends on how Menu equality is defined.
            if (!MenuList.Contains(objMenu) && objMenu.IsVisible)
                MenuList.Add(objMenu);

            return objMenu;
        }

        /// <summary>
        /// To check for Maximum MultiView
        /// </summary>
        /// <param name="sMenuId"></param>
        /// <returns></returns>
        public static bool IsMaxMultiViewOpen(string sMenuId)
        {
            // Counts open UI entities whose MenuId carries an "@" suffix and whose part before it
            // equals sMenuId, then compares that with the catalog MaxViews. With MaxViews 3, two
            // open instances give 2 and a third may open; at three open the result is true and
            // InvokeMenu shows the limit message.
            bool bResult = false;
            //Get the count of already opened windows
            int iMenuCreated = UIManager.UIEntityList.Where(item => item.MenuId.Contains("@") && item.MenuId.Substring(0, item.MenuId.IndexOf("@")).Equals(sMenuId)).ToList().Count;
            //Get the maxviews from the menu master
            int iMaxView = MenuList.Where(menu => menu.MenuId.Equals(sMenuId)).Select(menu => menu.MaxViews).FirstOrDefault();

            //if counts are same then show message 
            if (iMenuCreated == iMaxView)
                bResult = true;

            return bResult;
        }

        public static void InvokeParentMenuInBrowser(string sParentMenuId)
        {
            // These ids need the user id encrypted by the service first. The window is opened from
            // the completion handler, so this call returns before anything is shown and MenuOpened
            // is raised only later, if the response succeeds.
            if(sParentMenuId == "231" || sParentMenuId=="241" || sParentMenuId=="262" || sParentMenuId=="270" || sParentMenuId=="271" || sParentMenuId=="272" || sParentMenuId=="273" || sParentMenuId=="274" || sParentMenuId=="275" || sParentMenuId=="276" || sParentMenuId=="277" || sParentMenuId=="278" || sParentMenuId=="279"
                || sParentMenuId=="280" || sParentMenuId=="281" || sParentMenuId=="282" || sParentMenuId=="283" || sParentMenuId=="284" || sParentMenuId=="285")
            {
                WCFClient Client = new WCFClient();
                Client.ReturnEncryptedUserIdCompleted += new EventHandler<IxtaVel.Common.LanteTorWCF.ReturnEncryptedUserIdCompletedEventArgs>(Client_ReturnEncryptedUserIdCompleted);
                Client.ReturnEncryptedUserIdAsync(User.UserId,sParentMenuId);
            }
            else
            { 
                string sUrl = Application.Current.Host.Source.AbsoluteUri;
                // The page is addressed relative to the application root, taken as everything in
                // the XAP source URI before "/ClientBin". IndexOf returns -1 if that segment is
                // absent, and Substring then throws.
                sUrl = sUrl.Substring(0, sUrl.IndexOf("/ClientBin"));
                string strProduct = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";
                sUrl = sUrl + "/IxtaVelAllied.aspx?MenuId=" + sParentMenuId + "&UserID=" + User.UserId + "&GroupId=" + User.GroupId
                            + "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP
                            + "&UserCode=" + User.UserCode + "&GroupCode=" + User.GroupCode
                            + "&Product=" + strProduct;

                // The catalog entry supplies any stored size. It is null when the id is not a
                // visible top-level menu in the current login mode.
                Menu objThirdPartyMenu = GetParentMenuList().FirstOrDefault(p => p.MenuId == sParentMenuId);
                if (Application.Current.IsRunningOutOfBrowser)
                {
                    LanteTorAllied alliedForm = new LanteTorAllied(sUrl);
                    var baseContent = Application.Current.RootVisual as Grid;
                    // Menu 4 is the only one that can use its stored size out of browser, and only
                    // when both dimensions are non-zero. It reads objThirdPartyMenu without a null
                    // check, so menu 4 must be in the parent list. Other menus get the root grid
                    // size minus 200 each way, e.g. 1000 by 700 gives 800 by 500.
                    if (sParentMenuId == "4")
                    {
                        if (objThirdPartyMenu.MenuHeight == 0 || objThirdPartyMenu.MenuWidth == 0)
                        {
                            alliedForm.Height = baseContent.ActualHeight - 200;
                            alliedForm.Width = baseContent.ActualWidth - 200;
                        }
                        else
                        {
                            alliedForm.Height = objThirdPartyMenu.MenuHeight;
                            alliedForm.Width = objThirdPartyMenu.MenuWidth;
                        }
                    }
                    else
                    {
                        alliedForm.Height = baseContent.ActualHeight - 200;
                        alliedForm.Width = baseContent.ActualWidth - 200;
                    }
                    // The modal window is centred on the root grid before it is shown.
                    alliedForm.Position(Anchor.Center, baseContent, Anchor.Center);
                    alliedForm.ShowModal();
                }
                else //(NOT Running OUt of Browser)
                {
                    // Both sizes are sent as "0" unless the catalog entry exists with a non-zero
                    // width and height, in which case both stored values are sent as text.
                    string sWidth = "0", sHeight = "0";
                    if (objThirdPartyMenu != null && objThirdPartyMenu.MenuHeight != 0 && objThirdPartyMenu.MenuWidth != 0)
                    {
                        sWidth = objThirdPartyMenu.MenuWidth.ToString();
                        sHeight = objThirdPartyMenu.MenuHeight.ToString();
                    }
                    // Calls the hosting page's JavaScript function InvokeAlliedMenus through the
                    // Silverlight HTML bridge.
                    HtmlPage.Window.Invoke("InvokeAlliedMenus", new object[] { sUrl, sWidth, sHeight, sParentMenuId });
                }

                //Raise the event
                if (MenuOpened != null)
                    MenuOpened(sParentMenuId);
            }
        }

	

        static void Client_ReturnEncryptedUserIdCompleted(object sender, IxtaVel.Common.LanteTorWCF.ReturnEncryptedUserIdCompletedEventArgs e)
        {
            // The response is read as "encryptedId|menuId|logic"; at least three parts are needed,
            // or indexing throws. A failed call opens nothing.
            if (e.Error == null && e.Result.ResponseString.Length > 0)
            {
                // The menu id is taken from the response rather than from the caller, so the
                // window opened is the one the service echoes back. The encrypted id also remains
                // in strEncryptTedUserId after the call.
                strEncryptTedUserId = e.Result.ResponseString.Split('|')[0];
                string sParentMenuId = e.Result.ResponseString.Split('|')[1];
                string strEncryptLogic = e.Result.ResponseString.Split('|')[2];

                string sUrl = Application.Current.Host.Source.AbsoluteUri;
                sUrl = sUrl.Substring(0, sUrl.IndexOf("/ClientBin"));
                string strProduct = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";
                // Unlike the direct path, this URL carries the encrypted id as UserID and adds
                // EncryptLogic from the response.
                sUrl = sUrl + "/IxtaVelAllied.aspx?MenuId=" + sParentMenuId + "&UserID=" + strEncryptTedUserId + "&GroupId=" + User.GroupId
                            + "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP
                            + "&UserCode=" + User.UserCode + "&GroupCode=" + User.GroupCode
                            + "&Product=" + strProduct + "&EncryptLogic=" + strEncryptLogic;


                // Sizing and display below repeat the direct path in InvokeParentMenuInBrowser, so
                // a change to one should be matched in the other.
                Menu objThirdPartyMenu = GetParentMenuList().FirstOrDefault(p => p.MenuId == sParentMenuId);

                if (Application.Current.IsRunningOutOfBrowser)
                {
                    LanteTorAllied alliedForm = new LanteTorAllied(sUrl);
                    var baseContent = Application.Current.RootVisual as Grid;
                    if (sParentMenuId == "4")
                    {
                        if (objThirdPartyMenu.MenuHeight == 0 || objThirdPartyMenu.MenuWidth == 0)
                        {
                            alliedForm.Height = baseContent.ActualHeight - 200;
                            alliedForm.Width = baseContent.ActualWidth - 200;
                        }
                        else
                        {
                            alliedForm.Height = objThirdPartyMenu.MenuHeight;
                            alliedForm.Width = objThirdPartyMenu.MenuWidth;
                        }
                    }
                    else
                    {
                        alliedForm.Height = baseContent.ActualHeight - 200;
                        alliedForm.Width = baseContent.ActualWidth - 200;
                    }
                    alliedForm.Position(Anchor.Center, baseContent, Anchor.Center);
                    alliedForm.ShowModal();
                }
                else //(NOT Running OUt of Browser)
                {
                    string sWidth = "0", sHeight = "0";
                    if (objThirdPartyMenu != null && objThirdPartyMenu.MenuHeight != 0 && objThirdPartyMenu.MenuWidth != 0)
                    {
                        sWidth = objThirdPartyMenu.MenuWidth.ToString();
                        sHeight = objThirdPartyMenu.MenuHeight.ToString();
                    }
                    HtmlPage.Window.Invoke("InvokeAlliedMenus", new object[] { sUrl, sWidth, sHeight, sParentMenuId });
                }

                //Raise the event
                if (MenuOpened != null)
                    MenuOpened(sParentMenuId);
            }
        }

        public static void InvokeThirdPartyMenu(string sURL,string sWindowName ,double dWidth,double dHeight)
        {
            // Out of browser, sWindowName, dWidth and dHeight are ignored and the window takes the
            // root grid size minus 200 each way. In the browser all four are passed to the page's
            // InvokeNonSSO function. Unlike the other ways of opening a menu, this one does not
            // raise MenuOpened.
            if (Application.Current.IsRunningOutOfBrowser)
            {
               LanteTorAllied alliedForm = new LanteTorAllied(sURL);
               var baseContent = Application.Current.RootVisual as Grid;
               alliedForm.Height = baseContent.ActualHeight - 200;
               alliedForm.Width = baseContent.ActualWidth - 200;
               alliedForm.Position(Anchor.Center, baseContent, Anchor.Center);
               alliedForm.ShowModal();
            }
            else //(NOT Running OUt of Browser)
            {
                HtmlPage.Window.Invoke("InvokeNonSSO", new object[] { sURL, sWindowName,dWidth, dHeight });
            }
        }
        #endregion

    }
}
