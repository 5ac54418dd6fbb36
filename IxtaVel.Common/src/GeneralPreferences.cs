/*
 * Holds one user's general preferences as bindable properties, and loads them from and saves them
 * to a WCF service. SetUserGeneralPreferences requests the stored preferences. Its completion
 * handler passes the result to a BackgroundWorker, which fills a new instance and stores it in
 * UserPreference.General. RestoreUserGeneralPreferences requests them again; a worker turns the
 * dataset into rows, and the completion step writes those rows onto this instance and raises
 * evtRestoreUserGenPreferences. SaveUserGeneralPreferences flattens the settings into a
 * pipe-delimited tag=value string, sends it, and reports success through
 * evtSavedGeneralPreferences. Several setters and loaders read or change the shared User state.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common.MessageBoxHelper;
using System.Collections;
using System.ComponentModel;
using C1.Silverlight.FlexGrid;
using IxtaVel.Common.LanteTorWCF;

namespace IxtaVel.Common
{
    /// <summary>
    /// Most setters pass their own property name as a string to RaisePropertyChanged, so renaming a
    /// property also means changing that string.
    /// </summary>
    public class GeneralPreferences : BaseViewModel
    {
        /// <summary>
        /// Has no initializer, so it starts as null, unlike the string fields below, which start
        /// empty.
        /// </summary>
        private string _defaultHotkeyTemplateName;
        /// <summary>
        /// A default KeyValuePair has a null Key. SaveUserGeneralPreferences reads Key[0], so this
        /// must hold a real entry (from the copy constructor, a load or the UI) before a save.
        /// </summary>
        private KeyValuePair<int[], string> _SelectedOnlineMsgMode;

        /// <summary>
        /// Each read fetches a new list from CommonMethods; nothing is cached here.
        /// </summary>
        public List<string> OBFilterOptions
        {
            get { return CommonMethods.GetOrderBookFilterOptions(); }
        }

        #region clsMembers
        private string _DefaultOBOption = string.Empty;
        private string _PopUpAlertOption = string.Empty;
        /// <summary>
        /// Starts as an empty list. SaveUserGeneralPreferences casts every element to
        /// KeyValuePair&lt;string, string&gt;, so only items of that type may be added.
        /// </summary>
        private IList _SelectedPopUpAlertOption = new List<KeyValuePair<string, string>>();
        private bool _CloseOEOnSubmit = false;
        private bool _ShowClock = false;
        private bool _UseThousandSep = false;
        private bool _IsAutoLock = false;
        /// <summary>
        /// Zero is below any positive minimum, so until it is set, AutoLockTime's getter returns
        /// the minimum instead of this value.
        /// </summary>
        private int _AutoLockTime = 0;
        private string _PreferredExchange = string.Empty;
        private bool _IsNSEPreferred = false;
        private bool _IsBSEPreferred = false;
        private int _IntraHistoricDays = 0;

        private string _DefaultTabNameForSummaryPane = string.Empty;

        private string _DefaultPeriodicity = string.Empty;
        /// <summary>
        /// -1 is the key of the "Select" entry that DefaultPeriodicityList always adds first, so
        /// this starts at "nothing chosen".
        /// </summary>
        private long _DefaultPeriodicityExpiryId = -1;
        private string _DefaultIndicatorTemplate = string.Empty;
        /// <summary>
        /// Null means the list has not been built yet. IndicatorTemplateList fills it once from
        /// isolated storage and then reuses it for the life of this instance.
        /// </summary>
        private List<string> _indicatorTemplateList = null;

        /// <summary>
        /// Numeric mode code. It is matched against the int arrays in OnlineMsgModes, never used as
        /// an index.
        /// </summary>
        private int _OnlineMsgMode = 0;
        private double _InterestRate = 0;
        private double _Dividend = 0;
        private bool _ChkIndexScrip = false;

        #endregion

        public delegate void SavedGeneralPreferences(bool bIsSuccess);
        /// <summary>
        /// Raised by the save completion handler with true only when the service reported success.
        /// </summary>
        public event SavedGeneralPreferences evtSavedGeneralPreferences;

        public delegate void RestoreUserGenPreferences();
        /// <summary>
        /// Raised once after restored rows are applied. The restore step applies rows only while
        /// this has a subscriber.
        /// </summary>
        public event RestoreUserGenPreferences evtRestoreUserGenPreferences;

        #region ctors

        public GeneralPreferences()
        {
        }

        /// <summary>
        /// Copies through the property setters, so their logic runs again: PreferredExchange
        /// recomputes the NSE/BSE flags, AutoLockTime is clamped, and DefaultIndicatorTemplate
        /// becomes "(blank)" if the name is not among this instance's template files.
        /// SelectedPopUpAlertOption is a reference assignment, so both objects share the same list.
        /// </summary>
        public GeneralPreferences(GeneralPreferences objPref)
        {
            DefaultOBOption = objPref.DefaultOBOption;

            PopUpAlertOption = objPref.PopUpAlertOption;
            SelectedPopUpAlertOption = objPref.SelectedPopUpAlertOption;

            CloseOEOnSubmit = objPref.CloseOEOnSubmit;
            ShowClock = objPref.ShowClock;

            IsAutoLock = objPref.IsAutoLock;
            AutoLockTime = objPref.AutoLockTime;

            PreferredExchange = objPref.PreferredExchange;

            DefaultHotkeyTemplateName = objPref.DefaultHotkeyTemplateName;

            IntraHistoricDays = objPref.IntraHistoricDays;

            DefaultTabNameForSummaryPane = objPref.DefaultTabNameForSummaryPane;

            DefaultPeriodicityExpiryId = Convert.ToInt64(objPref.DefaultPeriodicityExpiryId);
            // The name is looked up by id in the source's DefaultPeriodicityList, which is rebuilt
            // from User.DefaultPeriodicityList on each read. An unknown id yields "Select".
            DefaultPeriodicity = (objPref.DefaultPeriodicityList.ContainsKey(DefaultPeriodicityExpiryId)) ? objPref.DefaultPeriodicityList[DefaultPeriodicityExpiryId] : "Select";
            DefaultIndicatorTemplate = objPref.DefaultIndicatorTemplate;

            // Picks the first mode whose int array contains the source's code. If none matches,
            // FirstOrDefault returns a pair with a null Key.
            SelectedOnlineMsgMode = objPref.OnlineMsgModes.FirstOrDefault(x => x.Key.Contains(objPref.OnlineMsgMode));
            OnlineMsgMode = objPref.OnlineMsgMode;

            UseThousandSep = objPref.UseThousandSep;

            ChkIndexScrip = objPref.ChkIndexScrip;
            InterestRate = objPref.InterestRate;
            Dividend = objPref.Dividend;
        }

        #endregion

        #region OE

        public string DefaultOBOption
        {
            get { return _DefaultOBOption; }
            set
            {
                _DefaultOBOption = value;
                RaisePropertyChanged("DefaultOBOption");
            }
        }                
        #endregion

        #region Pop - Up

        /// <summary>
        /// Each read returns a new dictionary from CommonMethods. Its keys are what
        /// SaveUserGeneralPreferences writes and what the loaders parse back.
        /// </summary>
        public Dictionary<string, string> PopUpAlertOptions
        {
            get { return CommonMethods.GetPopUpAlertOptions(); }
        }

        /// <summary>
        /// Holds the selected alert keys joined by '#'. It raises no change notification.
        /// SaveUserGeneralPreferences rebuilds it from SelectedPopUpAlertOption, and the loaders
        /// split it back into a list.
        /// </summary>
        public string PopUpAlertOption
        {
            get { return _PopUpAlertOption; }
            set
            {
                _PopUpAlertOption = value;                
            }
        }

        public List<string> SelectedPopUpAlertOptions { get; set; }

        /// <summary>
        /// The list of selected alert options bound to the UI. Its items must be
        /// KeyValuePair&lt;string, string&gt; because saving casts them to that type.
        /// </summary>
        public IList SelectedPopUpAlertOption
        {
            get { return _SelectedPopUpAlertOption; }
            set
            {
                _SelectedPopUpAlertOption = value;
                RaisePropertyChanged("SelectedPopUpAlertOption");
            }
        }
        #endregion

        #region Close OE

        public bool CloseOEOnSubmit
        {
            get { return _CloseOEOnSubmit; }
            set
            {
                _CloseOEOnSubmit = value;
                RaisePropertyChanged("CloseOEOnSubmit");
            }
        }

        #endregion

        #region Show Clock

        public bool ShowClock
        {
            get { return _ShowClock; }
            set
            {
                _ShowClock = value;
                RaisePropertyChanged("ShowClock");
            }
        }

        #endregion

        #region Use Thousand Separator

        public bool UseThousandSep
        {
            get { return _UseThousandSep; }
            set
            {
                _UseThousandSep = value;
                RaisePropertyChanged("UseThousandSep");
            }
        }

        #endregion
        #region ScreenLock

        public bool IsAutoLock
        {
            get { return _IsAutoLock; }
            set
            {
                _IsAutoLock = value;
                RaisePropertyChanged("IsAutoLock");
            }
        }

        /// <summary>
        /// Clamps on both read and write against MinConsoleTime, cut down to an int. With a minimum
        /// of 10, setting 3 stores 10 and setting 15 stores 15. With a minimum of 10.5, the floor
        /// becomes 10, and 10 &lt; 10.5 keeps mapping back to 10.
        /// </summary>
        public int AutoLockTime
        {
            get { return (_AutoLockTime < MinConsoleTime) ? (int)MinConsoleTime : _AutoLockTime; }
            set
            {
                _AutoLockTime = (value < MinConsoleTime) ? (int)MinConsoleTime : value;
                RaisePropertyChanged("AutoLockTime");
            }
        }

        /// <summary>
        /// Recomputed on every read from ConfigManager.CONSOLE_SESSION_TIMEOUT through
        /// CommonMethods.ConvertMsToMin. It is the lower bound for AutoLockTime.
        /// </summary>
        public double MinConsoleTime
        {
            get { return CommonMethods.ConvertMsToMin(ConfigManager.CONSOLE_SESSION_TIMEOUT); }
        }

        public bool ShowConsoleLock
        {
            get { return ConfigManager.CONSOLE_LOCK_FLAG; }
        }

        #endregion

        #region SOR

        /// <summary>
        /// True only when the config string is exactly "ON"; the comparison is case-sensitive, so
        /// "on" gives false.
        /// </summary>
        public bool SORAllowed
        {
            get
            {
                if (ConfigManager.CONST_SOR_ALLOWED == "ON")
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// The setter derives both flags from the string. "NSE" gives NSE true and BSE false, "BSE"
        /// the reverse, and any other value, including empty, clears both. The flags raise their
        /// notifications before PreferredExchange does.
        /// </summary>
        public string PreferredExchange
        {
            get { return _PreferredExchange; }
            set
            {
                _PreferredExchange = value;
                IsNSEPreferred = (_PreferredExchange == "NSE") ? true : false;
                IsBSEPreferred = (_PreferredExchange == "BSE") ? true : false;
                RaisePropertyChanged("PreferredExchange");
            }
        }

        /// <summary>
        /// The UI may set this flag on its own. SaveUserGeneralPreferences then turns the flags
        /// back into PreferredExchange, and NSE wins if both are true.
        /// </summary>
        public bool IsNSEPreferred
        {
            get { return _IsNSEPreferred; }
            set
            {
                _IsNSEPreferred = value;
                RaisePropertyChanged("IsNSEPreferred");
            }
        }

        public bool IsBSEPreferred
        {
            get { return _IsBSEPreferred; }
            set
            {
                _IsBSEPreferred = value;
                RaisePropertyChanged("IsBSEPreferred");
            }
        }

        #endregion


        #region HotkeyTemplate

        /// <summary>
        /// Builds a new list on each read: "DEFAULT" first, then the keys of
        /// User.UserHotkeyTemplates in dictionary order. With no user templates, only "DEFAULT" is
        /// returned.
        /// </summary>
        public List<string> UserHotkeyTemplates
        {
            get
            {
                List<string> templateList = new List<string>() { "DEFAULT" };
                if (User.UserHotkeyTemplates != null)
                    templateList.AddRange(User.UserHotkeyTemplates.Keys.ToList());

                return templateList;
            }
        }

        /// <summary>
        /// Setting the name also changes the shared User.SelectedHotkeyTemplate. This also happens
        /// when the copy constructor or a loader assigns it.
        /// </summary>
        public string DefaultHotkeyTemplateName
        {
            get { return _defaultHotkeyTemplateName; }
            set
            {
                _defaultHotkeyTemplateName = value;
                RaisePropertyChanged("DefaultHotkeyTemplateName");

                // String.Equals is an ordinal, case-sensitive match. A name with no matching key,
                // or a null name, sets User.SelectedHotkeyTemplate to FirstOrDefault's default.
                // When the dictionary is null, the selection is left alone.
                if (User.UserHotkeyTemplates != null)
                    User.SelectedHotkeyTemplate = User.UserHotkeyTemplates.Where(template => template.Key.Equals(_defaultHotkeyTemplateName)).Select(template => template.Value).FirstOrDefault();

            }
        }

        #endregion      

        #region Summary Pane

        /// <summary>
        /// No range check is applied; the stored value is sent back as is when saving.
        /// </summary>
        public int IntraHistoricDays
        {
            get { return _IntraHistoricDays; }
            set
            {
                _IntraHistoricDays = value;
                RaisePropertyChanged("IntraHistoricDays");
            }
        }
        #endregion

        #region
        /// <summary>
        /// Notifies only when the value actually changes, so assigning the same name again raises
        /// nothing.
        /// </summary>
        public string DefaultTabNameForSummaryPane
        {
            get { return _DefaultTabNameForSummaryPane; }
            set
            {
                if (_DefaultTabNameForSummaryPane != value)
                {
                    _DefaultTabNameForSummaryPane = value;
                    RaisePropertyChanged("DefaultTabNameForSummaryPane");
                }
            }
        }
        #endregion

        /// <summary>
        /// The display name for DefaultPeriodicityExpiryId. Only the id is saved. The copy
        /// constructor and the loaders keep the two in step; the setters do not.
        /// </summary>
        public string DefaultPeriodicity
        {
            get { return _DefaultPeriodicity; }
            set
            {
                if (_DefaultPeriodicity != value)
                {
                    _DefaultPeriodicity = value;
                    RaisePropertyChanged("DefaultPeriodicity");
                }
            }
        }

        /// <summary>
        /// The id that is saved. -1 stands for the "Select" entry.
        /// </summary>
        public long DefaultPeriodicityExpiryId
        {
            get { return _DefaultPeriodicityExpiryId; }
            set
            {
                if (_DefaultPeriodicityExpiryId != value)
                {
                    _DefaultPeriodicityExpiryId = value;
                    RaisePropertyChanged("DefaultPeriodicityExpiryId");
                }
            }
        }

        /// <summary>
        /// Builds a new dictionary on each read, with -1 → "Select" first and then every entry of
        /// User.DefaultPeriodicityList. Dictionary.Add throws ArgumentException if that list also
        /// holds the key -1.
        /// </summary>
        public Dictionary<long, string> DefaultPeriodicityList
        {
            get
            {
                Dictionary<long, string> dictPeriodicityList = new Dictionary<long, string>();
                dictPeriodicityList.Add(-1, "Select");

                if (User.DefaultPeriodicityList != null && User.DefaultPeriodicityList.Count > 0)
                {
                    foreach (KeyValuePair<long, string> keyValue in User.DefaultPeriodicityList)
                        dictPeriodicityList.Add(keyValue.Key, keyValue.Value);
                }

                return dictPeriodicityList;
            }
        }

        /// <summary>
        /// Any value not in IndicatorTemplateList, including null or empty, is stored as "(blank)".
        /// The first assignment makes IndicatorTemplateList read isolated storage. Saving writes
        /// "(blank)" as an empty string, so an empty stored value comes back as "(blank)".
        /// </summary>
        public string DefaultIndicatorTemplate
        {
            get { return _DefaultIndicatorTemplate; }
            set
            {
                if (IndicatorTemplateList.Contains(value))
                    _DefaultIndicatorTemplate = value;
                else
                    _DefaultIndicatorTemplate = "(blank)";

                RaisePropertyChanged("DefaultIndicatorTemplate");
            }
        }

        #region Summary Pane
        /// <summary>
        /// A fixed list of five tab names, created anew on each read.
        /// </summary>
        public List<string> TabListForSummaryPane
        {
            get
            {
                return new List<string>() { "Funds Summary", "Top Gainers", "Top Losers", "Most Active Securities", "Index Watch" };
            }
        }

        /// <summary>
        /// Built on first access: "(blank)", then the file names found under IndicatorTemplates in
        /// the application's isolated storage. The directory is created if it is missing. Files
        /// added later are not seen by this instance because the list is cached.
        /// </summary>
        public List<string> IndicatorTemplateList
        {
            get
            {
                if (_indicatorTemplateList == null)
                {
                    _indicatorTemplateList = new List<string>();
                    using (var isoStore = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isoStore.DirectoryExists("IndicatorTemplates"))
                            isoStore.CreateDirectory("IndicatorTemplates");

                        string[] filenames = isoStore.GetFileNames("IndicatorTemplates\\*");

                        _indicatorTemplateList.Add("(blank)");
                        _indicatorTemplateList.AddRange(filenames);
                    }
                }
                return _indicatorTemplateList;
            }
        }
        #endregion

        /// <summary>
        /// Asked of CommonMethods on every read; nothing in this class changes it.
        /// </summary>
        public bool IsAdvancedChartLicense
        {
            get { return CommonMethods.IsAdvancedChartAllowed(); }
        }

        #region Online message

        /// <summary>
        /// Keys are int arrays, and dictionary lookup on them goes by reference, so code always
        /// searches with Contains instead of the indexer. With an array such as {2, 3}, a stored
        /// code of 3 selects that mode, but saving writes Key[0], which is 2.
        /// </summary>
        public Dictionary<int[], string> OnlineMsgModes
        {
            get
            {
                return new Dictionary<int[], string> { { Constants.C_V_OnlineMsgCode_Default, "Default" }, { Constants.C_V_OnlineMsgCode_PopUp, "Pop Up" }, { Constants.C_V_OnlineMsgCode_Balloon, "Balloon" } };
            }
        }

        public KeyValuePair<int[], string> SelectedOnlineMsgMode
        {
            get { return _SelectedOnlineMsgMode; }
            set
            {
                _SelectedOnlineMsgMode = value;
                RaisePropertyChanged("SelectedOnlineMsgMode");
            }
        }

        /// <summary>
        /// The code that is saved and loaded. SaveUserGeneralPreferences overwrites it from
        /// SelectedOnlineMsgMode.Key[0] before it builds the request.
        /// </summary>
        public int OnlineMsgMode
        {
            get { return _OnlineMsgMode; }
            set
            {
                _OnlineMsgMode = value;
                RaisePropertyChanged("OnlineMsgMode");
            }
        }
        #endregion

        #region SharpeRatio

        /// <summary>
        /// Notifies only on a real change. The value is sent with double's culture-dependent
        /// ToString when saving.
        /// </summary>
        public double InterestRate
        {
            get { return _InterestRate; }
            set
            {
                if (_InterestRate != value)
                {
                    _InterestRate = value;
                    RaisePropertyChanged("InterestRate");
                }
            }
        }

        public double Dividend
        {
            get { return _Dividend; }
            set
            {
                if (_Dividend != value)
                {
                    _Dividend = value;
                    RaisePropertyChanged("Dividend");
                }
            }
        }

        /// <summary>
        /// Notifies only on a real change. It is saved as bool's "True"/"False" text.
        /// </summary>
        public bool ChkIndexScrip
        {
            get { return _ChkIndexScrip; }
            set
            {
                if (_ChkIndexScrip != value)
                {
                    _ChkIndexScrip = value;
                    RaisePropertyChanged("ChkIndexScrip");
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the current settings to the service. Booleans appear as "True"/"False" and numbers
        /// in their default ToString form. The result arrives in
        /// objClient_SaveUserGeneralPreferencesCompleted. Any exception while building or sending
        /// is logged, and then evtSavedGeneralPreferences is not raised.
        /// </summary>
        public void SaveUserGeneralPreferences()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                StringBuilder PopUpAlertOptions = new StringBuilder();

                // With a null selection, PopUpAlertOption becomes an empty string.
                if (SelectedPopUpAlertOption != null)
                {
                    foreach (var option in SelectedPopUpAlertOption)
                    {
                        // Each key is followed by '#', so the keys "A" and "B" produce "A#B#",
                        // with a trailing separator.
                        KeyValuePair<string, string> popUpAlertOption = (KeyValuePair<string, string>)option;
                        PopUpAlertOptions.Append(popUpAlertOption.Key);
                        PopUpAlertOptions.AppendFormat("#");
                    }
                }

                PopUpAlertOption = PopUpAlertOptions.ToString();
                // Refreshes OnlineMsgMode from the selected pair before it is written at the end
                // of the string.
                OnlineMsgMode = Convert.ToInt32(SelectedOnlineMsgMode.Key[0]);
                // The template id, user code and session token lead the payload; the restore
                // request sends the same three.
                sb.Append(Constants.C_V_TAG_SI_TEMPLATEID + "=" + User.SITemplateId);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_USERCODE + "=" + User.UserCode);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SESSIONID + "=" + User.OCToken);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_DEFAULTOBOPTN + "=" + DefaultOBOption);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_POPUPALERTOPN + "=" + PopUpAlertOption);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_CLOSEOEONSUBMIT + "=" + CloseOEOnSubmit);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_SHOWCLOCK + "=" + ShowClock);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_USETHOUSANDSEP + "=" + UseThousandSep);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_ISAUTOLOCK + "=" + IsAutoLock);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_AUTOLOCKTIME + "=" + AutoLockTime);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_INTRAHISTORICDAYS + "=" + IntraHistoricDays);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_FW_CHKINDEXSCRIP + "=" + ChkIndexScrip);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_FW_INTERESTRATE + "=" + InterestRate);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_FW_DIVIDEND + "=" + Dividend);
                sb.Append("|");
                // Turns the flags back into the exchange string. If neither flag is set,
                // PreferredExchange keeps its current value.
                if (IsNSEPreferred)
                    PreferredExchange = "NSE";
                else if (IsBSEPreferred)
                    PreferredExchange = "BSE";
                sb.Append(Constants.C_V_TAG_PREFERREDEXCHANGE + "=" + PreferredExchange);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_DEFAULTHOTKEYTMPLT + "=" + DefaultHotkeyTemplateName);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_DEFAULTTABNAMEFORSUMMARYPANE + "=" + DefaultTabNameForSummaryPane);
                sb.Append("|");
                // The periodicity is saved as its id, not as its display name.
                sb.Append(Constants.C_V_TAG_SETTINGS_DEFAULTPERIODICITY + "=" + DefaultPeriodicityExpiryId);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SETTINGS_DEFAULTINDICATORTEMPLATE + "=" + ((DefaultIndicatorTemplate == "(blank)") ? string.Empty : DefaultIndicatorTemplate));
                sb.Append("|");
                // The last pair has no trailing '|' after it.
                sb.Append(Constants.C_V_TAG_SETTINGS_ONLINEMSGMODE + "=" + OnlineMsgMode.ToString());

                WCFClient objClient = new WCFClient();
                objClient.SaveUserGeneralPreferencesCompleted += new EventHandler<SaveUserGeneralPreferencesCompletedEventArgs>(objClient_SaveUserGeneralPreferencesCompleted);
                objClient.SaveUserGeneralPreferencesAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "SaveUserGeneralPreferences", ex.ToString());
            }
        }

        /// <summary>
        /// Reports the save outcome. Reading e.Result throws when the asynchronous call failed; the
        /// catch then logs it and false is reported. Success needs a non-null result with
        /// ResponseStatus true. The event fires in every case that reaches the end.
        /// </summary>
        void objClient_SaveUserGeneralPreferencesCompleted(object sender, SaveUserGeneralPreferencesCompletedEventArgs e)
        {
            bool bIsSuccess = false;

            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result != null && e.Result.ResponseStatus)
                {
                    bIsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_SaveUserGeneralPreferencesCompleted", ex.ToString());
            }

            if (evtSavedGeneralPreferences != null)
                evtSavedGeneralPreferences(bIsSuccess);
        }

        /// <summary>
        /// Sends only the identifying tags and no setting values. Exceptions here are swallowed
        /// without logging, and no event is raised.
        /// </summary>
        public void RestoreUserGeneralPreferences()
        {
            StringBuilder sb = new StringBuilder();
            try
            {

                sb.Append(Constants.C_V_TAG_SI_TEMPLATEID + "=" + User.SITemplateId);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_USERCODE + "=" + User.UserCode);
                sb.Append("|");
                sb.Append(Constants.C_V_TAG_SESSIONID + "=" + User.OCToken);

                WCFClient objClient = new WCFClient();
                objClient.RestoreUserGeneralPreferencesCompleted += new EventHandler<RestoreUserGeneralPreferencesCompletedEventArgs>(objClient_RestoreUserGeneralPreferencesCompleted);
                objClient.RestoreUserGeneralPreferencesAsync(sb.ToString(), User.OCTransactionId);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On success with a dataset, the whole event args go to a BackgroundWorker for conversion.
        /// A failed status only logs ResponseString. If e.Result is null, that read throws into the
        /// catch below.
        /// </summary>
        void objClient_RestoreUserGeneralPreferencesCompleted(object sender, RestoreUserGeneralPreferencesCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result != null && e.Result.ResponseStatus)
                {
                    if (e.Result.ResponseSLDataSet != null)
                    {
                        BackgroundWorker bgUserpreferences = new BackgroundWorker();
                        bgUserpreferences.DoWork += new DoWorkEventHandler(bgUserpreferences_DoWork);
                        bgUserpreferences.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgUserpreferences_RunWorkerCompleted);
                        bgUserpreferences.RunWorkerAsync(e);
                    }
                }
                else
                    LogManager.WriteErrorLog("UserPreference.cs", "objClient_RestoreUserGeneralPreferencesCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserPreference.cs", "objClient_RestoreUserGeneralPreferencesCompleted", ex.ToString());
            }
            finally
            {
                //To handle closing connection only for this request when multiple request
                //to same proxy object are made
                WCFClient objProxy = sender as WCFClient;
                // Removing with a new delegate still works because delegates compare equal by
                // target and method. The finally step runs on every path, so the proxy is always
                // closed.
                objProxy.RestoreUserGeneralPreferencesCompleted -= new EventHandler<RestoreUserGeneralPreferencesCompletedEventArgs>(objClient_RestoreUserGeneralPreferencesCompleted);
                objProxy.CloseAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread and only converts the dataset into a row list for the
        /// completion step. A rethrown exception ends up in RunWorkerCompleted's Error, and reading
        /// Result there then throws.
        /// </summary>
        void bgUserpreferences_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                RestoreUserGeneralPreferencesCompletedEventArgs oArg = e.Argument as RestoreUserGeneralPreferencesCompletedEventArgs;
                SLDataSet objPrefDataSet = oArg.Result.ResponseSLDataSet;

                GridDataTable gridDataTable = GridDataTable.GenerateGridDataTable(objPrefDataSet, false);

                e.Result = gridDataTable.lstGridDataRows;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the restored rows to this instance, and only when evtRestoreUserGenPreferences
        /// has a subscriber. If there are several rows, each overwrites the last, so the final row
        /// wins.
        /// </summary>
        void bgUserpreferences_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (evtRestoreUserGenPreferences != null)
                {
                    List<GridDataRow> genPreferences = e.Result as List<GridDataRow>;

                    foreach (GridDataRow gdr in genPreferences)
                    {
                        DefaultOBOption = Convert.ToString(gdr["sDefaultOBOption"]);

                        CloseOEOnSubmit = Convert.ToBoolean(gdr["nCloseOEOnSubmit"]);

                        ShowClock = Convert.ToBoolean(gdr["nShowClock"]);

                        // A null column becomes false here.
                        UseThousandSep = (gdr["nUseThousandSep"] != null) ? Convert.ToBoolean(gdr["nUseThousandSep"]) : false;

                        IsAutoLock = Convert.ToBoolean(gdr["nIsAutoLock"]);

                        AutoLockTime = Convert.ToInt32(gdr["nAutoLockTime"]);

                        PopUpAlertOption = Convert.ToString(gdr["sPopUpAlertOption"]);
                        // Reads the alert string from UserPreference.General, not from this
                        // instance. It matches the value just set only when this instance is
                        // UserPreference.General.
                        string popupAlert = UserPreference.General.PopUpAlertOption;
                        // An empty string leaves the existing selection unchanged.
                        if (popupAlert != string.Empty)
                            SelectedPopUpAlertOption = CommonMethods.GetChildListFromDictionary(CommonMethods.GetPopUpAlertOptions(), UserPreference.General.PopUpAlertOption, "#");

                        // Also recomputes IsNSEPreferred and IsBSEPreferred.
                        PreferredExchange = Convert.ToString(gdr["sSORPreferredExchange"]);

                        // Also switches User.SelectedHotkeyTemplate to the template with this
                        // name.
                        DefaultHotkeyTemplateName = Convert.ToString(gdr["sDefaultHotkeyTemplateName"]);

                        DefaultTabNameForSummaryPane = Convert.ToString(gdr["sDefaultTabForSummaryPane"]);

                        DefaultPeriodicityExpiryId = Convert.ToInt64(gdr["sDefaultPeriodicity"]);
                        // The name comes straight from User.DefaultPeriodicityList. A missing list
                        // or an unknown id yields "Select".
                        DefaultPeriodicity = (User.DefaultPeriodicityList != null && User.DefaultPeriodicityList.ContainsKey(DefaultPeriodicityExpiryId)) ? User.DefaultPeriodicityList[DefaultPeriodicityExpiryId] : "Select";
                        // A template that is not among the local isolated-storage files becomes
                        // "(blank)".
                        DefaultIndicatorTemplate = Convert.ToString(gdr["sDefaultIndicatorTemplate"]);

                        OnlineMsgMode = Convert.ToInt32(gdr["nOnlineMsgMode"]);
                        // Set after OnlineMsgMode because the lookup uses the code just read.
                        SelectedOnlineMsgMode = OnlineMsgModes.FirstOrDefault(x => x.Key.Contains(OnlineMsgMode));

                        ChkIndexScrip = Convert.ToBoolean(gdr["nChkIndexScrip"]);
                        InterestRate = Convert.ToDouble(gdr["nInterestRate"]);
                        Dividend = Convert.ToDouble(gdr["nDividend"]);
                    }

                    evtRestoreUserGenPreferences();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts the preference load that replaces UserPreference.General. The tags go in a
        /// different order than in save and restore: user code, template id, then session.
        /// </summary>
        public void SetUserGeneralPreferences()
        {
            try
            {
                WCFClient objClient = new WCFClient();
                StringBuilder sb = new StringBuilder();

                sb.Append(Constants.C_V_TAG_USERCODE + "=" + User.UserCode + "|");

                sb.Append(Constants.C_V_TAG_SI_TEMPLATEID + "=" + User.SITemplateId + "|");

                sb.Append(Constants.C_V_TAG_SESSIONID + "=" + User.OCToken);

                objClient.GetUserPreferencesCompleted += new EventHandler<GetUserPreferencesCompletedEventArgs>(objClient_GetUserPreferencesCompleted);
                objClient.GetUserPreferencesAsync(sb.ToString(), User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserPreference.cs", "SetUserGeneralPreferences", ex.ToString());
            }
        }

        /// <summary>
        /// On success the conversion and the filling of properties both happen in the worker's
        /// DoWork. No RunWorkerCompleted handler is attached and no event is raised. The proxy is
        /// detached and closed in finally.
        /// </summary>
        void objClient_GetUserPreferencesCompleted(object sender, GetUserPreferencesCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);

                if (e.Result != null && e.Result.ResponseStatus)
                {
                    if (e.Result.ResponseSLDataSet != null)
                    {
                        BackgroundWorker bgUserpreference = new BackgroundWorker();
                        bgUserpreference.DoWork += new DoWorkEventHandler(bgUserpreference_DoWork);
                        bgUserpreference.RunWorkerAsync(e);
                    }
                }
                else
                    LogManager.WriteErrorLog("UserPreference.cs", "objClient_GetUserPreferencesCompleted", "Error occurred while fetching User preferences");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserPreference.cs", "objClient_GetUserPreferencesCompleted", ex.ToString());
            }
            finally
            {
                //To handle closing connection only for this request when multiple request
                //to same proxy object are made
                WCFClient objProxy = sender as WCFClient;
                objProxy.GetUserPreferencesCompleted -= new EventHandler<GetUserPreferencesCompletedEventArgs>(objClient_GetUserPreferencesCompleted);
                objProxy.CloseAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so PropertyChanged from these setters is raised on that
        /// thread. It needs more than one table in the response but reads only the first.
        /// </summary>
        void bgUserpreference_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetUserPreferencesCompletedEventArgs oArg = e.Argument as GetUserPreferencesCompletedEventArgs;
                SLDataSet objPrefDataSet = oArg.Result.ResponseSLDataSet;

                GridDataTable[] gridDataTables = GridDataTable.GenerateGridDataTables(objPrefDataSet);

                if (gridDataTables.Count() > 1)
                {
                    GridDataTable gridDataTable = gridDataTables[0];
                    // Replaces the shared instance before reading any rows. Subscribers to the old
                    // instance's events are not carried over. With zero rows, the new instance
                    // keeps its initial values.
                    UserPreference.General = new GeneralPreferences();
                    foreach (GridDataRow gdr in gridDataTable.lstGridDataRows)
                    {
                        UserPreference.General.DefaultOBOption = Convert.ToString(gdr["sDefaultOBOption"]);

                        UserPreference.General.CloseOEOnSubmit = Convert.ToBoolean(gdr["nCloseOEOnSubmit"]);

                        UserPreference.General.ShowClock = Convert.ToBoolean(gdr["nShowClock"]);

                        UserPreference.General.UseThousandSep = Convert.ToBoolean(gdr["nUseThousandSep"]);

                        UserPreference.General.IsAutoLock = Convert.ToBoolean(gdr["nIsAutoLock"]);

                        UserPreference.General.AutoLockTime = Convert.ToInt32(gdr["nAutoLockTime"]);

                        UserPreference.General.PreferredExchange = Convert.ToString(gdr["sSORPreferredExchange"]);

                        UserPreference.General.PopUpAlertOption = Convert.ToString(gdr["sPopUpAlertOption"]);
                        // An empty string keeps the new instance's initial empty selection list.
                        if (UserPreference.General.PopUpAlertOption != string.Empty)
                            UserPreference.General.SelectedPopUpAlertOption = CommonMethods.GetChildListFromDictionary(CommonMethods.GetPopUpAlertOptions(), UserPreference.General.PopUpAlertOption, "#");

                        UserPreference.General.PreferredExchange = Convert.ToString(gdr["sSORPreferredExchange"]);

                        UserPreference.General.DefaultHotkeyTemplateName = Convert.ToString(gdr["sDefaultHotkeyTemplateName"]);

                        UserPreference.General.DefaultTabNameForSummaryPane = Convert.ToString(gdr["sDefaultTabForSummaryPane"]);

                        UserPreference.General.DefaultPeriodicityExpiryId = Convert.ToInt64(gdr["sDefaultPeriodicity"]);
                        // An unknown id, or a null User.DefaultPeriodicityList, leaves the display
                        // name as "Select".
                        UserPreference.General.DefaultPeriodicity = (User.DefaultPeriodicityList != null && User.DefaultPeriodicityList.ContainsKey(UserPreference.General.DefaultPeriodicityExpiryId)) ? User.DefaultPeriodicityList[UserPreference.General.DefaultPeriodicityExpiryId] : "Select";

                        UserPreference.General.OnlineMsgMode = Convert.ToInt32(gdr["nOnlineMsgMode"]);
                        // Runs after OnlineMsgMode is set. With no matching array, the selected
                        // pair has a null Key until the UI picks a mode.
                        UserPreference.General.SelectedOnlineMsgMode = UserPreference.General.OnlineMsgModes.FirstOrDefault(x => x.Key.Contains(UserPreference.General.OnlineMsgMode));

                        // Checked against the new instance's own template list, so this line
                        // triggers that instance's first isolated-storage read.
                        UserPreference.General.DefaultIndicatorTemplate = Convert.ToString(gdr["sDefaultIndicatorTemplate"]);

                        UserPreference.General.ChkIndexScrip = Convert.ToBoolean(gdr["nChkIndexScrip"]);
                        UserPreference.General.InterestRate = Convert.ToDouble(gdr["nInterestRate"]);
                        UserPreference.General.Dividend = Convert.ToDouble(gdr["nDividend"]);
                    }


                }
            }
            catch (Exception ex)
            {
                // Logged under the completion handler's name, since this worker belongs to that
                // load path.
                LogManager.WriteErrorLog("UserPreference.cs", "objClient_GetUserPreferencesCompleted", ex.ToString());
            }
        }
    }
}
