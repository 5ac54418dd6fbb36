/*
 * Keeps the logged-in user's session as process-wide static state: login-response values are
 * assigned to the properties, and the Fill methods turn them into lookup tables.
 * FillLoginExchangeAllowedDictionary maps a list of exchange-type codes to an ON/OFF entry for
 * each of a fixed set of market segments and publishes it as ExchangeAllowed, LoginAllowed or
 * MarginPlusAllowed. FillExchangeMaster builds SPOT and DERIVATIVES buckets from LoginAllowedVal,
 * then chains the allowed-exchange, segment and instrument-type builders, which index
 * ExchangeAllowed, so the "EA" map must exist first. FillOEDictionaries rebuilds the order-entry
 * tables from LoginAllowed, CRPAllowedString, ProductBitValue, ManagerVersion, MarginPlusAllowed
 * and the market-protection string. No member takes a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// User details
    /// </summary>
    public static class User
    {
        #region Properties

        /// <summary>
        /// Split character for every '$'-separated value handled here: LoginAllowedVal,
        /// CRPAllowedString, strMarketProtectionPercentage and the literal instrument, order-type,
        /// validity and fill-type lists, so it must not be changed without changing all of those
        /// formats.
        /// </summary>
        private static char[] cRecordDelimeter = new char[] { '$' };

        /// <summary>
        /// Max SOR ID 
        /// </summary>
        public static int MaxSORID { get; set; }
        /// <summary>
        /// last activity time of user
        /// </summary>
        public static DateTime LastUserActivityTime { get; set; }
        /// <summary>
        /// user id
        /// </summary>
        public static string UserId { get; set; }
        /// <summary>
        // username
        /// </summary>
        public static string UserName { get; set; }

        /// <summary>
        /// Starts as string.Empty rather than null, so GroupId reads empty until the setter runs;
        /// assigning null through the setter does store null.
        /// </summary>
        private static string strGroupId = string.Empty;
        /// <summary>
        /// group id
        /// </summary>
        public static string GroupId
        {
            get
            {
                return strGroupId;
            }
            // Reads return whatever the setter last stored, which is already trimmed, so no reader
            // needs to trim GroupId itself.
            set
            {
                
                // The value is stored first and trimmed only when it is non-null and non-empty: "
                // G1 " is stored as "G1", while null or "" are stored unchanged, so Trim is never
                // called on null.
                strGroupId = value;
                if (!string.IsNullOrEmpty(strGroupId)) strGroupId =  strGroupId.Trim();
            }
        }
        /// <summary>
        /// client IP Address
        /// </summary>
        public static string ClientIPAddress { get; set; }

        /// <summary>
        /// Backs DealerId, which has no setter, so the value can only change from inside this
        /// class.
        /// </summary>
        private static string strDealerId = string.Empty;
        /// <summary>
        /// dealer id - 2 names for the same thing here
        /// </summary>
        public static string DealerId { get { return strDealerId; } }
        /// <summary>
        /// user code
        /// </summary>
        public static string UserCode { get; set; }
        /// <summary>
        /// O&C token
        /// </summary>
        public static string OCToken { get; set; }
        /// <summary>
        /// Authentication code
        /// </summary>
        public static string AuthCode { get; set; }
        /// <summary>
        /// Authentication message
        /// </summary>
        public static string AuthMsg { get; set; }
        /// <summary>
        /// Group code 
        /// </summary>
        public static string GroupCode { get; set; }
        /// <summary>
        /// user product
        /// </summary>
        public static string UserProduct { get; set; }
        /// <summary>
        /// Exchange allowed value which will have a $ delimited string of Market Segments Ids which are allowed
        /// </summary>
        public static string ExchangeAllowedVal { get; set; }
        /// <summary>
        /// Brokerage Details record which is passed by Login Response for all the allowed Market Segments
        /// </summary>
        public static string BrokerageDetails { get; set; }
        /// <summary>
        /// Login allowed value
        /// </summary>
        public static string LoginAllowedVal { get; set; }
        /// <summary>
        /// MarginPlus Allowed Value
        /// </summary>
        public static string MarginPlusAllowedVal { get; set; }
        /// <summary>
        /// Console in locked state by PIN code
        /// </summary>
        [DefaultValue(false)]
        public static bool IsConsoleInLockedState { get; set; }
        /// <summary>
        /// Margin allowed value
        /// </summary>
        public static string MarginAllowedVal { get; set; }
        /// <summary>
        /// interactive IP address
        /// </summary>
        public static string OC_INTERACTIVE_IP_ADDRESS { get; set; }
        /// <summary>
        /// interactive port
        /// </summary>
        [DefaultValue(0)]
        public static int OC_INTERACTIVE_PORT { get; set; }
        /// <summary>
        /// secondary interactive port
        /// </summary>
        [DefaultValue(0)]
        public static int OC_INTERACTIVE_PORT2 { get; set; }
        /// <summary>
        /// broadcast IP address
        /// </summary>
        public static string OC_BROADCAST_IP_ADDRESS { get; set; }
        /// <summary>
        /// broadcast port
        /// </summary>
        [DefaultValue(0)]
        public static int OC_BROADCAST_PORT { get; set; }
        /// <summary>
        ///  policy interactive port
        /// </summary>
        [DefaultValue(0)]
        public static int OC_POLICY_PORT { get; set; }
        /// <summary>
        /// policy broadcast port
        /// </summary>
        [DefaultValue(0)]
        public static int BROADCAST_POLICY_PORT { get; set; }
        /// <summary>
        /// binary interactive IP address
        /// </summary>
        public static string SBSBINARY_IP_ADDRESS { get; set; }
        /// <summary>
        /// binary interactive port
        /// </summary>
        [DefaultValue(0)]
        public static int SBSBINARY_PORT { get; set; }
        /// <summary>
        /// returns if logon was succcessful (either typical/odin)
        /// </summary>
        public static bool LogonSuccessFlag { get; set; }
        /// <summary>
        /// Login mode - -1 / 0 (Login), 1(Add exchange), 2(Change Password), 3(Remove exchange)
        /// </summary>
        [DefaultValue(0)]
        public static int LoginMode { get; set; }
        /// <summary>
        /// Password Expiry days 
        /// </summary>
        [DefaultValue(0)]
        public static int PwdExpiryDays { get; set; }

        /// <summary>
        /// termainal template id
        /// </summary>        
        public static string SITemplateId { get; set; }
        /// <summary>
        /// returns if the user is given access thru ODIN
        /// </summary>
        public static bool ODINUser { get; set; }
        /// <summary>
        /// returns if user logged in thru ODIN
        /// </summary>
        public static bool LoginThruODIN { get; set; }

        /// <summary>
        /// noticepage variables
        /// </summary>
        public static NoticePage NoticePageStats { get; set; }
        /// <summary>
        /// Console time out
        /// </summary>
        public static bool ConsoleTimeOut { get; set; }
        /// <summary>
        /// Last logon time (this logic is not present in existing flash
        /// </summary>
        public static string LastLoginTime { get; set; }
        /// <summary>
        /// Last Login location (this logic is not present in existing flash)
        /// </summary>
        public static string LastLoginIP { get; set; }
        /// <summary>
        /// Last login machine (this logic is not present in existing flash)
        /// </summary>
        public static string LastLoginMAC { get; set; }
        /// <summary>
        /// last updated time of the terminal
        /// </summary>
        public static int LastUpdatedTime { get; set; }
        /// <summary>
        /// Dictionary containing Exchange, whether Allowed or Not (ON) or NOT (OFF)
        /// </summary>
        public static Dictionary<string, string> ExchangeAllowed { get; set; }
        /// <summary>
        /// Dictionary containing Login Exchange, whether Allowed or Not (ON) or NOT (OFF)
        /// </summary>
        public static Dictionary<string, string> LoginAllowed { get; set; }
        /// <summary>
        /// Dictionary containing MarginPlus, whether Allowed or Not (ON) or NOT (OFF)
        /// </summary>
        public static Dictionary<string, string> MarginPlusAllowed { get; set; }
        /// <summary>
        /// Exchange Master dictionary containing Exchange & List of exchanges under SPOT and Derivatives buckets (used in Home page)
        /// </summary>
        public static Dictionary<string, List<String>> ExchangeMaster { get; set; }
        /// <summary>
        /// Instrument Master dictionary which will have the instrument types which need to be displayed for selected exchange and segments
        /// </summary>
        public static Dictionary<string, List<string>> InstrumentMaster { get; set; }
        /// <summary>
        /// Order type dictionary having Markgetsegment id and order types which are allowed by login response
        /// </summary>
        public static Dictionary<string, List<string>> OrderTypeMaster { get; set; }
        /// <summary>
        /// Product type dictionary having Market segment id and product types which are allowed by login response
        /// </summary>
        public static Dictionary<string, List<string>> ProductTypeMaster { get; set; }
        /// <summary>
        /// Validity master dictionary having Markgetsegment id and order types which are allowed by login response
        /// </summary>
        public static Dictionary<string, List<string>> ValidityMaster { get; set; }
        /// <summary>
        /// fill type master dictionary which contains details about order fill types(FAK, FOK) in which the order to be filled if liquidity was present
        /// </summary>
        public static Dictionary<string, List<string>> FillTypeMaster { get; set; }
        /// <summary>
        /// CRP Dictionary to store the Market Segment vs CRP ON for Product Type (Similar to Exchange Allowed dictionary)- DIC-Request-53
        /// </summary>
        public static Dictionary<string, string> CRPAllowedDictionary { get; set; }
        /// <summary>
        /// Bit position which is to be proccessed for identifying if Margin product type is allowed or not
        /// </summary>
        public static string ProductMarginBit { get; set; }
        /// <summary>
        /// Bit position which is to be proccessed for identifying if Carry Forward product type is allowed or not
        /// </summary>
        public static string ProductCarryFwdBit { get; set; }
        /// <summary>
        /// Bit position which is to be proccessed for identifying if MarginPlus product type is allowed or not
        /// </summary>
        public static string ProductMTFBit { get; set; }
        /// <summary>
        /// Bit position which is to be proccessed for identifying if PTST product type is allowed or not
        /// </summary>
        public static string ProductPTSTBit { get; set; }
        /// <summary>
        /// Bit position which is to be proccessed for identifying if Market protection product type is allowed or not
        /// </summary>
        public static string ProductMPBit { get; set; }
        /// <summary>
        /// Manager version
        /// </summary>
        public static string ManagerVersion { get; set; }
        /// <summary>
        /// Binary encrypted bit value which has the data stored about the products which user is allowed to trade
        /// </summary>
        public static Int64 ProductBitValue { get; set; }
        /// <summary>
        /// NSE EQ participant ID or Partipant code
        /// </summary>
        public static string NSEEQParticipantID { get; set; }
        /// <summary>
        /// NSE DERV participant Id or Participant code
        /// </summary>
        public static string NSEDERVParticipantID { get; set; }
        /// <summary>
        /// BSE EQ participant Type (ID = broker, code = PCode)
        /// </summary>
        public static string BSEPartType { get; set; }
        /// <summary>
        /// NSX participant Id (NSXUserSeqID) // not used currently
        /// </summary>
        public static string NSXParticipantID { get; set; }
        /// <summary>
        /// BSE CD participant Id (ClearingAccID)
        /// </summary>
        public static string BSECDXParticipantID { get; set; }
        /// <summary>
        /// DGCX participant ID
        /// </summary>
        public static string DGCXParticipantID { get; set; }
        /// <summary>
        /// To Track the Client order number 
        /// </summary>
        public static int ClientOrderNumber { get; set; }
        /// <summary>
        /// CRP'ed Market Segments Allowed
        /// </summary>
        public static string CRPAllowedString { get; set; }
        /// <summary>
        /// Allowed Exchange List Based on Market Segments for LV Grid
        /// </summary>
        public static List<string> AllowedExchangeList { get; set; }
        /// <summary>
        /// Allowed Segment Ids of all Exchanges, in order to fetch data from static data 
        /// </summary>
        public static List<string> AllowedSegments { get; set; }
        /// <summary>
        /// Allowed Exchanges based on comma separated Segment IDs for OE Window
        /// </summary>
        public static Dictionary<string, string> AllowedExchanges { get; set; }
        /// <summary>
        /// Allowed Instrument Types List for LV Grid
        /// </summary>
        public static Dictionary<string, List<string>> InstrumentTypes { get; set; }
        /// <summary>
        /// Admin square off allowed flag from login response
        /// </summary>
        public static string AdminSquareOffAllowed { get; set; }

        /// <summary>
        /// Allowed IP Address from where client can do odin login response
        /// </summary>
        public static string ManagerIP { get; set; }

        /// <summary>
        /// AMO Segment SBITs
        /// </summary>
        [DefaultValue(0)]
        public static long AMOLicenseAllowedForUser { get; set; }

        /// <summary>
        /// Client links present in login response
        /// </summary>
        public static List<ClientLinksDetails> ClientLinks { get; set; }
        /// <summary>
        /// Client Help info present in login response
        /// </summary>
        public static List<ClientLinksDetails> ClientHelpInfo { get; set; }
        /// <summary>
        /// Client Help info present in login response
        /// </summary>
        public static List<ClientLinksDetails> ClientHelpDesk { get; set; }
        /// <summary>
        /// Client SSL Certificate messages present in login response
        /// </summary>
        public static List<ClientLinksDetails> ClientSSLCertificate { get; set; }
        /// <summary>
        /// Client Banner 
        /// </summary>
        public static string ClientBanner { get; set; }
        /// <summary>
        /// Broker URL 
        /// </summary>
        public static string BrokerUrl { get; set; }

        /// <summary>
        /// Header present in all responses - contains System Message information
        /// </summary>
        public static HeaderData HeaderData { get; set; }


        /// <summary>
        /// Font size of MarketWatch Grid
        /// </summary>
        public static double MWFontSize { get; set; }
        /// <summary>
        /// Gridline check from profile saving - request 107
        /// </summary>
        public static bool bMWGridLineSettingWS { get; set; }
        /// <summary>
        /// Gridline changed Flag = WS
        /// </summary>
        public static bool bMWGridLineSettingWSChanged { get; set; }
        /// <summary>
        /// Mkt timings for normal ODIN
        /// </summary>
        public static List<MktTimingsNormal> MktTimingsNormal { get; set; }
        /// <summary>
        /// Mkt timing for AMO ODIN
        /// </summary>
        public static List<MktTimingsAMO> MktTimingsAMO { get; set; }

        /// <summary>
        /// Dictionary with MktSeg ID and Market Protection Percentage
        /// </summary>
        public static Dictionary<int, int> MarketProtectionPercentage { get; set; }

        /// <summary>
        /// $ delimited string of MktSeg ID:Market Protection Percentage
        /// </summary>
        public static string strMarketProtectionPercentage { get; set; }
        /// <summary>
        /// SSO enabled flag
        /// </summary>
        public static bool SSOEnabled { get; set; }
        /// <summary>
        /// Login done by SSO token
        /// </summary>
        public static bool IsLoginBySSOToken { get; set; }
        /// <summary>
        /// Session expiry code
        /// </summary>
        public static int SessionExpiryCode { get; set; }
        /// <summary>
        /// OC transaction id
        /// </summary>
        public static string OCTransactionId { get; set; }
        /// <summary>
        /// Switch Account Login
        /// </summary>
        public static bool IsLoginLevel { get; set; }
        /// <summary>
        /// Switch Account Transaction
        /// </summary>
        public static bool IsTransLevel { get; set; }
        /// <summary>
        /// Auth Vendor Id
        /// </summary>
        public static string AuthVendorId { get; set; }
        /// <summary>
        /// PTN Type -- Options - RSA / OTP 
        /// </summary>
        public static string PTNType { get; set; }

        /// <summary>
        /// Environment based service/channel calls to be done
        /// </summary>
        public static PlatformID Platform { get; set; }

        /// <summary>
        /// Cipher Enabled Flag from Login Response
        /// </summary>
        [DefaultValue(false)]
        public static bool IsCipherEnabled { get; set; }
        /// <summary>
        /// Cipher Response Message from REST Cipher Service
        /// </summary>
        [DefaultValue("")]
        public static string CipherRespMsg { get; set; }
        
        /// <summary>
        /// Cipher validity
        /// </summary>
        [DefaultValue(0)]
        public static int CipherValidity { get; set; }
        /// <summary>
        /// MIS Password
        /// </summary>
        [DefaultValue("")]
        public static string MISPassword { get; set; }
        /// <summary>
        /// Flag to check whether Proxy settings are enabled or not
        /// </summary>
        public static bool ProxyEnabled { get; set; }
        /// <summary>
        /// Proxy IP Address
        /// </summary>
        public static string ProxyIP { get; set; }
        /// <summary>
        /// Proxy Port
        /// </summary>
        public static string ProxyPort { get; set; }
        /// <summary>
        /// Proxy User ID
        /// </summary>
        public static string ProxyUserId { get; set; }
        /// <summary>
        /// Proxy Password
        /// </summary>
        public static string ProxyPassword { get; set; }
        /// <summary>
        /// Whether the client uses ActoveX or not
        /// </summary>
        public static bool ActiveXFlag { get; set; }

        /// <summary>
        /// Check if interactive is connected already
        /// </summary>
        [DefaultValue(false)]
        public static bool IsInteractiveConnected { get; set; }
        /// <summary>
        /// Check if broadcast has been subscribed for
        /// </summary>
        public static bool IsBroadcastConnected { get; set; }
        #region Odin needed items
        /// <summary>
        /// ODIN team mgr date
        /// </summary>
        public static DateTime OdinMgrDate { get; set; }
        /// <summary>
        /// timespan to lost time on logon
        /// </summary>
        public static TimeSpan OdinMgrTimeSpanLost { get; set; }
        /// <summary>
        /// Odin mgr time changed from other user
        /// </summary>
        public static int OCManagerTimeDiff { get; set; }
        /// <summary>
        /// To Return Odin Manager Time for MW heartbeat timestamp labelset.
        /// </summary>
        public static string OdinMgrTime { get; set; }
        public static string MULTIOC { get; set; }
        /// <summary>
        /// check if it is binary mode
        /// </summary>
        public static bool IsSBSBinaryMode { get; set; }
        
        #endregion

        /// <summary>
        /// MCXSXEQ minus percentage on dq in downside
        /// </summary>
        [DefaultValue(0)]
        public static int MCXSXEQDQPerc { get; set; }
        /// <summary>
        /// MCXSXFAO minus percentage on dq in downside
        /// </summary>
        [DefaultValue(0)]
        public static int MCXSXFAODQPerc { get; set; }
        /// <summary>
        /// Flag to check if FAO COL is allowed in NSE or not
        /// </summary>
        [DefaultValue(false)]
        public static bool IsNSEFAOCOLAllowed { get; set; }
        /// <summary>
        /// Check if streaming allowed for this user
        /// </summary>
        public static bool StreamingAllowed { get; set; }
        /// <summary>
        /// Full control flag for this user
        /// </summary>
        public static bool FullControl { get; set; }

        /// <summary>
        ///  saving which products are allowed as string and used for optimizing calculations later.
        /// </summary>
        public static int AllowedProducts { get; set; }
        /// <summary>
        /// litst of allowed product codes
        /// </summary>
        public static Dictionary<string, string> AllowedProductsList { get; set; }
        /// <summary>
        /// ODIN DEALER - LOGIN PERSONA PROFILE - List of Profiles which come in the OC Login Response (215)
        /// </summary>
        public static Dictionary<string, string> ProfileList { get; set; }
        /// <summary>
        /// Dealer Persona Default Profile ID Value in Login Response
        /// </summary>
        public static string DefaultProfileId { get; set; }
        /// <summary>
        /// Dealer Persona Default Profile Name in Login Response Profile List / For Dropdown Display
        /// </summary>
        public static string DefaultProfileName { get; set; }
        /// <summary>
        /// method to check whether product codes are allowed or not
        /// </summary>
        /// <param name="strProductCode"></param>
        /// <returns></returns>
        public static bool IsProductAllowed(string strProductCode)
        {
            // Only the argument is trimmed: " X " looks up "X", so keys in AllowedProductsList
            // must already be stored without padding. The match follows whatever comparer that
            // dictionary was built with. A null AllowedProductsList or a null strProductCode
            // throws NullReferenceException, as nothing here checks for them.
            return AllowedProductsList.ContainsKey(strProductCode.Trim());
        }

        #region NFO Bid ASk Analysis Feed DG Data
        /// <summary>
        /// Our news vendor id which would be received from manager(response)
        /// </summary>
        public static string NewsVendorId { get; set; }
        /// <summary>
        /// News Categories to retrieve for this user
        /// </summary>
        public static string NewsCategories { get; set; }

        #region Client Facility Template
        /// <summary>
        /// GridDataTable ClientFacilityTemplate
        /// </summary>
        public static GridDataTable ClientFacilityTemplate { get; set; }
        /// <summary>
        /// SystemHotkeyTemplate- Sys Hotkeys
        /// </summary>
        public static Dictionary<string, string> SystemHotkeyTemplate { get; set; }
        /// <summary>
        /// SelectedHotkeyTemplate
        /// </summary>
        public static Dictionary<string, string> SelectedHotkeyTemplate { get; set; }
        /// <summary>
        /// UserHotkeyTemplates
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> UserHotkeyTemplates { get; set; }
        
        #endregion

        /// <summary>
        /// Contains the Brokerage Details of various Exchanges - For Charges Calculation
        /// </summary>
        public static List<BrokerageDetails> BrokerageDetailsCollection { get; set; }
        /// <summary>
        /// Default Periodicity List
        /// </summary>
        public static Dictionary<long, string> DefaultPeriodicityList { get; set; }
        #endregion

        #region Notice Page
        /// <summary>
        /// Notice page dimensions and address
        /// </summary>
        public class NoticePage
        {
            /// <summary>
            /// Height
            /// </summary>
            public string Height = "600";
            /// <summary>
            /// Width
            /// </summary>
            public string Width = "800";
            /// <summary>
            /// URL
            /// </summary>
            public string URL = "";
        }
        #endregion

        #region Cipher Transaction Level Categories
        /// <summary>
        /// Declared as a struct but holds only static properties, so the five flags are
        /// process-wide and shared, never carried by instances. DefaultValue does not initialise
        /// anything; the flags start false because that is the bool default.
        /// </summary>
        public struct ECipherTransLevel
        {
            /// <summary>
            /// fund transfer
            /// </summary>
            [DefaultValue(false)]
            public static bool FundTransfer { get; set; }
            ///<summary>
            /// D-mat gateway
            /// </summary>
            [DefaultValue(false)]
            public static bool DPGateway { get; set; }
            /// <summary>
            /// Cash WithDrawal
            /// </summary>
            [DefaultValue(false)]
            public static bool FundWithdrawal { get; set; }
            /// <summary>
            /// Cash Cancellation
            /// </summary>
            [DefaultValue(false)]
            public static bool FundWithdrawalNCancel { get; set; }
            /// <summary>
            /// Position Conversion
            /// </summary>
            [DefaultValue(false)]
            public static bool PositionConv { get; set; }
        }
        #endregion
        /// <summary>
        /// Browser Name
        /// </summary>
        public static string BrowserName { get; set; }
        /// <summary>
        /// Odin Category
        /// </summary>
        public static int OdinCategory { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Fill Login Exchange Allowed Dictionary
        /// </summary>
        /// <param name="lstAllowedVal"></param>
        public static void FillLoginExchangeAllowedDictionary(List<string> lstAllowedVal, string strExchLoginKey)
        {
            // Builds a fresh ON/OFF map with one key for each of the 21 market segments below: a
            // segment gets C_S_ON when lstAllowedVal holds the code of its exchange type and
            // C_S_OFF otherwise, so once the method completes every key is present whatever the
            // input. The Fill methods below index ExchangeAllowed without checking keys and rely
            // on that. Any exception, such as a null lstAllowedVal, is swallowed by the empty
            // catch and leaves the target property as it was.
            try
            {
                // A new dictionary is built on each call and assigned only at the end, so readers
                // of the old property never see a half-filled map while this runs.
                Dictionary<string, string> objLoginDic = new Dictionary<string, string>();
                // Membership is an exact string match against the enum's integer value formatted
                // with ToString(), so list entries carrying spaces or leading zeros do not count,
                // and duplicates in the list change nothing.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEEQ).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NSECM).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NSECM).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEFO).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NSEFO).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NSEFO).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSEEQ).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.BSECM).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.BSECM).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSEFO).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.BSEFO).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.BSEFO).ToString(), Constants.C_S_OFF);
                // Exchange-type and segment names do not line up one to one: the MCX exchange-type
                // code switches the MCXFO segment key.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.MCXFO).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.MCXFO).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NCDEX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NCDEXFO).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NCDEXFO).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEL).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NSELTD).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NSELTD).ToString(), Constants.C_S_OFF);
                // The MCXSX code controls the MCXSXCD segment, while MCXSXEQ controls MCXSXCM in
                // the next block and MCXSXFO controls MCXSXFO after that.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.MCXSXCD).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.MCXSXCD).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.MCXSXCM).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.MCXSXCM).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSXFO).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.MCXSXFO).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.MCXSXFO).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NMCE).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NMCECOMDTY).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NMCECOMDTY).ToString(), Constants.C_S_OFF);
                // NSECDS is stored under the CDS segment key and BSECDS under BSE_CDS; later
                // methods read them back by those segment names.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSECDS).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.CDS).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.CDS).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSECDS).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.BSE_CDS).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.BSE_CDS).ToString(), Constants.C_S_OFF);
                // DSE maps to the DSEEQ segment key.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DSE).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.DSEEQ).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.DSEEQ).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.UCX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.UCX).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.UCX).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DGCX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.DGCX).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.DGCX).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BFX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.BFX).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.BFX).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSE_OTS).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.NSE_OTS).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.NSE_OTS).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DFM).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.DFM).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.DFM).ToString(), Constants.C_S_OFF);
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.ADX).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.ADX).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.ADX).ToString(), Constants.C_S_OFF);
                // The broking-connector code switches only the futures segment key;
                // FillAllowedSegments adds the matching spot segment on its own when this one is
                // ON.
                if (lstAllowedVal.Contains(((int)CMBOrderExchTypeMappings.GlobalBrokingConnector).ToString()))
                    objLoginDic.Add(((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString(), Constants.C_S_ON);
                else
                    objLoginDic.Add(((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString(), Constants.C_S_OFF);

                // The key is compared case-sensitively: "EA" fills ExchangeAllowed, "LA" fills
                // LoginAllowed, and the MargPlus tag's integer text fills MarginPlusAllowed. Any
                // other key builds the map and then drops it, leaving all three properties
                // unchanged.
                if (strExchLoginKey == "EA")
                    ExchangeAllowed = objLoginDic;
                else if (strExchLoginKey == "LA")
                    LoginAllowed = objLoginDic;
                else if (strExchLoginKey == ((int)EOcMessTags.MargPlus).ToString()) //MarginPlus = 5038
                    MarginPlusAllowed = objLoginDic;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fill Brokerage Details Collection
        /// </summary>
        /// <param name="lstBrokerageDetails">Brokerage Details List received in login response</param>
        public static void FillBrokerageDetailsCollection(List<string> lstBrokerageDetails)
        {
            // Rebuilds BrokerageDetailsCollection from comma-separated records of five fields in
            // the order segment id, exchange, brokerage percent, flat value, minimum flat value;
            // "a,b,0.5,20,10" yields BrokeragePercent 0.5, FlatValue 20 and MinFlatValue 10.
            // Fields past the fifth are ignored. A short record or a non-numeric amount throws,
            // and the empty catch then ends the loop, keeping only the records added before it.
            try
            {
                // The collection is replaced before parsing starts, so after any failure it holds
                // a new, possibly partial list and not the data from a previous call.
                BrokerageDetailsCollection = new List<BrokerageDetails>();
                // A null list makes Any throw here; the catch swallows it and the collection stays
                // empty.
                if (lstBrokerageDetails.Any())
                {
                    foreach (string strBrokerageDetail in lstBrokerageDetails)
                    {
                        string[] strBrokerageArray = strBrokerageDetail.Split(',');
                        BrokerageDetails objBrokerageDetails = new BrokerageDetails()
                        {
                            MktSegId = strBrokerageArray[0],
                            Exchange = strBrokerageArray[1],
                            BrokeragePercent = Convert.ToDouble(strBrokerageArray[2]),
                            FlatValue = Convert.ToDouble(strBrokerageArray[3]),
                            MinFlatValue = Convert.ToDouble(strBrokerageArray[4])
                        };
                        // A record is added only after all five fields have been read and
                        // converted, so no half-filled entry reaches the collection.
                        BrokerageDetailsCollection.Add(objBrokerageDetails);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fill AllowedExchangeList Based on Allowed MarketSegments(from "26") in Login Response
        /// We need to have only possible values instead of all from Login Allowed Response
        /// </summary>
        private static void FillAllowedExchangeList()
        {
            // Builds AllowedExchangeList only while it is null; once built it is kept across
            // calls, and setting it back to null is what makes it rebuild. ExchangeAllowed must be
            // set first: null throws NullReferenceException and a map lacking any segment key read
            // below throws KeyNotFoundException, neither caught here, so they reach the
            // FillExchangeMaster caller.
            if (AllowedExchangeList == null)
            {
                // The list is created before the count check, so an empty ExchangeAllowed leaves
                // an empty, non-null list that later calls will not rebuild.
                AllowedExchangeList = new List<string>();
                if (ExchangeAllowed.Count > 0)
                {
                    // CategorizeExchanges skips names already present, so NSECM and NSEFO both ON
                    // still give a single "NSE" entry; the same holds for the two BSE segments and
                    // the three MCXSX segments.
                    if (ExchangeAllowed[((int)EMarketSegment.NSECM).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NSE");
                    if (ExchangeAllowed[((int)EMarketSegment.NSEFO).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NSE");
                    if (ExchangeAllowed[((int)EMarketSegment.BSECM).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "BSE");
                    if (ExchangeAllowed[((int)EMarketSegment.BSEFO).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "BSE");
                    if (ExchangeAllowed[((int)EMarketSegment.MCXFO).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "MCX");
                    if (ExchangeAllowed[((int)EMarketSegment.NCDEXFO).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NCDEX");
                    if (ExchangeAllowed[((int)EMarketSegment.NSELTD).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NSEL");
                    if (ExchangeAllowed[((int)EMarketSegment.MCXSXCM).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "MCXSX");
                    if (ExchangeAllowed[((int)EMarketSegment.MCXSXCD).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "MCXSX");
                    if (ExchangeAllowed[((int)EMarketSegment.MCXSXFO).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "MCXSX");
                    if (ExchangeAllowed[((int)EMarketSegment.NMCECOMDTY).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NMCE");
                    if (ExchangeAllowed[((int)EMarketSegment.DSEEQ).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "DSE");
                    // Entries are exchange display names, not segment names: the CDS segment
                    // appears as "NSECDS" and BSE_CDS as "BSECDS".
                    if (ExchangeAllowed[((int)EMarketSegment.CDS).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NSECDS");
                    if (ExchangeAllowed[((int)EMarketSegment.BSE_CDS).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "BSECDS");
                    if (ExchangeAllowed[((int)EMarketSegment.UCX).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "UCX");
                    if (ExchangeAllowed[((int)EMarketSegment.DGCX).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "DGCX");
                    if (ExchangeAllowed[((int)EMarketSegment.BFX).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "BFX");
                    if (ExchangeAllowed[((int)EMarketSegment.NSE_OTS).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "NSE-OTS");
                    if (ExchangeAllowed[((int)EMarketSegment.DFM).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "DFM");
                    if (ExchangeAllowed[((int)EMarketSegment.ADX).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, "ADX");
                    // The broking connector is listed under Constants.C_S_GBOT_EXCHANGE_TEXT, the
                    // same key FillInstrumentTypes uses for its instrument list.
                    if (ExchangeAllowed[((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString()] == Constants.C_S_ON)
                        CategorizeExchanges(AllowedExchangeList, Constants.C_S_GBOT_EXCHANGE_TEXT);

                    // Sorting after collection makes the order of the checks above irrelevant:
                    // with NSE, BSE and MCX allowed the list reads BSE, MCX, NSE. OrderBy uses the
                    // default string comparer, which is culture-sensitive.
                    AllowedExchangeList = AllowedExchangeList.OrderBy(a => a).ToList();
                }
            }
            // Runs on every call, including those that skip the block above, so AllowedSegments
            // and AllowedExchanges are rebuilt from the current ExchangeAllowed each time.
            FillAllowedSegments();
        }
        
        /// <summary>
        /// Fill Allowed Segments to fetch data from Static data and Exchanges dictionary with Segment IDs based on Login Allowed Value
        /// </summary>
        private static void FillAllowedSegments()
        {
            // Both collections are replaced on each call, so repeated calls never accumulate
            // entries. AllowedSegments collects segment ids and AllowedExchanges maps
            // exchange-type codes to display labels. Same precondition as FillAllowedExchangeList:
            // ExchangeAllowed must be non-null and hold every segment key read below.
            AllowedSegments = new List<string>();
            AllowedExchanges = new Dictionary<string, string>();
            if (ExchangeAllowed.Count > 0)
            {
                // A derivatives segment brings its cash segment along: with NSEFO ON and NSECM
                // OFF, AllowedSegments still gets NSECM and NSEFO, and AllowedExchanges gets both
                // "NSE EQ" and "NSE FO". The else-if handles NSECM alone, adding only the cash
                // entries; when both are OFF nothing is added for NSE.
                if (ExchangeAllowed[((int)EMarketSegment.NSEFO).ToString()] == Constants.C_S_ON)  //NSEFO
                {
                    AllowedSegments.Add(((int)EMarketSegment.NSECM).ToString()); //NSECM
                    AllowedSegments.Add(((int)EMarketSegment.NSEFO).ToString()); //NSEFO
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSEEQ).ToString(), "NSE EQ");
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSEFO).ToString(), "NSE FO");
                }
                else if (ExchangeAllowed[((int)EMarketSegment.NSECM).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.NSECM).ToString()); //NSECM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSEEQ).ToString(), "NSE EQ");
                }
                // Same rule as NSE: BSEFO ON adds BSECM as well plus both labels, otherwise BSECM
                // alone adds only its own segment and "BSE EQ".
                if (ExchangeAllowed[((int)EMarketSegment.BSEFO).ToString()] == Constants.C_S_ON) //BSEFO
                {
                    AllowedSegments.Add(((int)EMarketSegment.BSECM).ToString()); //BSECM
                    AllowedSegments.Add(((int)EMarketSegment.BSEFO).ToString());//BSEFO
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.BSEEQ).ToString(), "BSE EQ");
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.BSEFO).ToString(), "BSE FO");
                }
                else if (ExchangeAllowed[((int)EMarketSegment.BSECM).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.BSECM).ToString()); //BSECM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.BSEEQ).ToString(), "BSE EQ");
                }
                // Several segments pull in a companion segment without an exchange entry of its
                // own: MCXFO adds MCXCOMDTY, and the blocks below do likewise for NCDEX, NSEL,
                // MCXSX currency, CDS, BSE_CDS, UCX, DGCX and BFX. Here two segments are added but
                // one "MCX FO" entry.
                if (ExchangeAllowed[((int)EMarketSegment.MCXFO).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.MCXFO).ToString()); //MCXFO
                    AllowedSegments.Add(((int)EMarketSegment.MCXCOMDTY).ToString());//MCXCOMDTY
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.MCX).ToString(), "MCX FO");
                }
                if (ExchangeAllowed[((int)EMarketSegment.NCDEXFO).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.NCDEXFO).ToString()); //NCDEXFO
                    AllowedSegments.Add(((int)EMarketSegment.NCDEXCOMDTY).ToString());//NCDEXCOMDTY
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NCDEX).ToString(), "NCDEX FO");
                }
                // NSELTD brings the NSESPOT segment; its single exchange entry is labelled "NSEL
                // SPOT".
                if (ExchangeAllowed[((int)EMarketSegment.NSELTD).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.NSELTD).ToString()); //NSELTD
                    AllowedSegments.Add(((int)EMarketSegment.NSESPOT).ToString());//NSESPOT
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSEL).ToString(), "NSEL SPOT");
                }
                // The MCXSX currency segment is checked on its own, independently of the FO and CM
                // chain that follows.
                if (ExchangeAllowed[((int)EMarketSegment.MCXSXCD).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.MCXSXCD).ToString()); //MCXSXCD
                    AllowedSegments.Add(((int)EMarketSegment.MCXSXCDCUR).ToString());//MCXSXCDCUR
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.MCXSX).ToString(), "MCXSX CUR");
                }
                // MCXSXFO ON adds MCXSXCM too, along with both the EQ and FO exchange entries;
                // only when FO is not ON does MCXSXCM alone add its cash entries. The two branches
                // exclude each other, so MCXSXCM is never added twice.
                if (ExchangeAllowed[((int)EMarketSegment.MCXSXFO).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.MCXSXFO).ToString()); //MCXSXFO
                    AllowedSegments.Add(((int)EMarketSegment.MCXSXCM).ToString());//MCXSXCM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString(), "MCXSX EQ");
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.MCXSXFO).ToString(), "MCXSX FO");
                }
                else if (ExchangeAllowed[((int)EMarketSegment.MCXSXCM).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.MCXSXCM).ToString()); //MCXSXCM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString(), "MCXSX EQ");
                }
                if (ExchangeAllowed[((int)EMarketSegment.CDS).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.CDS).ToString()); //NSECDS
                    AllowedSegments.Add(((int)EMarketSegment.CDSCUR).ToString());//NSECDSCUR
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSECDS).ToString(), "NSECDS");
                }
                if (ExchangeAllowed[((int)EMarketSegment.BSE_CDS).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.BSE_CDS).ToString()); //BSECDS
                    AllowedSegments.Add(((int)EMarketSegment.BSECDSCUR).ToString());//BSECDSCUR
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.BSECDS).ToString(), "BSECDS");
                }
                // NMCE, DSE, NSE_OTS, DFM and ADX each add only their own segment, with no
                // companion.
                if (ExchangeAllowed[((int)EMarketSegment.NMCECOMDTY).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.NMCECOMDTY).ToString()); //NMCE
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NMCE).ToString(), "NMCE FO");
                }
                if (ExchangeAllowed[((int)EMarketSegment.DSEEQ).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.DSEEQ).ToString()); //DSEEQ
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.DSE).ToString(), "DSE EQUITIES");
                }
                if (ExchangeAllowed[((int)EMarketSegment.UCX).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.UCX).ToString()); //UCX
                    AllowedSegments.Add(((int)EMarketSegment.UCXCUR).ToString());//UCXCUR
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.UCX).ToString(), "UCX FUTURES");
                }
                if (ExchangeAllowed[((int)EMarketSegment.DGCX).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.DGCX).ToString()); //DGCX
                    AllowedSegments.Add(((int)EMarketSegment.DGCXCOM).ToString());//DGCXCOM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.DGCX).ToString(), "DGCX");
                }
                if (ExchangeAllowed[((int)EMarketSegment.BFX).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.BFX).ToString()); //BFX
                    AllowedSegments.Add(((int)EMarketSegment.BFXCOM).ToString());//BFXCOM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.BFX).ToString(), "BFX");
                }
                if (ExchangeAllowed[((int)EMarketSegment.NSE_OTS).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.NSE_OTS).ToString()); //NSE_OTS
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.NSE_OTS).ToString(), "NSE-OTS");
                }
                if (ExchangeAllowed[((int)EMarketSegment.DFM).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.DFM).ToString()); // DFM
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.DFM).ToString(), "DFM EQ");
                }
                if (ExchangeAllowed[((int)EMarketSegment.ADX).ToString()] == Constants.C_S_ON)
                {
                    AllowedSegments.Add(((int)EMarketSegment.ADX).ToString()); // ADX
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.ADX).ToString(), "ADX EQ");
                }
                //// Request - 1774
                if (ExchangeAllowed[((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString()] == Constants.C_S_ON)
                {
                    // The broking connector adds both its futures and spot segments but a single
                    // exchange entry, labelled with Constants.C_S_GBOT_FUT.
                    AllowedSegments.Add(((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString()); // GBOT Future
                    AllowedSegments.Add(((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_SPOT).ToString()); // GBOT SPOT
                    AllowedExchanges.Add(((int)CMBOrderExchTypeMappings.GlobalBrokingConnector).ToString(), Constants.C_S_GBOT_FUT);
                }
            }
        }
        /// <summary>
        /// Fill Instrument Types - Request - 91 - Added method to extensibility
        /// </summary>
        private static void FillInstrumentTypes()
        {
            List<string> lstInstrs = null;

            // Built only once. Each exchange is added only when its segment is ON, and
            // AddDictionaryItem never replaces an existing key or adds a null list. lstInstrs starts
            // null and is cleared again before the BSE and MCXSX blocks, which leave it unset when
            // no segment of theirs is ON.
            if (InstrumentTypes == null)
            {
                // The dictionary is created before the count check, so an empty ExchangeAllowed
                // leaves InstrumentTypes empty but non-null, and later calls will not rebuild it
                // until it is set back to null. Like FillAllowedExchangeList, this needs a
                // non-null ExchangeAllowed holding every segment key read below.
                InstrumentTypes = new Dictionary<string, List<string>>();
                if (ExchangeAllowed.Count > 0)
                {
                    // With NSEFO ON the NSE list holds EQUITIES plus five derivative types whether
                    // or not NSECM is ON; with only NSECM ON it holds just EQUITIES.
                    if (ExchangeAllowed[((int)EMarketSegment.NSEFO).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        lstInstrs.Add("FUTIDX");
                        lstInstrs.Add("FUTIVX");
                        lstInstrs.Add("FUTSTK");
                        lstInstrs.Add("OPTIDX");
                        lstInstrs.Add("OPTSTK");
                    }
                    else if (ExchangeAllowed[((int)EMarketSegment.NSECM).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                    }
                    // When neither NSE segment is ON, lstInstrs is still null here and no "NSE"
                    // key is created.
                    AddDictionaryItem(InstrumentTypes, "NSE", lstInstrs);
                    lstInstrs = null;

                    if (ExchangeAllowed[((int)EMarketSegment.BSEFO).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        lstInstrs.Add("FUTIDX");
                        lstInstrs.Add("FUTSTK");
                        lstInstrs.Add("OPTIDX");
                        lstInstrs.Add("OPTSTK");
                    }
                    else if (ExchangeAllowed[((int)EMarketSegment.BSECM).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                    }
                    // lstInstrs is not reset after this call; each block from MCX through NSEL
                    // assigns a new list before adding, so the BSE list cannot leak into them.
                    AddDictionaryItem(InstrumentTypes, "BSE", lstInstrs);

                    if (ExchangeAllowed[((int)EMarketSegment.MCXFO).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        lstInstrs.Add("SPOT");
                        // Config switches are compared with the literal "ON" case-sensitively; any
                        // other value, including "on" or null, leaves the four auction types out.
                        if (ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                        {
                            lstInstrs.Add("AUCBI");
                            lstInstrs.Add("AUCSO");
                            lstInstrs.Add("AUCTBI");
                            lstInstrs.Add("AUCTSO");
                        }
                        AddDictionaryItem(InstrumentTypes, "MCX", lstInstrs);
                    }
                    // NCDEX gets FUTCOM, COMDTY and SPOT regardless of any config switch.
                    if (ExchangeAllowed[((int)EMarketSegment.NCDEXFO).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        lstInstrs.Add("COMDTY");
                        lstInstrs.Add("SPOT");
                        AddDictionaryItem(InstrumentTypes, "NCDEX", lstInstrs);
                    }
                    // NSEL always has SPTCOM and COM; with the integrated manager switch "ON" it
                    // also gets FUTCOM and the four auction types, seven items in all.
                    if (ExchangeAllowed[((int)EMarketSegment.NSELTD).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("SPTCOM");
                        lstInstrs.Add("COM");
                        if (ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                        {
                            lstInstrs.Add("FUTCOM");
                            lstInstrs.Add("AUCBI");
                            lstInstrs.Add("AUCSO");
                            lstInstrs.Add("AUCTBI");
                            lstInstrs.Add("AUCTSO");
                        }
                        AddDictionaryItem(InstrumentTypes, "NSEL", lstInstrs);
                    }
                    // Reset so the MCXSX block does not reuse a list left by NCDEX or NSEL: if no
                    // MCXSX segment is ON, lstInstrs stays null and no "MCXSX" key is added.
                    lstInstrs = null;
                    // Trace with MCXSXFO and MCXSXCD ON, MCXSX_FUTINT_ACTIVE "ON" and
                    // MCXSX_OPTCUR_ACTIVE "OFF": EQUITIES, FUTCUR, FUTINT, FUTIRF, CUR, FUTIDX,
                    // FUTSTK, OPTIDX, OPTSTK. The currency types sit between EQUITIES and the
                    // equity derivatives, and only when MCXSXCD is also ON.
                    if (ExchangeAllowed[((int)EMarketSegment.MCXSXFO).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        if (ExchangeAllowed[((int)EMarketSegment.MCXSXCD).ToString()] == Constants.C_S_ON)
                        {
                            lstInstrs.Add("FUTCUR");
                            if (ConfigManager.MCXSX_FUTINT_ACTIVE == "ON")
                            {
                                lstInstrs.Add("FUTINT");
                            }
                            lstInstrs.Add("FUTIRF");
                            if (ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON")
                                lstInstrs.Add("OPTCUR");
                            lstInstrs.Add("CUR");
                        }
                        lstInstrs.Add("FUTIDX");
                        lstInstrs.Add("FUTSTK");
                        lstInstrs.Add("OPTIDX");
                        lstInstrs.Add("OPTSTK");
                    }
                    else if (ExchangeAllowed[((int)EMarketSegment.MCXSXCM).ToString()] == Constants.C_S_ON)
                    {
                        // MCXSXCM without FO gives EQUITIES plus, when MCXSXCD is ON, the same
                        // currency types as in the FO branch.
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        if (ExchangeAllowed[((int)EMarketSegment.MCXSXCD).ToString()] == Constants.C_S_ON)
                        {
                            lstInstrs.Add("FUTCUR");
                            if (ConfigManager.MCXSX_FUTINT_ACTIVE == "ON")
                            {
                                lstInstrs.Add("FUTINT");
                            }
                            lstInstrs.Add("FUTIRF");
                            if (ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON")
                                lstInstrs.Add("OPTCUR");
                            lstInstrs.Add("CUR");
                        }
                    }
                    else if (ExchangeAllowed[((int)EMarketSegment.MCXSXCD).ToString()] == Constants.C_S_ON)
                    {
                        // Only the next statement is governed by this if. In this branch FO and CM
                        // are not ON, and in maps built by FillLoginExchangeAllowedDictionary
                        // their values are then C_S_OFF, so the list is created; the Adds below
                        // run either way.
                        if(ExchangeAllowed[((int)EMarketSegment.MCXSXFO).ToString()]==Constants.C_S_OFF && ExchangeAllowed[((int)EMarketSegment.MCXSXCM).ToString()] == Constants.C_S_OFF)
                        lstInstrs = new List<string>();

                        // Currency-only MCXSX: FUTCUR, FUTIRF and CUR, with FUTINT and OPTCUR
                        // inserted when their config switches are "ON".
                        lstInstrs.Add("FUTCUR");
                        if (ConfigManager.MCXSX_FUTINT_ACTIVE == "ON")
                        {
                            lstInstrs.Add("FUTINT");
                        }
                        lstInstrs.Add("FUTIRF");
                        if (ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON")
                            lstInstrs.Add("OPTCUR");
                        lstInstrs.Add("CUR");
                    }
                    // One "MCXSX" key covers all three segments; it is skipped when lstInstrs is
                    // still null from the reset above.
                    AddDictionaryItem(InstrumentTypes, "MCXSX", lstInstrs);

                    // NSE currency derivatives get nine types, including INDEX and three
                    // UND-prefixed types, under the "NSECDS" name that AllowedExchangeList also
                    // uses.
                    if (ExchangeAllowed[((int)EMarketSegment.CDS).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCUR");
                        lstInstrs.Add("FUTIRD");
                        lstInstrs.Add("FUTIRT");
                        lstInstrs.Add("FUTIRC");
                        lstInstrs.Add("OPTCUR");
                        lstInstrs.Add("INDEX");
                        lstInstrs.Add("UNDCUR");
                        lstInstrs.Add("UNDIRD");
                        lstInstrs.Add("UNDIRT");
                        AddDictionaryItem(InstrumentTypes, "NSECDS", lstInstrs);
                    }
                    // BSE_CDS is keyed "BSECDS" with five types; compared with the NSE list it has
                    // no FUTIRC, INDEX or UND types and adds CUR.
                    if (ExchangeAllowed[((int)EMarketSegment.BSE_CDS).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCUR");
                        lstInstrs.Add("FUTIRD");
                        lstInstrs.Add("FUTIRT");
                        lstInstrs.Add("OPTCUR");
                        lstInstrs.Add("CUR"); // Request-531 
                        AddDictionaryItem(InstrumentTypes, "BSECDS", lstInstrs);
                    }

                    if (ExchangeAllowed[((int)EMarketSegment.NMCECOMDTY).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        AddDictionaryItem(InstrumentTypes, "NMCE", lstInstrs);
                    }

                    if (ExchangeAllowed[((int)EMarketSegment.DSEEQ).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        AddDictionaryItem(InstrumentTypes, "DSE", lstInstrs);
                    }

                    if (ExchangeAllowed[((int)EMarketSegment.BFX).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        lstInstrs.Add("OPTCOM");
                        lstInstrs.Add("SPOT");
                        lstInstrs.Add("FUTCUR");
                        lstInstrs.Add("OPTCUR");
                        lstInstrs.Add("FUTIDX");
                        lstInstrs.Add("OPTIDX");
                        AddDictionaryItem(InstrumentTypes, "BFX", lstInstrs);
                    }

                    if (ExchangeAllowed[((int)EMarketSegment.DGCX).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        // DGCX_CINNOBAR "ON" adds FUTCUR after FUTCOM and FUTIDX at the end; with
                        // any other value the list is FUTCOM, OPTCOM, OPTCUR, SPOT.
                        if (ConfigManager.DGCX_CINNOBAR == "ON")
                            lstInstrs.Add("FUTCUR");
                        lstInstrs.Add("OPTCOM");
                        lstInstrs.Add("OPTCUR");
                        lstInstrs.Add("SPOT");
                        if (ConfigManager.DGCX_CINNOBAR == "ON")
                            lstInstrs.Add("FUTIDX");
                        AddDictionaryItem(InstrumentTypes, "DGCX", lstInstrs);
                    }
                    
                    if (ExchangeAllowed[((int)EMarketSegment.UCX).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("FUTCOM");
                        lstInstrs.Add("OPTCOM");
                        lstInstrs.Add("SPOT");
                        AddDictionaryItem(InstrumentTypes, "UCX", lstInstrs);
                    }

                    // NSE-OTS, DFM and ADX each get only EQUITIES, keyed by the same display names
                    // that AllowedExchangeList uses.
                    if (ExchangeAllowed[((int)EMarketSegment.NSE_OTS).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        AddDictionaryItem(InstrumentTypes, "NSE-OTS", lstInstrs);
                    }


                    if (ExchangeAllowed[((int)EMarketSegment.DFM).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        AddDictionaryItem(InstrumentTypes, "DFM", lstInstrs);
                    }

                    if (ExchangeAllowed[((int)EMarketSegment.ADX).ToString()] == Constants.C_S_ON)
                    {
                        lstInstrs = new List<string>();
                        lstInstrs.Add("EQUITIES");
                        AddDictionaryItem(InstrumentTypes, "ADX", lstInstrs);
                    }
                    //// Request - 1774
                    if (ExchangeAllowed[((int)EMarketSegment.GLOBAL_BROKING_CONNECTOR_FUTURES).ToString()] == Constants.C_S_ON)
                    {
                        // Keyed by Constants.C_S_GBOT_EXCHANGE_TEXT, matching the entry
                        // FillAllowedExchangeList adds for the broking connector.
                        lstInstrs = new List<string>();
                        lstInstrs.Add("COMCFD");
                        lstInstrs.Add("CURCFD");
                        lstInstrs.Add("FUTCOM");
                        lstInstrs.Add("FUTCUR");
                        lstInstrs.Add("COM");
                        AddDictionaryItem(InstrumentTypes, Constants.C_S_GBOT_EXCHANGE_TEXT, lstInstrs);
                    }
                }
            }
        }

        /// <summary>
        /// Fill ExchangeMaster Dictionary with Exchanges Based on SPOT and Derivatives buckets
        /// </summary>
        public static void FillExchangeMaster()
        {
            // Public entry point for the exchange tables. ExchangeMaster is built only while null,
            // from the '$'-separated codes in LoginAllowedVal; the three builders called at the
            // end read ExchangeAllowed instead, so both LoginAllowedVal and the "EA" map must be
            // set first. A null LoginAllowedVal throws at the Length check when ExchangeMaster is
            // null, and nothing here catches it.
            List<string> lstSPOTExch = new List<string>();
            List<string> lstDERVExch = new List<string>();
            if (ExchangeMaster == null)
            {
                // An empty LoginAllowedVal skips the checks but still stores two empty buckets, so
                // ExchangeMaster is not left null once this block completes.
                if (LoginAllowedVal.Length > 0)
                {
                    // Codes are matched as whole '$'-separated tokens: "X$Y" splits into X and Y,
                    // and empty tokens from a leading, trailing or doubled '$' match nothing.
                    List<string> lstLoginAllowedVal = LoginAllowedVal.Split(cRecordDelimeter).ToList();
                    // Cash codes go to SPOT and derivative codes to DERIVATIVES, so an exchange
                    // such as NSE can appear in both buckets; within one bucket
                    // CategorizeExchanges keeps a single entry.
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEEQ).ToString()))
                        CategorizeExchanges(lstSPOTExch, "NSE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEFO).ToString()))
                        CategorizeExchanges(lstDERVExch, "NSE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSEEQ).ToString()))
                        CategorizeExchanges(lstSPOTExch, "BSE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSEFO).ToString()))
                        CategorizeExchanges(lstDERVExch, "BSE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCX).ToString()))
                        CategorizeExchanges(lstDERVExch, "MCX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NCDEX).ToString()))
                        CategorizeExchanges(lstDERVExch, "NCDEX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSEL).ToString()))
                        CategorizeExchanges(lstDERVExch, "NSEL");
                    // MCXSX lands in DERIVATIVES from either its currency or its FO code, and in
                    // SPOT from its EQ code.
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSX).ToString()))
                        CategorizeExchanges(lstDERVExch, "MCXSX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString()))
                        CategorizeExchanges(lstSPOTExch, "MCXSX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.MCXSXFO).ToString()))
                        CategorizeExchanges(lstDERVExch, "MCXSX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NMCE).ToString()))
                        CategorizeExchanges(lstDERVExch, "NMCE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DSE).ToString()))
                        CategorizeExchanges(lstSPOTExch, "DSE");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSECDS).ToString()))
                        CategorizeExchanges(lstDERVExch, "NSECDS");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BSECDS).ToString()))
                        CategorizeExchanges(lstDERVExch, "BSECDS");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.UCX).ToString()))
                        CategorizeExchanges(lstDERVExch, "UCX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DGCX).ToString()))
                        CategorizeExchanges(lstDERVExch, "DGCX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.BFX).ToString()))
                        CategorizeExchanges(lstDERVExch, "BFX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.NSE_OTS).ToString()))
                        CategorizeExchanges(lstSPOTExch, "NSE-OTS");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.DFM).ToString()))
                        CategorizeExchanges(lstSPOTExch, "DFM");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.ADX).ToString()))
                        CategorizeExchanges(lstSPOTExch, "ADX");
                    if (lstLoginAllowedVal.Contains(((int)CMBOrderExchTypeMappings.GlobalBrokingConnector).ToString()))
                        CategorizeExchanges(lstDERVExch, Constants.C_S_GBOT_EXCHANGE_TEXT);
                }
                // Each bucket is sorted on its own with the default string comparer once all codes
                // are checked.
                lstSPOTExch = lstSPOTExch.OrderBy(a => a).ToList();
                lstDERVExch = lstDERVExch.OrderBy(a => a).ToList();
                // The keys "SPOT" and "DERIVATIVES" are the same suffixes FillInstrumentMaster
                // uses in its "exchange|bucket" keys, such as "NSE|SPOT".
                ExchangeMaster = new Dictionary<string, List<string>>();
                ExchangeMaster.Add("SPOT", lstSPOTExch);
                ExchangeMaster.Add("DERIVATIVES", lstDERVExch);
            }
            // These run on every call, even when ExchangeMaster already existed;
            // FillAllowedExchangeList and FillInstrumentTypes guard their own one-time build,
            // while FillAllowedSegments is rebuilt each time.
            FillAllowedExchangeList();
            FillInstrumentTypes();
        }
        /// <summary>
        /// Fill Exchange
        /// </summary>
        /// <returns></returns>
        private static List<string> CategorizeExchanges(List<string> lstExch, string strExchangeName)
        {
            // Adds the name only if the list lacks it, using case-sensitive string equality, and
            // returns the same list instance; callers here ignore the return value.
            if (!lstExch.Contains(strExchangeName))
                lstExch.Add(strExchangeName);
            return lstExch;
        }
        /// <summary>
        /// Request - 91 - Extensibility method to add additional instrument types in future
        /// </summary>
        /// <param name="objDic"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Dictionary<string, List<string>> AddDictionaryItem(Dictionary<string, List<string>> objDic, string key, List<string> value)
        {
            // The first value added for a key wins. Later adds for the same key are ignored, never
            // merged; a null list is not added.
            if (value != null && !objDic.ContainsKey(key))
                objDic.Add(key, value);
            // Returns the dictionary passed in so calls could be chained; callers here ignore it.
            return objDic;
        }

        /// <summary>
        /// Fill all Dictionaries for OE Window
        /// </summary>
        public static void FillOEDictionaries()
        {
            // Rebuilds every order-entry table on each call. None of the seven methods wraps its
            // own body in a try, so a failure stops the remaining steps and leaves earlier tables
            // already replaced. FillInstrumentMaster needs LoginAllowed with the MCXSXFO key,
            // FillCRPDictionary a non-null CRPAllowedString, and FillMarketProtPercDictionary a
            // non-null strMarketProtectionPercentage.
            FillInstrumentMaster();
            FillOrderTypeMaster();
            // Must run before FillProductMaster: the product-type helpers look up each segment's
            // CRP value in CRPAllowedDictionary, and without this rebuild they would read stale
            // values, or 0 where a segment is absent.
            FillCRPDictionary();
            FillProductMaster();
            FillValidityMaster();
            FillFillTypeMaster();
            FillMarketProtPercDictionary();
        }

        /// <summary>
        /// Filling the Order Entry Dictionaries (Exchange - Instrument) allowed list
        /// </summary>
        private static void FillInstrumentMaster()
        {
            // These instrument lists are fixed per exchange and bucket and do not depend on which
            // exchanges the user may trade; only config switches and the LoginAllowed MCXSXFO flag
            // change their contents. Keys have the form "EXCHANGE|BUCKET", and each list is a
            // '$'-separated literal split into items.
            InstrumentMaster = new Dictionary<string, List<string>>();
            string strDervInstrArray = string.Empty;
            string strMCXInstrArray = string.Empty;
            string strMCXSXInstrArray = string.Empty;
            // With INTEGRATED_MANAGER_B2 "ON" the string becomes
            // "FUTCOM$AUCBI$AUCSO$AUCTBI$AUCTSO", five items for the MCX derivatives key;
            // otherwise that key holds FUTCOM alone.
            strDervInstrArray = "FUTCOM";
            if (ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                strDervInstrArray += "$AUCBI$AUCSO$AUCTBI$AUCTSO";
            // strMCXInstrArray becomes the MCXSX|DERIVATIVES list and strMCXSXInstrArray the
            // NSEL|DERIVATIVES list. Trace with FUTINT "OFF", OPTCUR "ON" and MCXSXFO ON in
            // LoginAllowed: "FUTCUR$FUTIRF$OPTCUR$FUTIDX$FUTSTK$OPTIDX$OPTSTK".
            strMCXInstrArray = "FUTCUR";
            if (ConfigManager.MCXSX_FUTINT_ACTIVE == "ON")
            {
                strMCXInstrArray += "$FUTINT";
            }
            strMCXInstrArray += "$FUTIRF";
            if (ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON")
                strMCXInstrArray += "$OPTCUR";
            // Reads LoginAllowed, not ExchangeAllowed; a null map or one without the MCXSXFO key
            // throws here and aborts FillOEDictionaries.
            if (LoginAllowed[((int)EMarketSegment.MCXSXFO).ToString()] == Constants.C_S_ON)
                strMCXInstrArray += "$FUTIDX$FUTSTK$OPTIDX$OPTSTK";
            strMCXSXInstrArray = "SPTCOM";
            if (ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                strMCXSXInstrArray += "$AUCBI$AUCSO$AUCTBI$AUCTSO";
            
            // Splitting a single token yields a one-item list. Because the dictionary is recreated
            // at the top, these Adds never meet an existing key on a repeat call.
            InstrumentMaster.Add("NSE|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList()); //Request - 208 - PreOpen moved to EQUITIES to make it uniform, since Spot was having EQUITIES but instrument had PREOPEN
            InstrumentMaster.Add("NSE|DERIVATIVES", "FUTIDX$FUTIVX$FUTSTK$OPTIDX$OPTSTK".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("BSE|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("BSE|DERIVATIVES", "FUTIDX$FUTSTK$OPTIDX$OPTSTK".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("MCX|DERIVATIVES", strDervInstrArray.Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("NCDEX|DERIVATIVES", "FUTCOM$COMDTY".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("MCXSX|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("MCXSX|DERIVATIVES", strMCXInstrArray.Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("NSEL|DERIVATIVES", strMCXSXInstrArray.Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("NMCE|DERIVATIVES", "FUTCOM".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("DSE|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("NSECDS|DERIVATIVES", "FUTCUR$FUTIRD$FUTIRT$FUTIRC$OPTCUR".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("BSECDS|DERIVATIVES", "FUTCUR$FUTIRD$FUTIRT$OPTCUR".Split(cRecordDelimeter).ToList());
            // DGCX_CINNOBAR "ON" gives five DGCX derivative types, any other value three.
            if (ConfigManager.DGCX_CINNOBAR == "ON")
                InstrumentMaster.Add("DGCX|DERIVATIVES", "FUTCOM$FUTCUR$OPTCOM$OPTCUR$FUTIDX".Split(cRecordDelimeter).ToList());
            else
                InstrumentMaster.Add("DGCX|DERIVATIVES", "FUTCOM$OPTCOM$OPTCUR".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("BFX|DERIVATIVES", "FUTCOM$OPTCOM$FUTCUR$OPTCUR$FUTIDX$OPTIDX".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("UCX|DERIVATIVES", "FUTCOM$OPTCOM".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("NSE-OTS|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("DFM|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            InstrumentMaster.Add("ADX|SPOT", "EQUITIES".Split(cRecordDelimeter).ToList());
            //// Request - 1774
            InstrumentMaster.Add(Constants.C_S_GBOT_EXCHANGE_TEXT + "|DERIVATIVES", "FUTCOM$FUTCUR$COMCFD$CURCFD".Split(cRecordDelimeter).ToList());
        }

        /// <summary>
        /// Fill Product Master Dictionary - Request - DIC-Request-53
        /// </summary>
        private static void FillProductMaster()
        {
            // Five single bits are read out of ProductBitValue into the Product*Bit strings before
            // the table is filled, because ReturnSpotProdType and ReturnDervProdType compare those
            // strings. BitConverter gives the eight bytes in machine byte order and BitArray
            // numbers bits from the low bit of the first byte, so on a little-endian machine ba[i]
            // is bit i of the value: 512 sets ba[9], making ProductMarginBit "True".
            ProductTypeMaster = new Dictionary<string, List<string>>();
            byte[] bytes = BitConverter.GetBytes(ProductBitValue);
            BitArray ba = new BitArray(bytes);
            // All 64 bits are visited but only positions 9, 28, 4, 26 and 17 are kept; each is
            // stored as bool.ToString(), "True" or "False", and readers upper-case it before
            // comparing.
            for (int i = 0; i < ba.Length; i++)
            {
                if (i == 9)
                    ProductMarginBit = ba[i].ToString();
                else if (i == 28)
                    ProductCarryFwdBit = ba[i].ToString();
                else if (i == 4)
                    ProductMTFBit = ba[i].ToString();
                else if (i == 26)
                    ProductPTSTBit = ba[i].ToString();
                else if (i == 17)
                    ProductMPBit = ba[i].ToString();
            }
            // Cash-market exchange types go through ReturnSpotProdType and derivative ones through
            // ReturnDervProdType; each list is computed per exchange type and stored under that
            // type's integer code as text.
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NSEEQ)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.NSEEQ));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NSEFO)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.NSEFO));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.BSEEQ)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.BSEEQ));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.BSEFO)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.BSEFO));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.MCX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.MCX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NCDEX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.NCDEX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.MCXSXEQ)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.MCXSXEQ));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.MCXSX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.MCXSX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.MCXSXFO)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.MCXSXFO));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NSEL)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.NSEL));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NMCE)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.NMCE));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.DSE)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.DSE));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NSECDS)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.NSECDS));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.BSECDS)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.BSECDS));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.UCX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.UCX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.DGCX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.DGCX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.BFX)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.BFX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.NSE_OTS)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.NSE_OTS));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.DFM)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.DFM));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.ADX)).ToString(), ReturnSpotProdType((int)CMBOrderExchTypeMappings.ADX));
            ProductTypeMaster.Add(((int)(CMBOrderExchTypeMappings.GlobalBrokingConnector)).ToString(), ReturnDervProdType((int)CMBOrderExchTypeMappings.GlobalBrokingConnector));
        }

        /// <summary>
        /// Fill CRP Dictionary - Exchange vs CRP Status - To identify whether CRP is applicable to the particular exchange for ProductType
        /// </summary>
        private static void FillCRPDictionary()
        {
            // Parses CRPAllowedString, '$'-separated records each written segment:value, into a
            // string map: "S1:3$S2:5" gives S1→"3" and S2→"5". Only the first two ':' parts are
            // used. A null string throws at Length; a record without ':' or a repeated segment
            // throws too, keeping the entries added so far. An empty string gives an empty map, so
            // every segment then reads as CRP value 0.
            CRPAllowedDictionary = new Dictionary<string, string>();
            if (CRPAllowedString.Length > 0)
            {
                string[] strCRPExchArray = CRPAllowedString.Split(cRecordDelimeter);
                for (int i = 0; i < strCRPExchArray.Count(); i++)
                {
                    string strExchANDCRP = strCRPExchArray[i];
                    string[] strExchCRPArray = strExchANDCRP.Split(':');
                    // Values stay as text here; ReturnSpotProdType and ReturnDervProdType convert
                    // them with Convert.ToInt32 and test single bits.
                    CRPAllowedDictionary.Add(strExchCRPArray[0], strExchCRPArray[1]);
                }
            }
        }

        /// <summary>
        /// Fill Market Protection Dictionary - Exchange vs Percentage
        /// </summary>
        private static void FillMarketProtPercDictionary()
        {
            // Same record format as the CRP string, but both sides become int: "7:5$9:10" gives
            // 7→5 and 9→10. A non-numeric part throws FormatException, a missing ':'
            // IndexOutOfRangeException and a repeated segment ArgumentException, none of them
            // caught; an empty string leaves the map empty.
            MarketProtectionPercentage = new Dictionary<int, int>();
            if (strMarketProtectionPercentage.Length > 0)
            {
                string[] strMktProtArray = strMarketProtectionPercentage.Split(cRecordDelimeter);
                for (int i = 0; i < strMktProtArray.Count(); i++)
                {
                    string strExchANDPerc = strMktProtArray[i];
                    string[] strExchPercArray = strExchANDPerc.Split(':');
                    MarketProtectionPercentage.Add(Convert.ToInt32(strExchPercArray[0]), Convert.ToInt32(strExchPercArray[1]));
                }
            }
        }
        
        /// <summary>
        /// Return Spot Prod Types
        /// </summary>
        /// <param name="iMktSegID"></param>
        /// <returns></returns>
        private static List<string> ReturnSpotProdType(int iMktSegID)
        {
            // Builds the product list for a cash-market exchange type from the segment's CRP
            // value, read as a bit mask: 1 drives margin (and OFS), 2 delivery, 4 the MP type, 8
            // MTF and 64 PTST, most of them also gated by a bit of ProductBitValue or by
            // MarginPlusAllowed. The texts are joined with '$' in a fixed order and split back
            // into a list. No flag set gives a one-item list holding an empty string; an exception
            // returns the empty list created here.
            List<string> lstProdTypes = new List<string>();
            string strProd = string.Empty;
            string strMarg = string.Empty;
            string strCarry = string.Empty;
            string strMTF = string.Empty;
            string strPTST = string.Empty;
            string strMP = string.Empty;
            string strOFS = string.Empty;
            int iMarginBitValue = 1;
            int iCarryFwdBitValue = 2;
            int iMarginPlusBitValue = 4;
            int iPTestBitValue = 8;
            int iMktProtBitValue = 64;
            // Segments absent from CRPAllowedDictionary keep 0, which turns off every flag tested
            // against this value.
            int iCRPOnValue = Constants.C_S_ZERO;
            int iOFSBitOnVal = 1;
            try
            {
                // The lookup key is the id returned by CommonMethods.GetMappedMarketSegmentId for
                // the exchange type, not the exchange-type code itself. A non-numeric value makes
                // Convert.ToInt32 throw, and the catch then returns the empty list.
                if (CRPAllowedDictionary.ContainsKey(CommonMethods.GetMappedMarketSegmentId(iMktSegID).ToString()))
                    iCRPOnValue = Convert.ToInt32(CRPAllowedDictionary[CommonMethods.GetMappedMarketSegmentId(iMktSegID).ToString()].ToString());
                // OFS shares bit 1 with margin, so a CRP value with bit 1 set raises both flags;
                // only NSE_OTS uses the OFS flag below.
                if ((iCRPOnValue & iOFSBitOnVal) == iOFSBitOnVal)
                {
                    strOFS = Constants.C_S_ANSWER_TRUE;
                }
                else
                {
                    strOFS = Constants.C_S_ANSWER_FALSE;
                }
                // DFM and ADX ignore the CRP bits for margin and delivery and read
                // MarginAllowedVal instead, with exactly one of the two flags set: "1" or "3"
                // gives DFM margin, "2" or "3" gives ADX margin, and any other value, null
                // included, gives delivery.
                if (iMktSegID == ((int)CMBOrderExchTypeMappings.DFM))
                {
                    if (MarginAllowedVal == "1" || MarginAllowedVal == "3")
                    {
                        strMarg = Constants.C_S_ANSWER_TRUE;
                        strCarry = Constants.C_S_ANSWER_FALSE;
                    }
                    else
                    {
                        strMarg = Constants.C_S_ANSWER_FALSE;
                        strCarry = Constants.C_S_ANSWER_TRUE;
                    }
                }
                else if (iMktSegID == ((int)CMBOrderExchTypeMappings.ADX))
                {
                    if (MarginAllowedVal == "2" || MarginAllowedVal == "3")
                    {
                        strMarg = Constants.C_S_ANSWER_TRUE;
                        strCarry = Constants.C_S_ANSWER_FALSE;
                    }
                    else
                    {
                        strMarg = Constants.C_S_ANSWER_FALSE;
                        strCarry = Constants.C_S_ANSWER_TRUE;
                    }
                }
                else
                {
                    // Other exchange types: margin needs only bit 1 of the CRP value.
                    if ((iCRPOnValue & iMarginBitValue) == iMarginBitValue)
                    {
                        strMarg = Constants.C_S_ANSWER_TRUE;
                    }
                    else
                        strMarg = Constants.C_S_ANSWER_FALSE;

                    // Delivery needs bit 2 plus ProductMarginBit, bit 9 of ProductBitValue.
                    // FillProductMaster sets that string before calling here, so ToUpper does not
                    // meet null on that path. Example: CRP value 3 with ProductMarginBit "True"
                    // sets both margin and delivery.
                    if ((iCRPOnValue & iCarryFwdBitValue) == iCarryFwdBitValue &&
                       ProductMarginBit.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strCarry = Constants.C_S_ANSWER_TRUE;
                    else
                        strCarry = Constants.C_S_ANSWER_FALSE;
                }
                // The MP type needs bit 4 and an ON entry for the mapped segment in
                // MarginPlusAllowed; ReturnMarginPlusAllowed answers false when that map is null,
                // empty or lacks the segment.
                if ((iCRPOnValue & iMarginPlusBitValue) == iMarginPlusBitValue &&
                ReturnMarginPlusAllowed(CommonMethods.GetMappedMarketSegmentId(iMktSegID).ToString()) == Constants.C_S_ANSWER_TRUE)
                    strMP = Constants.C_S_ANSWER_TRUE;
                else
                    strMP = Constants.C_S_ANSWER_FALSE;

                // Bit 8 pairs with ProductMTFBit, bit 4 of ProductBitValue, to set the MTF flag.
                if ((iCRPOnValue & iPTestBitValue) == iPTestBitValue &&
                    ProductMTFBit.ToUpper() == Constants.C_S_ANSWER_TRUE)
                    strMTF = Constants.C_S_ANSWER_TRUE;
                else
                    strMTF = Constants.C_S_ANSWER_FALSE;

                // Bit 64 pairs with ProductPTSTBit, bit 26 of ProductBitValue, to set the PTST
                // flag.
                if ((iCRPOnValue & iMktProtBitValue) == iMktProtBitValue &&
                    ProductPTSTBit.ToUpper() == Constants.C_S_ANSWER_TRUE)
                    strPTST = Constants.C_S_ANSWER_TRUE;
                else
                    strPTST = Constants.C_S_ANSWER_FALSE;

                // NSE_OTS offers only the OFS type or nothing; the margin, delivery, MTF, PTST and
                // MP flags computed above are not used for it.
                if (iMktSegID == ((int)CMBOrderExchTypeMappings.NSE_OTS))
                {
                    if (strOFS.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = Constants.C_S_PRODUCTTYPE_OFS_TEXT;
                }
                else
                {
                    // The order is fixed: margin, delivery, MTF, PTST, MP. Continuing the example
                    // with margin and delivery set, strProd becomes the margin text, '$', then the
                    // delivery text.
                    if (strMarg.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = Constants.C_S_PRODUCTTYPE_MARGIN_TEXT;
                    if (strCarry.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = strProd + '$' + Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT;
                    if (strMTF.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = strProd + '$' + Constants.C_S_PRODUCTTYPE_MTF_TEXT;
                    if (strPTST.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = strProd + '$' + Constants.C_S_PRODUCTTYPE_PTST_TEXT;
                    if (strMP.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strProd = strProd + '$' + Constants.C_S_PRODUCTTYPE_MP_TEXT;
                }

                // Every append after margin starts with '$', so when margin is off the string
                // begins with one: "$X$Y" becomes "X$Y".
                if (strProd.StartsWith("$"))
                    strProd = strProd.Substring(1);
                // Splitting an empty strProd gives one empty item, so callers see a single blank
                // entry when no product is allowed.
                lstProdTypes = strProd.Split(cRecordDelimeter).ToList();
            }
            catch (Exception)
            {
            }
            return lstProdTypes;
        }
        /// <summary>
        // Return Derv Prod Types
        /// </summary>
        /// <param name="intMarketSegmentID"></param>
        /// <returns></returns>
        private static List<string> ReturnDervProdType(int intMarketSegmentID)
        {
            // Builds the product list for a derivatives exchange type. NSEL uses the margin and
            // delivery texts, every other type the intraday and carry-forward texts. The CRP value
            // is looked up as in ReturnSpotProdType, but here strCarry selects the intraday text
            // and strMarg the delivery text, and ManagerVersion decides which of them reach the
            // list. No flag set gives a single empty item; an exception gives an empty list.
            List<string> lstProdTypes = new List<string>();
            string strProd = string.Empty;
            string strCarry = string.Empty;
            string strMarg = string.Empty;
            string strMTF = string.Empty;
            int iMarginBitValue = 1;
            int iCarryFwdBitValue = 2;
            int iMarginPlusBitValue = 4;
            int iCRPOnValue = Constants.C_S_ZERO;
            string strDelivery = string.Empty;
            string strIntraday = string.Empty;
            try
            {
                // For NSEL strIntraday holds the margin text and strDelivery the delivery text, so
                // its output reuses the cash-market names.
                if (intMarketSegmentID == ((int)CMBOrderExchTypeMappings.NSEL))
                {
                    strIntraday = Constants.C_S_PRODUCTTYPE_MARGIN_TEXT;
                    strDelivery = Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT;
                }
                else
                {
                    strIntraday = Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT;
                    strDelivery = Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT;
                }
                // The key is the mapped segment id, as in the spot method; an absent segment keeps
                // 0 and every flag stays off.
                if (CRPAllowedDictionary.ContainsKey(Convert.ToString(CommonMethods.GetMappedMarketSegmentId(intMarketSegmentID))))
                    iCRPOnValue = Convert.ToInt32(CRPAllowedDictionary[CommonMethods.GetMappedMarketSegmentId(intMarketSegmentID).ToString()]);

                // NSEL: bit 1 alone sets strCarry; bit 2 together with ProductMarginBit sets
                // strMarg.
                if (intMarketSegmentID == ((int)CMBOrderExchTypeMappings.NSEL))
                {
                    if ((iCRPOnValue & iMarginBitValue) == iMarginBitValue)
                        strCarry = Constants.C_S_ANSWER_TRUE;
                    else strCarry = Constants.C_S_ANSWER_FALSE;
                    if ((iCRPOnValue & iCarryFwdBitValue) == iCarryFwdBitValue
                            && ProductMarginBit.ToUpper() == Constants.C_S_ANSWER_TRUE)
                        strMarg = Constants.C_S_ANSWER_TRUE;
                    else strMarg = Constants.C_S_ANSWER_FALSE;
                }
                else
                {
                    // UCX, DGCX and BFX skip the intraday check, so strCarry keeps its initial
                    // string.Empty and is never set from the CRP bits. Other types need bit 1 and
                    // ProductCarryFwdBit, bit 28 of ProductBitValue.
                    switch (intMarketSegmentID)
                    {
                        case (int)CMBOrderExchTypeMappings.UCX:
                        case (int)CMBOrderExchTypeMappings.DGCX:
                        case (int)CMBOrderExchTypeMappings.BFX:
                            break;//Intraday Public Message DGCXUCX:KF0061:DGCX And UCX Do Not Have Intraday Orders Hence They Are Being Excluded.
                        default:
                            if ((iCRPOnValue & iMarginBitValue) == iMarginBitValue
                            && ProductCarryFwdBit.ToUpper() == Constants.C_S_ANSWER_TRUE)
                                strCarry = Constants.C_S_ANSWER_TRUE;
                            else strCarry = Constants.C_S_ANSWER_FALSE;
                            break;
                    }
                    // For every non-NSEL type bit 2 alone sets strMarg, which later selects the
                    // carry-forward text.
                    if ((iCRPOnValue & iCarryFwdBitValue) == iCarryFwdBitValue) strMarg = Constants.C_S_ANSWER_TRUE;
                    else strMarg = Constants.C_S_ANSWER_FALSE;
                }//To avoid not trying to show intraday to DGCX and UCX.

                // The MP flag is likewise skipped for UCX, DGCX and BFX; for other types it needs
                // bit 4 and an ON MarginPlusAllowed entry for the mapped segment.
                switch (intMarketSegmentID)
                {
                    case (int)CMBOrderExchTypeMappings.UCX:
                    case (int)CMBOrderExchTypeMappings.DGCX:
                    case (int)CMBOrderExchTypeMappings.BFX:
                        break;
                    default:
                        if ((iCRPOnValue & iMarginPlusBitValue) == iMarginPlusBitValue &&
                            ReturnMarginPlusAllowed(CommonMethods.GetMappedMarketSegmentId(intMarketSegmentID).ToString()) == Constants.C_S_ANSWER_TRUE)
                            strMTF = Constants.C_S_ANSWER_TRUE;
                        else strMTF = Constants.C_S_ANSWER_FALSE;
                        break;
                }

                if (ManagerVersion == "9.1.0.5+" ||
                    ConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(ManagerVersion))
                {
                    // Example for NSEFO with CRP value 3, ProductCarryFwdBit "True" and no MP: the
                    // delivery text first, then '$' and the intraday text, giving carry-forward
                    // and intraday. Delivery is appended without '$', so when it is absent the
                    // string starts with '$' and is trimmed below.
                    if (strMarg.ToUpper() == Constants.C_S_ANSWER_TRUE) strProd += strDelivery; //To support backward compacitbility for Derv;
                    if (strCarry.ToUpper() == Constants.C_S_ANSWER_TRUE) strProd = strProd + '$' + strIntraday;
                    if (strMTF.ToUpper() == Constants.C_S_ANSWER_TRUE) strProd = strProd + '$' + Constants.C_S_PRODUCTTYPE_MP_TEXT;
                }
                else
                {
                    // The same example on any other manager version yields only the intraday text;
                    // if strCarry is not the true answer, strProd stays empty.
                    if (strCarry.ToUpper() == Constants.C_S_ANSWER_TRUE) strProd = strIntraday;
                }

                if (strProd.StartsWith("$"))
                    strProd = strProd.Substring(1);
                // An empty strProd splits into one empty item, matching the spot method.
                lstProdTypes = strProd.Split(cRecordDelimeter).ToList();
            }
            catch (Exception)
            {
            }
            return lstProdTypes;
        }
        /// <summary>
        /// Returns Margin Plus 
        /// </summary>
        /// <param name="strMktSegId"></param>
        /// <returns></returns>
        private static string ReturnMarginPlusAllowed(string strMktSegId)
        {
            // Answers with the string constants rather than a bool. A null or empty
            // MarginPlusAllowed means false; a segment id that is not a key throws
            // KeyNotFoundException, which the catch also turns into false.
            try
            {
                if (MarginPlusAllowed != null && MarginPlusAllowed.Keys.Count > 0)
                {
                    if (MarginPlusAllowed[strMktSegId] == Constants.C_S_ON)
                        return Constants.C_S_ANSWER_TRUE;
                    else
                        return Constants.C_S_ANSWER_FALSE;
                }
                else
                    return Constants.C_S_ANSWER_FALSE;
            }
            catch (Exception)
            {
                return Constants.C_S_ANSWER_FALSE;
            }
            
        }

        /// <summary>
        /// Fill Order Type based on allowed List in login response
        /// </summary>
        private static void FillOrderTypeMaster()
        {
            // Order types are a fixed table per exchange-type code, not filtered by what the user
            // may trade, and rebuilt on each call. NSEEQ is the only type offered CA. DFM and ADX
            // use "RL MKT" and "SL MKT", whose spaces survive because only '$' splits, so ADX gets
            // four items.
            OrderTypeMaster = new Dictionary<string, List<string>>();
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NSEEQ).ToString(), "RL$SL$CA".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NSEFO).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.BSEEQ).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.BSEFO).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.MCX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NCDEX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.MCXSX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.MCXSXFO).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NSEL).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NMCE).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.DSE).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NSECDS).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.BSECDS).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.UCX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.DGCX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.BFX).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.NSE_OTS).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.DFM).ToString(), "RL$RL MKT".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.ADX).ToString(), "RL$RL MKT$SL$SL MKT".Split(cRecordDelimeter).ToList());
            OrderTypeMaster.Add(((int)CMBOrderExchTypeMappings.GlobalBrokingConnector).ToString(), "RL$SL".Split(cRecordDelimeter).ToList());
        }

        /// <summary>
        /// Fill Validity Master dictionary
        /// </summary>
        private static void FillValidityMaster()
        {
            // Validity lists are fixed per exchange-type code, and BSEEQ has its own four codes
            // instead of DAY. DGCX tests DGCX_CINNOBAR against "OFF" while the instrument tables
            // test "ON", so a value that is neither gets the list with GTT here but the shorter
            // DGCX instrument lists there.
            ValidityMaster = new Dictionary<string, List<string>>();
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NSEEQ).ToString(), "DAY$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NSEFO).ToString(), "DAY$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.BSEEQ).ToString(), "EOSESS$EOTODY$EOSTLM$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.BSEFO).ToString(), "DAY$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.MCX).ToString(), "DAY$IOC$GTD$GTC$EOS".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NCDEX).ToString(), "DAY$IOC$GTD$GTC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.MCXSXEQ).ToString(), "DAY$EOS$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.MCXSX).ToString(), "DAY$IOC$GTD$GTC$EOS".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.MCXSXFO).ToString(), "DAY$EOS$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NSEL).ToString(), "DAY$IOC$EOS$FillOrKill".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NMCE).ToString(), "DAY$GTD$GTC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.DSE).ToString(), "DAY$EOS$IOC$GTD$GTC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NSECDS).ToString(), "DAY$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.BSECDS).ToString(), "DAY$IOC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.UCX).ToString(), "DAY$IOC$GTD$GTC".Split(cRecordDelimeter).ToList());
            if (ConfigManager.DGCX_CINNOBAR == "OFF")
                ValidityMaster.Add(((int)CMBOrderExchTypeMappings.DGCX).ToString(), "DAY$IOC$FOK$GTD$GTC".Split(cRecordDelimeter).ToList());
            else
                ValidityMaster.Add(((int)CMBOrderExchTypeMappings.DGCX).ToString(), "DAY$IOC$FOK$GTD$GTC$GTT".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.BFX).ToString(), "DAY$IOC$GTD$GTC".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.NSE_OTS).ToString(), "DAY".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.DFM).ToString(), "DAY$GTC$GTW$GTM$GTD".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.ADX).ToString(), "DAY$GTC$GTW$GTM$GTD$GTT".Split(cRecordDelimeter).ToList());
            ValidityMaster.Add(((int)CMBOrderExchTypeMappings.GlobalBrokingConnector).ToString(), "DAY$IOC$EOS$FillOrKill".Split(cRecordDelimeter).ToList());
        }

        /// <summary>
        /// Fill Fill Type Master dictionary
        /// </summary>
        private static void FillFillTypeMaster()
        {
            // Only DFM and ADX get fill types, so lookups for any other exchange-type code must
            // allow for an absent key. Each list starts with a "Select" entry followed by the fill
            // codes.
            FillTypeMaster = new Dictionary<string, List<string>>();
            FillTypeMaster.Add(((int)CMBOrderExchTypeMappings.DFM).ToString(), "Select$FAK$FOK".Split(cRecordDelimeter).ToList());
            FillTypeMaster.Add(((int)CMBOrderExchTypeMappings.ADX).ToString(), "Select$AT BEST$AON$FAK".Split(cRecordDelimeter).ToList());
        }
        #endregion
    }
}
