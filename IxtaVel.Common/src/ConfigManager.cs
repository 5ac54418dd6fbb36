/*
 * Loads the client's runtime configuration at startup and exposes it as static fields shared by
 * the whole application. LoadAppParams first downloads an InfoLog XML file from the host's
 * ClientBin/Files folder into isolated storage. Whether or not that download succeeded,
 * StartUpLoad then fires three WCF calls: application configuration, message master and menus. The
 * configuration and message-master replies each report one boolean to AsyncCallCompleted, which
 * raises evLoadAppParams once both have arrived, passing true only if both succeeded; the menu
 * reply raises evLoadMenus on its own. PopulateConfigParams copies the configuration dictionary
 * into the fields, and AESEncodeDecode decrypts the few values that are stored as Base64 AES text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel;
using IxtaVel.Common;
using IxtaVel.Common.LanteTorWCF;
using DataContracts;
using System.Windows.Controls;
using IxtaVel.Common.WCF;
using C1.Silverlight.Docking;

using System.Net;
using System.IO;
using C1.Silverlight;

using System.Xml.Linq;
using IxtaVel.Common.Navigation;
using IxtaVel.Common.WindowsNavigation;

using System.IO.IsolatedStorage;


using System.Windows.Media.Imaging;
using IxtaVel.Common.ImportClasses;
using System.Security.Cryptography;

namespace IxtaVel.Common
{
    /// <summary>
    /// Every setting is a static member, so there is no instance state: a value is process-wide and
    /// visible to all callers as soon as it is assigned. Callers should wait for evLoadAppParams
    /// before reading these fields. Until then, each field holds the default written in its
    /// declaration.
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Serialises the Add to lstResultData, because the configuration and message-master
        /// completion handlers each report a result and either can arrive first.
        /// </summary>
        private static object locker = new object();
        /// <summary>
        /// Holds one flag for each completed startup call. AsyncCallCompleted waits until the list
        /// has two entries before it raises evLoadAppParams. Nothing in this class ever removes
        /// entries from it.
        /// </summary>
        private static List<bool> lstResultData = new List<bool>();
        /// <summary>
        /// Signature for evLoadAppParams; Result is the combined outcome of the configuration and
        /// message-master loads.
        /// </summary>
        public delegate void LoadApplicationConfigurationHandler(bool Result);
        /// <summary>
        /// Raised by AsyncCallCompleted once at least two startup results are in. True means both
        /// the configuration and the message master loaded and parsed; false means at least one of
        /// them failed.
        /// </summary>
        public static event LoadApplicationConfigurationHandler evLoadAppParams;
        public delegate void LoadIxtaVelMenus();
        /// <summary>
        /// Raised only after a successful menu reply has replaced dsSLMenus, so a handler can read
        /// the new menu data directly.
        /// </summary>
        public static event LoadIxtaVelMenus evLoadMenus;
        /// <summary>
        /// Starts as an empty data set. Each successful LoadMenus reply replaces the whole set; a
        /// failed reply leaves the previous value in place.
        /// </summary>
        public static SLDataSet dsSLMenus = new SLDataSet();
        public static int ServiceFailuerCount = 0;
        #region LocalConfigParams
        /// <summary>
        /// Each field below keeps its declared default until PopulateConfigParams assigns it.
        /// Fields read with a plain indexer are overwritten on every successful pass. So once
        /// configuration has arrived, only the guarded reads still fall back to a built-in default.
        /// </summary>
        public static string ODIN_MANAGER_IP = string.Empty;
        public static string ODIN_CONN_VERSION = string.Empty;
        public static string ODIN_CONN_TOKEN = string.Empty;
        public static string OC_INTERACTIVE_IPADD = string.Empty;
        public static string OC_BROADCAST_IPADD = string.Empty;
        public static string OC_POLICY_IPADD = string.Empty;
        /// <summary>
        /// OC_INTERACTIVE_PORT2 is filled from the text after the first ';' of the interactive-port
        /// setting. It is set equal to OC_INTERACTIVE_PORT when only one port is configured.
        /// </summary>
        public static string OC_INTERACTIVE_PORT = string.Empty,OC_INTERACTIVE_PORT2=string.Empty;
        public static string OC_BROADCAST_PORT = string.Empty;
        public static string OC_POLICY_PORT = string.Empty;
        public static string OC_MSMQ_PATH = string.Empty;
        public static string ALERT_MSMQ_PATH = string.Empty;
        public static string RMS_MSMQ_PATH = string.Empty;
        public static string ODINMGR_MSMQ_PATH = string.Empty;
        public static string SMTP_SERVER_IPADDR = string.Empty;
        /// <summary>
        /// Has no initialiser, so it reads 0 until PopulateConfigParams converts the SMTPPort
        /// value.
        /// </summary>
        public static int SMTP_SERVER_PORT;
        public static string ABBREVIATION_FLAG = string.Empty;
        public static string ADMIN_ALERT_MESSAGE_TIMEOUT = string.Empty;
        public static string MTF_ACTIVE_STATUS = string.Empty;
        public static string PTST_ACTIVE_STATUS = string.Empty;
        public static string MARGINPLUS_ACTIVE_STATUS = string.Empty;
        public static string BACKOFFICE_ACTIVE_STATUS = string.Empty;
        public static string CHART_ACTIVE_STATUS = string.Empty;
        public static string MCXSX_FUTINT_ACTIVE = string.Empty;
        public static string MCXSX_OPTCUR_ACTIVE = string.Empty;
        public static string VK_ACTIVE_STATUS = string.Empty;
        public static string CAPTCHA_ACTIVE_STATUS = string.Empty;
        public static string _711_ACTIVE_STATUS = string.Empty;
        public static string XPLAZA_ACTIVE_STATUS = string.Empty;
        public static string ORDERBOOK_DEFAULT_FILTER = string.Empty;
        public static string ORDERBOOKHISTORY_DEFAULT_FILTER = string.Empty;
        public static string ENABLE_FRAME_RATE_COUNTER = string.Empty;
        /// <summary>
        /// Converted with Convert.ToInt32, so text that is not a number stops the whole population
        /// pass.
        /// </summary>
        public static int MAX_FRAME_RATE = 0;
        public static string MARKETWATCH_MULTIVIEW = string.Empty;
        public static string ENABLE_TILEVIEW = string.Empty;
        public static string ENABLE_TILEVIEWADVANCED = string.Empty;
        public static string EXTERNAL_INDICES = string.Empty;
        /// <summary>
        /// Keeps "5" when the configured SPARKLINE_VALUE is an empty string.
        /// </summary>
        public static string SPARKLINE_VALUE = "5";
        /// <summary>
        /// Pipe-separated list that PopulateConfigParams never assigns, so this literal is what
        /// readers of the field get.
        /// </summary>
        public static string AutoRefreshIntervals = "5|10|15|30|60";
        /// <summary>
        /// PopulateConfigParams only ever switches this to true, when the MAC_CAPTURE value is
        /// exactly "ON". No code in this class sets it back to false, so a later pass that reads
        /// "OFF" leaves it true.
        /// </summary>
        public static bool MAC_CAPTURE = false;
        public static int APPLICATION_MODE = 0;
        public static int PASSWORD_LENGTH = 0;
        public static int PTN_LENGTH = 0;
        public static string LOGIN_THREAD_STATUS = string.Empty;
        public static string COMPRESSION_ONOFF_STATUS = string.Empty;
        public static string LOGIN_THROUGH_ODIN_STATUS = string.Empty;
        public static string SMTP_DELIVERY_IIS_STATUS = string.Empty;
        public static string SMTP_SSL_FLAG = string.Empty;
        public static string ENCRYPTION_ONOFF_STATUS = string.Empty;
        public static string PASSWORD_SETTINGS_STATUS = string.Empty;
        public static string CONST_STR_LOG = string.Empty;
        public static string MSMQ_COMPRESSION_ENABLED = string.Empty;
        public static int LOGIN_DBPOLL_COUNT = 0;
        public static int LOGIN_SLEEP_INTERVAL = 0;
        public static int RMS_DBPOLL_COUNT = 0;
        public static int MAX_PROFILE_COUNT = 0;
        public static int MAX_PROFILE_PERCOLUMN = 0;
        public static int SCRIPS_PERPROFILE_COUNT = 0;
        public static string SECRET_QUEANS_STATUS = string.Empty;
        public static string NSE_ORDER_ALLOWED_FOR_IWIN = string.Empty;
        public static string ORDER_VIA_SOCKET_FOR_IWIN = string.Empty;
        public static string MOBILE_MARKETWATCH_COLUMN_INCREASE = string.Empty;
        /// <summary>
        /// This default and the next one last only until the configured values are converted. They
        /// also survive if the population pass stops before reaching them.
        /// </summary>
        public static int SOCKET_RECONNECTION_RETRY_COUNT = 1;
        public static int SOCKET_RECONNECTION_TIME_VALUE = 200000;
        public static int CACHE_EXPIRATION_DURATION = 0;
        #region TimerConfigParams
        public static int MARKETWATCH_TIMER_VALUE = 0;
        public static int BESTFIVE_TIMER_VALUE = 0;
        public static int MARKETSTATUS_TIMER_INTERVAL = 0;
        public static int INDEXINFO_TIMER_INTERVAL = 0;
        public static int INDEXSUBSCRIPTION_TIMER_VALUE = 0;
        public static int CONSOLELOCK_TIMEOUT_VALUE = 0;
        public static int NETPOSITION_SWITCH_COUNT = 0;
        public static int CONST_NO_OF_DIFFDAYS = 0;
        #endregion
        public static int CONST_BSEDQ_ALLOWED = 0;
        public static string ORDER_VIA_SOCKET = string.Empty;
        #region MaxWindowToOpen
        public static int BESTFIVE_MAX_WINDOWS = 0;
        public static int CHART_MAX_WINDOWS = 0;
        public static int MARKETMOVE_MAX_WINDOWS = 0;
        public static int SCRIP_MAX_WINDOWS = 0;
        public static int ALERTS_MAX_WINDOWS = 0;
        #endregion
        public static string CONST_SOR_ALLOWED = string.Empty;
        public static string CONST_ALERT_ALLOWED = string.Empty;
        public static string CONST_NEWS_ALLOWED = string.Empty;
        public static string CONST_EVENT_SCANNER_ALLOWED = string.Empty;
        /// <summary>
        /// Like MAC_CAPTURE, this is only ever set to true here, on an exact "ON".
        /// </summary>
        public static bool MOBILE_QUERYSTRING_ENCRYPTION = false;
        public static string ACCOUNT_AUTHENTICATION_FLAG = string.Empty;
        public static string ACCOUNT_AUTHENTICATION_URL = string.Empty;
        public static string LBS_INNERPAGE_FOOTER_ACTIVATION = string.Empty;
        /// <summary>
        /// 180000 applies only before configuration loads; PopulateConfigParams overwrites it
        /// unconditionally with the KEEPALIVE_TIMER_VALUE setting.
        /// </summary>
        public static int KEEPALIVE_TIMER_VALUE = 180000;
        /// <summary>
        /// Set to true only on an exact "ON" and never reset in this class.
        /// </summary>
        public static bool CONSOLE_LOCK_FLAG = false;
        #region LBSCustomText
        public static string MEMBERSHIP_LINK_TEXT = string.Empty;
        public static string TNC_LINK_TEXT = string.Empty;
        public static string DISCLAIMER_LINK_TEXT = string.Empty;
        public static string STOCKVIEW_DISCLAIMER_TEXT = string.Empty;
        #endregion
        #region Mobile Params
        public static int TRADEHISTORY_DAYS = 0;
        public static int ORDERBOOKHISTORY_DAYS = 0;
        public static int MIN_PASSWORD_LENGTH = 0;
        public static int CONST_ADXQTY_FORDQ = 0;
        public static int CONST_ADX_MAXDQ = 0;
        public static int CONST_ADX_MINDQ = 0;
        public static int MOBILE_GRID_PAGESIZE = 10;
        public static int MOBILE_CANCELORDER_SLEEP_INTERVAL = 1000;
        public static string NOKIA_STYLEXML_FILEPATH = string.Empty;
        public static string LBS_NSE_ON = string.Empty;
        public static string LBS_BSE_ON = string.Empty;
        #endregion
        #region MobileCustomText
        public static string MOBILE_MEMBERSHIP_LINK_TEXT = string.Empty;
        public static string MOBILE_TNC_LINK_TEXT = string.Empty;
        public static string MOBILE_DISCLAIMER_LINK_TEXT = string.Empty;
        #endregion
        public static string PDF_TEMPLATE_PATH = string.Empty;
        public static string PDF_TEMPLATE_TAGMAP_PATH=string.Empty;
        public static string PWD_SMS_TEMPALTE_PATH = string.Empty;
        public static string PDF_PWD_GENERATION_SCHEME = string.Empty;
        public static string SECRETQA_PDF_TEMPLATE_PATH = string.Empty;
        public static string SECRETQA_PDF_TEMPLATE_TAGMAP_PATH = string.Empty;
        /// <summary>
        /// No initialiser; it is filled with int.TryParse, so unparsable text leaves it at 0 rather
        /// than failing the pass.
        /// </summary>
        public static int SMS_MESSAGE_LENGTH;
        public static string SMS_SWITCH = string.Empty;
        public static string SMS_QUEUE_PATH = string.Empty;
        #region CommonParams
        public static string MISSING_PAN_TEMPLATE_PATH = string.Empty;
        public static string PDF_PASSWORD_PROTECTION = string.Empty;
        public static string PDF_MARGINS_RLTB = string.Empty;
        public static string PDF_FOOTERIMAGE_XWIDTH = string.Empty;
        public static string PDF_DOCUMENT_FONT = string.Empty;
        public static string PDF_FONTS_DIRECTORY = string.Empty;
        public static string MAIN_PAGE_TITLE_SILVERLIGHT = string.Empty;
        public static string LOGIN_PAGE_TITLE = string.Empty;
        public static string MAIN_PAGE_TITLE = string.Empty;
        public static string BROKER_INFO_FILE = string.Empty;
        public static string JS_FOLDER_PATH = string.Empty;
        public static string CSS_FOLDER_PATH = string.Empty;
        public static string CSS_HINDI_FOLDER_PATH = string.Empty;
        public static string IMAGES_FOLDER_PATH = string.Empty;
        public static string AJAX_FOLDER_PATH = string.Empty;
        public static string SWF_FOLDER_PATH = string.Empty;
        public static string FILES_FOLDER_PATH = string.Empty;
        public static string FILES_HI_FOLDER_PATH = string.Empty;
        public static string RMS_ACTIVE_STATUS = string.Empty;
        public static string RMS_MESSAGE_CODE = string.Empty;
        public static string FORGOTPWD_FORMATFILE_PATH = string.Empty;
        public static string FORGOTPWD_MAIL_SUBJECT = string.Empty;
        public static string FORGORPWD_FROM_MAILADDR = string.Empty;
        public static string SMTP_SERVER_USENAME = string.Empty;
        public static string SMTP_SERVER_PASSWORD = string.Empty;
        public static string FORGOTPWD_MAIL_ATTACHMENT_PATH = string.Empty;
        public static string MUTIPLE_OC_ACTIVE_STATUS = string.Empty;
        public static string TICKER_BACKGROUND_COLOR = string.Empty;
        public static string TICKER_FOREGROUND_COLOR = string.Empty;
        public static string TICKER_HIGHVALUE_COLOR = string.Empty;
        public static string TICKER_LOWVALUE_COLOR = string.Empty;
        public static string AUTOREFRESH_ONOFF_STATUS = string.Empty;
        public static string MENU_TYPE = string.Empty;
        public static string COLLATERALQTYMODIFICATION_MSGCODE = string.Empty;
        public static string ABOUT_US = string.Empty;
        public static string BACKOFFICE_VIEW_STATUS = string.Empty;
        public static string BACKOFFICE_URL_CONSTANT = string.Empty;
        public static string BACKOFFICE_URL_VALUE = string.Empty;
        public static string MELMENIX_BACKOFFICE_URL = string.Empty;
        public static string BACKOFFICE2_VIEW_STATUS = string.Empty;
        public static string BACKOFFICE2_URL_VALUE = string.Empty;
        public static string STOPLOSS_ENHANCEMENT_FLAG = string.Empty;
        public static string EHASTAKSHAR_ACTIVE_STATUS = string.Empty;
        public static string EHASTAKSHAR_URL_CONSTANT = string.Empty;
        public static string MW_COL_BACK_COLOR = string.Empty;
        public static string MW_COL_FORE_COLOR = string.Empty;
        /// <summary>
        /// The 60000 default is replaced on every successful pass by the converted
        /// CONSOLE_SESSION_TIMEOUT value.
        /// </summary>
        public static int CONSOLE_SESSION_TIMEOUT = 60000;
        public static string CONST_DIET_USER_CHECKPASSWORD = string.Empty;
        public static string ADVANCE_CHART = string.Empty;        
        public static string CHART_SERVER_URL = string.Empty;
        /// <summary>
        /// "-1" lasts only until PopulateConfigParams assigns the CHART_COMPRESS_LEVEL text.
        /// </summary>
        public static string CHART_COMPRESS_LEVEL = "-1";
        public static string IS_PASSWORD_PDF = string.Empty;
        public static string FORGOTPWD_HTMLFORMATFILE_PATH = string.Empty;
        public static string CHANGEPWD_MAILSEND_FLAG = string.Empty;
        #endregion
        #region LoginParams
        public static string USERID_CAPTION = string.Empty;
        public static string PASSWORD_CAPTION = string.Empty;
        public static string STREAM_MODE_CAPTION = string.Empty;
        public static string LITE_MODE_CAPTION = string.Empty;
        public static string VK_CAPTION = string.Empty;
        public static string VK_CAPTION_FORGOTPWD = string.Empty;
        public static string REMEMBER_ID_CAPTION = string.Empty;
        public static string APP_MODE_FLAG = string.Empty;
        public static string APP_MODE_CAPTION = string.Empty;
        public static string LOGIN_BUTTON_CAPTION = string.Empty;
        public static string CLEAR_BUTTON_CAPTION = string.Empty;
        public static string LOGIN_MASTERPAGE_NAME = string.Empty;
        public static string ENDUSER_STARTPAGE = string.Empty;
        public static string FORGOT_PWD_URL = string.Empty;
        public static string GROUPID_CAPTION = string.Empty;
        public static string NEWPASSWORD_CAPTION = string.Empty;
        public static string CONFIRMPASSWORD_CAPTION = string.Empty;
        #endregion
        #region ApplicationErrorTemplateParams
        public static string APPLICATIONERROR_FROM_MAILADDR = string.Empty;
        public static string APPLICATIONERROR_TO_MAILADDR = string.Empty;
        public static string APPLICATIONERROR_MAILSUBJECT = string.Empty;
        public static string APPLICATIONERROR_FORMATFILE_PATH = string.Empty;
        public static string APPLICATIONERROR_FORMATFILE_BODY = string.Empty;
        #endregion
        public static string EXCHANGE_CAPTION = string.Empty;
        public static string CONST_SECONDLEVEL_AUTH_STATUS = string.Empty;
        public static string CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS = string.Empty;
        public static string SECONDLEVELAUTH_OTP_CAPTION = string.Empty;
        public static string LOGIN_HEADER_TEXT = string.Empty;
        public static string AUTHENTICATE_BUTTON_CAPTION = string.Empty;
        public static string SYNCHRONIZE_BUTTON_CAPTION = string.Empty;
        public static string LOGIN_HEADER_TEXT_AUTH = string.Empty;
        public static string SECONDLEVELAUTH_SYNC_OTP_CAPTION = string.Empty;
        public static string CONST_LBS_MENUS_ALLOWED = string.Empty;
        
        /// <summary>
        /// Filled from the ChartX_BarInterval key, not from a key of the same name.
        /// </summary>
        public static int INTRADAY_DEFAULT_INTERVAL = 5;
        public static string CSV_FOLDER_PATH = string.Empty;
        public static string RESETPWD_BODY_FILE_PATH = string.Empty;
        public static string ATTACHMENT_RESETPWD_PATH = string.Empty;
        public static string IS_LEGACY_WEBADMIN = string.Empty;
        public static string NEWUSERREGISTRATION_WEBADMIN_URL = string.Empty;
        /// <summary>
        /// "0" is overwritten unconditionally by the FT_RESERVED value.
        /// </summary>
        public static string FT_RESERVED = "0";
        public static string ACTIVEX_FLAG = string.Empty;
        public static int MOBILESITE_SESSION_TIMEOUT = 5;
        public static string MYINFO_URL = string.Empty;
        public static string PWD_STRENGTH = string.Empty;
        public static string PTN_STRENGTH = string.Empty;
        public static string MARGINREPORT_DEFAULT_TEMPLATE_FLAG = string.Empty;
        public static string LBS_LOGIN_FAQ_FLAG = string.Empty;
        public static string INTEGRATED_MANAGER_B2 = string.Empty;
        public static string NEWS_HISTORY_URL = string.Empty;
        public static string NEWS_MEMBER_ID = string.Empty;
        
        public static int MIN_TIMER_INTERVAL_LBS = 0;
        public static int TIME_MULTIPLIER_LBS = 0;
        public static string HEATMAP_INTERVAL = string.Empty;
        /// <summary>
        /// "OFF" is overwritten by the HEATMAP_AUTO_ONOFF value on each pass.
        /// </summary>
        public static string HEATMAP_AUTO_ONOFF = "OFF";
        public static string QUICKINFOPAGE_VIEW = string.Empty;
        public static string QUICKINFO_MENU = string.Empty;
        public static string QUICKINFOPAGE_URL = string.Empty;
        public static int CONST_MAX_BULKORDERUPLOADALLWOED = 0;
        public static int CONST_MAX_BULKORDERALLWOEDINGRID = 0;
        public static string CONST_LANGUAGE_ALLOWED = string.Empty;
        public static string INDEXSUBSCRIPTION_MODE = string.Empty;
        public static string CONST_FORCELOGIN_NEW = string.Empty;
        public static string FORCE_LOGOUT = string.Empty;
        public static string CONTACTINFO_LOGOUT = string.Empty;
        public static int SCRIPS_BATCH_COUNT = 0;
        public static int AUTOREFRESH_TIMER_VALUE = 0;
        public static string DEFAULT_PROFILE_VALUE = string.Empty;
        public static string NEW_PROFILE_VALUE = string.Empty;
        public static string ISOLATEDSTORAGEFLAG = string.Empty;
        public static string SINGLEINTERFACE_STATUS = string.Empty;
        public static string LANTETOR_LOGINTYPE_INFO = string.Empty;
        public static string OC_BROADCAST_POLICY_IPADD = string.Empty;
        public static string OC_BROADCAST_POLICY_PORT = string.Empty;
        public static string BROADCAST_THROUGH_SBS = string.Empty;
        public static string BINARY_SBS = string.Empty;
        
        public static string SCRIPMASTER_DOWNLOAD_WINDOW_DISPLAY = string.Empty;
        public static string SYMBOLLOOKUP_STATUS = string.Empty;

        /// <summary>
        /// Each of the four version dictionaries maps a version string to itself, so they serve as
        /// lookup sets. CreateManagerVersionList fills them so that each list's entries are a
        /// subset of the one declared before it.
        /// </summary>
        public static Dictionary<string, string> MANAGER_VERSION_INTEGRATED_10X_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10X_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10XPLUS_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10XPLUSCRP_LIST = new Dictionary<string, string>();

        public static int CHART_MAXTICKS = 0;
        public static int CHART_MAXTIME = 0;
        public static int SUMMARYPANE_TIMER_INTERVAL_IN_SECONDS = 0;
        public static string ADDENDUM_NOTICE_DISPLAY_FLAG = string.Empty;
        /// <summary>
        /// Stays 3 when the POPUP_ALERT_TIMER value is null or empty.
        /// </summary>
        public static int POPUP_ALERT_TIMER = 3;
        public static string PORTFOLIO_DISCLAIMER = string.Empty;
        public static string PORTFOLIO_DISCLAIMER_TITLE = string.Empty;
        public static string HOLDING_PORTFOLIO = string.Empty;
        public static string TODAYS_PORTFOLIO = string.Empty;
        public static string COMBINED_PORTFOLIO = string.Empty;
        public static string SLPORTFOLIO_BUY_SELL = "OFF";
        public static int DEFAULT_SELL_OF_STOCK = 0;
        public static string CLIENT_MAIL_TO = string.Empty;
        public static string ECIPHER_TNC_FLAG = "OFF";
        public static string GENERATE_CIPHER_CAPTION = string.Empty;
        public static string ECIPHER_PASSWORD_CAPTION = string.Empty;
        public static string UNLOCK_ACCOUNT = string.Empty;
        public static string RESET_2FA_PASSWORD = string.Empty;
        public static string ECIPHER_STATUS = string.Empty;
        public static string ECIPHER_GRIDSTATUS = string.Empty;
        public static int WCF_SENDRECEIVE_TIMEOUT_VALUE = 5;
        /// <summary>
        /// Stays 10000000 when the CONST_UNLOADTIMEGAP value is null or empty.
        /// </summary>
        public static int CONST_UNLOADTIMEGAP = 10000000;
        /// <summary>
        /// Assigned only when the configured text is non-empty, so an empty setting leaves the
        /// previous value in place.
        /// </summary>
        public static string MARGINPLUS_PROTPERC = string.Empty;
        public static string DEFAULT_TOGGLE_FILTER = string.Empty;
        public static string DEFAULT_TOGGLE_ONLINEMSG_FILTER = string.Empty;
        public static int MAX_VIEWS = 0;
        public static string LIVEZILLA_CHAT = string.Empty;
        public static string BULK_ORDERENTRY_STATUS = string.Empty;
        public static string MAILBOX_STATUS = string.Empty;
        public static string COMBINEDDEPTH_STATUS = string.Empty;
        public static string LICENSING_BACKOFFICE_STATUS = string.Empty;
        public static string LANTETOR_BASIC_LICENSE_STATUS = string.Empty;
        public static string ENABLE_STOCKTICKER = string.Empty;
        public static string STOCKTICKER_NAME = string.Empty;
        public static string ENABLE_STOCKTICKER_TOPPOSITION = string.Empty;
        /// <summary>
        /// Starts as an array of five null entries. PopulateConfigParams replaces the whole array
        /// with the split result, so its length then follows the configured text.
        /// </summary>
        public static string[] DEFAULT_EXT_POINTS = new string[5];
        /// <summary>
        /// Behaves like DEFAULT_EXT_POINTS: it is replaced by the '|' split of the
        /// DEFAULT_RET_POINTS value.
        /// </summary>
        public static string[] DEFAULT_RET_POINTS = new string[5];
        public static string ORDERENTRY_BESTFIVE = string.Empty;
        public static string SL_MULTIPLE_THEMES_ALLOWED = string.Empty;
        public static string SL_MULTIPLE_Cultures_ALLOWED = string.Empty;
        public static string BROKER_CALLS_CAPTION = string.Empty;
        public static string MANAGECOLLATERAL_ALLOWED = string.Empty;
        public static string SBSBINARY_IP=string.Empty;
        public static string SBSBINARY_PORT=string.Empty;
        public static string PP_DEFAULT_GRID_SELECTION = string.Empty;
        public static string PG_Display_Supported_Banks_List = string.Empty;
        public static string PG_MiniReport_Page_Count = string.Empty;
        public static string PG_Display_Supported_Banks_Logo = string.Empty;

        public static int MCXSX_EQ_DQPERC = 0;
        public static int MCXSX_FAO_DQPERC = 0;
        public static string PRODUCT_NAME = string.Empty;
        /// <summary>
        /// No code in this class assigns this field, so it stays null unless other code sets it.
        /// </summary>
        public static BitmapImage PRODUCT_NAME_IMAGE = null;
        public static string DYNAMIC_XAP_NAME = string.Empty;
        public static string DGCX_CINNOBAR = string.Empty;
        public static string DGCX_CLOSINGTIME = string.Empty;
        public static string Position_Conversion_Note = string.Empty;
        public static int ALERT_ENGINE = 0;
        public static string RSSFEED = string.Empty;
        public static int NO_OF_DYNAMIC_SSOLINKS = 0;
        public static int CONTINUOUS_CHART_DAYS = 0;
        public static int EVENT_SCANNER_INTERVAL = 6000;
        public static int EVENT_SCANNER_CUTOFF_TIME = 60000;
        public static string CONST_OBH_ALLOWED = string.Empty;
        public static string GBOT_EXCHANGE_TEXT = "GBOT";
        public static string PREDEFINED_SCREEN_TITLE = "";
        /// <summary>
        /// Stays 1 when the COLOUR_SCHEME value is null or empty.
        /// </summary>
        public static int COLOUR_SCHEME = 1;
        public static int PREDEFINED_SCRIPS_PAGESIZE = 20;
        public static string QFI_ALLOWED = "OFF";
        public static string INTERACTIVEMESSAGE_REFRESH = "OFF";
        public static string BASICCHART_INDICATORS = "";
        /// <summary>
        /// Starts as "OFF". It takes the configured text during population, but is forced back to
        /// "OFF" when the decrypted version flag equals "ON".
        /// </summary>
        public static string RECOMMENDATIONS_ALLOWED = "OFF";
        public static string RECO_PRICE_POPULATION_ALLOWED = string.Empty;
        /// <summary>
        /// 5 is used when the FW_CONDITIONS_MULTISELECTION_COUNT key is missing.
        /// </summary>
        public static int FW_CONDITIONS_MULTISELECTION_COUNT = 5;
        /// <summary>
        /// Holds the decrypted VERSION_IS_SP16B text. It is an empty string when decryption fails,
        /// because AESEncodeDecode returns empty on any error.
        /// </summary>
        public static string VERSION_IS_SP16B=string.Empty;
        public static string MENUWISE_CLIENTFACILITYTEMPLATE = "OFF";
        public static string CHANGEPWD_INTERNATIONAL_EXCH = string.Empty;
        /// <summary>
        /// Unlike MAC_CAPTURE, this is recomputed on every pass, so an "OFF" value resets it to
        /// false.
        /// </summary>
        public static bool SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE = false;
        /// <summary>
        /// A double with no initialiser; PopulateConfigParams sets it to 10 when the key is
        /// missing.
        /// </summary>
        public static double CONST_BSECDSDQ_ALLOWED;
        #endregion
        /// <summary>
        /// Last configuration dictionary received. It is replaced only when a reply has a
        /// successful status and a non-null dictionary, even if populating from it then fails.
        /// </summary>
        private static Dictionary<string, string> dConfigMaster;
        /// <summary>
        /// Keyed message text used by GetMessageInfo. It is null until a successful message-master
        /// reply arrives.
        /// </summary>
        public static Dictionary<string, string> dMsgMaster;
        /// <summary>
        /// Second dictionary of the message-master reply, taken from index 1 of its list.
        /// </summary>
        public static Dictionary<string, string> dMsgMasterDisplay;
        /// <summary>
        /// Entry point of the startup chain. It returns as soon as the download has been started.
        /// StartUpLoad is reached only through the download callback. So if anything here throws,
        /// the exception is swallowed, no WCF load starts and evLoadAppParams is never raised.
        /// </summary>
        public static void LoadAppParams()
        {
            try
            {
                // The instance made here is not used further in this method; the callback builds
                // its own.
                InfoLogManager objInfoLogManager = new InfoLogManager();
                // The XAP's own absolute address is the base, so the InfoLog file is fetched from
                // the same site that served the application.
                string strUrl = System.Windows.Application.Current.Host.Source.AbsoluteUri;
                // Keeps everything before the first "/ClientBin" and appends the file path. For
                // example, a source ending ".../app/ClientBin/Main.xap" becomes
                // ".../app/ClientBin/Files/InfoLog.xml". If the source has no "/ClientBin",
                // IndexOf returns -1, Substring throws, and the empty catch below ends startup
                // silently.
                strUrl = strUrl.Substring(0, strUrl.IndexOf("/ClientBin")) + "/ClientBin/Files/InfoLog.xml";

                Uri myUri = new Uri(strUrl, UriKind.Absolute);
                WebClient objWebClient = new WebClient();
                // The handler is attached before the download is started, so the completion always
                // reaches c_DownloadStringCompleted.
                objWebClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(c_DownloadStringCompleted);
                objWebClient.DownloadStringAsync(myUri);

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs when the InfoLog download finishes, whether it succeeded or failed. A successful
        /// result is parsed and written to isolated storage. StartUpLoad is then called after the
        /// try/catch, so configuration loading proceeds even when the download, the parse or the
        /// storage write failed.
        /// </summary>
        static void c_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                InfoLogManager objInfoLogManager = new InfoLogManager();
                // Must run before bfileExists is read, because that flag chooses between saving a
                // new copy and replacing the existing one.
                objInfoLogManager.CheckFileExists();
                // On a download error nothing is stored, and any copy already in isolated storage
                // is left as it was.
                if (e.Error == null)
                {

                    StringReader stringReader = new StringReader(e.Result);
                    // XDocument.Load throws on malformed XML. The catch logs it and the startup
                    // chain still continues.
                    XDocument documentTop = XDocument.Load(stringReader);
                    if (!objInfoLogManager.bfileExists)
                    {
                        objInfoLogManager.SaveFileInIsoStorage(documentTop);
                    }
                    else
                    {
                        objInfoLogManager.ReplaceInfoLogInIsolatedStorage(documentTop);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "c_DownloadStringCompleted", ex);
            }
            // Placed outside the try so that a storage or parse failure cannot stop the
            // configuration, message-master and menu loads.
            StartUpLoad();
        }
        /// <summary>
        /// One client carries both startup calls. Both handlers are attached before either call is
        /// issued, so neither reply can be missed. The two replies may complete in either order;
        /// AsyncCallCompleted only counts them. The menu load uses its own client and does not feed
        /// lstResultData.
        /// </summary>
        private static void StartUpLoad()
        {
            WCFClient client = new WCFClient();
            client.LoadApplicationConfigurationCompleted += new EventHandler<LoadApplicationConfigurationCompletedEventArgs>(client_LoadApplicationConfigurationCompleted);
            client.LoadMessageMasterCompleted += new EventHandler<LoadMessageMasterCompletedEventArgs>(client_LoadMessageMasterCompleted);
            client.LoadApplicationConfigurationAsync();
            client.LoadMessageMasterAsync();
            LoadMenus();//load slmenus
        }

        /// <summary>
        /// Public so the menus can be reloaded later, optionally with a request string. Each call
        /// creates a fresh client and hands the reply to client_LoadSLMenusCompleted. A failure to
        /// start the call is logged and evLoadMenus is not raised.
        /// </summary>
        public static void LoadMenus(string strRequest = "")
        {
            try
            {
                WCFClient client = new WCFClient();
                client.LoadSLMenusCompleted += new EventHandler<LoadSLMenusCompletedEventArgs>(client_LoadSLMenusCompleted);
                // The current User.OCTransactionId is sent with the request, so the value at call
                // time is what the service sees.
                client.LoadSLMenusAsync(strRequest, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "LoadMenus", ex);
            }
        }

        /// <summary>
        /// Applies a menu reply. Only a successful status replaces dsSLMenus and raises
        /// evLoadMenus. An unsuccessful status logs the service's ResponseString and keeps the old
        /// menus.
        /// </summary>
        static void client_LoadSLMenusCompleted(object sender, LoadSLMenusCompletedEventArgs e)
        {
            try
            {
                // If the call itself failed, reading e.Result throws, as generated WCF async
                // proxies do. The catch then logs it and leaves dsSLMenus and evLoadMenus
                // untouched.
                if (e.Result.ResponseStatus)
                {
                    dsSLMenus = e.Result.ResponseSLDataSet;
                    // Raised only when someone has subscribed; the data set is already in place
                    // when handlers run.
                    if (evLoadMenus != null) evLoadMenus();
                }
                else
                {
                    LogManager.WriteErrorLog("ConfigManager.cs", "client_LoadSLMenusCompleted", e.Result.ResponseString);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "client_LoadSLMenusCompleted", ex);
            }
        }
        /// <summary>
        /// Reports exactly one result to AsyncCallCompleted on every path, including exceptions.
        /// The result is true only when the reply succeeded, carried a non-empty dictionary, and
        /// PopulateConfigParams copied all of it. For example, a successful status with an empty
        /// dictionary leaves bOutput false and reports false.
        /// </summary>
        static void client_LoadApplicationConfigurationCompleted(object sender, LoadApplicationConfigurationCompletedEventArgs e)
        {
            try
            {
                bool bOutput = false;
                if (e.Result.ResponseDictionary != null && e.Result.ResponseStatus)
                {
                    // Stored before population, so the dictionary is kept even when
                    // PopulateConfigParams fails partway.
                    dConfigMaster = e.Result.ResponseDictionary;
                    if (dConfigMaster.Count > 0)
                        bOutput = PopulateConfigParams(dConfigMaster);
                    AsyncCallCompleted(bOutput);
                }
                else  AsyncCallCompleted(false);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "client_LoadApplicationConfigurationCompleted", ex);
                // Reporting false here still counts toward the two results, so evLoadAppParams is
                // raised even when this reply throws.
                AsyncCallCompleted(false);
            }
        }
        /// <summary>
        /// Returns bFlag, which stays true because its try block holds no statements to throw.
        /// </summary>
        public static bool PopulateProductsConfigParams()
        {
            bool bFlag = true;
            try
            {

            }
            catch (Exception ex)
            {
                bFlag = false;
                LogManager.WriteErrorLog("ConfigManager.cs", "PopulateProductsConfigParams", ex);
                throw;
            }
            return bFlag;
        }
        /// <summary>
        /// Applies the message-master reply. The reply is a list whose first dictionary is the
        /// keyed message text and whose second is the display variant. It reports true only when
        /// the reply is non-null, its status is successful and the first dictionary is non-empty.
        /// Every path, including exceptions, reports exactly one result.
        /// </summary>
        static void client_LoadMessageMasterCompleted(object sender, LoadMessageMasterCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null && e.Result.ResponseStatus)
                {

                    List<Dictionary<string, string>> lstMessageMasters = e.Result.ResponseDictList;
                    // With fewer than two dictionaries in the list, one of these two indexings
                    // throws. The catch then logs and reports false. If only index 1 is missing,
                    // dMsgMaster has already been replaced.
                    dMsgMaster = lstMessageMasters[0];
                    dMsgMasterDisplay = lstMessageMasters[1];
                    if (dMsgMaster.Count > 0)
                        AsyncCallCompleted(true);
                    else AsyncCallCompleted(false);
                }
                else
                {
                    AsyncCallCompleted(false);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "client_LoadMessageMasterCompleted", ex);
                AsyncCallCompleted(false);
            }

        }
        /// <summary>
        /// Returns the message text for strKey, or an empty string when the key is unknown. Before
        /// the message master has loaded, dMsgMaster is null and ContainsKey throws; a null key
        /// also throws. In both cases the error is logged and the empty string is returned, so
        /// callers never see an exception.
        /// </summary>
        public static string GetMessageInfo(string strKey)
        {
            string strMessageInfo = string.Empty;
            try
            {
                if (dMsgMaster.ContainsKey(strKey))
                    strMessageInfo = dMsgMaster[strKey];
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "GetMessageInfo", ex);
            }
            return strMessageInfo;
        }
        /// <summary>
        /// Records one startup result and, once at least two are recorded, raises evLoadAppParams
        /// with their combined value. The list is never cleared, so any further call re-checks
        /// every stored entry and raises the event again. Because of this, one earlier false keeps
        /// every later combined result false.
        /// </summary>
        public static void AsyncCallCompleted(bool bOutputFlag)
        {
            bool bStatus;
            try
            {
                lock (locker)
                {
                    // Only the Add is inside the lock; the count check and scan below run without
                    // it.
                    lstResultData.Add(bOutputFlag);
                }
                // Two is the number of startup calls that report here, configuration and message
                // master. With a single entry the method just waits.
                if (lstResultData.Count >= 2)
                {
                    bStatus = true;
                    // bStatus ends as the first false entry, or as the last entry when all are
                    // true. For example, [true, false] gives false and [true, true] gives true.
                    for (int i = 0; i <= lstResultData.Count - 1; i++)
                    {
                        bStatus = lstResultData[i];
                        if (!bStatus)
                            break;
                    }
                    if (evLoadAppParams != null)
                        evLoadAppParams(bStatus);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "AsyncCallCompleted", ex);
            }
        }
        /// <summary>
        /// Copies the configuration dictionary into the static fields in a fixed order. The
        /// parameter hides the static dConfigMaster, so reads use the dictionary passed in. A
        /// missing key throws KeyNotFoundException and non-numeric text throws FormatException from
        /// Convert.ToInt32, while a null value converts to 0. Any throw stops the copy: fields
        /// already assigned keep their new values, the rest keep their previous ones, and the
        /// method returns false.
        /// </summary>
        public static bool PopulateConfigParams(Dictionary<string, string> dConfigMaster)
        {
            bool bFlag = false;
            try
            {
                // Called at the start of every pass. On a repeat pass, the duplicate keys make its
                // first Add throw, which it logs itself, so population carries on with the lists
                // as they were.
                CreateManagerVersionList();
                    //OdinConnect
                ODIN_MANAGER_IP = dConfigMaster["ODIN_MANAGER_IP"];
                ODIN_CONN_VERSION = dConfigMaster["ODIN_CONN_VERSION"];
                ODIN_CONN_TOKEN = dConfigMaster["ODIN_CONN_TOKEN"];
                OC_INTERACTIVE_IPADD = dConfigMaster["ODINCONNECTIP"];
                // An interactive-port setting such as "4001;4002" gives two ports; without a ';'
                // the same value is used for both.
                string strPort = dConfigMaster["CONST_VAL_ODINCONNECT_INTERACTIVE_PORT"];
                if (strPort.IndexOf(';') != -1)
                {
                    string[] _ports;
                    _ports = strPort.Split(';');
                    OC_INTERACTIVE_PORT = _ports[0].Trim();
                    // When the text contains ';', Split returns at least two parts, so index 1
                    // always exists. Anything after a second ';' is ignored; for example,
                    // "4001;4002;4003" yields 4001 and 4002.
                    OC_INTERACTIVE_PORT2 = _ports[1].Trim();
                    //initially if two ports are not provided in the configtable then siwtching should not happen
                    if (OC_INTERACTIVE_PORT2 == "") OC_INTERACTIVE_PORT2 = _ports[0].Trim();
                }
                else
                {
                    // Both fields get the untrimmed raw value, so a switch between the two
                    // interactive ports connects to the same one.
                    OC_INTERACTIVE_PORT = dConfigMaster["CONST_VAL_ODINCONNECT_INTERACTIVE_PORT"];
                    OC_INTERACTIVE_PORT2 = dConfigMaster["CONST_VAL_ODINCONNECT_INTERACTIVE_PORT"];
                }
                
                OC_BROADCAST_IPADD = dConfigMaster["CONST_BCASTODINCONNECTIP"];
                OC_BROADCAST_PORT = dConfigMaster["CONST_VAL_ODINCONNECT_BROADCAST_PORT"];
                OC_POLICY_IPADD = dConfigMaster["OC_POLICY_IPADD"];
                // This value is replaced by the block just below; the assignment only matters in
                // that it throws if the key is missing.
                OC_POLICY_PORT = dConfigMaster["OC_POLICY_PORT"];
                string strPolicyPort = dConfigMaster["OC_POLICY_PORT"];
                // Only the part before the first ';' is kept, trimmed. For example, "843;943"
                // gives "843".
                if (strPolicyPort.IndexOf(';') != -1)
                {
                    string[] _ports;
                    _ports = strPolicyPort.Split(';');
                    OC_POLICY_PORT = _ports[0].Trim();
                }
                else
                {
                    OC_POLICY_PORT = strPolicyPort;
                }
                // This overwrites the OC_POLICY_IPADD value read above. The earlier read still has
                // to succeed, or the whole pass stops.
                OC_POLICY_IPADD = OC_INTERACTIVE_IPADD;//policy ip and interactive ip will be same.
                OC_BROADCAST_POLICY_IPADD = OC_BROADCAST_IPADD;//broadcast policy ip and bcastip wil be same.
                OC_BROADCAST_POLICY_PORT = dConfigMaster["OC_BCAST_POLICY_PORT"];
                
                // SBSBINARY_IP and SBSBINARY_PORT are read again from the same keys further down,
                // with the same result.
                SBSBINARY_IP = dConfigMaster["SBSBINARY_IP"];
                PORTFOLIO_DISCLAIMER = dConfigMaster["PORTFOLIO_DISCLAIMER"];
                PORTFOLIO_DISCLAIMER_TITLE = dConfigMaster["PORTFOLIO_DISCLAIMER_TITILE"];
                HOLDING_PORTFOLIO = dConfigMaster["HOLDING_PORTFOLIO"];
                TODAYS_PORTFOLIO = dConfigMaster["TODAYS_PORTFOLIO"];
                COMBINED_PORTFOLIO = dConfigMaster["COMBINED_PORTFOLIO"];
                SLPORTFOLIO_BUY_SELL = dConfigMaster["SLPORTFOLIO_BUY_SELL"];
                
                SBSBINARY_PORT = dConfigMaster["SBSBINARY_PORT"];
                OC_MSMQ_PATH = dConfigMaster["OC_MSMQ_PATH"];
                ALERT_MSMQ_PATH = dConfigMaster["ALERT_MSMQ_PATH"];
                RMS_ACTIVE_STATUS = dConfigMaster["RMS_ON"];
                RMS_MSMQ_PATH = dConfigMaster["FVRequestPath"];
                ODINMGR_MSMQ_PATH = dConfigMaster["MgrQueuePath"];

                SMTP_SERVER_IPADDR = dConfigMaster["SMTPHost"];
                // A null value gives port 0, while text that is not a number aborts the rest of
                // the pass.
                SMTP_SERVER_PORT = Convert.ToInt32(dConfigMaster["SMTPPort"]);
                ABBREVIATION_FLAG = dConfigMaster["ABBREVIATION_FLAG"];
                ADMIN_ALERT_MESSAGE_TIMEOUT = dConfigMaster["ADMIN_ALERT_MESSAGE_TIMEOUT"];
                //ACTIVE and SESSION FLAG
                MTF_ACTIVE_STATUS = dConfigMaster["CONST_STR_MTF_FLAG"];
                PTST_ACTIVE_STATUS = dConfigMaster["CONST_STR_PTST_FLAG"];
                MARGINPLUS_ACTIVE_STATUS = dConfigMaster["MARGINPLUS_ACTIVE_STATUS"];
                CHART_ACTIVE_STATUS = dConfigMaster["CONST_STR_CHART_FLAG"];
                MCXSX_FUTINT_ACTIVE=dConfigMaster["MCXSX_FUTINT_ACTIVE"];
                MCXSX_OPTCUR_ACTIVE = dConfigMaster["MCXSX_OPTCUR_ACTIVE"];
                VK_ACTIVE_STATUS = dConfigMaster["VK_ACTIVE_STATUS"];
                CAPTCHA_ACTIVE_STATUS = dConfigMaster["CAPTCHA_ACTIVE_STATUS"];
                _711_ACTIVE_STATUS = dConfigMaster["CONST_STR_711_FLAG"];
                SECRET_QUEANS_STATUS = dConfigMaster["SECRET_QUEANS_STATUS"];
                LOGIN_THREAD_STATUS = dConfigMaster["CONST_STR_LOGIN_THREAD"];
                COMPRESSION_ONOFF_STATUS = dConfigMaster["CONST_VAL_COMPRESSION_REQUEST"];
                LOGIN_THROUGH_ODIN_STATUS = dConfigMaster["LOGIN_THROUGH_ODIN_STATUS"];
                SMTP_DELIVERY_IIS_STATUS = dConfigMaster["SMTPDeliveryMethod_IIS"];
                SMTP_SSL_FLAG = dConfigMaster["SMTPSSL"];
                ENCRYPTION_ONOFF_STATUS = dConfigMaster["CONST_VAL_ENCRYPTION_REQUEST"];
                
                
                //PWD Policy
                PASSWORD_SETTINGS_STATUS = dConfigMaster["PASSWORDSETTINGS"];
                CONST_STR_LOG = dConfigMaster["CONST_STR_LOG"];
                
                // The numeric settings from here on abort the pass on non-numeric text, so one bad
                // timer value leaves every later field unloaded.
                APPLICATION_MODE = Convert.ToInt32(dConfigMaster["CONST_APP_DEFAULT_MODE"]);
                MSMQ_COMPRESSION_ENABLED = dConfigMaster["MSMQ_COMPRESSION_ENABLED"];
                // The comparison is case-sensitive: "on" or "On" leaves MAC_CAPTURE unchanged.
                if (dConfigMaster["MAC_CAPTURE"] == "ON") MAC_CAPTURE = true;
                LOGIN_DBPOLL_COUNT = Convert.ToInt32(dConfigMaster["CONST_STR_LOGIN_LOOPS"]);
                LOGIN_SLEEP_INTERVAL = Convert.ToInt32(dConfigMaster["LOGIN_SLEEP_INTERVAL"]);
                RMS_DBPOLL_COUNT = Convert.ToInt32(dConfigMaster["RMS_DBPOLL_COUNT"]);
                MAX_PROFILE_COUNT = Convert.ToInt32(dConfigMaster["MAX_PROFILE_COUNT"]);
                MAX_PROFILE_PERCOLUMN = Convert.ToInt32(dConfigMaster["MAX_TEMPLATE_PERCOLUMN"]);
                SCRIPS_PERPROFILE_COUNT = Convert.ToInt32(dConfigMaster["SCRIPS_PERPROFILE_COUNT"]);
                SOCKET_RECONNECTION_RETRY_COUNT = Convert.ToInt32(dConfigMaster["SOCKET_RECONNECTION_RETRY_COUNT"]);
                SOCKET_RECONNECTION_TIME_VALUE = Convert.ToInt32(dConfigMaster["SOCKET_RECONNECTION_TIME_VALUE"]);
                MARKETWATCH_TIMER_VALUE = Convert.ToInt32(dConfigMaster["MARKETWATCH_TIMER_VALUE"]);
                BESTFIVE_TIMER_VALUE = Convert.ToInt32(dConfigMaster["BESTFIVE_TIMER_VALUE"]);
                MARKETSTATUS_TIMER_INTERVAL = Convert.ToInt32(dConfigMaster["MARKETSTATUS_TIMER_INTERVAL"]);
                INDEXINFO_TIMER_INTERVAL = Convert.ToInt32(dConfigMaster["INDEXINFO_TIMER_INTERVAL"]);
                INDEXSUBSCRIPTION_TIMER_VALUE = Convert.ToInt32(dConfigMaster["INDEXSUBSCRIPTION_TIMER_VALUE"]);
                KEEPALIVE_TIMER_VALUE = Convert.ToInt32(dConfigMaster["KEEPALIVE_TIMER_VALUE"]);
                CONSOLELOCK_TIMEOUT_VALUE = Convert.ToInt32(dConfigMaster["CONSOLELOCK_TIMEOUT_VALUE"]);
                PASSWORD_LENGTH = Convert.ToInt32(dConfigMaster["PASSWORD_LENGTH"]);
                PTN_LENGTH = Convert.ToInt32(dConfigMaster["PTN_LENGTH"]);
                NETPOSITION_SWITCH_COUNT = Convert.ToInt32(dConfigMaster["NETPOSITION_SWITCH_COUNT"]);
                CONST_NO_OF_DIFFDAYS = Convert.ToInt32(dConfigMaster["CONST_NO_OF_DIFFDAYS"]);
                CONST_BSEDQ_ALLOWED = Convert.ToInt32(dConfigMaster["CONST_BSEDQ_ALLOWED"]);
                ORDER_VIA_SOCKET = dConfigMaster["ORDER_VIA_SOCKET"];
                
                    BESTFIVE_MAX_WINDOWS = Convert.ToInt32(dConfigMaster["BESTFIVE_MAX_WINDOWS"]);
                    CHART_MAX_WINDOWS = Convert.ToInt32(dConfigMaster["CHART_MAX_WINDOWS"]);
                    MARKETMOVE_MAX_WINDOWS = Convert.ToInt32(dConfigMaster["MARKETMOVE_MAX_WINDOWS"]);
                    SCRIP_MAX_WINDOWS = Convert.ToInt32(dConfigMaster["SCRIP_MAX_WINDOWS"]);
                    ALERTS_MAX_WINDOWS = Convert.ToInt32(dConfigMaster["ALERTS_MAX_WINDOWS"]);
                
                MEMBERSHIP_LINK_TEXT=dConfigMaster["MEMBERSHIP_LINK_TEXT"];
                TNC_LINK_TEXT=dConfigMaster["TNC_LINK_TEXT"];
                DISCLAIMER_LINK_TEXT=dConfigMaster["DISCLAIMER_LINK_TEXT"];
                STOCKVIEW_DISCLAIMER_TEXT=dConfigMaster["STOCKVIEW_DISCLAIMER_TEXT"];
                MOBILE_MEMBERSHIP_LINK_TEXT = dConfigMaster["MOBILE_MEMBERSHIP_LINK_TEXT"];
                MOBILE_TNC_LINK_TEXT = dConfigMaster["MOBILE_TNC_LINK_TEXT"];
                MOBILE_DISCLAIMER_LINK_TEXT = dConfigMaster["MOBILE_DISCLAIMER_LINK_TEXT"];
                // The title is a fixed prefix plus the decrypted configured text. If decryption
                // fails, AESEncodeDecode returns an empty string, leaving only the prefix followed
                // by a space. A missing key still throws and aborts the pass.
                MAIN_PAGE_TITLE_SILVERLIGHT = "LanteTor " + AESEncodeDecode(dConfigMaster["MAIN_PAGE_TITLE_SILVERLIGHT"], 'D',"AES_KEY_PLACEHOLDER");
                LOGIN_PAGE_TITLE = dConfigMaster["LOGIN_PAGE_TITLE"];
                MAIN_PAGE_TITLE = dConfigMaster["MAIN_PAGE_TITLE"];
                JS_FOLDER_PATH = dConfigMaster["JS_FOLDER_PATH"];
                CSS_FOLDER_PATH = dConfigMaster["CSS_FOLDER_PATH"];
                CSS_HINDI_FOLDER_PATH = dConfigMaster["CSS_HI_FOLDER_PATH"];
                IMAGES_FOLDER_PATH = dConfigMaster["IMAGES_FOLDER_PATH"];
                AJAX_FOLDER_PATH = dConfigMaster["AJAX_FOLDER_PATH"];
                SWF_FOLDER_PATH = dConfigMaster["SWF_FOLDER_PATH"];
                FILES_FOLDER_PATH = dConfigMaster["FILES_FOLDER_PATH"];
                FILES_HI_FOLDER_PATH = dConfigMaster["FILES_HI_FOLDER_PATH"];
                BROKER_INFO_FILE = dConfigMaster["CONST_STR_BROKER_URL"];
                
                RMS_MESSAGE_CODE = dConfigMaster["RMS_MESSAGE_CODE"];
                FORGOTPWD_FORMATFILE_PATH = dConfigMaster["FORGOTPWD_FORMATFILE_PATH"];
                FORGOTPWD_MAIL_SUBJECT = dConfigMaster["ForgotPasswordSubject"];
                FORGORPWD_FROM_MAILADDR = dConfigMaster["MailFrom"];
                SMTP_SERVER_USENAME = dConfigMaster["SMTPUserName"];
                SMTP_SERVER_PASSWORD = dConfigMaster["SMTPPassword"];
    
                FORGOTPWD_MAIL_ATTACHMENT_PATH = dConfigMaster["FORGOTPWD_MAIL_ATTACHMENT_PATH"];
                MUTIPLE_OC_ACTIVE_STATUS = dConfigMaster["CONST_MULTIOC"];
                TICKER_BACKGROUND_COLOR = dConfigMaster["TICKER_BACKGROUND_COLOR"];
                TICKER_FOREGROUND_COLOR = dConfigMaster["TICKER_FOREGROUND_COLOR"];
                TICKER_HIGHVALUE_COLOR = dConfigMaster["TickerHighColor"];
                TICKER_LOWVALUE_COLOR = dConfigMaster["TickerLowColor"];
                MENU_TYPE = dConfigMaster["MENU_TYPE"];
                ACCOUNT_AUTHENTICATION_FLAG = dConfigMaster["ACCOUNT_AUTHENTICATION_FLAG"];
                ACCOUNT_AUTHENTICATION_URL = dConfigMaster["ACCOUNT_AUTHENTICATION_URL"];
                LBS_INNERPAGE_FOOTER_ACTIVATION = dConfigMaster["LBS_INNERPAGE_FOOTER_ACTIVATION"];
                ABOUT_US = dConfigMaster["LINK_ABOUT_US"];
                // Replaces the declared default of 10 on every successful pass.
                MOBILE_GRID_PAGESIZE = Convert.ToInt32(dConfigMaster["MOBILE_GRID_PAGESIZE"]);
                MOBILE_CANCELORDER_SLEEP_INTERVAL = Convert.ToInt32(dConfigMaster["MOBILE_CANCELORDER_SLEEP_INTERVAL"]);
                // Set only on an exact "ON"; other values leave the field as it was.
                if (dConfigMaster["MOBILE_QUERYSTRING_ENCRYPTION"] == "ON") MOBILE_QUERYSTRING_ENCRYPTION= true;
                NOKIA_STYLEXML_FILEPATH = dConfigMaster["NOKIA_STYLEXML_FILEPATH"];
                BACKOFFICE_URL_CONSTANT = dConfigMaster["CONST_STR_BACKOFFICEURL_CONSTANT"];
                BACKOFFICE_URL_VALUE = dConfigMaster["CONST_STR_BACKOFFICE_URL"];
                MELMENIX_BACKOFFICE_URL = dConfigMaster["CLIENT_SPECIFIC_URL"];
                BACKOFFICE2_URL_VALUE = dConfigMaster["CONST_STR_BACKOFFICE2_URL"];
                STOPLOSS_ENHANCEMENT_FLAG = dConfigMaster["CONST_STOPLOSS_ENHANCEMENT"];
                EHASTAKSHAR_URL_CONSTANT = dConfigMaster["CONST_STR_EHASTAKSHAR_URL"];
                MW_COL_BACK_COLOR = dConfigMaster["MW_COL_BACK_COLOR"];
                MW_COL_FORE_COLOR = dConfigMaster["MW_COL_FORE_COLOR"];
                AUTOREFRESH_ONOFF_STATUS = dConfigMaster["AUTOREFRESH_ONOFF_STATUS"];
                COLLATERALQTYMODIFICATION_MSGCODE = dConfigMaster["CollateralModificationMsgCode"];
                CONSOLE_SESSION_TIMEOUT = Convert.ToInt32(dConfigMaster["CONSOLE_SESSION_TIMEOUT"]);
                // Like MAC_CAPTURE, an exact "ON" turns this on and nothing here turns it off.
                if (dConfigMaster["CONSOLE_LOCK_FLAG"] == "ON") CONSOLE_LOCK_FLAG = true;
                CONST_DIET_USER_CHECKPASSWORD = dConfigMaster["CONST_DIET_USER_CHECKPASSWORD"];
                USERID_CAPTION = dConfigMaster["USERID_CAPTION"];
                PASSWORD_CAPTION = dConfigMaster["PASSWORD_CAPTION"];
                VK_CAPTION = dConfigMaster["VK_CAPTION"];
                VK_CAPTION_FORGOTPWD = dConfigMaster["VK_CAPTION_FORGOTPWD"];
                REMEMBER_ID_CAPTION = dConfigMaster["REMEMBER_ID_CAPTION"];
                LITE_MODE_CAPTION = dConfigMaster["LITE_MODE_CAPTION"];
                STREAM_MODE_CAPTION = dConfigMaster["STREAM_MODE_CAPTION"];
                LOGIN_BUTTON_CAPTION = dConfigMaster["LOGIN_BUTTON_CAPTION"];
                CLEAR_BUTTON_CAPTION = dConfigMaster["CLEAR_BUTTON_CAPTION"];
                APP_MODE_FLAG = dConfigMaster["APP_MODE_FLAG"];
                APP_MODE_CAPTION = dConfigMaster["APP_MODE_CAPTION"];
                LOGIN_MASTERPAGE_NAME = dConfigMaster["LOGIN_MASTERPAGE_NAME"];
                ENDUSER_STARTPAGE = dConfigMaster["ENDUSER_STARTPAGE"];
                FORGOT_PWD_URL = dConfigMaster["FORGOT_PWD_URL_SL"];
                GROUPID_CAPTION = dConfigMaster["GROUPID_CAPTION"];
                NEWPASSWORD_CAPTION = dConfigMaster["NEWPASSWORD_CAPTION"];
                CONFIRMPASSWORD_CAPTION = dConfigMaster["CONFIRMPASSWORD_CAPTION"];
                APPLICATIONERROR_FROM_MAILADDR = dConfigMaster["APPLICATIONERROR_FROM_MAILADDR"]; 
                APPLICATIONERROR_TO_MAILADDR = dConfigMaster["APPLICATIONERROR_TO_MAILADDR"];
                APPLICATIONERROR_MAILSUBJECT = dConfigMaster["APPLICATIONERROR_MAILSUBJECT"]; 
                APPLICATIONERROR_FORMATFILE_PATH = dConfigMaster["APPLICATIONERROR_FORMATFILE_PATH"];
                APPLICATIONERROR_FORMATFILE_BODY = dConfigMaster["APPLICATIONERROR_FORMATFILE_BODY"];
                EXCHANGE_CAPTION = dConfigMaster["EXCHANGE_CAPTION"];
                // ChartX_BarInterval replaces the declared default of 5.
                INTRADAY_DEFAULT_INTERVAL =Convert.ToInt32( dConfigMaster["ChartX_BarInterval"]);
                CHART_SERVER_URL = dConfigMaster["CHART_SERVER_URL"];
                CHART_COMPRESS_LEVEL = dConfigMaster["CHART_COMPRESS_LEVEL"];
                CONST_SECONDLEVEL_AUTH_STATUS = dConfigMaster["CONST_SECONDLEVEL_AUTH_STATUS"];
                CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS = dConfigMaster["CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS"];
                
                SECONDLEVELAUTH_OTP_CAPTION = dConfigMaster["SEONDLEVELAUTH_OTP_CAPTION"];
                LOGIN_HEADER_TEXT = dConfigMaster["LOGIN_HEADER_TEXT"];
                AUTHENTICATE_BUTTON_CAPTION = dConfigMaster["AUTHENTICATE_BUTTON_CAPTION"];
                SYNCHRONIZE_BUTTON_CAPTION = dConfigMaster["AUTHENTICATE_BUTTON_CAPTION"];
                LOGIN_HEADER_TEXT_AUTH = dConfigMaster["LOGIN_HEADER_TEXT_AUTH"];
                SECONDLEVELAUTH_SYNC_OTP_CAPTION = dConfigMaster["SEONDLEVELAUTH_SYNC_OTP_CAPTION"];
    
                CSV_FOLDER_PATH = dConfigMaster["CSV_FOLDER_PATH"];
                RESETPWD_BODY_FILE_PATH = dConfigMaster["RESETPWD_BODY_FILE_PATH"];
                ATTACHMENT_RESETPWD_PATH = dConfigMaster["ATTACHMENT_RESETPWD_PATH"];
                IS_LEGACY_WEBADMIN = dConfigMaster["IS_LEGACY_WEBADMIN"];
                NEWUSERREGISTRATION_WEBADMIN_URL = dConfigMaster["NEWUSERREGISTRATION_WEBADMIN_URL"];
                PDF_TEMPLATE_PATH = dConfigMaster["PDF_TEMPLATE_PATH"];
                PDF_TEMPLATE_TAGMAP_PATH = dConfigMaster["PDF_TEMPLATE_TAGMAP_PATH"];
                PWD_SMS_TEMPALTE_PATH = dConfigMaster["PWD_SMS_TEMPALTE_PATH"];
                PDF_PWD_GENERATION_SCHEME = dConfigMaster["PDF_PWD_GENERATION_SCHEME"];
                SECRETQA_PDF_TEMPLATE_PATH = dConfigMaster["SECRETQA_PDF_TEMPLATE_PATH"];
                SECRETQA_PDF_TEMPLATE_TAGMAP_PATH = dConfigMaster["SECRETQA_PDF_TEMPLATE_TAGMAP_PATH"];
                // Unparsable or null text gives 0 instead of aborting, but a missing key still
                // throws from the indexer before TryParse runs.
                int.TryParse(dConfigMaster["SMS_MESSAGE_LENGTH"], out SMS_MESSAGE_LENGTH);
                SMS_SWITCH = dConfigMaster["SMS_SWITCH"];
                SMS_QUEUE_PATH = dConfigMaster["SMS_QUEUE_PATH"];
                MISSING_PAN_TEMPLATE_PATH = dConfigMaster["MISSING_PAN_TEMPLATE_PATH"];
                PDF_PASSWORD_PROTECTION = dConfigMaster["PDF_PASSWORD_PROTECTION"];
                PDF_MARGINS_RLTB = dConfigMaster["PDF_MARGINS_RLTB"];
                PDF_FOOTERIMAGE_XWIDTH = dConfigMaster["PDF_FOOTERIMAGE_XWIDTH"];
                PDF_DOCUMENT_FONT=dConfigMaster["PDF_DOCUMENT_FONT"];
                PDF_FONTS_DIRECTORY = dConfigMaster["PDF_FONTS_DIRECTORY"];

                IS_PASSWORD_PDF = dConfigMaster["IS_PASSWORD_PDF"];
                FORGOTPWD_HTMLFORMATFILE_PATH = dConfigMaster["FORGOTPWD_HTMLFORMATFILE_PATH"];
                CHANGEPWD_MAILSEND_FLAG = dConfigMaster["CHANGEPWD_MAILSEND_FLAG"];
                FT_RESERVED = dConfigMaster["FT_RESERVED"];
                ACTIVEX_FLAG = dConfigMaster["ACTIVEX_FLAG"];
                MOBILESITE_SESSION_TIMEOUT = Convert.ToInt32(dConfigMaster["MOBILESITE_SESSION_TIMEOUT"]);
                MYINFO_URL = dConfigMaster["MYINFO_URL"];

                PWD_STRENGTH = dConfigMaster["PWD_STRENGTH"];
                PTN_STRENGTH = dConfigMaster["PTN_STRENGTH"];
                NSE_ORDER_ALLOWED_FOR_IWIN = dConfigMaster["NSE_ORDER_ALLOWED_FOR_IWIN"];
                ORDER_VIA_SOCKET_FOR_IWIN = dConfigMaster["ORDER_VIA_SOCKET_FOR_IWIN"];
                LBS_NSE_ON = dConfigMaster["LBS_NSE_ON"];
                LBS_BSE_ON = dConfigMaster["LBS_BSE_ON"];
                MOBILE_MARKETWATCH_COLUMN_INCREASE = dConfigMaster["MOBILE_MARKETWATCH_COLUMN_INCREASE"];
                MARGINREPORT_DEFAULT_TEMPLATE_FLAG = dConfigMaster["MARGINREPORT_DEFAULT_TEMPLATE_FLAG"];
                LBS_LOGIN_FAQ_FLAG = dConfigMaster["LBS_LOGIN_FAQ_FLAG"];

                INTEGRATED_MANAGER_B2 = dConfigMaster["INTEGRATED_MANAGER_B2"];
                NEWS_HISTORY_URL = dConfigMaster["NEWS_MIS_URL"];
                NEWS_MEMBER_ID = dConfigMaster["NEWS_MEMBERID"];
                MIN_TIMER_INTERVAL_LBS = Convert.ToInt32(dConfigMaster["MIN_TIMER_INTERVAL_LBS"]);
                TIME_MULTIPLIER_LBS = Convert.ToInt32(dConfigMaster["TIME_MULTIPLIER_LBS"]);                

                #region QuickInfoPage
                QUICKINFOPAGE_VIEW = dConfigMaster["CONST_INFOPAGEVIEW_STATUS"];
                // Case-sensitive "ON" test. For any other value, the menu name and URL keys are
                // not read at all, so they may be absent; the two fields then keep their previous
                // values, which are empty on the first load.
                if (QUICKINFOPAGE_VIEW == "ON")
                {
                    QUICKINFO_MENU = dConfigMaster["CONST_INFOPAGEMENU_NAME"];
                    QUICKINFOPAGE_URL = dConfigMaster["CONST_INFOPAGE_URL"];
                }
                #endregion

                TRADEHISTORY_DAYS = Convert.ToInt32(dConfigMaster["TRADEHISTORY_DAYS"]);
                ORDERBOOKHISTORY_DAYS = Convert.ToInt32(dConfigMaster["ORDERBOOKHISTORY_DAYS"]);
                CONST_MAX_BULKORDERUPLOADALLWOED = Convert.ToInt32(dConfigMaster["CONST_MAX_BULKORDERUPLOADALLWOED"]);
                CONST_MAX_BULKORDERALLWOEDINGRID = Convert.ToInt32(dConfigMaster["CONST_MAX_BULKORDERALLWOEDINGRID"]);
                CONST_LANGUAGE_ALLOWED=dConfigMaster["CONST_LANGUAGE_ALLOWED"];
                CACHE_EXPIRATION_DURATION =Convert.ToInt32( dConfigMaster["CACHE_EXPIRATION_DURATION"]);
                CONST_FORCELOGIN_NEW = dConfigMaster["CONST_FORCELOGIN_NEW"];
                FORCE_LOGOUT = dConfigMaster["CONST_FORCE_LOGOUT"];
                CONTACTINFO_LOGOUT = dConfigMaster["CONST_CONTACTINFO_LOGOUT"];

                INDEXSUBSCRIPTION_MODE = dConfigMaster["CONST_INDEXSUBSCRIPTION_MODE"];
                XPLAZA_ACTIVE_STATUS = dConfigMaster["CONST_VAL_EXCHANGEPLAZA"];
                
                SCRIPS_BATCH_COUNT = Convert.ToInt32(dConfigMaster["SCRIPS_BATCH_COUNT"]);
                AUTOREFRESH_TIMER_VALUE = Convert.ToInt32(dConfigMaster["AUTOREFRESH_TIMER_VALUE"]);
                DEFAULT_PROFILE_VALUE = dConfigMaster["DEFAULT_PROFILE_VALUE"];
                NEW_PROFILE_VALUE = dConfigMaster["NEW_PROFILE_VALUE"];
                
                CONST_SOR_ALLOWED = dConfigMaster["CONST_SOR_ALLOWED"];
                CONST_ALERT_ALLOWED = dConfigMaster["CONST_ALERT_ALLOWED"];
                CONST_NEWS_ALLOWED = dConfigMaster["CONST_NEWS_ALLOWED"];
   
                SINGLEINTERFACE_STATUS = dConfigMaster["CONST_SINGLE_USER_INTERFACE_FLAG"];
                LANTETOR_LOGINTYPE_INFO = dConfigMaster["LANTETOR_LOGINTYPE_INFO"];
                ORDERBOOK_DEFAULT_FILTER = dConfigMaster["ORDERBOOK_DEFAULT_FILTER"];
                ENABLE_FRAME_RATE_COUNTER = dConfigMaster["ENABLE_FRAME_RATE_COUNTER"];
                MAX_FRAME_RATE = Convert.ToInt32(dConfigMaster["MAX_FRAME_RATE"]);
                ENABLE_TILEVIEW = dConfigMaster["ENABLE_TILEVIEW"];
                ENABLE_TILEVIEWADVANCED = dConfigMaster["ENABLE_TILEVIEWADVANCED"];
                EXTERNAL_INDICES = dConfigMaster["EXTERNAL_INDICES"];
                CHART_MAXTICKS = Convert.ToInt32(dConfigMaster["CHART_MAXTICKS"]);
                CHART_MAXTIME = Convert.ToInt32(dConfigMaster["CHART_MAXTIME"]);
                MARKETWATCH_MULTIVIEW = dConfigMaster["MARKETWATCH_MULTIVIEW"];
                SCRIPMASTER_DOWNLOAD_WINDOW_DISPLAY = dConfigMaster["SCRIPMASTER_DOWNLOAD_WINDOW_DISPLAY"];
                ADDENDUM_NOTICE_DISPLAY_FLAG = dConfigMaster["ADDENDUM_NOTICE_DISPLAY_FLAG"];
                // An empty or null value keeps the current POPUP_ALERT_TIMER, which is 3 on first
                // load; non-numeric text still throws.
                if(!string.IsNullOrEmpty(dConfigMaster["POPUP_ALERT_TIMER"]))POPUP_ALERT_TIMER = Convert.ToInt32(dConfigMaster["POPUP_ALERT_TIMER"]);
                // An empty or null value keeps the current CONST_UNLOADTIMEGAP instead of
                // converting it to 0.
                if (!string.IsNullOrEmpty(dConfigMaster["CONST_UNLOADTIMEGAP"])) CONST_UNLOADTIMEGAP = Convert.ToInt32(dConfigMaster["CONST_UNLOADTIMEGAP"]);
                if (!string.IsNullOrEmpty(dConfigMaster["MARGINPLUS_PROTPERC"])) MARGINPLUS_PROTPERC = (dConfigMaster["MARGINPLUS_PROTPERC"]);
                CLIENT_MAIL_TO = dConfigMaster["CLIENT_MAIL_TO"];
                ECIPHER_TNC_FLAG = dConfigMaster["ECIPHER_TERMS_CONDITIONS_FILE_FLAG"];
                GENERATE_CIPHER_CAPTION = dConfigMaster["GENERATE_CIPHER_CAPTION"];
                WCF_SENDRECEIVE_TIMEOUT_VALUE = Convert.ToInt32(dConfigMaster["WCF_SENDRECEIVE_TIMEOUT_VALUE"]);
                DEFAULT_TOGGLE_FILTER = dConfigMaster["DEFAULT_TOGGLE_FILTER"];
                DEFAULT_TOGGLE_ONLINEMSG_FILTER = dConfigMaster["DEFAULT_TOGGLE_ONLINEMSG_FILTER"];
                MAX_VIEWS = Convert.ToInt32(dConfigMaster["MAX_VIEWS"]);
                // An empty value keeps "5", so the sparkline setting can be left blank in
                // configuration.
                if (Convert.ToString(dConfigMaster["SPARKLINE_VALUE"]) != string.Empty)
                    SPARKLINE_VALUE = Convert.ToString(dConfigMaster["SPARKLINE_VALUE"]);


                LIVEZILLA_CHAT = dConfigMaster["LIVEZILLA_SUPPORT"];
                ADVANCE_CHART = dConfigMaster["ADVANCE_CHART"];
                BULK_ORDERENTRY_STATUS = dConfigMaster["BULK_ORDERENTRY_STATUS"];
                MAILBOX_STATUS = dConfigMaster["MAILBOX_STATUS"];
                COMBINEDDEPTH_STATUS = dConfigMaster["COMBINEDDEPTH_STATUS"];
                LICENSING_BACKOFFICE_STATUS = dConfigMaster["LICENSING_BACKOFFICE_STATUS"];
                LANTETOR_BASIC_LICENSE_STATUS = dConfigMaster["LANTETOR_BASIC_LICENSE_STATUS"];
                HEATMAP_INTERVAL = dConfigMaster["HEATMAP_INTERVAL"];
                HEATMAP_AUTO_ONOFF = dConfigMaster["HEATMAP_AUTO_ONOFF"];
                ENABLE_STOCKTICKER = dConfigMaster["ENABLE_STOCKTICKER"];
                STOCKTICKER_NAME = dConfigMaster["STOCKTICKER_NAME"];
                ENABLE_STOCKTICKER_TOPPOSITION = dConfigMaster["ENABLE_STOCKTICKER_TOPPOSITION"];
                // The split produces as many entries as the text has '|'-separated parts; for
                // example, "10|20|30" gives a three-element array, and an empty value gives one
                // empty entry.
                DEFAULT_EXT_POINTS = dConfigMaster["DEFAULT_EXT_POINTS"].Split('|');
                DEFAULT_RET_POINTS = dConfigMaster["DEFAULT_RET_POINTS"].Split('|');
                ECIPHER_PASSWORD_CAPTION = dConfigMaster["ECIPHER_PASSWORD_CAPTION"];
                UNLOCK_ACCOUNT = dConfigMaster["UNLOCK_ACCOUNT"];
                RESET_2FA_PASSWORD = dConfigMaster["2FA_RESETPASSWORD"];
                ECIPHER_STATUS = dConfigMaster["WEBAMIN_ECIPHER_STATUS"];
                ECIPHER_GRIDSTATUS = dConfigMaster["WEBAMIN_CIPHERGRID_STATUS"];
                ORDERENTRY_BESTFIVE = dConfigMaster["ORDERENTRY_BESTFIVE"];
                SL_MULTIPLE_THEMES_ALLOWED = dConfigMaster["SL_MULTIPLE_THEMES_ALLOWED"];
                SL_MULTIPLE_Cultures_ALLOWED = dConfigMaster["SL_MULTIPLE_Cultures_ALLOWED"];
                BROKER_CALLS_CAPTION = dConfigMaster["BROKERCALL_CAPTION"];
                MANAGECOLLATERAL_ALLOWED = dConfigMaster["MANAGECOLLATERAL_ALLOWED"];
                SBSBINARY_IP = dConfigMaster["SBSBINARY_IP"];
                SBSBINARY_PORT = dConfigMaster["SBSBINARY_PORT"];

                PP_DEFAULT_GRID_SELECTION = dConfigMaster["PP_DEFAULT_GRID_SELECTION"];
                PG_Display_Supported_Banks_List = dConfigMaster["PG_Display_Supported_Banks_List"];
                PG_MiniReport_Page_Count = dConfigMaster["PG_MiniReport_Page_Count"];
                PG_Display_Supported_Banks_Logo = dConfigMaster["PG_Display_Supported_Banks_Logo"];

                MCXSX_EQ_DQPERC = Convert.ToInt32(dConfigMaster["MCXSX_EQ_DQPERC"]);
                MCXSX_FAO_DQPERC = Convert.ToInt32(dConfigMaster["MCXSX_FAO_DQPERC"]);
                PRODUCT_NAME = dConfigMaster["PRODUCT_NAME"];

                DYNAMIC_XAP_NAME = dConfigMaster["DYNAMIC_XAP_NAME"];
                DGCX_CINNOBAR = dConfigMaster["DGCX_CINNOBAR"];
                DGCX_CLOSINGTIME = dConfigMaster["DGCX_CLOSINGTIME"];
                Position_Conversion_Note = dConfigMaster["Position_Conversion_Note"];
                ALERT_ENGINE = Convert.ToInt32(dConfigMaster["ALERT_ENGINE"]);
                CONST_EVENT_SCANNER_ALLOWED = dConfigMaster["CONST_EVENT_SCANNER_ALLOWED"];

                RSSFEED = dConfigMaster["RSSFEED"];
                NO_OF_DYNAMIC_SSOLINKS = Convert.ToInt32(dConfigMaster["NO_OF_DYNAMIC_SSOLINKS"]);
                EVENT_SCANNER_INTERVAL = Convert.ToInt32(dConfigMaster["EVENT_SCANNER_INTERVAL"]);
                EVENT_SCANNER_CUTOFF_TIME = Convert.ToInt32(dConfigMaster["EVENT_SCANNER_CUTOFF_TIME"]);
                // CONTINUOUS_CHART_DAYS takes the number stored under the CONTINUOUS_CHART_YEARS
                // key.
                CONTINUOUS_CHART_DAYS = Convert.ToInt32(dConfigMaster["CONTINUOUS_CHART_YEARS"]);
                ISOLATEDSTORAGEFLAG = dConfigMaster["ISOLATEDSTORAGE_FLAG"];
                SUMMARYPANE_TIMER_INTERVAL_IN_SECONDS = Convert.ToInt32(dConfigMaster["SUMMARYPANE_TIMER_INTERVAL_IN_SECONDS"]);
                CONST_OBH_ALLOWED = dConfigMaster["CONST_OBH_ALLOWED"];
                MIN_PASSWORD_LENGTH = Convert.ToInt32(dConfigMaster["MIN_PASSWORD_LENGTH"]);

                GBOT_EXCHANGE_TEXT = dConfigMaster["GBOT_EXCHANGE_TEXT"];
                QFI_ALLOWED = dConfigMaster["QFI_ALLOWED"];
                INTERACTIVEMESSAGE_REFRESH = dConfigMaster["INTERACTIVEMESSAGE_REFRESH"];
                // Converted only when non-empty; otherwise the current scheme is kept, which is 1
                // on first load.
                if(!string.IsNullOrEmpty(dConfigMaster["COLOUR_SCHEME"]))
                    COLOUR_SCHEME = Convert.ToInt32(dConfigMaster["COLOUR_SCHEME"]);

                // Defaults to "ON" when the value is null or empty.
                SYMBOLLOOKUP_STATUS = !string.IsNullOrEmpty(dConfigMaster["SYMBOLLOOKUP_STATUS"]) ? dConfigMaster["SYMBOLLOOKUP_STATUS"] : "ON";
                PREDEFINED_SCREEN_TITLE = dConfigMaster["SL_PREDEFINED_SCREEN_TITLE"];
                // Overwrites the declared default of 20; a null value gives 0.
                PREDEFINED_SCRIPS_PAGESIZE = Convert.ToInt32( dConfigMaster["PREDEFINED_SCRIP_PAGESIZE"]);
                // ContainsKey makes this key optional, giving 10 when it is absent. A present but
                // non-numeric value still throws and aborts the pass.
                CONST_BSECDSDQ_ALLOWED = dConfigMaster.ContainsKey("CONST_BSECDSDQ_ALLOWED") ? Convert.ToDouble(dConfigMaster["CONST_BSECDSDQ_ALLOWED"]) : 10d;
                BASICCHART_INDICATORS = dConfigMaster["BASICCHART_INDICATORS"];

                // The value read here can be forced to "OFF" just below, when the decrypted
                // version flag equals "ON". A failed decrypt returns an empty string and leaves
                // this value unchanged.
                RECOMMENDATIONS_ALLOWED = dConfigMaster["EBUZZ_MANUALRECOMMENDATION"];
                // Catches a null value stored under the key; a missing key has already thrown on
                // the line above.
                if(RECOMMENDATIONS_ALLOWED == null)
                    RECOMMENDATIONS_ALLOWED ="OFF";

                /* Get Version Status Flag */
                if(AESEncodeDecode(dConfigMaster["VERSION_IS_SP16B"],'D',"AES_KEY_PLACEHOLDER") == "ON")
                    RECOMMENDATIONS_ALLOWED = "OFF";

                RECO_PRICE_POPULATION_ALLOWED = dConfigMaster["RECO_PRICE_POPULATION"];
                // Optional key: the count is 5 when it is absent.
                FW_CONDITIONS_MULTISELECTION_COUNT = dConfigMaster.ContainsKey("FW_CONDITIONS_MULTISELECTION_COUNT") ? Convert.ToInt32(dConfigMaster["FW_CONDITIONS_MULTISELECTION_COUNT"]) : 5;
                
                // This inner try makes the three DQ limits all-or-nothing. A missing key or bad
                // number here zeroes all three and does not stop the outer pass. For example, if
                // the first converts to 50 and the second is "abc", all three end at 0.
                try
                {
                    CONST_ADXQTY_FORDQ = Convert.ToInt32(dConfigMaster["CONST_ADXQTY_FORDQ"]);
                    CONST_ADX_MAXDQ = Convert.ToInt32(dConfigMaster["CONST_ADX_MAXDQ"]);
                    CONST_ADX_MINDQ = Convert.ToInt32(dConfigMaster["CONST_ADX_MINDQ"]);

                }
                catch (Exception exp)
                {
                    CONST_ADXQTY_FORDQ = 0;
                    CONST_ADX_MAXDQ = 0;
                    CONST_ADX_MINDQ = 0;
                }

                // The same value is decrypted a second time, and this time it is stored. It will
                // be empty whenever decryption fails.
                VERSION_IS_SP16B = AESEncodeDecode(dConfigMaster["VERSION_IS_SP16B"],'D',"AES_KEY_PLACEHOLDER");
                MENUWISE_CLIENTFACILITYTEMPLATE = dConfigMaster["MENUWISE_CLIENTFACILITYTEMPLATE"];
                CHANGEPWD_INTERNATIONAL_EXCH = dConfigMaster["CHANGEPWD_INTERNATIONAL_EXCH"];
                // Recomputed every pass from an exact "ON" match, so any other text, including
                // differently cased text, gives false.
                SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE = dConfigMaster["SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE"] == "ON" ? true : false;
                // Reached only after every assignment above has succeeded; this is the only path
                // that returns true.
                bFlag = true;
            }
            catch (Exception ex)
            {
                bFlag = false;
                LogManager.WriteErrorLog("ConfigManager.cs", "PopulateConfigParams", ex);
            }
            return bFlag;
        }

        /// <summary>
        /// Fills the four version lookup sets with fixed entries. The lists are never cleared
        /// first, so on a second call the first Add hits a duplicate key and throws
        /// ArgumentException. The catch logs it, which leaves all four lists exactly as they were
        /// after the first call.
        /// </summary>
        private static void CreateManagerVersionList()
        {
            try
            {
                //MANAGER VERSION LIST
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("9.1.0.5++", "9.1.0.5++");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.2", "10.0.0.2");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10X_LIST.Add("10.0.0.2", "10.0.0.2");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10XPLUSCRP_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10XPLUSCRP_LIST.Add("10.0.0.5", "10.0.0.5");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConfigManager.cs", "CreateManagerVersionList", ex);
                
            }
        }

        /// <summary>
        /// Encrypts ('E') or decrypts ('D') with 128-bit AES. 'E' turns UTF-8 text into Base64
        /// ciphertext, and 'D' reverses that. Any other identifier, and any failure such as
        /// non-Base64 input, wrong padding or null input, returns an empty string instead of
        /// throwing. Callers therefore test the result against expected text rather than catching
        /// errors.
        /// </summary>
        private static string AESEncodeDecode(string strOriginal, char cIdentifier, string strKey)
        {
            string strEncodeDecode = string.Empty;
            // Created outside the try so that the finally block can always reach it and clear it.
            AesManaged AESk = new AesManaged();
            try
            {
                AESk.KeySize = 128;
                AESk.BlockSize = 128;
                // The key text is taken as UTF-8 bytes; multi-byte characters count as several
                // bytes toward the 16-byte limit below.
                byte[] key = UTF8Encoding.UTF8.GetBytes(strKey);
                // ... but now be sure it's 16 bytes, not more, not less.
                byte[] keyAndIVbytes = new byte[16];
                int length = key.Length;
                if (length > keyAndIVbytes.Length)
                {
                    length = keyAndIVbytes.Length;
                }
                // The new 16-byte array starts zero-filled, so a shorter key is zero-padded and a
                // longer one is cut to its first 16 bytes. For example, a 10-byte key leaves bytes
                // 10 to 15 as zero, and a 20-byte key keeps bytes 0 to 15.
                System.Array.Copy(key, keyAndIVbytes, length);
                // OK, make this our key and our IV (initialization vector).
                AESk.Key = keyAndIVbytes;
                // The same 16 bytes also serve as the IV, so the 'D' path can only recover text
                // that was encrypted with matching bytes as both key and IV.
                AESk.IV = keyAndIVbytes;
                if (cIdentifier == 'E')
                {
                    ICryptoTransform encryptor = AESk.CreateEncryptor();
                    byte[] aa = UTF8Encoding.UTF8.GetBytes(strOriginal);
                    // AesManaged defaults to CBC with PKCS7 padding, so the ciphertext length is
                    // the input length rounded up to the next multiple of 16. For example, 5 bytes
                    // of text become 16 bytes before Base64 encoding.
                    strEncodeDecode = Convert.ToBase64String(encryptor.TransformFinalBlock(aa, 0, aa.Length));
                }
                else if (cIdentifier == 'D')
                {
                    // Throws FormatException for text that is not valid Base64 and
                    // ArgumentNullException for null; both end in the catch and give an empty
                    // result.
                    byte[] xBuff = Convert.FromBase64String(strOriginal);
                    ICryptoTransform decryptor = AESk.CreateDecryptor();
                    // Wrong key bytes or damaged ciphertext usually fail the padding check here,
                    // which also ends in the catch.
                    byte[] xxBuff = decryptor.TransformFinalBlock(xBuff, 0, xBuff.Length);
                    strEncodeDecode = UTF8Encoding.UTF8.GetString(xxBuff, 0, xxBuff.Length);
                }
            }
            catch
            {
                // Every failure collapses to an empty string. Because of this, callers such as the
                // version-flag test see a failure as simply "not ON".
                strEncodeDecode = string.Empty;
            }
            finally
            {
                if (AESk != null)
                {
                    // Clear releases the algorithm's key material whether the transform succeeded
                    // or failed.
                    AESk.Clear();

                    AESk = null;
                }
            }
            return strEncodeDecode;
        }
    }
}
