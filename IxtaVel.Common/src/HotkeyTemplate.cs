/*
 * Keeps the user's hotkey templates, where each template maps a key combination string such as
 * "F5,Control,Shift" to a menu id, and lets the view add, change and delete those mappings.
 * FillLists must run first: it builds the key, modifier and parent menu lists, copies the user's
 * stored templates and asks the service for its operation list. When that reply arrives, a
 * BackgroundWorker builds _allMenus. Selecting the first parent menu then fills the child menus,
 * the child menu's hotkeys and the selected key and modifiers in turn. Save sends an add, update
 * or delete request through CommonMethods.Encrypt, and objClient_HotkeyTemplateCompleted copies
 * the result into User.UserHotkeyTemplates before raising HotkeyTemplateSaved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using IxtaVel.Common;
using IxtaVel.Common.LanteTorWCF;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// ViewModel Class to manage Hotkeys
    /// </summary>
    public class HotkeyTemplate : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Maps a template name to that template's mapping of combination string to menu id;
        /// FillLists and AddNewTemplate fill it, and DeleteTemplate removes entries.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _userTemplates;

        /// <summary>
        /// Property containing the Templates
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> UserTemplates
        {
            get
            {
                return _userTemplates;
            }
            set
            {
                _userTemplates = value;
                RaisePropertyChanged("UserTemplates");
            }
        }

        /// <summary>
        /// A KeyValuePair struct, so its default has a null Key and a null Value; SetHotkey and the
        /// validators read a null Value or empty Key as "no template selected".
        /// </summary>
        private KeyValuePair<string, Dictionary<string, string>> _selectedTemplate;
        /// <summary>
        /// Property to get and set the SelectedTemplate
        /// </summary>
        public KeyValuePair<string, Dictionary<string, string>> SelectedTemplate
        {
            get
            {
                return _selectedTemplate;
            }
            set
            {
                _selectedTemplate = value;
                RaisePropertyChanged("SelectedTemplate");
                // Recomputes Hotkeys from the new template's mapping for the current child menu,
                // which also resets the selected key and modifiers.
                SetHotkey();
            }
        }

        private ObservableCollection<string> _keys;

        /// <summary>
        /// Property to get and set the Keys
        /// </summary>
        public ObservableCollection<string> Keys
        {
            get
            {
                return _keys;
            }
            set
            {
                _keys = value;
            }
        }

        private List<string> _modifiers;

        /// <summary>
        /// Property to get and set the Modifiers
        /// </summary>
        public List<string> Modifiers
        {
            get
            {
                return _modifiers;
            }
            set
            {
                _modifiers = value;
            }
        }
        /// <summary>
        /// A non-generic list whose items are appended to combination strings through string
        /// concatenation, in the order they appear in the list.
        /// </summary>
        private System.Collections.IList _selectedModifiers;

        /// <summary>
        /// Property to get and set the SelectedModifiers
        /// </summary>
        public System.Collections.IList SelectedModifiers
        {
            get
            {
                return _selectedModifiers;
            }
            set
            {
                _selectedModifiers = value;
                RaisePropertyChanged("SelectedModifiers");
            }
        }

        /// <summary>
        /// Property to get and set the Hotkeys
        /// </summary>
        private ObservableCollection<string> _hotkeys;
        public ObservableCollection<string> Hotkeys
        {
            get
            {
                return _hotkeys;
            }
            set
            {
                _hotkeys = value;
                RaisePropertyChanged("Hotkeys");
            }
        }

        private string _selectedKey;
        /// <summary>
        /// Property to get and set the SelectedKey
        /// </summary>
        public string SelectedKey
        {
            get
            {
                return _selectedKey;
            }
            set
            {
                // The previous non-empty key is kept in _oldSelectedKey so ModifyHotkeyForMenu can
                // find the entry being replaced; on the first assignment both fields get the new
                // value. Example: "" then "F5" leaves old "F5"; then "F6" leaves old "F5".
                if (!String.IsNullOrEmpty( _selectedKey))
                    _oldSelectedKey = _selectedKey;
                else
                    _oldSelectedKey = value;
                _selectedKey = value;
                RaisePropertyChanged("SelectedKey");
            }
        }

        private string _selectedHotkey;
        /// <summary>
        /// Property to get and set the SelectedHotkey
        /// </summary>
        public string SelectedHotkey
        {
            get
            {
                return _selectedHotkey;
            }
            set
            {
                // Null is ignored, but an empty string is accepted; SetHotkey uses one to clear
                // the key and modifiers through SetSelectedHotkeys.
                if (value != null)
                {
                    _selectedHotkey = value;
                    RaisePropertyChanged("SelectedHotkey");
                    SetSelectedHotkeys();
                }
            }
        }

        private List<Menu> _parentMenus;

        /// <summary>
        /// Property to get and set the ParentMenus
        /// </summary>
        public List<Menu> ParentMenus
        {
            get
            {
                return _parentMenus;
            }
            set
            {
                _parentMenus = value;
            }
        }

        private Menu _selectedParentMenu;
        /// <summary>
        /// Property to get and set the SelectedParentMenu
        /// </summary>
        public Menu SelectedParentMenu
        {
            get
            {
                return _selectedParentMenu;
            }
            set
            {
                // Null is ignored, so clearing the view's selection keeps the previous parent and
                // its child list.
                if (value != null)
                {
                    _selectedParentMenu = value;
                    RaisePropertyChanged("SelectedParentMenu");
                    // SetChildMenus filters _allMenus, so a parent should only be selected after
                    // the service reply has filled that list.
                    SetChildMenus();
                }
            }
        }

        private List<Menu> _childMenus;

        /// <summary>
        /// Property to get and set the ChildMenus
        /// </summary>
        public List<Menu> ChildMenus
        {
            get
            {
                return _childMenus;
            }
            set
            {
                _childMenus = value;
                RaisePropertyChanged("ChildMenus");
            }
        }

        private Menu _selectedChildMenu;
        /// <summary>
        /// Property to get and set the SelectedChildMenu
        /// </summary>
        public Menu SelectedChildMenu
        {
            get
            {
                return _selectedChildMenu;
            }
            set
            {
                if (value != null)
                {
                    _selectedChildMenu = value;
                    RaisePropertyChanged("SelectedChildMenu");
                    // Shows only the combinations mapped to this child menu's id in the selected
                    // template.
                    SetHotkey();
                }
            }
        }

        /// <summary>
        /// Flat list of selectable menus built by bgwHotkeyTemplate_DoWork; each run appends to it
        /// without clearing it.
        /// </summary>
        private List<Menu> _allMenus;

        /// <summary>
        /// Exposes _oldSelectedModifiers, the modifiers of the combination last loaded by
        /// SetSelectedHotkeys.
        /// </summary>
        public List<string> OldSelectedModifiers
        {
            get { return _oldSelectedModifiers; }
            set { _oldSelectedModifiers = value; RaisePropertyChanged("OldSelectedModifiers"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to fill required lists
        /// </summary>
        public void FillLists()
        {
            // Modifiers starts as every ModifierKeys name so that those names can be taken out of
            // the key list before Modifiers is narrowed at the end.
            Modifiers = CommonMethods.GetEnumNames<ModifierKeys>();
            Keys = new ObservableCollection<string>(CommonMethods.GetEnumNames<Key>());
            // Where is bound to the first Keys collection, which still holds NumPad0 to NumPad9,
            // so at AddRange this yields the digit names with the prefix removed; for example
            // "NumPad7" becomes "7".
            var numpadKeys =  Keys.Where(k=>k.Contains("NumPad")).Select(k=>k.Replace("NumPad",""));
            // Drops lock, editing and modifier keys, plus both digit rows, so each digit appears
            // once, as the plain "0" to "9" added back at AddRange.
            Keys = new ObservableCollection<string>(Keys.Where(item => !item.Equals(Enum.GetName(typeof(Key), Key.Alt))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Back))
                && !item.Equals(Enum.GetName(typeof(Key), Key.CapsLock))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Ctrl))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D0))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D1))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D2))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D3))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D4))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D5))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D6))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D7))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D8))
                && !item.Equals(Enum.GetName(typeof(Key), Key.D9))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad0))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad1))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad2))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad3))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad4))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad5))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad6))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad7))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad8))
                && !item.Equals(Enum.GetName(typeof(Key), Key.NumPad9))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Decimal))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Delete))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Divide))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Enter))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Escape))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Shift))
                && !item.Equals(Enum.GetName(typeof(Key), Key.Unknown))).ToList());
            // Passes the full modifier name list, before it is narrowed, so names shared with
            // ModifierKeys do not appear as plain keys.
            Keys.RemoveRange(Modifiers);
            Keys.AddRange(numpadKeys);
            // Only Alt, Control and Shift remain as choosable modifiers.
            Modifiers = Modifiers.Where(item => item.Equals(Enum.GetName(typeof(ModifierKeys), ModifierKeys.Alt))
                || item.Equals(Enum.GetName(typeof(ModifierKeys), ModifierKeys.Control))
                || item.Equals(Enum.GetName(typeof(ModifierKeys), ModifierKeys.Shift))).ToList();
            // "All" gets id "0", which SetChildMenus reads as "every child menu"; "Others" gets
            // "NA", and parents 14, 6 and 7 are left out.
            ParentMenus = new List<Menu>() { new Menu { MenuId = "0", MenuHeader = "All" } };
            ParentMenus.AddRange((MenuManager.GetParentMenuList().Where(parent => !parent.MenuId.Equals("14") && !parent.MenuId.Equals("6") && !parent.MenuId.Equals("7"))).ToList());
            ParentMenus.Add(new Menu { MenuId = "NA", MenuHeader = "Others" });
            // Only the outer dictionary is copied; each template's inner mapping is still the same
            // object the user's store holds.
            UserTemplates = new Dictionary<string, Dictionary<string, string>>(User.UserHotkeyTemplates);
            if (UserTemplates != null && UserTemplates.Count > 0)
                SelectedTemplate = new KeyValuePair<string, Dictionary<string, string>>(_userTemplates.FirstOrDefault().Key, new Dictionary<string, string>(_userTemplates.FirstOrDefault().Value));
            WCFClient clientHot = new WCFClient();
            clientHot.HotkeyTemplateCompleted +=new EventHandler<HotkeyTemplateCompletedEventArgs>(Client_HotkeyTemplateCompleted);
            // Mode 'O' with empty user code, name and keys requests the operation list;
            // Client_HotkeyTemplateCompleted handles the reply.
            clientHot.HotkeyTemplateAsync(CommonMethods.Encrypt( ProcessHotkeyTemplate('O', string.Empty, string.Empty, string.Empty)),User.OCTransactionId);
        }

        /// <summary>
        /// Method to Add new Template
        /// </summary>
        public void AddNewTemplate(string sTemplateName)
        {
            // An empty or already used name does nothing and gives no error.
            if (!String.IsNullOrEmpty(sTemplateName) && IsValidTemplate(sTemplateName))
            {
                // Unlike FillLists, the new selection and the UserTemplates entry share one
                // dictionary instance.
                SelectedTemplate = new KeyValuePair<string, Dictionary<string, string>>(sTemplateName, new Dictionary<string, string>());
                UserTemplates.Add(SelectedTemplate.Key, SelectedTemplate.Value);
                Dictionary<string, Dictionary<string, string>> dictTemp = UserTemplates;
                // The dictionary changed in place, so the property is set to null and back,
                // raising UserTemplates change twice so bindings re-read the same instance.
                UserTemplates = null;
                UserTemplates = dictTemp;
            }
        }

        /// <summary>
        /// Method to Add Hotkey to Templates
        /// </summary>
        public void AddHotkeyToMenu()
        {
            if (SelectedChildMenu != null)
            {
                // The combination string is the key followed by each modifier in list order, e.g.
                // "F5,Control,Shift"; the same modifiers picked in a different order give a
                // different string.
                string sHotkey = SelectedKey;
                if (_selectedModifiers != null && _selectedModifiers.Count > 0)
                {
                    foreach (object objMod in _selectedModifiers)
                        sHotkey = sHotkey + "," + objMod;
                }
                // An existing combination is never overwritten, even when it belongs to another
                // menu; ValidateHotkeyTemplate reports that clash to the user.
                if (!SelectedTemplate.Value.ContainsKey(sHotkey))
                   SelectedTemplate.Value.Add(sHotkey, _selectedChildMenu.MenuId);
                SetHotkey();
            }
        }

        /// <summary>
        /// Method to Modify Hotkey for the Menu
        /// </summary>
        public void ModifyHotkeyForMenu()
        {
            try
            {
                // Rebuilds the combination as it was when last loaded, from _oldSelectedKey and
                // the modifiers SetSelectedHotkeys recorded.
                string sHotkey = _oldSelectedKey;
                if (_oldSelectedModifiers != null)
                {
                    foreach (string objMod in _oldSelectedModifiers)
                        sHotkey = sHotkey + "," + objMod;
                }

                // The old entry is replaced only when it exists and belongs to the current child
                // menu; otherwise the template stays as it was and only the hotkey list is
                // refreshed.
                if (SelectedTemplate.Value.ContainsKey(sHotkey) && SelectedTemplate.Value[sHotkey] == SelectedChildMenu.MenuId)
                {
                    SelectedTemplate.Value.Remove(sHotkey);
                    sHotkey = SelectedKey;
                    if (_selectedModifiers != null && _selectedModifiers.Count > 0)
                    {
                        foreach (object objMod in _selectedModifiers)
                            sHotkey = sHotkey + "," + objMod;
                    }
                    // Add throws if the new combination is already in the template; the exception
                    // is caught below and logged, and the old entry has already been removed by
                    // then.
                    SelectedTemplate.Value.Add(sHotkey, SelectedChildMenu.MenuId);
                }
                SetHotkey();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "ModifyHotkeyForMenu", ex.ToString());
            }

        }

        /// <summary>
        /// Method to Delete the Hotkey for the Menu
        /// </summary>
        public void DeleteHotkeyForMenu()
        {
            try
            {
                // Needs a child menu, a selected template and a key; otherwise nothing is removed
                // and the list is not refreshed.
                if (SelectedChildMenu != null && SelectedTemplate.Value != null && !string.IsNullOrEmpty(SelectedKey))
                {
                    string sHotkey = SelectedKey;
                    if (_selectedModifiers != null && _selectedModifiers.Count > 0)
                    {
                        foreach (object objMod in _selectedModifiers)
                            sHotkey = sHotkey + "," + objMod;
                    }
                    // A combination that is not in the template makes the indexer throw, so the
                    // call ends in the error log instead of a removal.
                    if (SelectedTemplate.Value[sHotkey] == SelectedChildMenu.MenuId)
                    {
                        SelectedTemplate.Value.Remove(sHotkey);
                    }
                    SetHotkey();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "DeleteHotkeyForMenu", ex.ToString());
            }

        }

        /// <summary>
        /// Method to Delete Template
        /// </summary>
        public void DeleteTemplate()
        {
            try
            {
                // Removing the name first makes Save see it stored but no longer present locally,
                // which selects delete mode 'D'; a template that was never stored is only removed
                // locally.
                UserTemplates.Remove(_selectedTemplate.Key);
                if (User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key))
                {
                    Save();
                }

                Dictionary<string, Dictionary<string, string>> dictTemp = UserTemplates;
                UserTemplates = null;
                UserTemplates = dictTemp;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "DeleteTemplate", ex.ToString());
            }

        }

        /// <summary>
        /// Method to Save the Templates
        /// </summary>
        public void Save()
        {
            try
            {
                WCFClient objClient = new WCFClient();
                objClient.HotkeyTemplateCompleted +=new EventHandler<IxtaVel.Common.LanteTorWCF.HotkeyTemplateCompletedEventArgs>(objClient_HotkeyTemplateCompleted);
                // Save compares the user's stored templates with the working set: a name stored
                // but no longer present gives 'D' with no mapping, a name present only locally
                // gives 'A', and every other case gives 'U' with the mapping. For example, a new
                // template "Mine" from AddNewTemplate saves with 'A'.
                if (User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key) && !UserTemplates.ContainsKey(_selectedTemplate.Key))
                {
                    objClient.HotkeyTemplateAsync(CommonMethods.Encrypt(ProcessHotkeyTemplate('D', User.UserCode, _selectedTemplate.Key, string.Empty)),User.OCTransactionId);
                }
                else if (!User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key) && UserTemplates.ContainsKey(_selectedTemplate.Key))
                {
                    objClient.HotkeyTemplateAsync(CommonMethods.Encrypt(ProcessHotkeyTemplate('A', User.UserCode, _selectedTemplate.Key, ProcessMenuKeyMapping())),User.OCTransactionId);
                }
                else
                {
                    objClient.HotkeyTemplateAsync(CommonMethods.Encrypt(ProcessHotkeyTemplate('U', User.UserCode, _selectedTemplate.Key, ProcessMenuKeyMapping())),User.OCTransactionId);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "Save", ex.ToString());
            }
        }

        /// <summary>
        /// Listeners receive true only when the call had no transport error and the response status
        /// is true.
        /// </summary>
        public delegate void HotkeyTemplateSaveComplete(bool bSuccess);
        public event HotkeyTemplateSaveComplete HotkeyTemplateSaved;

        /// <summary>
        /// Method to Reset Templates
        /// </summary>
        public void ResetAll()
        {
            try
            {
                // Empties the selected mapping in place; a template that has been stored is saved
                // with mode 'U' so the service matches the empty mapping.
                SelectedTemplate.Value.Clear();
                SetHotkey();
                if (User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key))
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "ResetAll", ex.ToString());
            }

        }

        /// <summary>
        /// Applies the same three-way test as Save, evaluated when the reply arrives. A delete
        /// removes the stored template, clears the selection and the default template name; an add
        /// stores the selected dictionary itself; an update stores copies in both the template
        /// store and User.SelectedHotkeyTemplate.
        /// </summary>
        void objClient_HotkeyTemplateCompleted(object sender, IxtaVel.Common.LanteTorWCF.HotkeyTemplateCompletedEventArgs e)
        {
            try
            {
                if (User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key) && !UserTemplates.ContainsKey(_selectedTemplate.Key))
                {
                    User.UserHotkeyTemplates.Remove(_selectedTemplate.Key);
                    SelectedTemplate = default(KeyValuePair<string, Dictionary<string, string>>);
                    UserPreference.General.DefaultHotkeyTemplateName = string.Empty;
                }
                else if (!User.UserHotkeyTemplates.ContainsKey(_selectedTemplate.Key) && UserTemplates.ContainsKey(_selectedTemplate.Key))
                    User.UserHotkeyTemplates.Add(_selectedTemplate.Key, _selectedTemplate.Value);
                else
                {
                    User.UserHotkeyTemplates[_selectedTemplate.Key] = null;
                    User.UserHotkeyTemplates[_selectedTemplate.Key] = new Dictionary<string, string>(_selectedTemplate.Value);
                    User.SelectedHotkeyTemplate = null;
                    User.SelectedHotkeyTemplate = new Dictionary<string, string>(_selectedTemplate.Value);
                }
                if (HotkeyTemplateSaved != null)
                    HotkeyTemplateSaved(e.Error == null && e.Result.ResponseStatus);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "objClient_HotkeyTemplateCompleted", ex.ToString());
            }
        }

        /// <summary>
        /// The reply is processed by a BackgroundWorker. The finally block unsubscribes this
        /// handler and closes the client whether or not starting the worker succeeded.
        /// </summary>
        void Client_HotkeyTemplateCompleted(object sender, HotkeyTemplateCompletedEventArgs e)
        {
            try
            {
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwHotkeyTemplate_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwHotkeyTemplate_RunWorkerCompleted);
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HotkeyTemplateContainer.cs", "Client_HotkeyTemplateCompleted", ex.ToString());
            }
            finally
            {
                WCFClient obj = sender as WCFClient;
                obj.HotkeyTemplateCompleted -= Client_HotkeyTemplateCompleted;
                obj.CloseAsync();
            }
        }

        void bgwHotkeyTemplate_DoWork(Object sender, DoWorkEventArgs e)
        {
            // The completed event args are passed through as the worker argument by
            // Client_HotkeyTemplateCompleted.
            LanteTorWCF.HotkeyTemplateCompletedEventArgs data = e.Argument as LanteTorWCF.HotkeyTemplateCompletedEventArgs;
            if (data.Result.ResponseSLDataSet != null)
            {
                // The returned rows are read by the column names sOperationName, nOperationId and
                // nParentMenuId.
                GridDataTable sLMenuList = GridDataTable.GenerateGridDataTable(data.Result.ResponseSLDataSet, false);
                // Local menus whose header matches a returned operation name keep their own id but
                // take their parent id from the service row. Key-press menus, menus with empty ids
                // and ids 1005 to 1008 are skipped.
                var allmenus = (from menu in MenuManager.MenuList
                           join oper in sLMenuList.lstGridDataRows
                           on menu.MenuHeader equals oper["sOperationName"].ToString()
                           select new { menu, oper }).Where(a => !a.menu.IsKeyPress
                                                                        && !string.IsNullOrEmpty(a.menu.MenuId)
                                                                        && !string.IsNullOrEmpty(a.oper["nOperationId"].ToString())
                                                                        && !a.menu.MenuId.Equals("1007")
                                                                        && !a.menu.MenuId.Equals("1008")
                                                                        && !a.menu.MenuId.Equals("1006")
                                                                        && !a.menu.MenuId.Equals("1005")).Select(a=> new Menu() 
                                                                                                                            {
                                                                                                                                MenuId = a.menu.MenuId,
                                                                                                                                ParentMenuId = a.oper["nParentMenuId"].ToString(),
                                                                                                                                MenuHeader = a.menu.MenuHeader
                                                                                                                            }).ToList();
                // Returned operations with no local menu of the same header become menus using the
                // service's operation id and parent id.
                var appmenus =
                                (from oper in sLMenuList.lstGridDataRows
                                where !MenuManager.MenuList.Select(header => header.MenuHeader).Contains(oper["sOperationName"].ToString())
                                select new Menu()
                                {
                                    MenuId = oper["nOperationId"].ToString(),
                                    MenuHeader = oper["sOperationName"].ToString(),
                                    ParentMenuId = oper["nParentMenuId"].ToString()
                                }).ToList();
                // Local key-press menus other than 211 and 212 are kept with their own parent ids,
                // so they can sit under "Others" ("NA") when that is their parent.
                var otherMenus = (from menu in MenuManager.MenuList
                                  where menu.IsKeyPress && !menu.MenuId.Equals("211") && !menu.MenuId.Equals("212")
                                  select menu).ToList();
                if(_allMenus == null)
                    _allMenus = new List<Menu>();
                _allMenus.AddRange(allmenus);
                _allMenus.AddRange(appmenus);
                _allMenus.AddRange(otherMenus);
            }
        }

        /// <summary>
        /// Runs after DoWork has filled _allMenus; selecting the first parent ("All") then fills
        /// ChildMenus, the first child and its hotkeys.
        /// </summary>
        void bgwHotkeyTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ParentMenus != null && ParentMenus.Count > 0)
                SelectedParentMenu = ParentMenus.First();
        }

        /// <summary>
        /// Builds the pipe-separated request of name=value pairs in a fixed order: template id,
        /// session, mode, user code, TemplateName and MenuKeys. For example, mode 'A' with name
        /// "Mine" and keys "F5,Control:12" ends with "|mode=A|", the user code pair,
        /// "|TemplateName=Mine|MenuKeys=F5,Control:12".
        /// </summary>
        private string ProcessHotkeyTemplate(char cMode, string strUserCode, string strTemplateName, string strMenuKeys)
        {
            StringBuilder strbldr = new StringBuilder();
            try
            {
                strbldr.Append(Constants.C_V_TAG_SI_TEMPLATEID + "=" + User.SITemplateId + "|");
                strbldr.Append(Constants.C_V_TAG_SESSIONID + "=" + User.OCToken + "|");
                strbldr.Append("mode=" + cMode);
                strbldr.Append("|");
                strbldr.Append(Constants.C_V_TAG_USERCODE + "=" + strUserCode);
                strbldr.Append("|");
                strbldr.Append("TemplateName=" + strTemplateName);
                strbldr.Append("|");
                strbldr.Append("MenuKeys=" + strMenuKeys);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strbldr.ToString();
        }

        /// <summary>
        /// Method to set the Child Menus for the Selected Parent Menu
        /// </summary>
        private void SetChildMenus()
        {
            // "All" (id "0") lists every menu whose parent id is not "0"; any other parent lists
            // only menus whose parent id equals its id.
            ChildMenus = _allMenus.Where(menu => (_selectedParentMenu.MenuId.Equals("0") && !menu.ParentMenuId.Equals("0")) ||
                                               (!_selectedParentMenu.MenuId.Equals("0") && _selectedParentMenu.MenuId.Equals(menu.ParentMenuId))).ToList();
            SelectedChildMenu = ChildMenus.FirstOrDefault();
            // A parent with no children becomes its own child, so hotkeys can be mapped to the
            // parent itself.
            if (SelectedChildMenu == null)
                SelectedChildMenu = SelectedParentMenu;
        }

        /// <summary>
        /// Method to set the Hotkey for the Selected Child Menu
        /// </summary>
        private void SetHotkey()
        {
            // With no template, Hotkeys becomes null; with a template but no child menu, Hotkeys
            // keeps its previous contents.
            if (_selectedTemplate.Value != null)
            {
                if (_selectedChildMenu != null)
                {
                    Hotkeys = new ObservableCollection<string>(_selectedTemplate.Value.Where(e => e.Value.Equals(_selectedChildMenu.MenuId)).Select(e => e.Key).ToList());
                }
            }
            else
                Hotkeys = null;
            // Setting SelectedHotkey splits the chosen combination back into SelectedKey and
            // SelectedModifiers; an empty string clears both.
            if (Hotkeys != null && Hotkeys.Count > 0)
                SelectedHotkey = Hotkeys.First();
            else
                SelectedHotkey = string.Empty;
        }

        /// <summary>
        /// Method to Set the combination of selected Keys
        /// </summary>
        private void SetSelectedHotkeys()
        {
            // Splits at the first comma, e.g. "F5,Control,Shift" gives key "F5" and modifiers
            // ["Control","Shift"]. With no comma, or a comma at position 0, the whole string is
            // the key and the modifiers are null.
            int nIdx = _selectedHotkey.IndexOf(',');
            string sKey;
            List<string> lstModifiers = null;
            if (nIdx > 0)
            {
                sKey = _selectedHotkey.Substring(0, nIdx);
                string sModifiers = _selectedHotkey.Substring(nIdx + 1, _selectedHotkey.Length - (nIdx + 1));
                lstModifiers = sModifiers.Split(',').ToList();
            }
            else
                sKey = _selectedHotkey;
            SelectedKey = string.IsNullOrEmpty(sKey )? string.Empty : sKey;
            // _oldSelectedModifiers was assigned the same list as SelectedModifiers, so clearing
            // it here empties that list too, before both are replaced on the next lines.
            if (SelectedModifiers != null)
                SelectedModifiers.Clear();
            SelectedModifiers = lstModifiers;
            // Records the combination as loaded, for ModifyHotkeyForMenu and the unchanged-key
            // check in ValidateHotkeyTemplate.
            _oldSelectedModifiers = lstModifiers;
        }

        /// <summary>
        /// Joins each "combination:menuId" pair with "$" in dictionary enumeration order and drops
        /// the trailing "$". For example, {"F5,Control":"12","F6":"30"} gives
        /// "F5,Control:12$F6:30"; an empty mapping gives an empty string.
        /// </summary>
        private string ProcessMenuKeyMapping()
        {
            StringBuilder strbldr = new StringBuilder();
            foreach (var menu in _selectedTemplate.Value)
            {
                strbldr.Append(menu.Key);
                strbldr.Append(":");
                strbldr.Append(menu.Value);
                strbldr.Append("$");
            }
            if(strbldr.Length > 0)
              strbldr.Remove(strbldr.Length - 1, 1);
            return strbldr.ToString();
        }

        /// <summary>
        /// Method to validate the Templates
        /// </summary>
        private bool IsValidTemplate(string sTemplate)
        {
            bool bValid = true;
            // The only rule is that the name is not already a key, compared with the dictionary's
            // default string comparer, which is case-sensitive.
            if (_userTemplates.ContainsKey(sTemplate)) bValid = false;
            return bValid;
        }


        /// <summary>
        /// Key that was selected before the current one, maintained by the SelectedKey setter.
        /// </summary>
        private string _oldSelectedKey;
        private List<string> _oldSelectedModifiers;

        /// <summary>
        /// Method called on Delete Click 
        /// </summary>
        public void ValidateHotkeyForDelete()
        {
            // Clears earlier errors so only this check's result is shown; the message text is
            // looked up by code in ConfigManager.dMsgMaster.
            RemoveAllErrors();
            if (SelectedTemplate.Value == null)
                AddError("SelectedTemplate", ConfigManager.dMsgMaster["NNSL291"]);
        }

        /// <summary>
        /// Method called on Save Click 
        /// </summary>
        public void ValidateHotkeyTemplate()
        {
            RemoveAllErrors();
            if (string.IsNullOrEmpty(SelectedTemplate.Key))
            {
                AddError("SelectedTemplate", ConfigManager.dMsgMaster["NNSL291"]);
            }
            if (string.IsNullOrEmpty(SelectedKey))
            {
                AddError("SelectedKey", ConfigManager.dMsgMaster["NNSL286"]);
            }
            // bIsNewKey actually marks that an error was found, and it skips the clash check
            // below. With the key unchanged and the same number of modifiers, any shared modifier
            // gives NNSL303; for example old "F5" with ["Control"] against new "F5" with
            // ["Control"].
            bool bIsNewKey = false;
            if (_oldSelectedKey.Equals(_selectedKey))
            {
                if (_oldSelectedModifiers != null && _oldSelectedModifiers.Count() == _selectedModifiers.Count)
                {
                    foreach (string sModifier in _selectedModifiers)
                    {
                        if ((_oldSelectedModifiers.BinarySearch(sModifier)) >= 0)
                        {
                            AddError("SelectedKey", ConfigManager.dMsgMaster["NNSL303"]);
                            bIsNewKey = true;
                            break;
                        }
                    }
                }

            }
            if (!bIsNewKey)
            {
                string sHotkey = SelectedKey;
                if (_selectedModifiers != null && _selectedModifiers.Count > 0)
                {
                    foreach (object objMod in _selectedModifiers)
                        sHotkey = sHotkey + "," + objMod;
                }
                // A combination already in the template is reported with the header of the menu
                // that holds it, or an empty header if that id is not in _allMenus. With no
                // template chosen there is nothing to clash with.
                if (_selectedTemplate.Value != null && _selectedTemplate.Value.ContainsKey(sHotkey))
                {
                    bIsNewKey = true;
                    string sMenuId = _selectedTemplate.Value[sHotkey];
                    string sMenu = _allMenus.Where(menu => menu.MenuId.Equals(sMenuId)).Select(menu => menu.MenuHeader).FirstOrDefault();
                    // The message joins the NNSL287 text, the owning menu's header, the template
                    // name and the NNSL293 text.
                    AddError("SelectedKey", ConfigManager.dMsgMaster["NNSL287"] + sMenu + " in template " + _selectedTemplate.Key + ".  " + ConfigManager.dMsgMaster["NNSL293"]);
                }
            }
        }

        /// <summary>
        /// Leaves every list unset; FillLists has to run before the view uses them.
        /// </summary>
        public HotkeyTemplate()
            : base()
        {
        }
        /// <summary>
        /// Shares the source's UserTemplates dictionary and selected mapping instead of copying
        /// them. Setting the selection first calls SetHotkey while no child menu is set, which
        /// leaves Hotkeys null and clears the selected key.
        /// </summary>
        public HotkeyTemplate(HotkeyTemplate objTemplate)
            :base()
        {
            SelectedTemplate = objTemplate.SelectedTemplate;
            UserTemplates = objTemplate.UserTemplates;
        }
        #endregion
    }
}
