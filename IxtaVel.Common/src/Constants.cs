/*
 * Holds the shared vocabulary of the client: numeric and text protocol tag keys, message codes,
 * login and order status codes, market segment ids and their bit-mask forms, display strings,
 * format strings, menu and page ids, and settings keys. Nothing here runs logic; other code reads
 * these values to build or parse messages, pick branches and label screens. Most members are
 * const, so their values are copied into each consuming assembly at build time and a change takes
 * effect only after those callers are rebuilt. A few are static fields set when the class is first
 * used: four strings built from ConfigManager, the product-type texts and four arrays of message
 * codes. Many numbers repeat across groups, so a value only has meaning together with the group or
 * field it is used in.
 */
using System;
using System.Text;

namespace IxtaVel.Common
{
    /// <summary>
    /// Static, so it cannot be instantiated and every member is reached as Constants.Name. Static
    /// field initializers run in textual order when the type is first used, so the readonly and
    /// mutable static members near the end get their values at that moment, while the const members
    /// exist only as compile-time values and never touch that initialization.
    /// </summary>
    public static class Constants
    {
        #region Trading Protocol Tags
        /// <summary>
        /// Values for the operation-type tag (C_V_TAG_OPERATIONTYPE 230 and its text twin
        /// C_S_TAG_OPERATIONTYPE "230"). The numbers 1 and 2 are reused in many other groups here,
        /// so they read as subscribe and unsubscribe only when they arrive under that tag.
        /// </summary>
        public const int C_V_TAG_OPERATIONTYPE_SUBSCRIBE = 1;
        public const int C_V_TAG_OPERATIONTYPE_UNSUBSCRIBE = 2;
        /// <summary>
        /// Integer message codes. Several have text twins in the String Message Codes region with
        /// the same digits, for example C_V_MSGCODES_BESTFIVE_REQUEST 127 and
        /// C_S_MSGCODE_BESTFIVE_REQUEST "127", or 102 and C_S_MSGCODE_SOCKETLOGONRESPONSE "102".
        /// Since 127.ToString() yields "127", code can move between the two forms, and changing one
        /// number without its twin breaks that match.
        /// </summary>
        public const int C_V_MSGCODES_LOGINREQUEST = 101;
        public const int C_V_MSGCODES_LOGONRESPONSE = 102;
        /// <summary>
        /// 105 and 107 are the response and end-response codes of one download by name; 132 and 136
        /// further down are end responses for two other downloads.
        /// </summary>
        public const int C_V_MSGCODES_ORDERSDOWNLOAD_RESPONSE = 105;
        public const int C_V_MSGCODES_ORDERSTRADESDOWNLOAD_ENDRESPONSE = 107;
        /// <summary>
        /// Codes in this group are not listed in value order (257 sits before 117, and 1002 before
        /// 164), so a range test such as code &gt;= 100 &amp;&amp; code &lt; 200 does not select a
        /// meaningful subset; compare against the named constant instead.
        /// </summary>
        public const int C_V_MSGCODES_FORCE_LOGOFF_REQUEST = 257;
        public const int C_V_MSGCODES_SCRIPPROFILEUPDATE_REQUEST = 117;
        /// <summary>
        /// 127 and 128 are a request and its response one apart; the text codes 157/158 and 159/160
        /// further down follow the same one-apart pattern, and 158 and 160 also appear here as
        /// ints.
        /// </summary>
        public const int C_V_MSGCODES_BESTFIVE_REQUEST = 127;
        public const int C_V_MSGCODES_BESTFIVE_RESPONSE = 128;
        public const int C_V_MSGCODES_MULTIPLE_TOUCHLINE_REQUEST = 206;
        public const int C_V_MSGCODES_MARKETWATCH_RESPONSE = 209;
        public const int C_V_MSGCODES_SNAPSHOT_RESPONSE = 215;
        public const int C_V_MSGCODES_INDEXINFO = 222;
        public const int C_V_MSGCODES_SCRIPDOWNLOADENDRESPONSE = 132;
        public const int C_V_MSGCODES_SCRIPPROFILEDOWNLOADENDRESPONSE = 136;
        public const int C_V_MSGCODES_EXPL_DOWNLOADRESPONSE = 145;
        public const int C_V_MSGCODES_TOPGAINERSLOSERSRESPONSE = 158;
        public const int C_V_MSGCODES_MOSTACTIVESECURITIESRESPONSE = 160;
        /// <summary>
        /// 1002 is also the text code C_S_MSGCODE_INDEX_SUBSCRIPTION_REQUEST, and 222 just above
        /// matches C_S_MSGCODE_INDEX_SUBSCRIPTION_RESPONSE "222", so the int and text forms of this
        /// pair must change together.
        /// </summary>
        public const int C_V_MSGCODES_INDEXSUBSCRIPTION = 1002;
        public const int C_V_MSGCODES_PARTICIPANTID = 164;
        public const int C_V_MSGCODES_SORLOGDEPTH = 259;
        public const int C_V_MSGCODE_FORCELOGIN = 261;
        /// <summary>
        /// 513 also appears as C_V_TAG_LEGINDICATOR in the login tags. One is read as a message
        /// code and the other as a tag key, so the number is unambiguous only once it is known
        /// which field carries it.
        /// </summary>
        public const int C_V_MSGCODES_RENAMEPROFILE = 513;

        /// <summary>
        /// Tag key 514; C_V_TAG_ODINCATEGORY_WEBINSTITUTIONAL (5) near the end of the class is a
        /// value that goes with this key by name.
        /// </summary>
        public const int C_V_TAG_ODINCATEGORY = 514;

        public const int C_V_MSGCODES_SAVEPROFILESEQUENCE = 500;
        
        /// <summary>
        /// Message codes 201 and 112 go with the token keys C_V_TAG_SSO_TOKEN (504) and
        /// C_V_TAG_SSO_ENABLED_FLAG (5054) in the login tags; 5054 is also
        /// C_V_MORE_INDICES_DETAILS, so the message code decides which of the two a 5054 key means.
        /// </summary>
        public const int C_V_MSGCODE_LOGON_REQUEST_BYTOKEN = 201;
        public const int C_V_MSGCODES_SSO_TOKEN_NOT_FOUND = 112;
        #endregion

        #region Trading Protocol Tags with P for tag openration
        /// <summary>
        /// Tag keys are integers used as field identifiers; most keys here have a text twin in the
        /// String Protocol Tags region with the same digits, such as C_V_TAG_LTP 8 and C_S_TAG_LTP
        /// "8". The negative key -106 lies outside the positive numbering of the rest of the group;
        /// C_V_TAG_PTN (-110) is the only other negative key.
        /// </summary>
        public const int C_V_TAG_EXCHANGE_NAME = -106;
        /// <summary>
        /// Key 1 has the same number as C_V_TAG_OPERATIONTYPE_SUBSCRIBE, C_V_NSE_CASH and
        /// C_V_ORDER_REGULARLOT; as a tag key it names a field, as the others it is a field value,
        /// so the number 1 is read differently depending on whether it sits in the key or the value
        /// position.
        /// </summary>
        public const int C_V_TAG_MKTSEGID = 1;
        public const int C_V_TAG_BUYQTY = 2;
        public const int C_V_TAG_BUYPRICE = 3;
        public const int C_V_TAG_SESSIONID = 4;
        public const int C_V_TAG_SELLQTY = 5;
        public const int C_V_TAG_SELLPRICE = 6;
        public const int C_V_TAG_SCRIPTOKEN = 7;
        public const int C_V_TAG_LTP = 8;
        public const int C_V_TAG_LTQ = 9;
        public const int C_V_TAG_CLIENTORDERNO = 10;
        public const int C_V_TAG_BUYORSELL = 11;
        public const int C_V_TAG_ORIGQTY = 12;
        public const int C_V_TAG_DISCLOSEDQTY = 13;
        public const int C_V_TAG_ORDPRICE = 14;
        /// <summary>
        /// Key 1111 is out of sequence with the keys around it (14 and 15); in this region the
        /// listing order does not follow key value.
        /// </summary>
        public const int C_V_TAG_SCRIPDESC = 1111;
        public const int C_V_TAG_TRIGPRICE = 15;
        public const int C_V_TAG_VALIDITY = 16;
        /// <summary>
        /// Key 18 has the text twin C_S_TAG_ORDEXCHORDERNO "18"; C_V_TAG_ORDEXCHORDERNO_OLD further
        /// down is the separate text "181", not 18.
        /// </summary>
        public const int C_V_TAG_ORDEXCHORDERNO = 18;
        public const int C_V_TAG_ORDERRORSTRING = 19;
        public const int C_V_TAG_ORDSTATUS = 20;
        public const int C_V_TAG_ORDGTD = 21;
        public const int C_V_TAG_ORDREQUEST_TYPE = 22;
        public const int C_V_TAG_ORDRESPONSE_TYPE = 23;
        public const int C_V_TAG_TRADENO = 25;
        public const int C_V_TAG_INDEXTYPE = 26;
        public const int C_V_TAG_INDEXVALUE = 27;
        public const int C_V_TAG_GATEWAYORDERNO = 28;
        public const int C_V_TAG_INSTRUMENTNAME = 29;
        public const int C_V_TAG_SYMBOL = 31;
        public const int C_V_TAG_SERIES = 32;
        public const int C_V_TAG_EXPIRYDATE = 33;
        public const int C_V_TAG_STRIKEPRICE = 34;
        public const int C_V_TAG_OPTIONTYPE = 35;
        public const int C_V_TAG_BEST5NOOFORDERS = 37;
        public const int C_V_TAG_NEWS_COL = 40;
        public const int C_V_TAG_CLOSING_INDEX_VALUE = 41;
        public const int C_V_TAG_INSTRUMENTID = 43;
        public const int C_V_TAG_EXPL_EXTYPE = 46;
        public const int C_V_TAG_MARKETLOT = 47;
        public const int C_V_TAG_PRICETICK = 48;
        public const int C_V_TAG_CONNECTION_TYPE = 51;
        public const int C_V_TAG_NETCHANGEFROMPREVCLOSE = 54;
        public const int C_V_TAG_USERMARKS = 55;

        public const int C_V_TAG_CLIENTID = 59;
        public const int C_V_TAG_PARTICIPANTID = 60;
        public const int C_V_TAG_MSGVERSION = 63;
        /// <summary>
        /// Keys 63 to 68 run consecutively: version 63, message code 64, length 65, time 66, user
        /// id 67, password 68 by name. Their text forms C_S_TAG_MSGVERSION "63" through C_S_TAG_PWD
        /// "68" must stay equal digit for digit.
        /// </summary>
        public const int C_V_TAG_MSGCODE = 64;
        public const int C_V_TAG_MSGLENGTH = 65;
        public const int C_V_TAG_MSGTIME = 66;
        public const int C_V_TAG_USERID = 67;
        public const int C_V_TAG_PWD = 68;
        public const int C_V_TAG_NEWPWD = 69;
        public const int C_V_TAG_AUTHCODE = 70;
        public const int C_V_TAG_TIME = 71;
        public const int C_V_TAG_ORDERTYPE = 72;
        public const int C_V_TAG_LTT = 73;
        public const int C_V_TAG_LUT = 74;
        public const int C_V_TAG_OPENPRICE = 75;
        public const int C_V_TAG_CLOSEPRICE = 76;
        public const int C_V_TAG_HIGHPRICE = 77;
        public const int C_V_TAG_LOWPRICE = 78;
        public const int C_V_TAG_VOLUME = 79;
        public const int C_V_TAG_ATP = 80;
        public const int C_V_TAG_TOTBUYQTY = 81;
        public const int C_V_TAG_TOTSELLQTY = 82;
        public const int C_V_TAG_PROFILEID = 83;
        public const int C_V_TAG_PROFILENAME = 84;
        /// <summary>
        /// Key 480 is also C_V_TAG_FILLTYPE in the Phase II region, and C_S_TAG_FILLTYPE is "480"
        /// too; which meaning applies depends on the message the key appears in, and a switch over
        /// keys can hold only one case label for 480.
        /// </summary>
        public const int C_V_TAG_NEWPROFILENAME = 480;
        public const int C_V_TAG_OPENINTEREST = 88;
        public const int C_V_TAG_PERCENTAGEOI = 89;
        /// <summary>
        /// C_V_TAG_VALUE is 91 while the text constant C_S_TAG_VALUE is "468"; the text with digits
        /// 91 is C_S_TAG_TRADESVALUE. Converting between the int and string tag families has to go
        /// by number, not by similar names.
        /// </summary>
        public const int C_V_TAG_VALUE = 91;
        public const int C_V_TAG_PREVCLOSEPRICE = 92;
        public const int C_V_TAG_LIFETIMEHIGH = 93;
        public const int C_V_TAG_LIFETIMELOW = 94;
        public const int C_V_TAG_SECURITY_DESC = 96;
        public const int C_V_TAG_DAYSTOEXPIRE = 97;
        public const int C_V_TAG_PERCENTAGECHANGE = 99;
        public const int C_V_TAG_LTPYIELD = 102;
        public const int C_V_TAG_BUYYIELD = 103;
        public const int C_V_TAG_SELLYIELD = 104;
        public const int C_V_TAG_FAIRVALUE = 105;
        /// <summary>
        /// 101 sits out of order between 105 and 230; its text twin by number is
        /// C_S_TAG_TOTALTRADES "101", which carries a different name.
        /// </summary>
        public const int C_V_TAG_CONSTTRADEVALUE = 101;
        /// <summary>
        /// Key 230 carries C_V_TAG_OPERATIONTYPE_SUBSCRIBE (1) or C_V_TAG_OPERATIONTYPE_UNSUBSCRIBE
        /// (2) from the top of the class, by name.
        /// </summary>
        public const int C_V_TAG_OPERATIONTYPE = 230;
        public const int C_V_TAG_ORDERTIME = 254;
        public const int C_V_TAG_AMOID = 383;
        public const int C_V_TAG_WAREHOUSE_LOCATION = 315;
        public const int C_V_TAG_COUNTERPARTY_TM_ID = 317;
        public const int C_V_TAG_COUNTERPARTY_CLIENT_CODE = 318;
        public const int C_V_TAG_COUNTERPARTY_PARTICIPANTID = 319;
        public const int C_V_TAG_PENDINGQTY = 250;
        /// <summary>
        /// 110012 is far above every other key in the region. Keys are sparse, so an array indexed
        /// by key would need 110,013 slots just to reach this one; a dictionary keyed by the number
        /// avoids that.
        /// </summary>
        public const int C_V_TAG_CANCELCOLID = 110012;

        public const int C_V_TAG_NETCHANGEINRS = 393;
        public const int C_V_TAG_IPADDRESS = 395;
        public const int C_V_TAG_GROUPID = 396;
        /// <summary>
        /// Key 399 has a decimal-locator name; the ints C_V_NORMAL_DECIMALLOCATOR (100) and
        /// C_V_CURRENCY_DECIMALLOCATOR (10000) and the text C_V_NSECDS_DECLOC ("10000000") carry
        /// the same kind of name elsewhere in the class.
        /// </summary>
        public const int C_V_TAG_DECIMALLOCATOR = 399;
        public const int C_V_TAG_IWINLOGONTAG = 400;

        /// <summary>
        /// Keys 402 to 407 run consecutively, one per participant code by name. In the login tags
        /// C_V_TAG_NSXPARTCODE and C_V_TAG_BSECDXPARTCODE both hold 5029, so those two cannot be
        /// told apart by key alone.
        /// </summary>
        public const int C_V_TAG_NSEEQPARTCODE = 402;
        public const int C_V_TAG_NSEDERVPARTCODE = 403;
        public const int C_V_TAG_BSEPARTTYPE = 404;
        public const int C_V_TAG_DFMEQPARTCODE = 405;
        public const int C_V_TAG_ADXEQPARTCODE = 406;
        public const int C_V_TAG_DGCXPARTCODE = 407;
        /// <summary>
        /// These two are int tags without the C_V_TAG_ prefix; the text twin of 416 is
        /// C_S_POSINDICATOR "416".
        /// </summary>
        public const int C_V_POSINDICATOR = 416;
        public const int C_S_TAG_CANCEL_OMSXMITTED_ORDER = 415;

        public const int C_V_TAG_MWSCRIPDESC = 1001;
        public const int C_V_TAG_ALERTREMARK = 1003;
        /// <summary>
        /// Unlike its neighbours this key is a string, "987", so it compares directly with text
        /// keys, while the int keys 988 and 989 below need ToString() or int.Parse to meet a text
        /// key.
        /// </summary>
        public const string C_S_TAG_MODIFYCANCEL_FLAG = "987";
        public const int C_V_TAG_OB_TIME = 988;
        public const int C_V_TAG_OB_MKTSEGID = 989;
        public const int C_V_TAG_OB_ORDERDATE = 901;
        public const int C_V_TAG_OB_SCRIPNAME = 902;

        public const int C_V_TAG_INITIATEDFROM = 903;
        public const int C_V_TAG_MODIFIEDFROM = 904;
        public const int C_V_TAG_ORDERINITIATEDFROM = 905;
        public const int C_V_TAG_ORDERMODIFIEDFROM = 906;

        /// <summary>
        /// 5040 is also C_V_TAG_DC_INCLUDEFUTOPT and C_V_TAG_SETTINGS_DEFAULTOBOPTN. The 5000s are
        /// reused by login, template, settings and other keys, so a key in that range is only
        /// meaningful together with its message.
        /// </summary>
        public const int C_V_TAG_MISC = 5040;
        public const int C_V_TAG_DUALLUT = 427;
        /// <summary>
        /// Keys 424 to 430 form one consecutive block (424 to 427 above, 428 to 430 below). The
        /// message code C_V_MSGCODES_SORLOGDEPTH is 259 while the tag of nearly the same name is
        /// 429, so the two must not be swapped.
        /// </summary>
        public const int C_V_TAG_SORID = 424;
        public const int C_V_TAG_COMBINED_QTY = 425;
        public const int C_V_TAG_COMBINED_WAP = 426;
        public const int C_V_TAG_PREFERREDEXCHANGE = 428;
        public const int C_V_TAG_SORLOGDEPTH = 429;
        public const int C_V_TAG_ACCOUNTNODDMMYYYY = 430;
        /// <summary>
        /// 5000 is the first of the 5000-range keys; C_V_TAG_LOGONTYPE starts the login tags at
        /// 5001.
        /// </summary>
        public const int C_V_TAG_ORDERFROM = 5000;

        public const int C_V_TAG_FLAG = 85;
        /// <summary>
        /// A text value rather than a key; C_S_TAG_COMMPROTOCOL in the String Message Codes region
        /// holds the same text, so both must be changed together.
        /// </summary>
        public const string C_V_TAG_COMMPROTOCOL = "FT3.0";
        /// <summary>
        /// 300 is also the text key C_S_TAG_DEALERID "300".
        /// </summary>
        public const int C_V_TAG_LOGINGROUPID = 300;
        public const int C_V_TAG_USERCODE = 397;
        public const int C_V_TAG_LOGONTRANSACTIONID = 391;
        public const int C_V_TAG_PRODUCTTYPE = 368;
        public const int C_V_TAG_SOURCEPRODTYPE = 455;
        public const int C_V_TAG_PARAM = 600;
        public const int C_V_TAG_PCA_FLAG = 453;

        /// <summary>
        /// Keys 458 to 461 are consecutive; 457 just below is C_V_TAG_MKTORDER and 462 above is the
        /// text key C_S_TAG_SPOSFLAG.
        /// </summary>
        public const int C_S_TAG_MARGINPLUS_EXPIRYVALUE = 458;
        public const int C_S_TAG_MARGINPLUS_STRIKEPRICEVALUE = 459;
        public const int C_S_TAG_MARGINPLUS_BASEPRICE = 460;
        public const int C_S_TAG_MARGINPLUS_MFFLAG = 461; 
        
        //Spot Token`s and TAG 471-475

        public const int C_V_TAG_ISSPREADSCRIP = 471;
        /// <summary>
        /// Keys 471 to 475, including C_V_TAG_ISSPREADSCRIP just above, mirror
        /// C_S_TAG_ISSPREADSCRIP "471" through C_S_TAG_SPREAD_PRICE "475" in the String Protocol
        /// Tags region.
        /// </summary>
        public const int C_V_TAG_FIRST_LEGPRICE = 472;
        public const int C_V_TAG_SECOND_LEGPRICE = 473;
        public const int C_V_TAG_SPREAD_SYMBOL = 474;
        public const int C_V_TAG_SPREAD_PRICE = 475;
        public const int C_S_TAG_CURRENCYSYMBOL = 476;
        /// <summary>
        /// Held as the text "200", not as an int key; comparing it with an int needs int.Parse or
        /// ToString().
        /// </summary>
        public const string C_S_EXCHNAME = "200";

        public const int C_V_TAG_MKTORDER = 457;

        public const int C_V_TAG_SMARTORDER = 410;

        /// <summary>
        /// 601 and 602 are also C_V_OPTIONSCHAINSETTINGS_INTERESTRATE and
        /// C_V_OPTIONSCHAINSETTINGS_DIVIDEND, and the texts "601" and "602" are
        /// C_S_TAG_IMPLIEDVOLATILITY and C_S_TAG_BUYVOLATILITY.
        /// </summary>
        public const int C_V_STRIKEPRICE_FROM = 601;
        public const int C_V_STRIKEPRICE_TO = 602;

        /// <summary>
        /// Page value 3, the same number as C_V_ORDERBOOK_PAGENO in the page constants; which
        /// meaning applies depends on the page list being read.
        /// </summary>
        public const int C_V_OPTIONSCHAIN_PAGE = 3;

        /// <summary>
        /// The text key "181", distinct from the int C_V_TAG_ORDEXCHORDERNO 18 despite the similar
        /// name.
        /// </summary>
        public const string C_V_TAG_ORDEXCHORDERNO_OLD = "181";
        /// <summary>
        /// 5048 and 5050 also belong to other groups: C_V_TAG_ADXDQEQPERC, C_V_TEMPLATE_COLUMNNAME
        /// and C_V_TAG_SETTINGS_SHOWSPARKLINE use 5048, and C_V_TEMPLATE_ASSIGNEDCOLUMNNAMES and
        /// C_V_TAG_SETTINGS_SHOWNEWS use 5050.
        /// </summary>
        public const int C_V_TAG_SPOS = 5048;
        public const int C_V_TAG_ORDER_ENTRY_TIME = 5050;
        #endregion

        #region Protocol Tags for Phase II

        /// <summary>
        /// 480 repeats C_V_TAG_NEWPROFILENAME; C_S_TAG_FILLTYPE "480" is the text twin.
        /// </summary>
        public const int C_V_TAG_FILLTYPE = 480;
        public const int C_V_TAG_PRIVATEORDER = 481;
        /// <summary>
        /// Keys 486 to 493 are consecutive. The texts "489" and "490" are named C_S_TAG_FIIFLAG and
        /// C_S_TAG_MARGINFLAG, a different pairing from the int names 489 and 490 here.
        /// </summary>
        public const int C_V_TAG_MKT_PROT = 486;
        public const int C_V_TAG_TRADE_VALUE = 487;
        public const int C_V_TAG_PRIVATE_VALUE = 488;
        public const int C_V_TAG_SLJUMPPRICE = 489;
        public const int C_V_TAG_LTPJUMPPRICE = 490;
        public const int C_V_TAG_SLORDERPRICE = 491;
        public const int C_V_TAG_SLTRIGGERPRICE = 492;
        public const int C_V_TAG_PROFITORDERPRICE = 493;
        /// <summary>
        /// 110017 sits beside 110012 (C_V_TAG_CANCELCOLID), far above the other keys.
        /// </summary>
        public const int C_V_TAG_BRACKETORDERSTATUS = 110017;
        /// <summary>
        /// Key 57 is named C_S_TAG_COVERUNCOVER in its text form "57".
        /// </summary>
        public const int C_V_TAG_COL = 57;
        /// <summary>
        /// 495 is also the text key C_S_TAG_TICK_VALUE "495".
        /// </summary>
        public const int C_V_TAG_RECOMMENDATION_ID = 495;

        /// <summary>
        /// 509 is also C_V_TEMPLATENAME in the login tags.
        /// </summary>
        public const int C_V_TAG_BASECURRENCY = 562;
        public const int C_V_TAG_ISCROSSCURRENCY = 509;
        #endregion

        #region COMMON CONSTANTS

        /// <summary>
        /// Separators for composing and splitting text messages: '|' between fields, '=' between a
        /// key and its value, '$' between records and '#' between multiple responses, by name.
        /// Joining the key C_S_TAG_LTP with a value of 1250 through C_S_NAMEVALUE_DELIMITER gives
        /// "8=1250". A value containing one of these characters is cut apart when the text is split
        /// on it.
        /// </summary>
        public const string C_S_FIELD_DELIMITER = "|";
        public const string C_S_NAMEVALUE_DELIMITER = "=";
        public const string C_S_RECORD_DELIMITER = "$";
        public const string C_S_COMMA_DELIMITER = ",";
        public const string C_S_TRANSACTIONID_DELIMITER = "-";
        public const string C_S_MULTIRESP_DELIMITER = "#";
        /// <summary>
        /// C_S_EXCH_DELIMITER and C_S_ALERT_DELIMITER are both ':', and C_S_INST_DELIMITER repeats
        /// C_S_RECORD_DELIMITER '$'; text split on one of a pair is also split wherever the other
        /// was used.
        /// </summary>
        public const string C_S_EXCH_DELIMITER = ":";
        public const string C_S_ALERT_DELIMITER = ":";
        public const string C_S_INST_DELIMITER = "$";

        #region 'Login & Force login Response Codes'

        /// <summary>
        /// Login result codes are strings, so a reply matches only on exact text: "10000" equals
        /// C_V_LOGON_SUCCESS, but a padded " 10000" or "010000" does not. Each value in this group
        /// is distinct and lies in the 100xx series.
        /// </summary>
        public const string C_V_LOGON_SUCCESS = "10000";
        public const string C_V_INCORRECT_USERCODE = "10001";
        public const string C_V_INCORRECT_CLIENTID_PWD = "10002";
        public const string C_V_ACCOUNT_LOCKED = "10003";
        public const string C_V_PWD_EXPIRES_IN_DAYS = "10004";
        public const string C_V_INVALID_PWD_ACCOUNT_LOCKED = "10005";
        public const string C_V_NEWPASSWORD_CHANGED_SUCCESS = "10006";
        public const string C_V_PASSWORD_EXPIRED = "10007";
        public const string C_V_USER_ALREADYLOGGED = "10008";
        public const string C_V_USER_PWDVALIDATIONFAILED = "10009";
        public const string C_V_USER_INVALIDLICENSE = "10010";
        public const string C_V_USER_INVALID_CONNECTION_TYPE = "10011";
        public const string C_V_USER_INVALID_MOBILENO = "10012";
        public const string C_V_NEWOLD_SAME_PWD = "10013";
        public const string C_V_RMS_FAILED = "10014";
        public const string C_V_INVALID_PURGE_VALUE = "10015";
        public const string C_V_USER_SUSPENDED = "10016";
        public const string C_V_USER_DELETED = "10017";
        public const string C_V_USER_DISABLED = "10018";
        public const string C_V_PWD_ACCOUNT_EXPIRES_IN_DAYS = "10019";
        public const string C_V_ACCOUNT_EXPIRES_IN_DAYS = "10020";
        public const string C_V_USER_REFRESH_LOGGEDIN = "10021";
        public const string C_V_USER_STREAMING_LOGGEDIN = "10022";
        public const string C_V_OMSREJECT = "10023";
        public const string C_V_SERVER_NOTUP = "10024";
        public const string C_V_INETNET_LOGIN_NOTALLOWED = "10025";
        public const string C_V_INETNETLITE_LOGIN_NOTALLOWED = "10026";
        public const string C_V_IWIN_LOGIN_NOTALLOWED = "10027";
        /// <summary>
        /// Prefixed C_S_ unlike its neighbours but part of the same 100xx series.
        /// </summary>
        public const string C_S_LOGIN_USER_LICENSE_EXCEEDS = "10028";
        public const string C_V_LBS_LOGIN_NOTALLOWED = "10029";
        public const string C_V_IXTAVEL_LOGIN_NOTALLOWED = "10031";
        public const string C_V_NETNETPLUSEXE_NOTALLOWED = "10032";
        public const string C_V_LANTETOR_ACTIVEPASSIVE_STATUS = "10035";
        #endregion


        #region 'Response Codes for Force Login'

        /// <summary>
        /// Force-login results use the 110xx series, so none of them equals a 100xx login code;
        /// they compare as exact text like the login codes.
        /// </summary>
        public const string C_V_FL_SUCCESS = "11000";
        public const string C_V_FL_INCORRECT_PWD = "11001";
        public const string C_V_FL_FAIL1 = "11002";
        public const string C_V_FL_FAIL2 = "11003";

        #endregion

        #region Stop Pinging Reponse Codes

        /// <summary>
        /// 15000 lies outside both the 100xx and 110xx series above.
        /// </summary>
        public const string C_V_PASSWORD_EXPIRED_MOBILE = "15000";
        #endregion

        #region Login Tags

        /// <summary>
        /// Text "4"; C_S_CONNECTIONTYPE in Views and Display is also "4", so the bare text does not
        /// tell the two apart.
        /// </summary>
        public const string C_S_TRADING_NOTALLOWED = "4";
        /// <summary>
        /// 507 to 509 are consecutive; 509 repeats C_V_TAG_ISCROSSCURRENCY.
        /// </summary>
        public const int C_V_TEMPLATESTRING = 507;
        public const int C_V_TEMPLATEDETAILS = 508;
        public const int C_V_TEMPLATENAME = 509;
        /// <summary>
        /// Login keys start at 5001 and mostly rise by one, with 5026 and 5027 listed out of order.
        /// Some share a key: 5029 for the two participant codes and 5030 for C_V_TAG_MISPASSWORD
        /// and C_V_TAG_2FA_VENDORID. A C# switch allows one case label per value, so a shared key
        /// has to be handled in a single branch.
        /// </summary>
        public const int C_V_TAG_LOGONTYPE = 5001;
        public const int C_V_TAG_TERMID = 5002;
        public const int C_V_TAG_USERNAME = 5003;
        public const int C_V_TAG_GROUPCODE = 5004;
        public const int C_V_TAG_FORCELOGININPUTFLAG = 5005;
        public const int C_V_TAG_USERPRODUCT = 5006;
        public const int C_V_TAG_LOGONSUCCESS = 5007;
        public const int C_V_TAG_OCINTERACTIVEIP = 5008;
        public const int C_V_TAG_OCINTERACTIVEPORT = 5009;
        public const int C_V_TAG_OCINTERACTIVEPORT2 = 5010;
        public const int C_V_TAG_OCBROADCASTIP = 5011;
        public const int C_V_TAG_OCBROADCASTPORT = 5012;
        public const int C_V_TAG_OCPOLICYIP = 5013;
        public const int C_V_TAG_OCPOLICYPORT = 5014;
        public const int C_V_TAG_SI_TEMPLATEID = 5015;
        public const int C_V_TAG_MANAGERVERSION = 5016;
        public const int C_V_TAG_ODINUSER = 5017;
        public const int C_V_TAG_LOGINTHRUODIN = 5018;
        public const int C_V_TAG_PRODUCTTYPEBIT = 5019;
        public const int C_V_TAG_LASTLOGINIPADDR = 5020;
        public const int C_V_TAG_LASTLOGINMACADDR = 5021;
        public const int C_V_TAG_ORDERSUBMITSTATUS = 5022;
        public const int C_V_TAG_STREAMINGALLOWED = 5023;
        public const int C_V_TAG_ADMINSQOFF = 5024;
        public const int C_V_TAG_MANAGERIP = 5027;
        public const int C_V_TAG_ALLOWEDPRODUCTS = 5026;
        public const int C_V_TAG_AMOLICENSEALLOWED = 5028;
        public const int C_V_TAG_NSXPARTCODE = 5029;
        public const int C_V_TAG_BSECDXPARTCODE = 5029;
        public const int C_V_TAG_MISPASSWORD = 5030;
        /// <summary>
        /// "EA" and "LA" are text keys, not numbers; they compare as strings and have no int twin.
        /// </summary>
        public const string C_S_TAG_EXCHANGEALLOWED = "EA";
        public const string C_S_TAG_LOGINALLOWED = "LA";
        /// <summary>
        /// 1234 is out of sequence with the 50xx keys around it.
        /// </summary>
        public const int C_V_TAG_ALLOWEDPRODUCTSLIST = 1234;
        public const int C_V_TAG_2FA_VENDORID = 5030;
        public const int C_V_TAG_AuthenticateFlag = 5035;
        /// <summary>
        /// Text code "A15", compared as a string.
        /// </summary>
        public const string C_S_2FA_REGENERATE_MESSAGE = "A15";
        public const int C_V_TAG_BROADCASTPOLICYPORT = 5037;
        public const int C_V_TAG_MARGINPLUSALLOWED = 5038;
        /// <summary>
        /// 513 is also C_V_MSGCODES_RENAMEPROFILE.
        /// </summary>
        public const int C_V_TAG_LEGINDICATOR = 513;
        public const int C_V_TAG_DC_INCLUDEUNDERLYING = 5039;
        public const int C_V_TAG_DC_INCLUDEFUTOPT = 5040;
        public const int C_V_TAG_DC_SCRIPLIST = 5041;
        /// <summary>
        /// 5043 to 5049 are also used by the settings keys (C_V_TAG_SETTINGS_SHOWCLOCK 5043 through
        /// C_V_TAG_SETTINGS_SHOWALERTS 5049) and by C_V_TEMPLATE_COLUMNID 5047 onward.
        /// </summary>
        public const int C_V_TAG_MCXSXDQEQPERC = 5043;
        public const int C_V_TAG_SBSBINARYIP = 5044;
        public const int C_V_TAG_SBSBINARYPORT = 5045;
        public const int C_V_TAG_MULTIOC = 5046;
        public const int C_V_TAG_MCXSXDQFAOPERC = 5047;
        public const int C_V_TAG_ADXDQEQPERC = 5048;
        public const int C_V_TAG_ASSETTOKEN = 5049;
        /// <summary>
        /// Text key "SA", of the same kind as the "EA" and "LA" keys.
        /// </summary>
        public const string C_V_TAG_ALLOWEDSegments = "SA";
        public const int C_V_TAG_SSO_ENABLED_FLAG = 5054;
        /// <summary>
        /// 504 sits outside the 50xx series used by its neighbours.
        /// </summary>
        public const int C_V_TAG_SSO_TOKEN = 504;
        public const int C_V_TAG_OC_TRANSACTION_ID = 5055;

        #endregion

        #region Market Segments

        /// <summary>
        /// Market segment ids. Source order is not value order: 1 to 12, then 15 to 22, 25 to 28,
        /// 33, 31, 32, 13, 14, 38 and 39. Each id here is distinct, so a segment can serve as a
        /// dictionary key or switch label.
        /// </summary>
        public const int C_V_NSE_CASH = 1;
        public const int C_V_NSE_DERIVATIVES = 2;
        public const int C_V_BSE_CASH = 3;
        public const int C_V_BSE_DERIVATIVES = 4;
        public const int C_V_MCX_DERIVATIVES = 5;
        public const int C_V_MCX_SPOT = 6;
        public const int C_V_NCDEX_DERIVATIVES = 7;
        public const int C_V_NCDEX_SPOT = 8;
        public const int C_V_NSEL_DERIVATIVES = 9;
        public const int C_V_NSEL_SPOT = 10;
        public const int C_V_MSX_DERIVATIVES = 11;
        public const int C_V_MSX_SPOT = 12;
        public const int C_V_MSX_CASH = 15;
        public const int C_V_MSX_FAO = 16;
        public const int C_V_DSE_CASH = 17;
        public const int C_V_NMCE_DERVIVATIVES = 18;
        public const int C_V_UCX_DERIVATIVES = 19;
        public const int C_V_UCX_SPOT = 20;
        public const int C_V_DGCX_DERIVATIVES = 21;
        public const int C_V_DGCX_SPOT = 22;
        public const int C_V_BFX_DERIVATIVES = 25;
        public const int C_V_BFX_SPOT = 26;
        public const int C_V_GBOT_DERIVATIVES = 27;
        public const int C_V_GBOT_SPOT = 28;
        public const int C_V_OFS_IPO_BONDS = 33;
        public const int C_V_DFM_CASH = 31;
        public const int C_V_ADX_CASH = 32;
        public const int C_V_NSX_DERIVATIVES = 13;
        public const int C_V_NSX_SPOT = 14;
        public const int C_V_BSECDX_DERIVATIVES = 38;
        public const int C_V_BSECDX_SPOT = 39;

        /// <summary>
        /// Mapped forms of the segment ids above, mostly single bits so several segments combine in
        /// one int with |. C_V_NSE_CASH 1 maps to 1, C_V_NSE_DERIVATIVES 2 to 2,
        /// C_V_BSE_DERIVATIVES 4 to 4 and C_V_BSE_CASH 3 to 8, so a mask holding those last two is
        /// 4 | 8 = 12, and (12 &amp; 8) != 0 tests the cash one.
        /// </summary>
        public const int C_V_MAPPED_NSE_CASH = 1;
        public const int C_V_MAPPED_NSE_DERIVATIVES = 2;
        public const int C_V_MAPPED_BSE_DERIVATIVES = 4;
        public const int C_V_MAPPED_BSE_CASH = 8;
        public const int C_V_MAPPED_MCX_DERIVATIVES = 16;
        public const int C_V_MAPPED_MCX_SPOT = 32;
        public const int C_V_MAPPED_NCDEX_DERIVATIVES = 64;
        public const int C_V_MAPPED_NCDEX_SPOT = 128;
        /// <summary>
        /// Several spot entries equal their derivatives partner plus one: 256 and 257, 1024 and
        /// 1025, 2048 and 2049, 32768 and 32769, 65536 and 65537, 262144 and 262145, 2097152 and
        /// 2097153, 268435456 and 268435457. These odd values are not single bits: 257 is 256 | 1,
        /// so it shares bit 0 with C_V_MAPPED_NSE_CASH, and (mask &amp; 257) != 0 is also true for
        /// a mask holding only that bit.
        /// </summary>
        public const int C_V_MAPPED_NSEL_DERIVATIVES = 256;
        public const int C_V_MAPPED_NSEL_SPOT = 257;
        public const int C_V_MAPPED_MSX_DERIVATIVES = 1024;
        public const int C_V_MAPPED_MSX_SPOT = 1025;
        /// <summary>
        /// 512 is listed after 1024 and 1025; value order and source order differ throughout this
        /// group. 4096, 8192 and 16384 that follow are bits 12, 13 and 14.
        /// </summary>
        public const int C_V_MAPPED_MSX_CASH = 512;
        public const int C_V_MAPPED_MSX_FAO = 4096;
        public const int C_V_MAPPED_DSE_CASH = 8192;
        public const int C_V_MAPPED_NMCE_DERIVATIVES = 16384;
        /// <summary>
        /// 524288 is bit 19 and 1048576 bit 20; 2097152 (C_V_MAPPED_GBOT_DERIVATIVES) further down
        /// is bit 21.
        /// </summary>
        public const int C_V_MAPPED_DFM_CASH = 524288;
        public const int C_V_MAPPED_ADX_CASH = 1048576;
        public const int C_V_MAPPED_NSX_DERIVATIVES = 2048;
        public const int C_V_MAPPED_NSX_SPOT = 2049;
        /// <summary>
        /// 268435456 is bit 28 and 536870912 (C_V_MAPPED_OFS_IPO_BONDS) bit 29; both still fit a
        /// signed 32-bit int. A new value at bit 31 would be negative, since 1 &lt;&lt; 31 is
        /// int.MinValue.
        /// </summary>
        public const int C_V_MAPPED_BSECDX_DERIVATIVES = 268435456;
        public const int C_V_MAPPED_BSECDX_SPOT = 268435457;
        public const int C_V_MAPPED_UCX_DERIVATIVES = 32768;
        public const int C_V_MAPPED_UCX_SPOT = 32769;
        public const int C_V_MAPPED_DGCX_DERIVATIVES = 65536;
        public const int C_V_MAPPED_DGCX_SPOT = 65537;
        public const int C_V_MAPPED_BFX_DERIVATIVES = 262144;
        public const int C_V_MAPPED_BFX_SPOT = 262145;
        public const int C_V_MAPPED_OFS_IPO_BONDS = 536870912;
        public const int C_V_MAPPED_GBOT_DERIVATIVES = 2097152;
        public const int C_V_MAPPED_GBOT_SPOT = 2097153;

        #endregion

        #region Views and Display

        /// <summary>
        /// View flags are powers of two, 1, 2, 4 and 8, so all four combine into 15 and each is
        /// tested with a bitwise AND; the four texts below name the flags in the same order.
        /// </summary>
        public const int C_V_TAG_GRIDVIEW = 1;
        public const int C_V_TAG_BLOCKVIEW = 2;
        public const int C_V_TAG_HEATMAP = 4;
        public const int C_V_TAG_PIVOTPOINT = 8;
        public const string C_S_TAG_GRIDVIEW = "Grid";
        public const string C_S_TAG_BLOCKVIEW = "Block";
        public const string C_S_TAG_HEATMAP = "Heat Map";
        public const string C_S_TAG_PP = "Pivot Point";
        /// <summary>
        /// These are upper-case texts; bool.ToString() returns "True", which does not equal
        /// C_S_ANSWER_TRUE under an ordinal comparison unless case is ignored.
        /// </summary>
        public const string C_S_ON = "ON";
        public const string C_S_OFF = "OFF";
        public const string C_S_ANSWER_TRUE = "TRUE";
        public const string C_S_ANSWER_FALSE = "FALSE";
        /// <summary>
        /// An int, despite the C_S_ prefix.
        /// </summary>
        public const int C_S_ZERO = 0;
        public const string C_S_YES = "Y";
        public const string C_S_NO = "N";
        public const string C_S_SPACE = " ";
        /// <summary>
        /// Streaming is 2 and refresh 1; the separate mode ids C_V_WEB_SILVERLIGHT_STREAMING to
        /// C_V_EXE_SILVERLIGHT_REFRESH further down use 7 to 10 instead.
        /// </summary>
        public const int C_S_STREAMING_MODE = 2;
        public const int C_S_REFRESH_MODE = 1;
        public const string C_S_OE_PANELTYPE_SPOT = "SPOT";
        public const string C_S_OE_PANELTYPE_DERIVATIVES = "DERIVATIVES";
        /// <summary>
        /// Here "0" means allowed and "1" not allowed, the reverse of reading the text as a boolean
        /// flag where 1 is true.
        /// </summary>
        public const string CONST_ADMINSQUAREOFF_ALLOWED = "0";
        public const string CONST_ADMINSQUAREOFF_NOTALLOWED = "1";
        /// <summary>
        /// Text values that match C_S_TRADING_NOTALLOWED "4" and CONST_ADMINSQUAREOFF_ALLOWED "0"
        /// in content only.
        /// </summary>
        public const string C_S_CONNECTIONTYPE = "4";
        public const string C_S_NETNETLOGONTAG = "0";
        public const string C_S_TAG_COMBINED = "COMBINED";
        public const string C_S_TAG_ISIN = "ISIN";
        /// <summary>
        /// Composite format strings for String.Format. # is an optional digit, 0 a required one,
        /// and ',' between them turns on group separators; separators and the decimal point follow
        /// the current culture. With the invariant culture, 1234.5 formats as "1,234.5" here and 7
        /// as "7", because the twenty # places drop trailing zeros and then the decimal point.
        /// </summary>
        public const string C_S_FORMATSTRING_DECIMAL = "{0:#,0.####################}";
        /// <summary>
        /// Under the same culture, 1234567 gives "1,234,567". The pattern has no 0 placeholder, so
        /// a value of zero prints no digit at all, unlike the patterns that contain a 0.
        /// </summary>
        public const string C_S_FORMATSTRING_INT = "{0:#,#}";
        /// <summary>
        /// Always two decimals: 1234.5 gives "1,234.50" and 0 gives "0.00". The 3- and 4-decimal
        /// variants below give "1,234.500" and "1,234.5000" for the same value.
        /// </summary>
        public const string C_S_FORMATSTRING_VALUES = "{0:#,0.00}";
        public const string C_S_FORMATSTRING_3DECIMALVALUES = "{0:#,0.000}";
        public const string C_S_FORMATSTRING_4DECIMALVALUES = "{0:#,0.0000}";

        #endregion

        #region Exchange Texts

        /// <summary>
        /// Short exchange texts. Several repeat elsewhere: C_S_NSX_EXCHANGE_TEXT equals
        /// C_S_NSX_FUTURES_DESC, C_S_NSECDS_CURRENCY and C_S_EXCH_NSX, so turning a text back into
        /// a segment needs more than the text.
        /// </summary>
        public const string C_S_NSE_EXCHANGE_TEXT = "NSE";
        public const string C_S_BSE_EXCHANGE_TEXT = "BSE";
        public const string C_S_MCX_EXCHANGE_TEXT = "MCX";
        public const string C_S_NCDEX_EXCHANGE_TEXT = "NCDEX";
        public const string C_S_NSEL_EXCHANGE_TEXT = "NSEL";
        public const string C_S_MSX_EXCHANGE_TEXT = "MCXSX";
        public const string C_S_NSX_EXCHANGE_TEXT = "NSECDS";
        public const string C_S_BSECDX_EXCHANGE_TEXT = "BSECDS";
        public const string C_S_DSE_EXCHANGE_TEXT = "DSE";
        public const string C_S_NMCE_EXCHANGE_TEXT = "NMCE";
        public const string C_S_BFX_EXCHANGE_TEXT = "BFX";
        public const string C_S_DGCX_EXCHANGE_TEXT = "DGCX";
        public const string C_S_UCX_EXCHANGE_TEXT = "UCX";
        /// <summary>
        /// C_S_MISC_EXCHANGE_TEXT and C_S_IPO_DESC hold the same text.
        /// </summary>
        public const string C_S_MISC_EXCHANGE_TEXT = "NSE-OTS";
        public const string C_S_DFM_EXCHANGE_TEXT = "DFM";
        public const string C_S_ADX_EXCHANGE_TEXT = "ADX";
        /// <summary>
        /// Descriptive segment names and, from C_S_NSE_EQ on, shorter labels. Some share text:
        /// C_S_BFX_EXCHANGE_TEXT, C_S_BFX_FUTURES_DESC and C_S_BFX_FAO are equal, as are the three
        /// DGCX constants, and C_S_UCX_FUTURES_DESC equals C_S_UCX_FAO.
        /// </summary>
        public const string C_S_NSE_EQ_DESC = "NSE CASH";
        public const string C_S_NSE_DERV_DESC = "NSE DERIVATIVES";
        public const string C_S_BSE_EQ_DESC = "BSE CASH";
        public const string C_S_BSE_EQ_SPECIALPREOPEN = "BSE Special PreOpen";
        public const string C_S_BSE_EQ_PeriodicCA = "BSE Periodic Call Auction";
        public const string C_S_BSE_DERV_DESC = "BSE DERIVATIVES";
        public const string C_S_MCX_FUTURES_DESC = "MCX FUTURES";
        public const string C_S_NCDEX_FUTURES_DESC = "NCDEX FUTURES";
        public const string C_S_NSEL_SPTCOM_DESC = "NSEL SPTCOM";
        public const string C_S_MCXSX_FUTURES_DESC = "MCXSX CURRENCY";
        public const string C_S_MCXSX_EQUITIES_DESC = "MCXSX CASH";
        public const string C_S_MCXSX_EQ_SPECIALPREOPEN = "MCXSXCASH SPOS";
        public const string C_S_MCXSX_FAO_DESC = "MCXSX DERIVATIVES";
        public const string C_S_NSX_FUTURES_DESC = "NSECDS";
        public const string C_S_BSECDX_FUTURES_DESC = "BSECDS";
        public const string C_S_DSE_EQUITIES_DESC = "DSE EQUITIES";
        public const string C_S_NMCE_FUTURES_DESC = "NMCE FUTURES";
        public const string C_S_BFX_FUTURES_DESC = "BFX";
        public const string C_S_DGCX_FUTURES_DESC = "DGCX";
        public const string C_S_UCX_FUTURES_DESC = "UCX FUTURES";
        public const string C_S_IPO_DESC = "NSE-OTS";
        public const string C_S_DFM_EQ_DESC = "DFM CASH";
        public const string C_S_ADX_EQ_DESC = "ADX CASH";
        public const string C_S_NSE_EQ = "NSE EQ";
        public const string C_S_NSE_FAO = "NSE FO";
        public const string C_S_BSE_EQ = "BSE EQ";
        public const string C_S_BSE_FAO = "BSE FO";
        public const string C_S_MCX_FAO = "MCX FO";
        public const string C_S_NMCE_FAO = "NMCE FO";
        public const string C_S_MCXSX_CUR = "MCXSX CUR";
        public const string C_S_MCXSX_FUT = "MCXSX FO";
        public const string C_S_MCXSX_EQ = "MCXSX EQ";
        public const string C_S_NSEL_SPOT = "NSEL SPOT";
        public const string C_S_NCDEX_FAO = "NCDEX FO";
        public const string C_S_BFX_FAO = "BFX";
        public const string C_S_DGCX_FAO = "DGCX";
        public const string C_S_UCX_FAO = "UCX FUTURES";
        public const string C_S_DFM_EQ = "DFM EQ";
        public const string C_S_ADX_EQ = "ADX EQ";

        #endregion

        #region Instruments

        /// <summary>
        /// Instrument name texts. Several are shared: "COM" is the text of five constants
        /// (MCXFUTSPT, NCDEXSPOT, DGCXFUTSPT, BFXFUTSPT, GBOTFUTCOM) and "SPOT" of four (FUTSPT,
        /// DGCXSPOT, BFXSPOT, UCXSPOT), so a reverse lookup from text to constant cannot choose
        /// between them without the segment.
        /// </summary>
        public const string C_S_INSTRUMENT_EQUITIES_TEXT = "EQUITIES";
        public const string C_S_INSTRUMENT_FUTIDX_TEXT = "FUTIDX";
        public const string C_S_INSTRUMENT_FUTIVX_TEXT = "FUTIVX";
        public const string C_S_INSTRUMENT_FUTSTK_TEXT = "FUTSTK";
        public const string C_S_INSTRUMENT_OPTIDX_TEXT = "OPTIDX";
        public const string C_S_INSTRUMENT_OPTSTK_TEXT = "OPTSTK";
        public const string C_S_INSTRUMENT_FUTCOM_TEXT = "FUTCOM";
        public const string C_S_INSTRUMENT_FUTSPT_TEXT = "SPOT";
        public const string C_S_INSTRUMENT_FUTCUR_TEXT = "FUTCUR";
        public const string C_S_INSTRUMENT_CUR_TEXT = "CUR";
        public const string C_S_INSTRUMENT_FUTINT_TEXT = "FUTINT";
        public const string C_S_INSTRUMENT_OPTCUR_TEXT = "OPTCUR";
        public const string C_S_INSTRUMENT_OPTCOM_TEXT = "OPTCOM";
        public const string C_S_INSTRUMENT_FUTURES_TEXT = "FUTURES";
        public const string C_S_INSTRUMENT_OPTIONS_TEXT = "OPTIONS";
        public const string C_S_INSTRUMENT_AUCBI_TEXT = "AUCBI";
        public const string C_S_INSTRUMENT_AUCSO_TEXT = "AUCSO";
        public const string C_S_INSTRUMENT_AUCTBI_TEXT = "AUCTBI";
        public const string C_S_INSTRUMENT_AUCTSI_TEXT = "AUCTSO";
        public const string C_S_INSTRUMENT_MCXFUTSPT_TEXT = "COM";
        public const string C_S_INSTRUMENT_NCDEXFUTSPT_TEXT = "COMMODITIES";
        public const string C_S_INSTRUMENT_NCDEXCOMDTY_TEXT = "COMDTY";
        public const string C_S_INSTRUMENT_NCDEXSPOT_TEXT = "COM";
        public const string C_S_INSTRUMENT_NSELSPTCOM_TEXT = "SPTCOM";
        public const string C_S_INSTRUMENT_CURRENCY_TEXT = "CURRENCY";
        public const string C_S_INSTRUMENT_FUTIRD_TEXT = "FUTIRD";
        public const string C_S_INSTRUMENT_FUTIRT_TEXT = "FUTIRT";
        public const string C_S_INSTRUMENT_INDEX_TEXT = "INDEX";
        public const string C_S_INSTRUMENT_UNDCUR_TEXT = "UNDCUR";
        public const string C_S_INSTRUMENT_UNDIRD_TEXT = "UNDIRD";
        public const string C_S_INSTRUMENT_UNDIRT_TEXT = "UNDIRT";
        public const string C_S_INSTRUMENT_FUTIRC_TEXT = "FUTIRC";
        public const string C_S_INSTRUMENT_FUTIRF_TEXT = "FUTIRF";
        public const string C_S_INSTRUMENT_DGCXFUTSPT_TEXT = "COM";
        public const string C_S_INSTRUMENT_DGCXSPOT_TEXT = "SPOT";
        public const string C_S_INSTRUMENT_BFXSPOT_TEXT = "SPOT";
        public const string C_S_INSTRUMENT_UCXSPOT_TEXT = "SPOT";
        public const string C_S_INSTRUMENT_BFXFUTSPT_TEXT = "COM";
        public const string C_S_INSTRUMENT_COMCFD_TEXT = "COMCFD";
        public const string C_S_INSTRUMENT_CURCFD_TEXT = "CURCFD";
        public const string C_S_INSTRUMENT_GBOTFUTCOM_TEXT = "COM";
        /// <summary>
        /// Numeric instrument codes: 0 to 23 each once, then 31 to 33, 35 and 36. Some texts above,
        /// such as C_S_INSTRUMENT_FUTURES_TEXT, have no numeric code here, and a code is not the
        /// position of its text in the list above.
        /// </summary>
        public const int C_V_INSTRUMENT_EQUITIES = 0;
        public const int C_V_INSTRUMENT_FUTIDX = 1;
        public const int C_V_INSTRUMENT_FUTSTK = 2;
        public const int C_V_INSTRUMENT_OPTIDX = 3;
        public const int C_V_INSTRUMENT_OPTSTK = 4;
        public const int C_V_INSTRUMENT_FUTCOM = 5;
        public const int C_V_INSTRUMENT_FUTSPT = 6;
        public const int C_V_INSTRUMENT_NCDEX_SPOT = 7;
        public const int C_V_INSTRUMENT_SPTCOM = 8;
        public const int C_V_INSTRUMENT_FUTCUR = 9;
        public const int C_V_INSTRUMENT_CUR = 10;
        public const int C_V_INSTRUMENT_FUTINT = 11;
        public const int C_V_INSTRUMENT_OPTCUR = 12;
        public const int C_V_INSTRUMENT_AUCBI = 13;
        public const int C_V_INSTRUMENT_AUCSO = 14;
        public const int C_V_INSTRUMENT_AUCTBI = 15;
        public const int C_V_INSTRUMENT_AUCTSI = 16;
        public const int C_V_INSTRUMENT_FUTIRD = 17;
        public const int C_V_INSTRUMENT_FUTIRT = 18;
        public const int C_V_INSTRUMENT_INDEX = 19;
        public const int C_V_INSTRUMENT_UNDCUR = 20;
        public const int C_V_INSTRUMENT_UNDIRD = 21;
        public const int C_V_INSTRUMENT_UNDIRT = 22;
        public const int C_V_INSTRUMENT_OPTCOM = 23;
        public const int C_V_INSTRUMENT_COMCFD = 31;
        public const int C_V_INSTRUMENT_CURCFD = 32;
        public const int C_V_INSTRUMENT_GBOTFUTCOM = 33;
        public const int C_V_INSTRUMENT_FUTIVX = 35;
        public const int C_V_INSTRUMENT_NCDEXCOMDTY = 36;

        #endregion

        #region Product Types

        /// <summary>
        /// Bit positions within a product-type bit field: 10, 29, 5, 27 and 18, with
        /// C_V_AMOBITINDEX 17 further down. As a mask, position 10 is 1 &lt;&lt; 10 = 1024 and
        /// position 29 is 1 &lt;&lt; 29 = 536870912; every position is below 31, so the shifted
        /// mask stays positive in an int.
        /// </summary>
        public const int C_V_MARGINBITINDEX = 10;
        public const int C_V_CARRYFWDBITINDEX = 29;
        public const int C_V_MTFBITINDEX = 5;
        public const int C_V_PTSTBITINDEX = 27;
        public const int C_V_MARGINPLUSBITINDEX = 18;
        /// <summary>
        /// Product type ids 12 to 14; C_S_PRODUCTTYPE_IPO_TEXT and C_S_PRODUCTTYPE_BONDS_TEXT name
        /// two of them, and the static field C_S_PRODUCTTYPE_OFS_TEXT near the end of the class
        /// names the third.
        /// </summary>
        public const int C_V_TAG_PRODUCTTYPE_IPO = 12;
        public const int C_V_TAG_PRODUCTTYPE_OFS = 13;
        public const int C_V_TAG_PRODUCTTYPE_BONDS = 14;
        public const string C_S_PRODUCTTYPE_IPO_TEXT = "IPO";
        public const string C_S_PRODUCTTYPE_BONDS_TEXT = "BONDS";
        /// <summary>
        /// Short product-type codes. "M" is the value of three constants (MARGIN, MARGIN_INTRADAY,
        /// INTRADAY) and "D" of three (DELIVERY, DELIVERY_CARRYFORWARD, CARRYFORWARD), so a
        /// received "M" maps back to one code but to several display texts, and the text shown
        /// depends on which constant the reader pairs it with.
        /// </summary>
        public const string C_S_PRODUCTTYPE_MARGIN_VALUE = "M";
        public const string C_S_PRODUCTTYPE_DELIVERY_VALUE = "D";
        public const string C_S_PRODUCTTYPE_MARGIN_INTRADAY_VALUE = "M";
        public const string C_S_PRODUCTTYPE_DELIVERY_CARRYFORWARD_VALUE = "D";
        /// <summary>
        /// The two-letter codes "MF", "MP" and "PT" begin with letters that one-letter codes also
        /// use; a check of the first character alone would treat "MF" and "MP" as "M", so
        /// comparisons must match the whole string.
        /// </summary>
        public const string C_S_PRODUCTTYPE_MTF_VALUE = "MF";
        public const string C_S_PRODUCTTYPE_MP_VALUE = "MP";
        public const string C_S_PRODUCTTYPE_PTST_VALUE = "PT";
        public const string C_S_PRODUCTTYPE_BRACKETORDER_VALUE = "B";
        public const string C_S_PRODUCTTYPE_INTRADAY_VALUE = "M";
        public const string C_S_PRODUCTTYPE_CARRYFORWARD_VALUE = "D";
        public const string C_S_PRODUCTTYPE_MARGIN_INTRADAY_TEXT = "MARGIN/INTRADAY";
        public const string C_S_PRODUCTTYPE_DELIVERY_CARRYFORWARD_TEXT = "DELIVERY/CARRYFORWARD";
        public const string C_S_PRODUCTTYPE_AMO_MARGIN_VALUE = "AM";
        public const string C_S_PRODUCTTYPE_AMO_DELIVERY_VALUE = "AD";

        #endregion

        #region Order Types and Validity

        /// <summary>
        /// Order type ids, with numbers reused between schemes: 1 and 2 are both the regular-lot
        /// types and C_V_ORDER_POLMT/C_V_ORDER_POMKT, 3 and 4 are both the stop-loss types and the
        /// SPOS order types, and 12 is both C_V_ORDER_MCXSXEQ_CALLAUCTION and C_V_ORDER_SPOS. The
        /// scheme in force must be known before a number is turned into a type.
        /// </summary>
        public const int C_V_ORDER_REGULARLOT = 1;
        public const int C_V_ORDER_REGULARLOT_MARKET = 2;
        public const int C_V_ORDER_STOPLOSS = 3;
        public const int C_V_ORDER_STOPLOSS_MARKET = 4;
        public const int C_V_ORDER_CALLAUCTION = 11;
        public const int C_V_ORDER_MCXSXEQ_CALLAUCTION = 12;
        public const int C_V_ORDER_POLMT = 1;
        public const int C_V_ORDER_POMKT = 2;
        public const string C_S_CALL_AUCTION2 = "Call Auction 2";
        public const int C_V_ORDER_SPOS = 12;
        public const int C_V_ORDER_SPOSORDER = 3;
        public const int C_V_ORDER_SPOSORDERMKT = 4;
        public const int C_V_ORDER_PCAORDER = 5;
        public const int C_V_ORDER_PCAORDERMKT = 6;
        public const string C_S_ORDER_SPOS = "SPO-LMT";
        public const string C_S_ORDER_SPOSMKT = "SPO-MKT";
        public const string C_S_ORDER_PCA = "PCA-LMT";
        public const string C_S_ORDER_PCAMKT = "PCA-MKT";
        public const int C_V_BSE_SPOS = 19;
        public const int C_V_BSE_PCA = 100;
        public const string C_S_SPREOPENMARKET_TEXT = "Special Pre Open";
        public const string C_S_PCAMARKET_TEXT = "Periodic Call Auction";
        /// <summary>
        /// Auction order types as the texts "8" to "11", consecutive, unlike the int ids above.
        /// </summary>
        public const string C_V_AUCBI_ORDERTYPE = "8";
        public const string C_V_AUCSO_ORDERTYPE = "9";
        public const string C_V_AUCTBI_ORDERTYPE = "10";
        public const string C_V_AUCTSI_ORDERTYPE = "11";
        /// <summary>
        /// Short labels in the order of C_V_ORDER_REGULARLOT 1 to C_V_ORDER_STOPLOSS_MARKET 4, then
        /// "CA" for call auction; in that order, position i - 1 holds the label for id i.
        /// </summary>
        public const string C_S_ORDER_REGULARLOT_TEXT = "RL";
        public const string C_S_ORDER_REGULARLOT_MARKET_TEXT = "RL MKT";
        public const string C_S_ORDER_STOPLOSS_TEXT = "SL";
        public const string C_S_ORDER_STOPLOSS_MARKET_TEXT = "SL MKT";
        public const string C_S_ORDER_CALLAUCTION_TEXT = "CA";
        public const string C_S_ORDERTYPE_REGULARLOT = "Regular Lot ";
        public const string C_S_ORDERTYPE_LIMIT = "Limit";
        public const string C_S_ORDERTYPE_MARKET = "Market";
        public const string C_S_ORDERTYPE_STOPLOSS = "Stop Loss";
        public const string C_S_ORDERTYPE_POMKT = "PO-MKT";
        public const string C_S_ORDERTYPE_POLMT = "PO-LMT";
        /// <summary>
        /// Validity texts, followed by two numeric schemes. C_V_ORDER_VALID_TILL_DAY to
        /// C_V_ORDER_IOC use 1 to 4, while C_V_ORDER_EOSESS to C_V_ORDER_EOSTLM reuse 1 to 3, and
        /// the rest run 5 to 12. So validity 2 reads as GTD in the first scheme and EOTODY in the
        /// second.
        /// </summary>
        public const string C_S_VALUE_IOC = "IOC";
        public const string C_S_VALUE_GTC = "GTC";
        public const string C_S_VALUE_DAY = "DAY";
        public const string C_S_VALUE_GTD = "GTD";
        public const string C_S_VALUE_EOS = "EOS";
        public const string C_S_VALUE_GTT = "GTT";
        public const string C_S_VALUE_AON = "AON";
        public const string C_S_VALUE_FOK = "FOK";
        public const string C_S_VALUE_GTW = "GTW";
        public const string C_S_VALUE_GTM = "GTM";
        public const string C_S_VALUE_FAK = "FAK";
        public const string C_S_VALUE_ATBEST = "AT BEST";
        public const string C_S_VALUE_SELECT = "Select";
        public const string C_S_VALUE_EOSESS = "EOSESS";
        public const string C_S_VALUE_EOTODY = "EOTODY";
        public const string C_S_VALUE_EOSTLM = "EOSTLM";
        /// <summary>
        /// Long display text for FOK; the short code C_S_VALUE_FOK is "FOK" and the number
        /// C_V_ORDER_FOK is 6.
        /// </summary>
        public const string C_S_ORDER_FOK = "FillOrKill";
        public const int C_V_ORDER_VALID_TILL_DAY = 1;
        public const int C_V_ORDER_GTD = 2;
        public const int C_V_ORDER_GTC = 3;
        public const int C_V_ORDER_IOC = 4;
        public const int C_V_ORDER_EOSESS = 1;
        public const int C_V_ORDER_EOTODY = 2;
        public const int C_V_ORDER_EOSTLM = 3;
        public const int C_V_ORDER_EOS = 5;
        public const int C_V_ORDER_FOK = 6;
        public const int C_V_ORDER_GTT = 7;
        public const int C_V_ORDER_FAK = 8;
        public const int C_V_ORDER_GTM = 9;
        public const int C_V_ORDER_GTW = 10;
        public const int C_V_ORDER_AON = 11;
        public const int C_V_ORDER_ATBEST = 12;
        public const string CONST_QTY_CAPTION = "Qty.";
        public const string CONST_LOT_CAPTION = "Lot.";
        public const string CONST_TIMING_CAPTION = "Timing";
        /// <summary>
        /// Side values 1 and 2 with the texts "BUY" and "SELL" in the same order; by name the side
        /// travels under C_V_TAG_BUYORSELL (11).
        /// </summary>
        public const int C_V_ORDER_BUY = 1;
        public const int C_V_ORDER_SELL = 2;
        public const string C_S_ORDER_BUY_TEXT = "BUY";
        public const string C_S_ORDER_SELL_TEXT = "SELL";
        public const string C_S_ORDERMODE_MANUAL = "Manual";
        public const string C_S_ORDERMODE_NORMAL = "Normal";
        public const string C_S_ORDERMODE_BULK = "BULK";
        public const string C_S_COL_PROFILEID = "ColProfileId";

        #endregion

        #region Pivot Point

        /// <summary>
        /// Pivot point keys as text. 700 to 703 are previous-day values; 704 to 712 are levels
        /// arranged symmetrically about the pivot at 708: resistance n is 708 - n and support n is
        /// 708 + n, so resistance 2 is 706 and support 3 is 711.
        /// </summary>
        public const string C_S_TAG_PREVDAYOPEN = "700";
        public const string C_S_TAG_PREVDAYHIGH = "701";
        public const string C_S_TAG_PREVDAYLOW = "702";
        public const string C_S_TAG_PREVDAYCLOSE = "703";
        public const string C_S_TAG_RESISTANCE4 = "704";
        public const string C_S_TAG_RESISTANCE3 = "705";
        public const string C_S_TAG_RESISTANCE2 = "706";
        public const string C_S_TAG_RESISTANCE1 = "707";
        public const string C_S_TAG_PIVOTPOINT = "708";
        public const string C_S_TAG_SUPPORT1 = "709";
        public const string C_S_TAG_SUPPORT2 = "710";
        public const string C_S_TAG_SUPPORT3 = "711";
        public const string C_S_TAG_SUPPORT4 = "712";
        /// <summary>
        /// Setting names for pivot configuration: calculation method, formula type, formula and
        /// four ratio keys, all plain text keys compared as strings.
        /// </summary>
        public const string C_S_PP_CALC_METHOD = "CalcMethod";
        public const string C_S_PP_FORMULA_TYPE = "FormulaType";
        public const string C_S_PP_FORMULA = "Formula";
        public const string C_S_PP_FIB_RATIO1 = "FibRatio1";
        public const string C_S_PP_FIB_RATIO2 = "FibRatio2";
        public const string C_S_PP_FIB_RATIO3 = "FibRatio3";
        public const string C_S_PP_FIB_RATIO4 = "FibRatio4";
        /// <summary>
        /// Method names compared as strings; under ordinal comparison case matters, so "classic"
        /// does not equal C_S_PP_METHOD_CLASSIC.
        /// </summary>
        public const string C_S_PP_METHOD_CLASSIC = "Classic";
        public const string C_S_PP_METHOD_WOODIE = "Woodie";
        public const string C_S_PP_METHOD_CAMARILLA = "Camarilla";
        public const string C_S_PP_METHOD_FIBONACCI = "Fibonacci";
        public const string C_S_PP_Default = "DefaultPP";
        public const string C_S_PP_Custom = "CustomPP";
        /// <summary>
        /// Formula texts, kept as strings and not evaluated here. Taking H = 120, L = 90, C = 105
        /// and O = 95: (H+L+C)/3 is 315/3 = 105, (H+L+O)/3 is 305/3 ≈ 101.67, (H+L+C+O)/4 is 410/4
        /// = 102.5, (H+L+C+C)/4 is 420/4 = 105, (H+L+O+O)/4 is 400/4 = 100, (H+L)/2 is 105, (H+C)/2
        /// is 112.5 and (L+C)/2 is 97.5.
        /// </summary>
        public const string C_S_PP_FORMULA_HLC = "(H+L+C)/3";
        public const string C_S_PP_FORMULA_HLO = "(H+L+O)/3";
        public const string C_S_PP_FORMULA_HLCO = "(H+L+C+O)/4";
        public const string C_S_PP_FORMULA_HLCC = "(H+L+C+C)/4";
        public const string C_S_PP_FORMULA_HLOO = "(H+L+O+O)/4";
        public const string C_S_PP_FORMULA_HL = "(H+L)/2";
        public const string C_S_PP_FORMULA_HC = "(H+C)/2";
        public const string C_S_PP_FORMULA_LC = "(L+C)/2";

        #endregion

        #region String Protocol Tags

        /// <summary>
        /// Text forms of the tag keys. Where an int twin exists above it has the same digits
        /// (C_V_TAG_LTP 8 and C_S_TAG_LTP "8"), so int.Parse on a text key gives its twin's number.
        /// These keys run mostly consecutively from "1" to "102" and include numbers the int list
        /// skips, such as "17" and "30".
        /// </summary>
        public const string C_S_TAG_MKTSEGID = "1";
        public const string C_S_TAG_BUYQTY = "2";
        public const string C_S_TAG_BUYPRICE = "3";
        public const string C_S_TAG_SESSIONID = "4";
        public const string C_S_TAG_SELLQTY = "5";
        public const string C_S_TAG_SELLPRICE = "6";
        public const string C_S_TAG_SCRIPTOKEN = "7";
        public const string C_S_TAG_LTP = "8";
        public const string C_S_TAG_LTQ = "9";
        public const string C_S_TAG_CLIENTORDERNO = "10";
        public const string C_S_TAG_BUYORSELL = "11";
        public const string C_S_TAG_ORIGQTY = "12";
        public const string C_S_TAG_DISCLOSEDQTY = "13";
        public const string C_S_TAG_ORDPRICE = "14";
        public const string C_S_TAG_TRIGPRICE = "15";
        public const string C_S_TAG_VALIDITY = "16";
        public const string C_S_TAG_DOWNLOADTYPE = "17";
        public const string C_S_TAG_ORDEXCHORDERNO = "18";
        public const string C_S_TAG_ORDERRORSTRING = "19";
        public const string C_S_TAG_ORDSTATUS = "20";
        public const string C_S_TAG_ORDGTD = "21";
        public const string C_S_TAG_ORDREQUEST_TYPE = "22";
        public const string C_S_TAG_ORDRESPONSE_TYPE = "23";
        public const string C_S_TAG_TRADENO = "25";
        public const string C_S_TAG_INDEXTYPE = "26";
        public const string C_S_TAG_INDEXVALUE = "27";
        public const string C_S_TAG_GATEWAYORDERNO = "28";
        public const string C_S_TAG_INSTRUMENTNAME = "29";
        public const string C_S_TAG_SYMBOLSEARCHSTRING = "30";
        public const string C_S_TAG_SYMBOL = "31";
        public const string C_S_TAG_SERIES = "32";
        public const string C_S_TAG_EXPIRYDATE = "33";
        public const string C_S_TAG_STRIKEPRICE = "34";
        public const string C_S_TAG_OPTIONTYPE = "35";
        public const string C_S_TAG_NOOFRECORDS = "36";
        public const string C_S_TAG_BEST5NOOFORDERS = "37";
        public const string C_S_TAG_MARKETTYPE = "38";
        public const string C_S_TAG_PAGENO = "39";
        public const string C_S_TAG_NEWS_COL = "40";
        public const string C_S_TAG_CLOSING_INDEX_VALUE = "41";
        public const string C_S_TAG_SYMLKUP_SRC = "42";
        public const string C_S_TAG_INSTRUMENTID = "43";
        public const string C_S_TAG_EXPL_CALEVEL = "44";
        public const string C_S_TAG_EXPL_FLAG = "45";
        public const string C_S_TAG_EXPL_EXTYPE = "46";
        public const string C_S_TAG_MARKETLOT = "47";
        public const string C_S_TAG_PRICETICK = "48";
        public const string C_S_TAG_CUMULATIVEOI = "49";
        public const string C_S_TAG_SCRIPNAMESEARCHSTRING = "50";
        public const string C_S_TAG_CONNECTION_TYPE = "51";
        public const string C_S_TAG_SEQUENCENUMBER = "52";
        public const string C_S_TAG_MSGDOWNLOADTYPE = "53";
        public const string C_S_TAG_NETCHANGEFROMPREVCLOSE = "54";
        public const string C_S_TAG_USERMARKS = "55";
        public const string C_S_TAG_OPENORCLOSE = "56";
        /// <summary>
        /// The text "57" is named COVERUNCOVER here while the int 57 is C_V_TAG_COL.
        /// </summary>
        public const string C_S_TAG_COVERUNCOVER = "57";
        public const string C_S_TAG_EXGIVEUPFLAG = "58";
        public const string C_S_TAG_CLIENTID = "59";
        public const string C_S_TAG_PARTICIPANTID = "60";
        public const string C_S_TAG_DEFAULTPROFILE = "61";
        public const string C_S_TAG_BROADCASTSPEED = "62";
        public const string C_S_TAG_MSGVERSION = "63";
        public const string C_S_TAG_MSGCODE = "64";
        public const string C_S_TAG_MSGLENGTH = "65";
        public const string C_S_TAG_MSGTIME = "66";
        public const string C_S_TAG_USERID = "67";
        public const string C_S_TAG_PWD = "68";
        public const string C_S_TAG_NEWPWD = "69";
        public const string C_S_TAG_AUTHCODE = "70";
        public const string C_S_TAG_TIME = "71";
        public const string C_S_TAG_ORDERTYPE = "72";
        public const string C_S_TAG_LTT = "73";
        public const string C_S_TAG_LUT = "74";
        public const string C_S_TAG_OPENPRICE = "75";
        public const string C_S_TAG_CLOSEPRICE = "76";
        public const string C_S_TAG_HIGHPRICE = "77";
        public const string C_S_TAG_LOWPRICE = "78";
        public const string C_S_TAG_VOLUME = "79";
        public const string C_S_TAG_ATP = "80";
        public const string C_S_TAG_TOTBUYQTY = "81";
        public const string C_S_TAG_TOTSELLQTY = "82";
        public const string C_S_TAG_PROFILEID = "83";
        public const string C_S_TAG_PROFILENAME = "84";
        public const string C_S_TAG_FLAG = "85";
        public const string C_S_TAG_MSGTYPE = "86";
        public const string C_S_TAG_CHANGEINDICATOR = "87";
        public const string C_S_TAG_OPENINTEREST = "88";
        public const string C_S_TAG_PRICEQUOTATIONUNIT = "89";
        public const string C_S_TAG_QUOTATIONLOT = "90";
        /// <summary>
        /// The text "91" is C_S_TAG_TRADESVALUE here and C_V_TAG_VALUE as an int.
        /// </summary>
        public const string C_S_TAG_TRADESVALUE = "91";
        public const string C_S_TAG_PREVCLOSEPRICE = "92";
        public const string C_S_TAG_LIFETIMEHIGH = "93";
        public const string C_S_TAG_LIFETIMELOW = "94";
        public const string C_S_TAG_BCASTREQTYPE = "95";
        public const string C_S_TAG_SECURITYDESCRIPTION = "96";
        public const string C_S_TAG_DAYSTOEXPIRE = "97";
        public const string C_S_TAG_ORDERUSERID = "98";
        public const string C_S_TAG_PERCENTAGECHANGE = "99";
        public const string C_S_TAG_INDEXNAME = "100";
        /// <summary>
        /// The texts "101" and "102" here are C_S_TAG_TOTALTRADES and C_S_TAG_MKTCAPITALIZATION,
        /// while the ints 101 and 102 are C_V_TAG_CONSTTRADEVALUE and C_V_TAG_LTPYIELD, so names do
        /// not line up between the two families beyond the shared number.
        /// </summary>
        public const string C_S_TAG_TOTALTRADES = "101";
        public const string C_S_TAG_MKTCAPITALIZATION = "102";
        public const string C_S_TAG_OPERATIONTYPE = "230";
        public const string C_S_TAG_PENDINGQTY = "250";
        public const string C_S_TAG_ORDERTIME = "254";
        /// <summary>
        /// The text "300" equals C_V_TAG_LOGINGROUPID as an int.
        /// </summary>
        public const string C_S_TAG_DEALERID = "300";
        public const string C_S_TAG_ORDERBROKERID = "302";
        public const string C_S_TAG_BSESERVERORDERNO = "303";
        public const string C_S_TAG_RISKREDUCING = "304";
        public const string C_S_TAG_CLEARINGMEMBERID = "305";
        public const string C_S_TAG_PRICENUMERATOR = "306";
        public const string C_S_TAG_PRICEDENOMENATOR = "307";
        public const string C_S_TAG_MINVALUE = "309";
        public const string C_S_TAG_MAXVALUE = "310";
        public const string C_S_TAG_WAREHOUSE_LOCATION = "315";
        public const string C_S_TAG_COUNTERPARTY_TM_ID = "317";
        public const string C_S_TAG_COUNTERPARTY_CLIENT_CODE = "318";
        public const string C_S_TAG_COUNTERPARTY_PARTICIPANTID = "319";
        public const string C_S_TAG_ALERT_SUBJECT = "325";
        public const string C_S_TAG_LASTLOGONDATETIME = "326";
        public const string C_S_TAG_PRODUCTTYPE = "368";
        public const string C_S_TAG_DPR = "380";
        public const string C_S_TAG_AMOID = "383";
        public const string C_S_TAG_NETCHANGEINRS = "393";
        public const string C_S_TAG_IPADDRESS = "395";
        public const string C_S_TAG_GROUPID = "396";
        public const string C_S_TAG_USERCODE = "397";
        public const string C_S_TAG_DECIMALLOCATOR = "399";
        public const string C_S_TAG_SEGMENTSALLOWED = "401";
        public const string C_S_TAG_NSEEQPARTCODE = "402";
        public const string C_S_TAG_NSEDERVPARTCODE = "403";
        public const string C_S_TAG_BSEPARTTYPE = "404";
        public const string C_S_POSINDICATOR = "416";
        public const string C_S_TAG_ALERTERRORCODE = "451";
        /// <summary>
        /// The text "453" equals C_V_TAG_PCA_FLAG 453.
        /// </summary>
        public const string C_S_TAG_AUCTIONSESSIONNO = "453";
        public const string C_S_TAG_SPOSFLAG = "462";
        public const string C_S_TAG_MARGINPLUSPROTPERC = "463";
        public const string C_S_TAG_GLOBALSCRIP = "464";
        /// <summary>
        /// Some text keys serve several names: "468" is C_S_TAG_SPREAD, C_S_DERVCHAIN_VALUE and
        /// C_S_TAG_VALUE, "469" is C_S_TAG_FIILIMIT and C_S_DERVCHAIN_PREVCLOSE, and "477" is
        /// C_S_TAG_POS and C_S_TAG_GTT_TIMEFIELD. In a dictionary keyed by tag text, storing under
        /// two of these names writes to the same entry.
        /// </summary>
        public const string C_S_TAG_SPREAD = "468";
        public const string C_S_TAG_FIILIMIT = "469";
        public const string C_S_TAG_NRILIMIT = "470";
        public const string C_S_TAG_ISSPREADSCRIP = "471";
        public const string C_S_TAG_FIRST_LEGPRICE = "472";
        public const string C_S_TAG_SECOND_LEGPRICE = "473";
        public const string C_S_TAG_SPREAD_SYMBOL = "474";
        public const string C_S_TAG_SPREAD_PRICE = "475";
        /// <summary>
        /// A value, not a key. C_S_ALERTSPLITCHAR "@" is a separator distinct from every delimiter
        /// in the Common Constants region, so it can be split on without touching those.
        /// </summary>
        public const string C_V_ALERTERRORCODEVALUE = "33";
        public const string C_S_ALERTSPLITCHAR = "@";
        /// <summary>
        /// Keys "601" to "610" are consecutive; "601" and "602" also match the ints
        /// C_V_STRIKEPRICE_FROM and C_V_STRIKEPRICE_TO and the options-chain setting ids by number.
        /// </summary>
        public const string C_S_TAG_IMPLIEDVOLATILITY = "601";
        public const string C_S_TAG_BUYVOLATILITY = "602";
        public const string C_S_TAG_SELLVOLATILITY = "603";
        public const string C_S_TAG_THEORETICALPRICE = "604";
        public const string C_S_TAG_DELTA = "605";
        public const string C_S_TAG_GAMMA = "606";
        public const string C_S_TAG_THETA = "607";
        public const string C_S_TAG_VEGA = "608";
        public const string C_S_TAG_RHO = "609";
        public const string C_S_TAG_INTHEMONEY = "610";
        /// <summary>
        /// 465 to 467 form one block; the spread keys 471 to 475 and the keys 478 and 479 follow
        /// later.
        /// </summary>
        public const string C_S_TAG_PERC_OPENINTEREST = "465";
        public const string C_S_TAG_HIGH_OPENINTEREST = "466";
        public const string C_S_TAG_LOW_OPENINTEREST = "467";
        public const string C_S_DERVCHAIN_VALUE = "468";
        public const string C_S_DERVCHAIN_PREVCLOSE = "469";
        public const string C_S_TAG_FILLTYPE = "480";
        public const string C_S_TAG_IsPrivate = "481";
        public const string C_S_TAG_TRADEDCOMPANIES = "482";
        public const string C_S_TAG_ADVANCED = "483";
        public const string C_S_TAG_UNCHANGED = "484";
        public const string C_S_TAG_DECLINED = "485";
        public const string C_S_TAG_TRADE_VALUE = "487";
        public const string C_S_TAG_PRIVATE_VALUE = "488";
        public const string C_S_TAG_FIIFLAG = "489";
        public const string C_S_TAG_MARGINFLAG = "490";
        public const string C_S_TAG_TRADE_EXECUTION_RANGE = "499";
        public const string C_S_TAG_VALUE = "468";
        /// <summary>
        /// "716" is far from the keys around it and differs from C_V_TAG_FAIRVALUE, which is the
        /// int 105.
        /// </summary>
        public const string C_S_TAG_FAIR_VALUE = "716";
        public const string C_S_TAG_TICK_VALUE = "495";
        public const string C_S_TAG_LTP_YIELD = "496";
        public const string C_S_TAG_BORROW_YIELD = "497";
        public const string C_S_TAG_LEND_YIELD = "498";
        public const string C_S_TAG_GENNUMERATOR = "501";
        public const string C_S_TAG_GENDENOMINATOR = "502";
        public const string C_S_TAG_CONTRACTTYPE = "503";
        /// <summary>
        /// "1001" and "1003" match the ints C_V_TAG_MWSCRIPDESC and C_V_TAG_ALERTREMARK.
        /// </summary>
        public const string C_S_TAG_MWSCRIPDESC = "1001";
        public const string C_S_TAG_ALERTREMARK = "1003";
        public const string C_S_TAG_POS = "477";
        public const string C_S_TAG_GTT_TIMEFIELD = "477";
        public const string C_S_TAG_DYNAMICDPRINDICATOR = "478";
        public const string C_S_TAG_DYNAMICDPRVALUE = "479";

        #endregion

        #region String Message Codes

        /// <summary>
        /// Message codes as text. Several match int codes from the top of the class: "127", "128",
        /// "206", "209", "1002", "222", "158", "160" and "102". Unlike the ints they compare with
        /// string equality, so "0127" or " 127" does not match.
        /// </summary>
        public const string C_V_MSGCODES_LOGOFFREQUEST = "108";
        public const string C_V_MSGCODES_MARKETSTATUS_REPONSE = "110";
        public const string C_S_MSGCODE_BESTFIVE_REQUEST = "127";
        public const string C_S_MSGCODE_BESTFIVE_RESPONSE = "128";
        public const string C_S_MSGCODE_MULTIPLE_TOUCHLINE_REQUEST = "206";
        public const string C_S_MSGCODE_MULTIPLE_TOUCHLINE_RESPONSE = "209";
        /// <summary>
        /// The socket login request is "255", not the int login request 101, yet its response text
        /// "102" equals C_V_MSGCODES_LOGONRESPONSE.
        /// </summary>
        public const string C_S_MSGCODE_SOCKETLOGINREQUEST = "255";
        public const string C_S_MSGCODE_SOCKETLOGONRESPONSE = "102";
        public const string C_S_MSGCODE_LOGOFF_RESPONSE = "109";
        public const string C_S_MSGCODE_INDEX_SUBSCRIPTION_REQUEST = "1002";
        public const string C_S_MSGCODE_MORE_INDICES_REQUEST = "262";
        public const string C_S_MSGCODE_INDEX_SUBSCRIPTION_RESPONSE = "222";
        public const string C_S_MSGCODE_INDEX_DETAILS_REQUEST = "224";
        public const string C_S_MSGCODE_INDEX_DETAILS_RESPONSE = "225";
        public const string C_S_MSGCODE_TOPGAINERSLOSERS_REQUEST = "157";
        public const string C_S_MSGCODE_TOPGAINERSLOSERS_RESPONSE = "158";
        public const string C_S_MSGCODE_MOSTACTIVE_REQUEST = "159";
        public const string C_S_MSGCODE_MOSTACTIVE_RESPONSE = "160";
        /// <summary>
        /// Order flow codes run "121" to "124"; "137" and "150" are further trade and stop-loss
        /// responses by name.
        /// </summary>
        public const string C_V_MSGCODES_ORDERENTRYMODIFYCANCEL_REQUEST = "121";
        public const string C_V_MSGCODES_ORDER_RESPONSE = "122";
        public const string C_V_MSGCODES_ORDER_ACKNOWLEDGEMENT = "123";
        public const string C_V_MSGCODES_TRADE_RESPONSE = "124";
        public const string C_V_MSGCODES_TRADE_RESPONSE_TRADEBOOK = "137";
        public const string C_V_MSGCODES_SLTRIGGER_RESPONSE = "150";
        /// <summary>
        /// "1" here stands apart from the position conversion codes in the 250s: request "250",
        /// acknowledgement "251" and response "252"; "250" also equals C_S_TAG_PENDINGQTY.
        /// </summary>
        public const string C_V_MSGCODES_POSITION_CONVERSION_ENTRY = "1";
        public const string C_V_MSGCODES_POSITION_CONVERSION_REQUEST = "250";
        public const string C_V_MSGCODES_POSITION_CONVERSION_RESPONSE = "252";
        public const string C_V_MSGCODES_POSITION_CONVERSION_ACK = "251";
        public const string C_V_MSGCODES_MARGINPLUS = "264";
        public const string C_V_MSGCODES_AUCTIONSTATUS_REPONSE = "265";
        public const string C_V_MSGCODES_ADMINMESSAGE = "907";
        public const string C_S_MSGCODES_NEWS_RESPONSE = "301";
        public const string C_S_MSGCODES_MULTILEGORDER_REQUEST = "321";
        public const string C_S_MSGCODES_MULTILEGORDER_RESPONSE = "322";
        public const string C_S_MSGCODES_MULTILEGORDER_ACK = "323";
        public const string C_S_MSGCODES_MULTILEGORDER_TRADERESP = "324";
        public const string C_S_MSGCODE_EXCH_STATISTICS_REQUEST = "268";
        public const string C_S_MSGCODE_EXCH_STATISTICS_RESPONSE = "269";
        public const string C_S_MSGCODES_TRADETICKER_REQUEST = "266";
        public const string C_S_MSGCODES_TRADETICKER_RESPONSE = "267";
        /// <summary>
        /// "199" is named like a tag but is listed among the message codes.
        /// </summary>
        public const string C_V_MSGCODES_INTERACTIVE_RESPONSE = "198";
        public const string C_V_TAG_RECOMMENDATION_COL = "199";
        public const string C_V_MSGCODES_KEEPALIVE_REQUEST = "1000";
        public const string C_S_MSGCODE_TRADE_EXECUTION_RANGE_RESPONSE = "155";
        /// <summary>
        /// Same text as C_V_TAG_COMMPROTOCOL; change both together.
        /// </summary>
        public const string C_S_TAG_COMMPROTOCOL = "FT3.0";

        #endregion

        #region 'Trading Portal'
        /// <summary>
        /// One-character strings; each holds exactly one char, so Length is 1, and String.Split on
        /// one of them returns the pieces around each occurrence.
        /// </summary>
        public const string C_S_CHAR0 = "\0";
        public const string C_S_CHAR2 = "\x0002";
        public const string C_S_CHAR3 = "\x0003";
        public const string C_S_CHAR4 = "\x0004";
        public const string C_S_CHAR5 = "\x0005";
        public const string C_S_CHAR6 = "\x0006";
        public const string C_S_CHAR7 = "\a";

        /// <summary>
        /// Pieces of a plain HTTP/1.1 GET request. They fit in the order C_S_PACKET_HEADER, a host
        /// and path, C_S_PACKET_TRAILER_PART1, a host name, C_S_PACKET_TRAILER_PART2, giving a
        /// request line in absolute form, fixed headers, a Host header and the blank line HTTP
        /// needs to end the header block. PART2 ends with \r\n\r\n for that reason; without it a
        /// server keeps waiting for headers. Accept-Encoding lets the reply body arrive gzip or
        /// deflate compressed.
        /// </summary>
        public const string C_S_PACKET_HEADER = "GET http://";
        public const string C_S_PACKET_TRAILER_PART1 = " HTTP/1.1\r\nAccept: */*\r\nAccept-Language: en-us\r\nAccept-Encoding: gzip, deflate\r\nUser-Agent: Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.0.3705)\r\nHost: ";
        public const string C_S_PACKET_TRAILER_PART2 = "\r\nConnection: Keep-Alive\r\n\r\n";

        /// <summary>
        /// Result codes where 0 means success and 1 error.
        /// </summary>
        public const int E_OK = 0;
        public const int E_ERROR = 1;

        /// <summary>
        /// Decimal counts and locators agree: 100 is 10 to the power C_V_ALLOWED_DECIMALS (2) and
        /// 10000 is 10 to the power C_V_ALLOWED_DECIMALS_MCXSX (4). Dividing an integer 123456 by
        /// 100 gives 1234.56 and by 10000 gives 12.3456, each with the matching number of decimals.
        /// </summary>
        public const int C_V_ALLOWED_DECIMALS = 2;
        public const int C_V_ALLOWED_DECIMALS_MCXSX = 4;

        public const int C_V_NORMAL_DECIMALLOCATOR = 100;
        public const int C_V_CURRENCY_DECIMALLOCATOR = 10000;

        public const string C_S_SERIES_SM = "SM";
        #endregion


        #endregion //Common Constants


        #region 'New Constants'

        /// <summary>
        /// Message category names as upper-case text.
        /// </summary>
        public const string C_S_MSGCAT_ACK = "ACK";
        public const string C_S_MSGCAT_ORDER = "ORDER";
        public const string C_S_MSGCAT_TRADE = "TRADE";
        public const string C_S_MSGCAT_ALERT = "ALERT";
        public const string C_S_MSGCAT_SCRIPALERT = "SCRIPALERT";
        public const string C_S_MSGCAT_NEWS = "NEWS";
        public const string C_S_MSGCAT_LOGIN = "LOGIN";

        /// <summary>
        /// 100 is also the text C_S_SYSTEM_PROFILEID and the int C_V_NORMAL_DECIMALLOCATOR; only
        /// the name tells them apart.
        /// </summary>
        public const int C_V_SCRIPMASTER_ISOLATEDSTORAGE = 100;

        /// <summary>
        /// Market type values as text. "2" is both C_S_SPECIALOPEN_MKT and C_S_EXTENDED_MKT, and
        /// "12" is both C_S_NSECALLAUCTION_MKT and C_S_BSESPOSMATCHING, so the segment must be
        /// known to read a market type.
        /// </summary>
        public const string C_S_NORMAL_MKT = "1";
        public const string C_S_SPECIALOPEN_MKT = "2";
        public const string C_S_AMO_MKT = "7";
        //MCX-SX
        public const string C_S_EXTENDED_MKT = "2";
        public const string C_S_CALLAUCTION2 = "6";
        //NSE
        public const string C_S_NSECALLAUCTION_MKT = "12";
        //BSE
        public const string C_S_BSESPOSMARKET = "10";
        public const string C_S_BSESPOSMATCHING = "12";
        public const string C_S_BSESPOSCONTINUOUS = "13";
        /// <summary>
        /// Profile ids as text: "-1" invalid, "0" new, "100" system and "200" predefined, by name.
        /// As strings "-1" stays distinct from every other id; after int.Parse a check for &lt; 0
        /// finds it.
        /// </summary>
        public const string C_S_INVALIDPROFILEID = "-1";
        public const string C_S_SYSTEM_PROFILEID = "100";
        public const string C_S_SYSTEM_NEWPROFILEID = "0";
        public const string C_S_SYSTEM_PREDEFINEDPROFILEID = "200";


        /// <summary>
        /// 3 is also C_V_COLUMNTEMPLATE_MARKETWATCH.
        /// </summary>
        public const int C_S_TEMPLATE_COLUMNPROFILEID = 3;
        
        public const string C_S_ORDERSUBMITTED= "Order Submitted";
        #endregion // New Constants


        #region 'Domain Class Constants'

        // Constants for Template Column properties
        public const int C_V_TEMPLATE_COLUMNID = 5047;
        /// <summary>
        /// With C_V_TEMPLATE_COLUMNID above, these form one run from 5047 to 5053. 5047 to 5052 are
        /// also settings keys in the User Settings region, so the message decides which meaning
        /// applies.
        /// </summary>
        public const int C_V_TEMPLATE_COLUMNNAME = 5048;
        public const int C_V_TEMPLATE_ASSIGNEDCOLUMNIDS = 5049;
        public const int C_V_TEMPLATE_ASSIGNEDCOLUMNNAMES = 5050;
        public const int C_V_TEMPLATE_SORTCOLUMNID = 5051;
        public const int C_V_TEMPLATE_COLUMNFREEZEID = 5052;
        public const int C_V_TEMPLATE_DEFAULT = 5053;

        /// <summary>
        /// 5054 also equals C_V_TAG_SSO_ENABLED_FLAG.
        /// </summary>
        public const int C_V_MORE_INDICES_DETAILS = 5054;
        /// <summary>
        /// The text "10000000", a locator held as a string rather than an int like
        /// C_V_CURRENCY_DECIMALLOCATOR; it is 10 to the power 7, so dividing by it moves the
        /// decimal point seven places.
        /// </summary>
        public const string C_V_NSECDS_DECLOC = "10000000";
        /// <summary>
        /// Bit position 17, giving the mask 1 &lt;&lt; 17 = 131072; it sits with the bit indexes of
        /// the Product Types region by kind.
        /// </summary>
        public const int C_V_AMOBITINDEX = 17;
        /// <summary>
        /// Participant codes and display texts in matching order. C_S_PARTICIPANT_FOREIGNER_TEXT
        /// equals C_S_PARTICIPANT_NRI_TEXT, so two codes map to one text and the text alone cannot
        /// give the code back.
        /// </summary>
        public const string C_S_TAG_PARTICIPANT_NORMAL = "32";
        public const string C_S_TAG_PARTICIPANT_BANK = "66";
        public const string C_S_TAG_PARTICIPANT_DFI = "68";
        public const string C_S_TAG_PARTICIPANT_MF = "77";
        public const string C_S_TAG_PARTICIPANT_FII = "70";
        public const string C_S_TAG_PARTICIPANT_INS = "73";
        public const string C_S_TAG_PARTICIPANT_NRI = "78";
        public const string C_S_TAG_PARTICIPANT_FOREIGNER = "1";
        public const string C_S_PARTICIPANT_NORMAL_TEXT = "";
        public const string C_S_PARTICIPANT_BANK_TEXT = "BANK";
        public const string C_S_PARTICIPANT_DFI_TEXT = "DFI";
        public const string C_S_PARTICIPANT_MF_TEXT = "MF";
        public const string C_S_PARTICIPANT_FII_TEXT = "FII";
        public const string C_S_PARTICIPANT_INS_TEXT = "INS";
        public const string C_S_PARTICIPANT_NRI_TEXT = "NRI";
        public const string C_S_PARTICIPANT_FOREIGNER_TEXT = "NRI";
        //order request
        public const string C_V_ORDER_REQUEST_ENTRY = "1";
        /// <summary>
        /// Request kinds "1" to "3"; C_S_OE_REQ_ENTRY to C_S_OE_REQ_CANCEL below hold the same
        /// three texts.
        /// </summary>
        public const string C_V_ORDER_REQUEST_MODIFY = "2";
        public const string C_V_ORDER_REQUEST_CANCEL = "3";
        //order status
        public const string C_S_ORDERSTATUS_DEVICEXMITTED = "1";
        /// <summary>
        /// Order status codes "1" to "21", plus "-1" for not initiated, all as text. They compare
        /// as strings, so "5" and "05" differ, and string sorting puts "10" before "2"; ordering by
        /// status needs int.Parse first.
        /// </summary>
        public const string C_S_ORDERSTATUS_GATEWAYXMITTED = "2";
        public const string C_S_ORDERSTATUS_OMSXMITTED = "3";
        public const string C_S_ORDERSTATUS_EXCHANGEXMITTED = "4";
        public const string C_S_ORDERSTATUS_PENDING = "5";
        public const string C_S_ORDERSTATUS_CANCELLED = "6";
        public const string C_S_ORDERSTATUS_EXECUTED = "7";
        public const string C_S_ORDERSTATUS_ADMINPENDING = "8";
        public const string C_S_ORDERSTATUS_GATEWAYREJECT = "9";
        public const string C_S_ORDERSTATUS_OMSREJECT = "10";
        public const string C_S_ORDERSTATUS_ORDERERROR = "11";
        public const string C_S_ORDERSTATUS_FROZEN = "12";
        public const string C_S_ORDERSTATUS_MINIADMINPENDING = "13";
        public const string C_S_ORDERSTATUS_ADMINACCEPT = "14";
        public const string C_S_ORDERSTATUS_ADMINREJECT = "15";
        public const string C_S_ORDERSTATUS_ADMINMODIFY = "16";
        public const string C_S_ORDERSTATUS_ADMINCANCEL = "17";
        public const string C_S_ORDERSTATUS_AMOSUBMITTED = "18";
        public const string C_S_ORDERSTATUS_AMOCANCELLED = "19";
        public const string C_S_ORDERSTATUS_BOCOMPLETED = "20";
        public const string C_S_ORDERSTATUS_BOSTOPPED = "21";
        public const string C_S_ORDERSTATUS_NOT_INITIATED = "-1";

        /// <summary>
        /// Display texts for the statuses above. "TRADED" and "REJECTED" have no status code with
        /// the same name; "COMPLETED" and "STOPPED" go with the codes "20" and "21" by name.
        /// </summary>
        public const string C_S_ORDERSTATUS_DEVICEXMITTED_TEXT = "CLIENT XMITTED";
        public const string C_S_ORDERSTATUS_PENDING_TEXT = "PENDING";
        public const string C_S_ORDERSTATUS_TRADED_TEXT = "TRADED";
        public const string C_S_ORDERSTATUS_CANCEL_TEXT = "CANCELLED";
        public const string C_S_ORDERSTATUS_EXECUTED_TEXT = "EXECUTED";
        public const string C_S_ORDERSTATUS_ADMINPENDING_TEXT = "ADMIN PENDING";
        public const string C_S_ORDERSTATUS_GATEWAYREJECT_TEXT = "GATEWAY REJECT";
        public const string C_S_ORDERSTATUS_OMSREJECT_TEXT = "OMS REJECT";
        public const string C_S_ORDERSTATUS_ORDERERROR_TEXT = " ORDER ERROR";
        public const string C_S_ORDERSTATUS_OMSXMITTED_TEXT = "OMS XMITTED";
        public const string C_S_ORDERSTATUS_GATEWAYXMITTED_TEXT = "GATEWAY XMITTED";
        public const string C_S_ORDERSTATUS_EXCHANGEXMITTED_TEXT = "EXCHANGE XMITTED";
        public const string C_S_ORDERSTATUS_FROZEN_TEXT = "FROZEN";
        public const string C_S_ORDERSTATUS_REJECTED_TEXT = "REJECTED";
        public const string C_S_ORDERSTATUS_AMOSUBMITTED_TEXT = "AMO SUBMITTED";
        public const string C_S_ORDERSTATUS_AMOCANCELLED_TEXT = "AMO CANCELLED";
        public const string C_S_ORDERSTATUS_MINIADMINPENDING_TEXT = "M.PENDING";
        public const string C_S_ORDERSTATUS_ADMINACCEPT_TEXT = "A.ACCEPT";
        public const string C_S_ORDERSTATUS_ADMINREJECT_TEXT = "A.REJECT";
        public const string C_S_ORDERSTATUS_ADMINMODIFY_TEXT = "A.MODIFY";
        public const string C_S_ORDERSTATUS_ADMINCANCEL_TEXT = "A.CANCEL";
        public const string C_S_ORDERSTATUS_NOTINITIATED_TEXT = "NOT INITIATED";
        public const string C_S_ORDERSTATUS_BOCOMPLETED_TEXT = "COMPLETED";
        public const string C_S_ORDERSTATUS_BOSTOPPED_TEXT = "STOPPED";


        //for page constant
        public const int C_V_MARKETWATCH_PAGENO = 1;
        /// <summary>
        /// Page ids 1 to 16, each used once; C_V_MYPORTFOLIO_PAGENO is 14 although it is listed
        /// after 7.
        /// </summary>
        public const int C_V_SYMBOLLOOKUP_PAGENO = 2;
        public const int C_V_ORDERBOOK_PAGENO = 3;
        public const int C_V_BESTFIVE_PAGENO = 4;
        public const int C_V_NETPOSITION_PAGENO = 5;
        public const int C_V_STOCKVIEW_PAGENO = 6;
        public const int C_V_PROFILE_PAGENO = 7;
        public const int C_V_MYPORTFOLIO_PAGENO = 14;
        public const int C_V_SECURITYINFO_PAGE = 8;
        public const int C_V_CONTRACTINFO_PAGE = 9;
        public const int C_V_SOR_PAGE = 10;
        public const int C_V_ADVCHARTS_PAGE = 11;
        public const int C_V_COMBINEDDEPTH_PAGE = 12;
        public const int C_V_MULTILEG_PAGE = 13;
        public const int C_V_TRADETICKER_PAGE = 15;
        public const int C_V_RECOMMENDATION_PAGE = 16;

        //for OE panel type
        public const string OE_PANELTYPE_DERV = "DERIVATIVES";
        /// <summary>
        /// Same texts as C_S_OE_PANELTYPE_DERIVATIVES and C_S_OE_PANELTYPE_SPOT in Views and
        /// Display; a change to one pair should be made to the other.
        /// </summary>
        public const string OE_PANELTYPE_EQ = "SPOT";

        //for call auction
        public const string C_S_OE_REQ_ENTRY = "1";
        /// <summary>
        /// With C_S_OE_REQ_ENTRY above, these repeat C_V_ORDER_REQUEST_ENTRY to
        /// C_V_ORDER_REQUEST_CANCEL ("1", "2", "3").
        /// </summary>
        public const string C_S_OE_REQ_MODIFY = "2";
        public const string C_S_OE_REQ_CANCEL = "3";
        //call auction
        public const string C_S_POLMT = " PreOpen ";
        /// <summary>
        /// The two labels start and end with a space, which is part of the value and shows when
        /// they are concatenated. C_V_POLMT and C_V_POMKT are the text forms of C_V_ORDER_POLMT 1
        /// and C_V_ORDER_POMKT 2.
        /// </summary>
        public const string C_S_POMKT = " PreOpen MKT ";
        public const string C_V_POLMT = "1";
        public const string C_V_POMKT = "2";

        //Message Alert Constants for SetAlerts ("SETALERTS_" for all the constants)
        public const string C_S_SETALERTS_CALEVEL = "CALEVEL";
        /// <summary>
        /// Alert field names as text; "SET TIME", "Packet Length", "Modes Allowed" and "Alert
        /// Number" contain spaces, so a record of these names cannot be split on C_S_SPACE.
        /// </summary>
        public const string C_S_SETALERTS_PRICEFACTOR = "PRICEFACTOR";
        public const string C_S_SETALERTS_SETTIME = "SET TIME";
        public const string C_S_SETALERTS_PARAM1 = "Param1";
        public const string C_S_SETALERTS_PARAM2 = "Param2";
        public const string C_S_SETALERTS_OPERATOR = "Operator";
        public const string C_S_SETALERTS_PACKETLENGTH = "Packet Length";
        public const string C_S_SETALERTS_MODESALLOWED = "Modes Allowed";
        public const string C_S_SETALERTS_ALERTNO = "Alert Number";

		/// <summary>
		/// Display labels for alert fields; the int ids further down give each label its number.
		/// </summary>
		public const string C_S_SETALERTS_LTP = "Last Traded Price";
		public const string C_S_SETALERTS_BID = "Bid Price";
		public const string C_S_SETALERTS_OFFER = "Offer Price";
		public const string C_S_SETALERTS_LTQ = "Last Traded Quantity";
		public const string C_S_SETALERTS_BIDQTY = "Bid Quantity";
		public const string C_S_SETALERTS_OFFERQTY = "Offer Quantity";
		public const string C_S_SETALERTS_VOLUME = "Volume";
		public const string C_S_SETALERTS_VALUE = "Value";
		public const string C_S_SETALERTS_PERCENTCHANGE = "% Change";
		public const string C_S_SETALERTS_ATP = "Average Traded Price";
		public const string C_S_SETALERTS_OICHANGE = "Open Interest % Change";
		public const string C_S_SETALERTS_PREVCLOSE = "Previous Close";
		public const string C_S_SETALERTS_PREVHIGH = "Previous High";
		public const string C_S_SETALERTS_PREVLOW = "Previous Low";
		public const string C_S_SETALERTS_PREVOPEN = "Previous Open";
		public const string C_S_SETALERTS_OPENPRICE = "Open Price";
		public const string C_S_SETALERTS_HIGH = "High";
		public const string C_S_SETALERTS_LOW = "Low";
		public const string C_S_SETALERTS_52WEEKHIGH = "52Week High/Life Time High";
		public const string C_S_SETALERTS_52WEEKLOW = "52Week Low/Life Time Low";
		public const string C_S_SETALERTS_USEVALUE = "Use Value";
		public const string C_S_SETALERTS_PREVVOLUME = "Previous Volume";
		public const string C_S_SETALERTS_PREVVALUE = "Previous Value";
		public const string C_S_SETALERTS_PREVOI = "Previous OI";
		public const string C_S_SETALERTS_OPENINTEREST = "Open Interest";
        public const string C_S_SETALERTS_QUERYSTAMPID = "QueryStampId";
        public const string C_S_SETALERTS_PREDEFINEDID = "PredefinedId";

        /// <summary>
        /// Operator symbols paired with ids 0 to 4. "&gt;" is the first character of "&gt;=" and
        /// "&lt;" of "&lt;=", so a parser must test the two-character symbols before the
        /// one-character ones, or "&gt;=" stops at "&gt;".
        /// </summary>
        public const string C_S_GREATER_THAN_EQUAL_TO_STR = ">=";
        public const int C_V_GREATER_THAN_EQUAL_TO_STR_ID = 0;
        public const string C_S_LESS_THAN_EQUAL_TO_STR = "<=";
        public const int C_V_LESS_THAN_EQUAL_TO_STR_ID = 1;
        public const string C_S_GREATER_THAN_STR = ">";
        public const int C_V_GREATER_THAN_STR_ID = 2;
        public const string C_S_LESS_THAN_STR = "<";
        public const int C_V_LESS_THAN_STR_ID = 3;
        public const string C_S_EQUAL_TO_STR = "=";
        public const int C_V_EQUAL_TO_STR_ID = 4;


		/// <summary>
		/// Alert field ids 0 to 24, each used exactly once, but not in the order of the labels
		/// above: C_V_SETALERTS_OPENINTEREST is 10 and C_V_SETALERTS_OPENPRICE 17. A label table
		/// indexed by id must be built from these numbers, not from the listing order.
		/// </summary>
		public const int C_V_SETALERTS_LTP = 0;
		public const int C_V_SETALERTS_BID = 1;
		public const int C_V_SETALERTS_OFFER = 2;
		public const int C_V_SETALERTS_LTQ = 3;
		public const int C_V_SETALERTS_BIDQTY = 4;
		public const int C_V_SETALERTS_OFFERQTY = 5;
		public const int C_V_SETALERTS_VOLUME = 6;
		public const int C_V_SETALERTS_VALUE = 7;
		public const int C_V_SETALERTS_PERCENTCHANGE = 8;
		public const int C_V_SETALERTS_ATP = 9;
		public const int C_V_SETALERTS_OIPERCCHANGE = 11;
		public const int C_V_SETALERTS_PREVCLOSE = 12;
		public const int C_V_SETALERTS_PREVHIGH = 14;
		public const int C_V_SETALERTS_PREVLOW = 16;
		public const int C_V_SETALERTS_PREVOPEN = 18;
		public const int C_V_SETALERTS_OPENPRICE = 17;
		public const int C_V_SETALERTS_HIGH = 13;
		public const int C_V_SETALERTS_LOW = 15;
		public const int C_V_SETALERTS_52WEEKHIGH = 22;
		public const int C_V_SETALERTS_52WEEKLOW = 21;
		public const int C_V_SETALERTS_USEVALUE = 24;
		public const int C_V_SETALERTS_PREVVOLUME = 19;
		public const int C_V_SETALERTS_PREVVALUE = 20;
		public const int C_V_SETALERTS_PREVOI = 23;
		public const int C_V_SETALERTS_OPENINTEREST = 10;

		/// <summary>
		/// Delivery mode flags 1, 2, 4, 8 and 16, one bit each, with C_V_TAG_ALLMODES 31 = 1 | 2 |
		/// 4 | 8 | 16. A mask of 5 holds message box and balloon, and (mask &amp; C_V_TAG_BALLOON)
		/// != 0 tests the balloon bit.
		/// </summary>
		public const	int C_V_TAG_MSGBOX				= 1;
		public const	int C_V_TAG_MSGBAR				= 2;
		public const	int C_V_TAG_BALLOON				= 4;
		public const	int C_V_TAG_SMS					= 8;
		public const	int C_V_TAG_EMAIL				= 16;
		public const	int C_V_TAG_ALLMODES			= 31;

		/// <summary>
		/// A second set of mode bits with another layout: message box 8, bar 16, balloon 32, SMS 4,
		/// email 2, and all 62 = 2 + 4 + 8 + 16 + 32. The value 1 is not part of this set.
		/// Converting from the first set maps bit by bit: C_V_TAG_SMS 8 becomes C_V_TAG_SCA_SMS 4,
		/// and 8 here is the message box.
		/// </summary>
		public const int C_V_TAG_SCA_MSGBOX				= 8;
		public const int C_V_TAG_SCA_MSGBAR				= 16;
		public const int C_V_TAG_SCA_BALLOON			= 32;
		public const int C_V_TAG_SCA_SMS				= 4;
		public const int C_V_TAG_SCA_EMAIL				= 2;
		public const int C_V_TAG_SCA_ALLMODES			= 62;

		/// <summary>
		/// Market state labels shown as text.
		/// </summary>
		public const string C_S_OPEN_TEXT				="Open";
		public const string C_S_CLOSE_TEXT				="Close";
		public const string C_S_ATP_TEXT				="ATP";
		public const string C_S_AMO_TEXT				="AMO";
		public const string C_S_UNAVAILABLE_TEXT		= "Unavailable";
		public const string C_S_EXTENDEDMARKET_TEXT		= "Extended Market";
		public const string C_S_PREOPENMARKET_TEXT		= "Pre Open";
		public const string C_S_PREOPENMARKETEND_TEXT	= "Pre Open Ended";
		public const string C_S_TTA_TEXT				= "TotalTradedValue";

		/// <summary>
		/// Session phase labels, compared as display text.
		/// </summary>
		public const string C_S_SPOS_OPEN						= "SPOS Open";
		public const string C_S_SPOS_CLOSE						= "SPOS Close";
		public const string C_S_SPOS_MATCHING_OPEN				= "Matching Open";
		public const string C_S_SPOS_MATCHING_CLOSE				= "Matching Close";
		public const string C_S_SPOS_BETTERMENT_OPEN			= "Betterment Open";
		public const string C_S_SPOS_BETTERMENT_CLOSE			= "Betterment Close";
		public const string C_S_POST_CLOSING					= "Post Closing";
		public const string C_S_PRE_CLOSE						= "Pre Closing";
		public const string C_S_PRE_CLOSE_END					= "Closing";
		public const string C_S_SPECIAL_OPEN					= "Special";
		public const string C_S_PCA_OPEN						= "PCA Open";
        public const string C_S_PCA_CLOSE						= "PCA Close";
        public const string C_S_PCA_MATCHING_OPEN				= "PCA Matching Open";
        public const string C_S_PCA_MATCHING_CLOSE				= "PCA Matching Close";

        /// <summary>
        /// Column positions of fields in a scrip record. Two pairs share a position:
        /// ScripStoreSegment and ScripStoreSymbol are both 1, and ScripStoreExpiryDateValue and
        /// ScripStoreExpiryDate both 4, so either name reads the same column. Otherwise positions
        /// run 0 to 25 with one field each.
        /// </summary>
        public const Int32 ScripStoreToken = 0;
        public const Int32 ScripStoreSegment = 1;
        public const Int32 ScripStoreSymbol = 1;
        public const Int32 ScripStoreOptionType = 2;
        public const Int32 ScripStoreStrikePrice = 3;
        public const Int32 ScripStoreExpiryDateValue = 4;
        public const Int32 ScripStoreExpiryDate = 4;
        public const Int32 ScripStoreSeries = 5;
        public const Int32 ScripStoreInstrumentName = 6;
        public const Int32 ScripStoreSecurityDesc = 7;
        public const Int32 ScripStoreRegularLot = 8;
        public const Int32 ScripStorePriceTick = 9;
        public const Int32 ScripStoreDecimalLocator = 10;
        public const Int32 ScripStoreISIN = 11;
        public const Int32 ScripStoreAssetToken = 12;
        public const Int32 ScripStoreSPOSType = 13;
        public const Int32 ScripStoreIsGlobal = 14;
        public const Int32 ScripStoreSpread = 15;
        public const Int32 ScripStoreFIILimit = 16;
        public const Int32 ScripStoreNRILimit = 17;
        public const Int32 ScripStorePOS = 18;
        public const Int32 ScripStoreFIIFlag = 19;
        public const Int32 ScripStoreMarginFlag = 20;
	    public const int ScripStorePriceNumerator = 21;
        public const int ScripStorePriceDenominator = 22;
        public const int ScripStoreGenNumerator = 23;
        public const int ScripStoreGenDenominator = 24;
        public const int ScripStoreIsAsset = 25;

        /// <summary>
        /// Column positions for index records, 0 to 4; here the symbol is position 2, unlike
        /// ScripStoreSymbol's 1.
        /// </summary>
        public const Int32 IndexScripStoreToken = 0;
        public const Int32 IndexScripStoreSegment = 1;
        public const Int32 IndexScripStoreSymbol = 2;
        public const Int32 IndexScripStoreSecurityDesc = 3;
        public const Int32 IndexScripStoreExchangeName = 4;

        /// <summary>
        /// Relative file names; they resolve against the current directory or whatever base path
        /// the caller combines them with.
        /// </summary>
        public const string C_S_SCRIPMASTERFILENAME = "Segment.txt";
        public const string C_S_INDEX_SCRIPMASTERFILENAME = "Index.txt";

        /// <summary>
        /// Index tokens as text, with display names in the next group in the same order.
        /// </summary>
        public const string C_V_SP_CNX_NIFTY = "26000";
        public const string C_V_SENSEX = "19000";
        public const string C_V_MCX_COMDEX = "323";
        public const string C_V_NCDEX_AGRI = "103";

        public const string C_S_SP_CNX_NIFTY = "NIFTY";
        public const string C_S_SENSEX = "SENSEX";
        public const string C_S_MCX_COMDEX = "MCX COMDEX";
        public const string C_S_NCDEX_AGRI = "NCDEX AGRI";

        public const string C_S_MCXSX_CURRENCY = "MCXSX";
        public const string C_S_NSECDS_CURRENCY = "NSECDS";

        /// <summary>
        /// A default date held as text; parsing it with DateTime.Parse depends on the current
        /// culture, while DateTime.ParseExact with an explicit pattern and the invariant culture
        /// reads it the same everywhere.
        /// </summary>
        public const string C_S_DEFAULT_DATE = "01/01/1980 00:00:00";
        /// <summary>
        /// Channel names as text.
        /// </summary>
        public const string C_S_CHANNEL_INTERACTIVE = "Interactive";
        public const string C_S_CHANNEL_BROADCAST = "Broadcast";
        public const string C_S_CHANNEL_WCF = "WCF";


        /// <summary>
        /// Chart request defaults held as text digits, apart from DATA_TYPE and COMPRESSION_LEVEL,
        /// which are ints.
        /// </summary>
        public const string LAST_UPDATED_TIME = "0";
		public const string INTRA_DAY_HISTORIC_FLAG						= "0";
		public const string INTRA_DAY_HISTORIC_DAYS_FOR_BASIC_CHARTS	= "0";
		public const string INTRA_DAY_HISTORIC_DAYS_FOR_INDEX_CHARTS	= "1";
		public const string INTRA_DAY_HISTORIC_DAYS_FOR_ADVANCE_CHARTS	= "0";
		public const int DATA_TYPE										= 2;
		public const string DEFAULT_CHART_TYPE							= "0";
		public const string DEFAULT_BASICHISTORIC_RECORDS_NOS			= "365";
		public const string DEFAULT_RECORDS_NOS							= "0";
		public const int COMPRESSION_LEVEL								= 5;

        /// <summary>
        /// 5023 also equals C_V_TAG_STREAMINGALLOWED.
        /// </summary>
        public const int C_V_TAG_POSITIONTYPE = 5023;

        public const string C_S_XX = "XX";
        public const string C_S_NBSP = "&nbsp;";

        /// <summary>
        /// 900900 is far above the other keys here, which sit between 991 and 999 and between 6001
        /// and 6017.
        /// </summary>
        public const int C_V_TAG_SQUAREOFF = 900900;
        /// <summary>
        /// Keys 991 to 999, each used once across the MTM, value, average, refresh and net fields.
        /// </summary>
        public const int C_V_TAG_MTM = 991;
        public const int C_V_TAG_BUYVALUE = 993;
        public const int C_V_TAG_AVGBUYPRICE = 994;
        public const int C_V_TAG_SELLVALUE = 995;
        public const int C_V_TAG_AVGSELLPRICE = 996;
        public const int C_V_TAG_AVGNETPRICE = 997;
        public const int C_V_TAG_REFRESH = 992;
        public const int C_V_TAG_NETVALUE = 998;
        public const int C_V_TAG_NETQTY = 999;
        /// <summary>
        /// 6001 to 6017 overlap the multileg keys near the end, so 6001 is both C_V_TAG_HOURS and
        /// C_V_TAG_ML_BOOKTYPE.
        /// </summary>
        public const int C_V_TAG_HOURS = 6001;
        public const int C_V_INT_WITH_SECONDS = 6002;
        public const int C_V_INT_PERIODICITIES = 6003;
        public const int C_V_TAG_PRODUCTID = 6004;

        public const int C_V_TAG_MR_REPORTTYPEID = 6005;
        public const int C_V_TAG_MR_REPORTTYPE = 6006;
        /// <summary>
        /// 5024 and 5026 also equal C_V_TAG_ADMINSQOFF and C_V_TAG_ALLOWEDPRODUCTS.
        /// </summary>
        public const int C_V_TAG_FROMDATE = 5024;
        public const int C_V_TAG_TODATE = 5025;
        public const int C_V_TAG_MAPPEDMKTSEGID = 5026;
        /// <summary>
        /// A text value listed among int keys.
        /// </summary>
        public const string C_V_TAG_Cancel = "Cancel";
        public const int C_V_TAG_STATUS = 6007;
        public const int C_V_TAG_BANKID = 6008;
        public const int C_V_TAG_RECORDCOUNT = 6009;
        public const int C_V_TAG_TRANSACTIONTYPE = 6010;
        public const int C_V_TAG_OPT = 6011;
        public const int C_V_TAG_PRODUCTSELECTION = 6012;
        public const int C_V_TAG_WITHDRAWSTATUS = 6013;
        public const int C_V_TAG_FROMPRODUCT = 6014;
        public const int C_V_TAG_TOPRODUCT = 6015;
        public const int C_V_TAG_CommandParam = 6016;
        public const int C_V_TAG_ISREQUIREDFORPG = 6017;        

        /// <summary>
        /// News keys as text: vendor code "1", then keys in the 420s and 430s; "424", "426" and
        /// "427" match the ints C_V_TAG_SORID, C_V_TAG_COMBINED_WAP and C_V_TAG_DUALLUT by number.
        /// </summary>
        public const string C_S_TAG_NEWS_VENDORCODE = "1";
        public const string C_S_TAG_NEWSID = "421";
        public const string C_S_TAG_NEWS_OLDTOKEN = "422";
        public const string C_S_TAG_NEWS_CATEGORIES = "424";
        public const string C_S_TAG_ISIN_NO = "426";
        public const string C_S_TAG_NEWS_ACTIVEFLAG = "427";
        public const string C_S_TAG_NEWSTYPE = "431";
        public const string C_S_TAG_NEWS_HEADLINE = "429";
        public const string C_S_TAG_NEWS_ERRORCODE = "432";

        /// <summary>
        /// Display modes: "3" is the sum of the popup value "1" and the message-bar value "2", so
        /// after int.Parse each part can be tested as a bit.
        /// </summary>
        public const string C_S_NEWS_DISPLAY_POPUP = "1";
        public const string C_S_NEWS_DISPLAY_MSGBAR = "2";
        public const string C_S_NEWS_DISPLAY_POPUPNMSGBAR = "3";

        /// <summary>
        /// Read states "0" to "3"; the recommendation states below use the same four texts for
        /// names of the same shape.
        /// </summary>
        public const string C_S_NEWS_NONEWS = "0";
        public const string C_S_NEWS_NORMALNEWS_UNREAD = "1";
        public const string C_S_NEWS_HOTNEWS_UNREAD = "2";
        public const string C_S_NEWS_READ = "3";

        public const string C_S_NEWSTYPE_HOT = "H";
        public const string C_S_NEWSTYPE_NORMAL = "N";

        //---------------------------------------------
        //Recommendation Constants
        //---------------------------------------------
        public const string C_S_RECO_NORECO = "0";
        public const string C_S_RECO_NORMAL_UNREAD = "1";
        public const string C_S_RECO_HOT_UNREAD = "2";
        public const string C_S_RECO_READ = "3";
        #endregion

        #region Constants for Tag Event and Keys

        /// <summary>
        /// Menu ids as text. Top-level menus use small numbers and items mostly the 200s. "213" and
        /// "215" are each used by two names, one under trading and one under market inquiry, so a
        /// lookup by id returns the same entry for both.
        /// </summary>
        public const string C_S_MENU_TRADING = "1";
        public const string C_S_MENU_MKTENQUIRY = "2";
        public const string C_S_MENU_TOOLS = "3";
        public const string C_S_MENU_PG = "14";
        public const string C_S_MENU_MYACC = "5";
        public const string C_S_MENU_MF = "6";
        public const string C_S_MENU_IPO = "7";
        public const string C_S_MENU_PMS = "8";
        public const string C_S_MENU_DP = "9";
        public const string C_S_MENU_MESSAGES = "10";
        public const string C_S_MENU_REPORTS = "11";
        public const string C_S_MENU_NEWSFLASH = "12";
        public const string C_S_MENU_TRADING_MKTWATCH = "201";
        public const string C_S_MENU_TRADING_IDXWATCH = "202";
        public const string C_S_MENU_TRADING_TRADEBOOK = "203";
        public const string C_S_MENU_TRADING_ORDERBOOK = "204";
        public const string C_S_MENU_TRADING_NETPOSITION = "205";
        public const string C_S_MENU_TRADING_STOCKVIEW = "206";
        public const string C_S_MENU_TRADING_FUNDSVIEW = "207";
        public const string C_S_MENU_TRADING_BROKERINFO = "219";
        public const string C_S_MENU_TRADING_LIMITSSET = "208";
        public const string C_S_MENU_TRADING_MARKETMOVEMENT = "215";
        public const string C_S_MENU_TRADING_MOSTACTIVESECURITIES = "213";
        public const string C_S_MENU_TRADING_MYCONNECTIONINFO = "220";
        public const string C_S_MENU_TRADING_TRADEHISTORY = "221";
        public const string C_S_MENU_TRADING_LOGS = "222";
        public const string C_S_MENU_TRADING_SPANMARGIN = "226";
        public const string C_S_MENU_TRADING_MANAGECOLLATERAL = "245";
        public const string C_S_MENU_TRADING_PIVOTPOINTWATCH = "250";
        public const string C_S_MENU_TRADING_MYPORTFOLIO = "263";
        public const string C_S_MENU_MKTINQUIRY_ONLINEMSG = "209";
        public const string C_S_MENU_MKTINQUIRY_MKTSTATUS = "210";
        public const string C_S_MENU_MKTINQUIRY_SECUIRTYINFO = "211";
        public const string C_S_MENU_MKTINQUIRY_CONTRACTINFO = "212";
        public const string C_S_MENU_MKTINQUIRY_MOSTACTIVE = "213";
        public const string C_S_MENU_MKTINQUIRY_TOPGAINERSLOSERS = "214";
        public const string C_S_MENU_MKTINQUIRY_MKTMOVEMENT = "215";
        public const string C_S_MENU_MKTINQUIRY_INDEXDETAILS = "228";

        public const string C_S_MENU_BROKER_MESSAGES = "216";
        public const string C_S_MENU_ORDER_MESSAGES = "217";
        public const string C_S_MENU_EXCHANGE_MESSAGES = "218";

        public const string C_S_MENU_FAIRVALUECALCULATOR = "223";
        public const string C_S_MENU_OPTIONCALCULATOR = "224";
        public const string C_S_MENU_PASSWORDSETTINGS = "225";
        public const string C_S_MENU_ADVANCECHART = "227";
        public const string C_S_MENU_PIVOTPOINTCALCULATOR = "256";
        public const string C_S_MENU_LADDERVIEW = "268";
        public const string C_S_MENU_TRANSFERFUND_TRANSFER = "258";
        public const string C_S_MENU_TRANSFERFUND_Payout= "259";
        public const string C_S_MENU_TRANSFERFUND_Withdrawal= "260";
        public const string C_S_MENU_TRANSFERFUND_Allocation = "261";
        public const string C_S_MENU_LINKS = "229";

        public const string C_S_MENU_TRACKIT = "232";
        public const string C_S_MENU_AUCTIONSTATUS = "233";
        public const string C_S_MENU_MARGINREPORT = "234";
        public const string C_S_MENU_CONSOLIDATEDNETPOSITION = "235";
        public const string C_S_MENU_ALERTS = "236";
        public const string C_S_MENU_ALERTSLOG = "237";
        public const string C_S_MENU_PREFERENCES = "240";

        /// <summary>
        /// Window and submenu ids from "1001" up. They overlap other text codes by value ("1001" is
        /// also C_S_TAG_MWSCRIPDESC, "1002" C_S_MSGCODE_INDEX_SUBSCRIPTION_REQUEST, "1003"
        /// C_S_TAG_ALERTREMARK), which matters only if the two kinds share one lookup.
        /// </summary>
        public const string C_S_MENU_OE_SPOT = "1001";
        public const string C_S_MENU_OE_DERV = "1002";
        public const string C_S_MENU_BESTFIVE = "1003";
        public const string C_S_MENU_CHART = "1004";
        public const string C_S_MENU_FUNDSREPORT = "1005";
        public const string C_S_MENU_FUNDALLOCATIONREPORT = "1006";
        public const string C_S_MENU_COLLATERALBENEFITREPORT = "1007";
        public const string C_S_MENU_CREDITFORSALEREPORT = "1008";
        public const string C_S_MENU_COMBINEDDEPTH = "1009";
        public const string C_S_MENU_OEBUYMENU = "1010";
        public const string C_S_MENU_OESELLMENU = "1011";
        
        public const string C_S_MENU_SUBMENU_BESTFIVE = "1012";
        public const string C_S_MENU_SUBMENU_FUNDSPAYIN = "1013";
        public const string C_S_MENU_SUBMENU_FUNDSPAYOUT = "1014";
        public const string C_S_MENU_SUBMENU_FUNDSALLOCATE = "1015";
        public const string C_S_MENU_SUBMENU_IPO = "801";
        public const string C_S_MENU_SUBMENU_MF = "802";

        public const string C_S_MENU_MYACCOUNT_EHASTAKSHAR = "230";
        public const string C_S_MENU_MYACCOUNT_BACKOFFICE = "231";
        public const string C_S_MENU_MYACCOUNT_MYMAILBOX = "239";
        public const string C_S_MENU_MYACCOUNT_BACKOFFICE2 = "241";
        public const string C_S_MENU_MYACCOUNT_MYINFO = "242";
        public const string C_S_MENU_MYACCOUNT_CHANGEREQUEST = "243";
        public const string C_S_MENU_MYACCOUNT_CHANGEPTN = "294";

        public const string C_S_MENU_CHAT_QUERYSTRING = "2000";

        /// <summary>
        /// Menu names compared as text; C_S_RSS_MENU_TEXT_COMPARER contains a space and
        /// C_S_RSS_MENU_NAME_COMPARER does not.
        /// </summary>
        public const string C_S_RSS_MENU_TEXT_COMPARER = "RSS Reader";
        public const string C_S_RSS_MENU_NAME_COMPARER = "RSSReader";
        public const string C_S_STOCKTICKER = "Stock Ticker";
        public const string C_S_CHAT_MENU_TEXT_COMPARER = "Chat";

        //MENUs added for ODIN 3.0.3
        public const string C_S_MENU_BULKORDERENTRY = "238";
        public const string C_S_MENU_CURRENCYCALCULATOR = "244";
        public const string C_S_MENU_SMARTORDER = "246";

        public const string C_S_MENU_MULTILEGORDERENTRY = "247";
        public const string C_S_MENU_SMARTORDERLOGS = "251";
        public const string C_S_MENU_WHATIFANALYSIS = "252";
        public const string C_S_MENU_ORDERBOOKHISTORY = "253";
        public const string C_S_MENU_RETRACEMENTCALCULATOR = "248";
        public const string C_S_MENU_EXTENSIONCALCULATOR = "249";

        public const string C_S_MENU_DERIVATIVEWATCH = "254";
        public const string C_S_MENU_KEYBOARDSHORTCUT = "255";

        public const string C_S_MENU_OPTIONSCHAIN = "257";

        public const string C_S_MENU_TRADING_MULTILEGORDERBOOK = "267";

        public const string C_S_MENU_QFI = "285";
        public const string C_S_MENU_EVENTS_SCANNER = "269";

        public const string C_S_MENU_EXCHANGE_MASTER = "286";

        public const string C_S_MENU_PURCHASE_POWER = "287";

        public const string C_S_MENU_HOLDINGS = "288";

        //MENU added for Limits Tuning Phase-I
        public const string C_S_MENU_EXCHANGE_STATISTICS = "289";
        public const string C_S_MENU_TRADETICKER = "290";
        public const string C_S_MENU_SITEMAP = "1019";
        public const string C_S_MENU_CHANGEPASSWORD = "291";
        public const string C_S_MENU_FILTER_WATCH = "292";
        public const string C_S_MENU_RECOMMENDATION_HISTORY = "293";
        #endregion

        #region 'Constants for User Action Operations MsgCode 216'

        //operations
        public const string C_S_OPERATION_SUBSCRIBEREQUESTS = "101";
        /// <summary>
        /// These operation values repeat message code texts such as "108"
        /// (C_V_MSGCODES_LOGOFFREQUEST) and "110" (C_V_MSGCODES_MARKETSTATUS_REPONSE); the field
        /// they arrive in decides the meaning.
        /// </summary>
        public const string C_S_OPERATION_UNSUBSCRIBEREQUESTS = "102";
        public const string C_S_OPERATION_SESSIONEXPIRE = "103";
        public const string C_S_OPERATION_KEYPRESS_LOGOUT = "104";
        public const string C_S_OPERATION_KEYPRESS_CONSOLELOCK = "105";
        public const string C_S_OPERATION_KEYPRESS_CHECKFORCONSOLELOCK = "106";
        public const string C_S_OPERATION_KEYPRESS_DOCUMENTNAVIGATOR = "107";
        public const string C_S_OPERATION_KEYPRESS_MOSTACTIVESECURITIESSUMMARY = "108";
        public const string C_S_OPERATION_KEYPRESS_ADDALERT = "109";
        public const string C_S_OPERATION_KEYPRESS_SCRIPINFO = "110";
        public const string C_S_OPERATION_KEYPRESS_HANDLELOOKUP = "111";
        public const string C_S_OPERATION_KEYPRESS_OE_SPOT_BUY = "112";
        public const string C_S_OPERATION_KEYPRESS_OE_DERIV_BUY = "113";
        public const string C_S_OPERATION_KEYPRESS_OE_SPOT_SELL = "114";
        public const string C_S_OPERATION_KEYPRESS_OE_DERIV_SELL = "115";
        public const string C_S_OPERATION_KEYPRESS_FUNDSREPORT = "117";
        public const string C_S_OPERATION_KEYPRESS_FUNDSALLOCREPORT = "118";
        public const string C_S_OPERATION_KEYPRESS_COLLATERALBENEFITREPORT = "119";
        public const string C_S_OPERATION_KEYPRESS_CREDITFORSALEREPORT = "120";
        public const string C_S_OPERATION_KEYPRESS_COMBINEDDEPTH = "121";

        public const string C_S_OPERATION_KEYPRESS_TOPGAINERSSUMMARY = "122";
        public const string C_S_OPERATION_KEYPRESS_TOPLOOSERSSUMMARY = "123";
        public const string C_S_OPERATION_KEYPRESS_TOPGAINERSREPORT = "124";
        public const string C_S_OPERATION_KEYPRESS_TOPLOOSERSREPORT = "125";
        public const string C_S_OPERATION_KEYPRESS_BASICCHARTINTRADAY = "126";
        public const string C_S_OPERATION_KEYPRESS_BASICCHARTHISTORIC = "127";
        public const string C_S_OPERATION_KEYPRESS_ADVANCEDCHARTINTRADAY = "128";
        public const string C_S_OPERATION_KEYPRESS_ADVANCEDCHARTHISTORIC = "129";
        public const string C_S_OPERATION_LOADTRADINGPREFERENCES = "130";
        public const string C_S_OPERATION_KEYPRESS_MULTILEGOE = "131";

        #endregion


        //To be used while creating log of userActions
        public const string C_S_LOG_LOGIN = "Login";
        /// <summary>
        /// Log category names as text.
        /// </summary>
        public const string C_S_LOG_MKTWATCH = "MarketWatch";
        public const string C_S_LOG_BESTFIVE = "BestFive";
        public const string C_S_LOG_MOS = "MostActiveSecurities";
        public const string C_S_LOG_TGL = "TopGainersLosers";
        public const string C_S_LOG_OE = "OrderEntry";
        public const string C_S_LOG_IDXDET = "IndexDetails";
        public const string C_S_LOG_IDXINFO = "IndexInfo";
        public const string C_S_LOG_LOOKUP = "SymbolLookUp";
        public const string C_S_LOG_POSCONV = "PositionConversion";
        public const string C_S_LOG_MKTSTATUS = "MarketStatus";
        public const string C_S_LOG_AUTHENTICATION = "Authentication";
        public const string C_S_LOG_TRADETICKER = "OrderEntry";
        public const string C_S_LOG_ExchStatis = "ExchangeStatistics";

        /// <summary>
        /// Sort and selection values; "1" and "2" are reused by both pairs.
        /// </summary>
        public const string C_S_BYVOLUME = "1";
        public const string C_S_BYVALUE = "2";

        public const string C_S_GAINERS = "1";
        public const string C_S_LOSERS = "2";

        /// <summary>
        /// Log paths are relative and start with their directory names, so "InfoLogDir/InfoLog"
        /// lies inside C_S_INFOLOG_DIRNAME, and that directory has to exist before a file in it can
        /// be created. .NET path handling accepts the forward slash as a separator on Windows as
        /// well as elsewhere.
        /// </summary>
        public const string C_S_INFOLOG_FILENAME = @"InfoLogDir/InfoLog";
        public const string C_S_ERRORLOG_FILENAME = @"ErrorLogDir/ErrorLog";
        public const string C_S_INFOLOG_DIRNAME = @"InfoLogDir";
        public const string C_S_ERRORLOG_DIRNAME = @"ErrorLogDir";
        public const string C_S_INFOLOG_CONFIG_XML = @"InfoLog.xml";
        /// <summary>
        /// A day count of 4.
        /// </summary>
        public const int CONST_PREVIOUS_DAYS = 4;

        /// <summary>
        /// Column template ids 1 to 6, 8, 9 and 11, each distinct.
        /// </summary>
        public const int C_V_COLUMNTEMPLATE_ORDERBOOK = 1;
        public const int C_V_COLUMNTEMPLATE_TRADEBOOK = 2;
        public const int C_V_COLUMNTEMPLATE_MARKETWATCH = 3;
        public const int C_V_COLUMNTEMPLATE_NETPOSITION = 4;
        public const int C_V_COLUMNTEMPLATE_STOCKVIEW = 5;
        public const int C_V_COLUMNTEMPLATE_OPTIONSCHAIN = 6;
        public const int C_V_COLUMNTEMPLATE_DERIVATIVEWATCH = 8;
        public const int C_V_COLUMNTEMPLATE_MULTILEGORDERENRTY = 9;
        public const int C_V_COLUMNTEMPLATE_FILTERWATCH = 11;

        /// <summary>
        /// Exchange filter texts; "ALL" is the catch-all choice in the same list.
        /// </summary>
        public const string C_S_EXCH_NSEFNO = "NSE F&O";
        public const string C_S_EXCH_BSEFNO = "BSE F&O";
        public const string C_S_EXCH_NCDEX = "NCDEX";
        public const string C_S_EXCH_MCX = "MCX";
        public const string C_S_EXCH_MCXSX_CURR = "MCXSX CURR";
        public const string C_S_EXCH_MCXSX_FAO = "MCXSX F&O";
        public const string C_S_EXCH_NSX = "NSECDS";
        public const string C_S_EXCH_BSECDX = "BSECDS";
        public const string C_S_EXCH_NMCE = "NMCE";
        public const string C_S_EXCH_BFX = "BFX";
        public const string C_S_EXCH_DGCX = "DGCX";
        public const string C_S_EXCH_UCX = "UCX";
        public const string C_S_EXCH_ALL = "ALL";

        /// <summary>
        /// Timer period in minutes; 2 minutes is 120,000 milliseconds for a timer that takes
        /// milliseconds.
        /// </summary>
        public const int C_I_TIMER_PERIOD_IN_MINUTES = 2;

        public const string C_S_TRACK_POSITION = "Position";
        public const string C_S_TRACK_TRACKIT = "Track IT";
        public const string C_S_TRACK_POSITIONTRACKIT = "Position + Track IT";

        /// <summary>
        /// Base ids for index lists, 10 apart from 21 onward (21, 31, ..., 81), with
        /// C_V_MORE_INDEX_NSE at 1 and C_V_GLOBAL_INDEX at 51 in the same sequence.
        /// </summary>
        public const int C_V_MORE_INDEX_NSE = 1;
        public const int C_V_MORE_INDEX_BSE = 21;
        public const int C_V_MORE_INDEX_MCX = 31;
        public const int C_V_MORE_INDEX_NCDEX = 41;
        public const int C_V_GLOBAL_INDEX = 51;
        public const int C_V_MORE_INDEX_DFM = 61;
        public const int C_V_MORE_INDEX_ADX = 71;
        public const int C_V_MORE_INDEX_GBOT = 81; //added for GBOT integration.

        /// <summary>
        /// Global index tokens in the 26000s, the same range as C_V_SP_CNX_NIFTY "26000", but held
        /// as ints.
        /// </summary>
        public const int C_V_GLOBALINDEX_DJ = 26027;
        public const int C_V_GLOBALINDEX_SP = 26028;
        public const int C_V_GLOBALINDEX_FTSE100 = 26039;

        /// <summary>
        /// Static readonly, not const: the value comes from ConfigManager.GBOT_EXCHANGE_TEXT when
        /// Constants is initialized, and strings are immutable, so a later change on ConfigManager
        /// is not seen here. These fields cannot appear where C# requires a constant, such as a
        /// switch case label or an attribute argument.
        /// </summary>
        public static readonly String C_S_GBOT_EXCHANGE_TEXT = ConfigManager.GBOT_EXCHANGE_TEXT;

        public static readonly String C_S_GBOT_FUTURES_DESC = ConfigManager.GBOT_EXCHANGE_TEXT;
        public static readonly String C_S_GBOT_FUT = ConfigManager.GBOT_EXCHANGE_TEXT;
        /// <summary>
        /// Appends " SPOT" to the configured text; a configured "X" yields "X SPOT".
        /// </summary>
        public static readonly String C_S_GBOT_SPOT = ConfigManager.GBOT_EXCHANGE_TEXT + " SPOT";

        /// <summary>
        /// Mode ids where streaming is odd and refresh is one more: 7 and 8 in one pair, 9 and 10
        /// in the other.
        /// </summary>
        public const int C_V_WEB_SILVERLIGHT_STREAMING = 7;
        public const int C_V_WEB_SILVERLIGHT_REFRESH = 8;

        public const int C_V_EXE_SILVERLIGHT_STREAMING = 9;
        public const int C_V_EXE_SILVERLIGHT_REFRESH = 10;

        /// <summary>
        /// 100,000,000 fits an int (max 2,147,483,647); multiplying it by 21 still fits, by 22
        /// overflows.
        /// </summary>
        public const int C_UnloadTimeGap = 100000000;
        public const string C_S_DEFAULTWORKSPACE = "SystemDefault";

        #region Two Factor Authentication

        /// <summary>
        /// Vendor ids as text "1" to "4" and "9", compared as strings.
        /// </summary>
        public const string C_S_VENDOR_ATOM = "1";
        public const string C_S_VENDOR_VERISIGN = "2";
        public const string C_S_VENDOR_PTN = "3";
        public const string C_S_VENDOR_ECIPHER = "4";
        public const string C_S_VENDOR_PTN_ADVANCED = "9";
        /// <summary>
        /// -110, the other negative key besides C_V_TAG_EXCHANGE_NAME -106.
        /// </summary>
        public const int C_V_TAG_PTN = -110;
        /// <summary>
        /// 5031 to 5036 run consecutively with C_V_TAG_AuthenticateFlag 5035 from the login tags in
        /// between; 5032 and 5033 are also C_V_TAG_PAGEINDEX and C_V_TAG_PAGESIZE at the end of the
        /// class.
        /// </summary>
        public const int C_V_TAG_2FA_TOKEN = 5031;
        public const int C_V_TAG_2FA_IsLoginLevel = 5032;
        public const int C_V_TAG_2FA_IsTransactionLevel = 5033;
        public const int C_V_TAG_2FA_CIPHERMODE = 5034;
        public const int C_V_TAG_CRPALLOWED = 5036;
        public const int C_V_TAG_2FA_CREATE_SSO_LOGIN_SESSION = 5091;
        /// <summary>
        /// Text "5", compared as text.
        /// </summary>
        public const string C_S_ECIPHER_MAX_ATTEMPT_ERROR = "5";
        /// <summary>
        /// Cipher validity kinds 0 to 3.
        /// </summary>
        public const int ECIPHER_VAL_ONETIME = 0;
        public const int ECIPHER_VAL_SESSION = 1;
        public const int ECIPHER_VAL_TIME = 2;
        public const int ECIPHER_VAL_DAYS = 3;
        /// <summary>
        /// Site-relative path containing spaces; placed in a URL it needs encoding, where a space
        /// becomes %20.
        /// </summary>
        public const string ECIPHER_TNCFILE = "/Files/Cipher Terms And Conditions.htm";
        /// <summary>
        /// Keys 1119 to 1121 are consecutive.
        /// </summary>
        public const int C_V_TAG_SECRETQUES = 1119;
        public const int C_V_TAG_SECRETANS = 1120;
        public const int C_V_TAG_SENDMODE = 1121;
        /// <summary>
        /// Reset options as pairs of display text and short value.
        /// </summary>
        public const string RESETOPTN_RESETPWD = "Reset Password";
        public const string RESETOPTN_RESETPWDVAL = "RP";
        public const string RESETOPTN_UNLOCKACC = "Unlock Account";
        public const string RESETOPTN_UNLOCKACCVAL = "UA";
        public const string RESETOPTN_RESET2FAPWD = "Reset 2FA Password";
        public const string RESETOPTN_RESET2FAPWDVAL = "R2FA";

        #endregion

        #region User Settings

        /// <summary>
        /// Settings keys 5040 to 5081. Many repeat other keys: 5040 to 5052 overlap the login, misc
        /// and template keys, and 5080 and 5081 are also C_V_TAG_MANAGERTIME and
        /// C_V_TAG_MANAGERTIMESPANLOST. Settings are told apart from those only by the message or
        /// store they are read from.
        /// </summary>
        public const int C_V_TAG_SETTINGS_DEFAULTOBOPTN = 5040;
        public const int C_V_TAG_SETTINGS_POPUPALERTOPN = 5041;
        public const int C_V_TAG_SETTINGS_CLOSEOEONSUBMIT = 5042;
        public const int C_V_TAG_SETTINGS_SHOWCLOCK = 5043;
        public const int C_V_TAG_SETTINGS_ISAUTOLOCK = 5044;
        public const int C_V_TAG_SETTINGS_AUTOLOCKTIME = 5045;
        public const int C_V_TAG_SETTINGS_DEFAULTMWPROFILE = 5046;
        public const int C_V_TAG_SETTINGS_DEFAULTMWVIEW = 5047;
        public const int C_V_TAG_SETTINGS_SHOWSPARKLINE = 5048;
        public const int C_V_TAG_SETTINGS_SHOWALERTS = 5049;
        public const int C_V_TAG_SETTINGS_SHOWNEWS = 5050;
        public const int C_V_TAG_SETTINGS_SPARKLINEVALUE = 5051;
        public const int C_V_TAG_SETTINGS_DEFAULTHOTKEYTMPLT = 5052;
        /// <summary>
        /// 5075 and 5077 sit out of order among 5073 to 5078; no value repeats within this settings
        /// group.
        /// </summary>
        public const int C_V_TAG_SETTINGS_USETHOUSANDSEP = 5075;
        public const int C_V_TAG_ORDERSETTINGS_ORDERCONFMOE = 5060;
        public const int C_V_TAG_ORDERSETTINGS_ORDERALERTONMKTCLOSE = 5061;
        public const int C_V_TAG_ORDERSETTINGS_DEFAULTPRODUCTTYPE = 5062;
        public const int C_V_TAG_ORDERSETTINGS_DEFAULTFOCUSONPRICE = 5063;
        public const int C_V_TAG_ORDERSETTINGS_POPQTYVALUE = 5064;
        public const int C_V_TAG_ORDERSETTINGS_QTYFORFUTURES = 5065;
        public const int C_V_TAG_ORDERSETTINGS_QTYFOROPTIONS = 5066;
        public const int C_V_TAG_ORDERSETTINGS_ALERTMKTLOTFUTQTY = 5067;
        public const int C_V_TAG_ORDERSETTINGS_ALERTMKTLOTOPTQTY = 5068;
        public const int C_V_TAG_ORDERSETTINGS_ALERTPRICEALERTFUTPERC = 5069;
        public const int C_V_TAG_ORDERSETTINGS_ALERTPRICEALERTOPTPERC = 5070;
        public const int C_V_TAG_ORDERSETTINGS_ALERTVALUEFUTVAL = 5071;
        public const int C_V_TAG_ORDERSETTINGS_ALERTVALUEOPTVAL = 5072;
        public const int C_V_TAG_SETTINGS_INTRAHISTORICDAYS = 5073;
        public const int C_V_TAG_SETTINGS_DEFAULTTABNAMEFORSUMMARYPANE = 5074;
        public const int C_V_TAG_SETTINGS_DEFAULTINDICATORTEMPLATE = 5077;
        public const int C_V_TAG_SETTINGS_ONLINEMSGMODE = 5076;
        public const int C_V_TAG_SETTINGS_DEFAULTPERIODICITY = 5078;
        public const int C_V_TAG_SETTINGS_FW_INTERESTRATE = 5079;
        public const int C_V_TAG_SETTINGS_FW_CHKINDEXSCRIP = 5080;
        public const int C_V_TAG_SETTINGS_FW_DIVIDEND = 5081;
        /// <summary>
        /// Options chain setting ids 601 to 608; 601 and 602 also equal C_V_STRIKEPRICE_FROM and
        /// C_V_STRIKEPRICE_TO.
        /// </summary>
        public const int C_V_OPTIONSCHAINSETTINGS_INTERESTRATE = 601;
        public const int C_V_OPTIONSCHAINSETTINGS_DIVIDEND = 602;
        public const int C_V_OPTIONSCHAINSETTINGS_UNDERLYINGPRICE = 603;
        public const int C_V_OPTIONSCHAINSETTINGS_CALLVOLATILITY = 604;
        public const int C_V_OPTIONSCHAINSETTINGS_PUTVOLTILITY = 605;
        public const int C_V_OPTIONSCHAINSETTINGS_OPTIONSPRICINGMODEL = 606;
        public const int C_V_OPTIONSCHAINSETTINGS_STEP = 607;
        public const int C_V_OPTIONSCHAINSETTINGS_INCLUDEUNDERLYING = 608;

        #endregion

        /// <summary>
        /// Product ids as single bits 1, 2, 4 and 8, so any set of them combines into one value no
        /// greater than 15.
        /// </summary>
        public const int C_V_2FA_PRODUCTID_LANTETOR = 1;
        public const int C_V_2FA_PRODUCTID_IWIN = 2;
        public const int C_V_2FA_PRODUCTID_DIET = 4;
        public const int C_V_2FA_PRODUCTID_LBS = 8;
        /// <summary>
        /// Image file names.
        /// </summary>
        public const string C_S_CLIENTLOGO_FILENAME = "Client_logo.png";
        public const string C_S_WATERMARK_CLIENTLOGO_FILENAME = "Watermark.png";
        public const string C_S_MINICLIENTLOGO_FILENAME = "miniclientlogo.png";
        /// <summary>
        /// Tile counts 4 and 1.
        /// </summary>
        public const int C_S_AdvancedTileCount = 4;
        public const int C_S_BasicTileCount = 1;

        #region Manage Collateral

        /// <summary>
        /// Keys for collateral changes: six sources, each with a new-quantity key and a change-flag
        /// key carrying the same source name.
        /// </summary>
        public const string C_S_COLLATERALQTYMODIFICATION_MSGCODE = "COLL_QTY_MODIFICATION_MSGCODE";
        public const string C_S_MANAGECOLL_PACKETLENGTH = "MANAGECOLL_PACKETLENGTH";
        public const string C_S_MANAGECOLL_DPNEWCOLLATERALQTY = "MANAGECOLL_DPNewCollQty";
        public const string C_S_MANAGECOLL_POOLNEWCOLLATERALQTY = "MANAGECOLL_POOLNewCollQty";
        public const string C_S_MANAGECOLL_NSENEWCOLLATERALQTY = "MANAGECOLL_NSENewCollQty";
        public const string C_S_MANAGECOLL_BSENEWCOLLATERALQTY = "MANAGECOLL_BSENewCollQty";
        public const string C_S_MANAGECOLL_MCXSXNEWCOLLATERALQTY = "MANAGECOLL_MCXSXNewCollQty";
        public const string C_S_MANAGECOLL_DSENEWCOLLATERALQTY = "MANAGECOLL_DSENewCollQty";
        public const string C_S_MANAGECOLL_ISDPCOLLATERALCHANGE = "MANAGECOLL_IsDPCollChange";
        public const string C_S_MANAGECOLL_ISPOOLCOLLATERALCHANGE = "MANAGECOLL_IsPOOLCollChange";
        public const string C_S_MANAGECOLL_ISNSECOLLATERALCHANGE = "MANAGECOLL_IsNSECollChange";
        public const string C_S_MANAGECOLL_ISBSECOLLATERALCHANGE = "MANAGECOLL_IsBSECollChange";
        public const string C_S_MANAGECOLL_ISMCXSXCOLLATERALCHANGE = "MANAGECOLL_IsMCXSXCollChange";
        public const string C_S_MANAGECOLL_ISDSECOLLATERALCHANGE = "MANAGECOLL_IsDSECollChange";

        #endregion

        #region Product Codes

        /// <summary>
        /// Product codes "0" to "11", one each. The codes "7" and "8" in C_S_PGPRODUCTCODE_IPO and
        /// C_S_PGPRODUCTCODE_MF reuse the texts of C_S_PRODUCTCODE_EHASTAKSHAR and
        /// C_S_PRODUCTCODE_BACKOFFICE, so the list a code comes from decides its product.
        /// </summary>
        public const string C_S_PRODUCTCODE_COMMON = "0";
        public const string C_S_PRODUCTCODE_TRADING = "1";
        public const string C_S_PRODUCTCODE_MF = "2";
        public const string C_S_PRODUCTCODE_IPO = "3";
        public const string C_S_PRODUCTCODE_PMS = "4";
        public const string C_S_PRODUCTCODE_USERDETAILS = "5";
        public const string C_S_PRODUCTCODE_PG = "6";
        public const string C_S_PRODUCTCODE_EHASTAKSHAR = "7";
        public const string C_S_PRODUCTCODE_BACKOFFICE = "8";
        public const string C_S_PRODUCTCODE_ALERTS = "9";
        public const string C_S_PRODUCTCODE_DPGATEWAY = "10";
        public const string C_S_PRODUCTCODE_CHART = "11";
        public const string C_S_PGPRODUCTCODE_IPO = "7";
        public const string C_S_PGPRODUCTCODE_MF = "8";
        /// <summary>
        /// Product names compared as text; C_S_PRODUCTNAME_LANTETOR_HTML5_TABLET_SL differs from
        /// C_S_PRODUCTNAME_LANTETOR in case and ends with a space, so the two never compare equal.
        /// </summary>
        public const string C_S_PRODUCTNAME_LANTETOR = "LANTETOR";
        public const string C_S_PRODUCTNAME_IXTAVEL = "IXTAVEL";
        public const string C_S_PRODUCTNAME_IXTAVELEXE = "IXTAVELEXE";
        public const string C_S_PRODUCTNAME_LANTETOR_HTML5_TABLET_SL = "LanteTor ";
        /// <summary>
        /// Margin report item codes.
        /// </summary>
        public const string MARGINREPORT_LIMITUPDATE = "LU";
        public const string MARGINREPORT_BOOKEDPL = "BPL";
        public const string MARGINGREPORT_MTMPL = "MPL";

        #endregion

        /// <summary>
        /// Plain static string fields, neither const nor readonly: any code may assign new text at
        /// run time, and every later reader sees it. Their first values are set once when Constants
        /// is initialized, in the order written.
        /// </summary>
        public static string C_S_PRODUCTTYPE_MARGIN_TEXT = "MARGIN";
        public static string C_S_PRODUCTTYPE_DELIVERY_TEXT = "DELIVERY";
        public static string C_S_PRODUCTTYPE_MTF_TEXT = "MTF";
        public static string C_S_PRODUCTTYPE_MP_TEXT = "MARGINPLUS";
        public static string C_S_PRODUCTTYPE_PTST_TEXT = "PTST";
        public static string C_S_PRODUCTTYPE_INTRADAY_TEXT = "INTRADAY";
        public static string C_S_PRODUCTTYPE_CARRYFORWARD_TEXT = "CARRYFORWARD";
        public static string BRACKET_ORDER_TEXT = "BRACKET ORDER";
        
        public static string C_S_PRODUCTTYPE_OFS_TEXT = "OFS";

        /// <summary>
        /// AMO texts put "AMO " before the plain texts above, for example "AMO MARGIN" against
        /// C_S_PRODUCTTYPE_MARGIN_TEXT "MARGIN"; the short codes are
        /// C_S_PRODUCTTYPE_AMO_MARGIN_VALUE "AM" and C_S_PRODUCTTYPE_AMO_DELIVERY_VALUE "AD".
        /// </summary>
        public static string C_S_PRODUCTTYPE_AMO_MARGIN_TEXT = "AMO MARGIN";
        public static string C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT = "AMO DELIVERY";
        public static string C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT = "AMO INTRADAY";
        public static string C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT = "AMO CARRYFORWARD";


        /// <summary>
        /// Arrays of OnlineMsgCode values cast to int, grouped by display name;
        /// C_S_OnlineMsgCode_PopUp, _Balloon and _Default further down name three of the groups.
        /// Array.IndexOf(C_V_OnlineMsgCode_PopUp, code) &gt;= 0 tests membership. They are static
        /// arrays, so code holding a reference can overwrite an element for every user.
        /// </summary>
        public static int[] C_V_OnlineMsgCode_PopUp = new int[] { (int)OnlineMsgCode.NAFICE_MSG_ORDER_CONFIRM_INITIAL, (int)OnlineMsgCode.NAFICE_MSG_ORDER_CONFIRM_MODIFY, (int)OnlineMsgCode.NAFICE_MSG_ORDER_TRADE_CONFIRM_INITIAL };
        public static int[] C_V_OnlineMsgCode_Balloon = new int[] { (int)OnlineMsgCode.NAFICE_MSG_ORDER_CANCEL, (int)OnlineMsgCode.NAFICE_MSG_ORDER_ERROR_OR_NOT_EXECUTED_INITIAL, (int)OnlineMsgCode.NAFICE_MSG_ADMIN_REJECT };
        public static int[] C_V_OnlineMsgCode_All = new int[] { (int)OnlineMsgCode.NAFICE_MSG_ORDER_REQUEST, (int)OnlineMsgCode.NAFICE_MSG_ORDER_ADMIN_PENDING, (int)OnlineMsgCode.NAFICE_MSG_ORDER_ADMIN_ACCEPT };  
        public static int[] C_V_OnlineMsgCode_Default = new int[] { (int)OnlineMsgCode.NAFICE_MSG_ORDER_SPAN_ERROR};

        public const string C_V_TAG_RECO_IDENTIFIER = "2";

        /// <summary>
        /// Call direction ids 1 and 2 with matching descriptions.
        /// </summary>
        public const int C_V_TAG_LONG_CALL = 1;
        public const int C_V_TAG_SHORT_CALL = 2;
        public const string C_S_LONG_CALL_DESC = "Long Call";
        public const string C_S_SHORT_CALL_DESC = "Short Call";

        public const string C_S_OnlineMsgCode_PopUp = "Pop Up";
        public const string C_S_OnlineMsgCode_Balloon = "Balloon";
        public const string C_S_OnlineMsgCode_Default = "Default";

        public const int C_V_CONST_FOR_SP = 5;
        public const int C_V_ALLOWED_NEWS_CAT = 23;
        /// <summary>
        /// 503 also equals the text key C_S_TAG_CONTRACTTYPE "503".
        /// </summary>
        public const int C_V_TAG_OFSMARGIN = 503;

        /// <summary>
        /// Margin kinds as upper-case text.
        /// </summary>
        public const string C_S_FULL_MARGIN = "FULL";
        public const string C_S_FIXED_MARGIN = "FIXED";

        public const int C_V_TAG_ODINCATEGORY_WEBINSTITUTIONAL = 5;
        /// <summary>
        /// "10903" is a response text outside the 100xx login series above.
        /// </summary>
        public const string C_S_SSO_NOT_ALLOWED_TO_USER = "10903";

        /// <summary>
        /// News type values "1" to "3"; C_V_TAG_NOTICEURL is the text key "777".
        /// </summary>
        public const string C_S_TAG_NEWSTYPE_ISIN = "1";
        public const string C_S_TAG_NEWSTYPE_UNDERLYING = "2";
        public const string C_S_TAG_NEWSTYPE_SCRIPWISE = "3";
        public const string C_V_TAG_NOTICEURL = "777";

        
        /// <summary>
        /// Version texts compared as strings. Ordinal string order is not numeric order: a value
        /// starting "10." sorts before one starting "9." because '1' precedes '9', so ordering
        /// versions needs parsing, and the "+" and "++" variants are not accepted by
        /// System.Version.Parse.
        /// </summary>
        public const string C_S_MANAGER_VER_9105 = "9.1.0.5";
        public const string C_S_MANAGER_VER_9105_PLUS = "9.1.0.5+";
        public const string C_S_MANAGER_VER_9105_INTEGRATED = "9.1.0.5++";
        public const string C_S_MANAGER_VER_10000 = "10.0.0.2";
        public const string C_S_MANAGER_VER_10003 = "10.0.0.3";
        public const string C_S_MANAGER_VER_10004 = "10.0.0.4";
        public const string C_S_MANAGER_VER_10005 = "10.0.0.5";
        /// <summary>
        /// Field names for holdings data, paired with the display captions in the next group in the
        /// same order.
        /// </summary>
        public const string C_V_CNP_ISINCODE = "nISINCode";
        public const string C_V_CNP_SYMBOL = "sSymbol";
        public const string C_V_CNP_LTP = "nLTP";
        public const string C_V_CNP_FREEORSETTLEDHOLDING = "nFreeORSettledHolding";
        public const string C_V_CNP_OBLIGATIONHOLDING = "nObligationHolding";
        public const string C_V_CNP_TODAYBUYING = "nTodayBuying";
        public const string C_V_CNP_TODAYSELLING = "nTodaySelling";
        public const string C_V_CNP_NETAVAILABLE = "nNetAvailable";
        public const string C_V_CNP_CURRENTVALUE = "nCurrentValue";

        public const string C_S_CNP_ISINCODE = "ISIN";
        public const string C_S_CNP_SYMBOL = "Scrip Name";
        public const string C_S_CNP_LTP = "LTP";
        public const string C_S_CNP_FREEORSETTLEDHOLDING = "Free/Settled Holding";
        public const string C_S_CNP_OBLIGATIONHOLDING = "Obligation Holding";
        public const string C_S_CNP_TODAYBUYING = "Today's Buying";
        public const string C_S_CNP_TODAYSELLING = "Today's Selling";
        public const string C_S_CNP_NETAVAILABLE = "Net Available";
        public const string C_S_CNP_CURRENTVALUE = "Current Value";

        public const string C_S_MYPORT_QTY = "Qty";
        public const string C_S_MYPORT_MKTVAL = "MktVal";
        public const string C_S_MYPORT_GAINLOSS = "GainLoss";
        public const string C_S_MYPORT_DAYGAINLOSS = "DayGainLoss";

        public const string C_S_TOPGAINERSLOSERS_REPORT = "2";
        public const string C_S_MODE = "mode";
        public const string C_S_NOTICEID = "NoticeId";

        /// <summary>
        /// Settings group names shown as text; three contain spaces and one a slash, so they cannot
        /// be used as file names unchanged.
        /// </summary>
        public const string C_S_SETTINGTYPE_GENERAL = "General";
        public const string C_S_SETTINGTYPE_MARKETWATCH = "Market Watch";
        public const string C_S_SETTINGTYPE_ORDER = "Order";
        public const string C_S_SETTINGTYPE_OPTIONSCHAIN = "Options/Derivative Chain";
        public const string C_S_SETTINGTYPE_PIVOTPOINT = "Pivot Point Parameter";

        /// <summary>
        /// Order book filter names.
        /// </summary>
        public const string C_S_OBFILTER_ALL = "All";
        public const string C_S_OBFILTER_PENDING = "Pending";
        public const string C_S_OBFILTER_UNCONFIRMED = "UnConfirmed";
        public const string C_S_OBFILTER_OPEN = "Open";
        public const string C_S_OBFILTER_EXECUTED = "Executed";
        public const string C_S_OBFILTER_CANCELLED = "Cancelled";
        public const string C_S_OBFILTER_REJECTED = "Rejected";
        public const string C_S_OBFILTER_ADMINPENDING = "AdminPending";
        public const string C_S_OBFILTER_MINIADMINPENDING = "MiniAdminPending";

        public const string C_S_ALERTOPTN_TRADECONF = "Trade Confirmation";
        public const string C_S_ALERTOPTN_STOPLOSSTRIG = "Stop Loss Trigerred";
        public const string C_S_ALERTOPTN_FROZENORDER = "Frozen Order";
        public const string C_S_ALERTOPTN_ORDERCANCL = "Order Cancellation";

        /// <summary>
        /// Alert options as display text and two-letter values in the same order. "OC" is used both
        /// here and in C_S_POPCONFOPTNVAL_ORDERCANCN, and "FO" is the frozen-order value here but
        /// the fresh-order value there, so a value is only meaningful within its own list.
        /// </summary>
        public const string C_S_ALERTOPTNVAL_TRADECONF = "TC";
        public const string C_S_ALERTOPTNVAL_STOPLOSSTRIG = "SL";
        public const string C_S_ALERTOPTNVAL_FROZENORDER = "FO";
        public const string C_S_ALERTOPTNVAL_ORDERCANCEL = "OC";

        public const string C_S_POPCONFOPTN_FRESHORDER = "Fresh Order";
        public const string C_S_POPCONFOPTN_MARKETORDER = "Market Order";
        public const string C_S_POPCONFOPTN_ORDERMODFN = "Order Modification";
        public const string C_S_POPCONFOPTN_ORDERCANCN = "Order Cancellation";
        public const string C_S_POPCONFOPTN_MARKETCLOSE = "Market Close";

        /// <summary>
        /// Popup confirmation values, sharing "FO" and "OC" with the alert option values above.
        /// </summary>
        public const string C_S_POPCONFOPTNVAL_FRESHORDER = "FO";
        public const string C_S_POPCONFOPTNVAL_MARKETORDER = "MO";
        public const string C_S_POPCONFOPTNVAL_ORDERMODFN = "OM";
        public const string C_S_POPCONFOPTNVAL_ORDERCANCN = "OC";
        public const string C_S_POPCONFOPTNVAL_MARKETCLOSE = "MC";

        /// <summary>
        /// Display names and short values "MB", "MBR" and "BLN"; "MB" is a prefix of "MBR", so a
        /// StartsWith test for "MB" also matches the bar value.
        /// </summary>
        public const string C_S_INFOALERT_MESSAGEBOX = "Message Box";
        public const string C_S_INFOALERT_MESSAGEBAR = "Message Bar";
        public const string C_S_INFOALERT_BALLOON = "Balloon";

        public const string C_S_INFOALERTVAL_MESSAGEBOX = "MB";
        public const string C_S_INFOALERTVAL_MESSAGEBAR = "MBR";
        public const string C_S_INFOALERTVAL_BALLOON = "BLN";

        public const string C_S_NID = "nId";
        public const string C_S_MAILFLAG = "Flag";
        public const string C_S_MAILFROMDATE = "FromDate";
        public const string C_S_MAILTODATE = "ToDate";
        public const string C_S_MAILSUBJECT = "Subject";
        public const string C_S_MAILCONTENT = "Content";
        public const string C_S_CLIENTNAME = "ClientName";
        public const string C_S_ADMINNAME = "AdminName";

        
        /// <summary>
        /// 5080 to 5082; the first two are shared with C_V_TAG_SETTINGS_FW_CHKINDEXSCRIP and
        /// C_V_TAG_SETTINGS_FW_DIVIDEND.
        /// </summary>
        public const int C_V_TAG_MANAGERTIME = 5080;
        public const int C_V_TAG_MANAGERTIMESPANLOST = 5081;
        public const int C_V_TAG_OCMANAGERTIMEDIFF = 5082;

        /// <summary>
        /// Namespace texts; the trading and PG names begin with C_S_IXTAVEL_NAMESPACE followed by a
        /// dot.
        /// </summary>
        public const string C_S_IXTAVEL_NAMESPACE = "IxtaVel";
        public const string C_S_IXTAVEL_TRADING_NAMESPACE = "IxtaVel.Trading";
        public const string C_S_IXTAVEL_PG_NAMESPACE = "IxtaVel.PG";

        /// <summary>
        /// The only double in the class.
        /// </summary>
        public const double C_V_ChartSubGraphRatio = 0.5;
        /// <summary>
        /// Facility names compared as upper-case text.
        /// </summary>
        public const string C_S_FACILITY_ALERT = "ALERT";
        public const string C_S_FACILITY_BULKORDER = "BULKORDER";
        public const string C_S_FACILITY_POSITIONCONVERSION = "POSCONV";
        public const string C_S_FACILITY_STOCKWATCH = "STOCKWATCH";
        public const string C_S_FACILITY_ADVCHARTS = "ADVCHARTS";
        public const string C_S_FACILITY_PREVIOUSTRADES = "PREVTRADES";
        public const string C_S_FACILITY_HEATMAP = "HEATMAP";
        public const string C_S_FACILITY_MULTILEG = "MULTILEG";
        public const string C_S_FACILITY_OPTIONCHAIN = "GREEKWATCH";
        public const string C_S_FACILITY__FILTERWATCH = "FILTERWATCH";
        public const string C_S_FACILITY_DERIVATIVEWATCH = "DERIVATIVEWATCH";
        public const string C_S_FACILITY_OPTIONWATCH = "OPTIONWATCH";
        public const string C_S_FACILITY_NETPOSITION = "NETPOSITION";
        public const string C_S_FACILITY_FUNDSVIEW = "FUNDSVIEW";
        public const string C_S_FACILITY_ORDERENTRY = "ORDERENTRY";

        public const string C_S_DEFAULT_PWD = "DEFAULT_PASSWORD";

        /// <summary>
        /// User channel names as upper-case text.
        /// </summary>
        public const string C_S_ADMINTEXT = "ADMIN";
        public const string C_S_TWSTEXT = "TWS";
        public const string C_S_CALLNTRADETEXT = "CALL N TRADE";
        public const string C_S_DIETTEXT = "DIET";
        public const string C_S_NRITEXT = "NRI";
        public const string C_S_NETNETTEXT = "NET.NET";
        public const string C_S_IWINTEXT = "IWIN";
        public const string C_S_IWINDMATEXT = "IWIN DMA";
        public const string C_S_LBSTEXT = "LBS";

        #region ---------------NAFICE-------------
        /// <summary>
        /// Message codes as text, mostly in the 2000s. "15" to "17" here are admin pending,
        /// accepted and rejected by name, while the order status texts "15" to "17" are admin
        /// reject, modify and cancel, so the two lists use the same digits differently.
        /// </summary>
        public const string C_V_ORDER_CONFIRMATION = "2073";
        public const string C_V_ORDER_MODIFICATION_CONFIRMATION = "2074";
        public const string C_V_ORDER_CANCELLED = "2075";
        public const string C_V_TRADE_CONFIRMATION = "2222";
        public const string C_V_SL_ORDER_TRIGGERED = "2212";
        public const string C_V_ORDER_ENTRY_REQUEST = "2000";
        public const string C_V_ORDER_MODIFY_REQUEST = "2040";
        public const string C_V_ORDER_CANCEL_REQUEST = "2070";
        public const string C_V_ORDER_FREEZE = "2170";
        public const string C_V_ORDER_ERROR = "2231";
        public const string C_V_ORDER_MODIFICATION_ERROR = "2042";
        public const string C_V_ORDER_CANCEL_ERROR = "2072";
        public const string C_V_ORDER_ADMIN_PENDING = "15";
        public const string C_V_ORDER_ADMIN_ACCEPTED = "16";
        public const string C_V_ORDER_ADMIN_REJECTED = "17";
        public const string C_V_BATCH_ORDER_CANCEL = "9002";

        /// <summary>
        /// Position conversion codes: "30160" for the request and "30161" for the response by name.
        /// </summary>
        public const string C_V_POSITIONCONVERSION = "30161";
        public const string C_V_POSITIONCONVERSION_REQ = "30160";
        public const string C_S_SHOW_ORDER_CONFIRMATION = "Order confirmed";
        public const string C_S_SHOW_MODIFICATION_CONFIRMATION = "MODIFY order confirmed";

        public const string C_S_SHOW_CANCELLED = "Order cancelled";
        public const string C_S_SHOW_TRADE_CONFIRMATION = "Traded";
        public const string C_S_SHOW_SL_ORDER_TRIGGERED = "SL triggered";
        public const string C_S_SHOW_ENTRY_REQUEST = "Order entry request";
        public const string C_S_SHOW_MODIFY_REQUEST = "Modification request";
        public const string C_S_SHOW_CANCEL_REQUEST = "Cancellation request";
        public const string C_S_SHOW_ORDER_FREEZE = "Order frozen";
        public const string C_S_SHOW_CANCEL_ERROR = "Cancellation error";
        public const string C_S_SHOW_ORDER_ADMIN_ACCEPTED = "Order accepted by ADMIN";
        public const string C_S_SHOW_ADMIN_PENDING = "Admin pending";
        public const string C_S_SHOW_SUBMITTED = "Submitted to";
        public const string C_S_SHOW_BATCH_ORDER_CANCEL = "Outstanding order cancelled";
        public const string C_S_SHOW_POSITIONCONVERSION_REQ = "Position Conversion Request";
        public const string C_S_SHOW_POSITIONCONVERSION_RES = "Position Conversion Response";
        public const string C_S_SHOW_ADMINREJECTED = "Rejected by Admin";

        #endregion


        /// <summary>
        /// Spread labels and their values "3" to "6": "3" spread, "4" spread order, "5" two-leg and
        /// "6" three-leg.
        /// </summary>
        public const string C_S_SPREAD = "Spread";
        public const string C_S_2L = "2L";
        public const string C_S_3L = "3L";
        public const string C_V_SPREAD = "3";
        public const string C_V_SPREADORDER = "4";
        public const string C_V_2L = "5";
        public const string C_V_3L = "6";

        public const string C_S_HOTKEY_TEMPLATENAME = "TemplateName";
        public const string C_S_MENUKEYS = "MenuKeys";
        public const string C_S_SYSTEMTEMPLATE = "DEFAULT";

        /// <summary>
        /// Date format for DateTime.ToString: dd gives a two-digit day (5 becomes "05"), MMM the
        /// current culture's abbreviated month name and yyyy a four-digit year, joined by hyphens.
        /// </summary>
        public const string C_S_FORMAT_DDMMMMYYYY = "dd-MMM-yyyy";

        /// <summary>
        /// Field names for fund transfers, compared as text.
        /// </summary>
        public const string C_S_FROM_EXCHANGE_TEXT = "FromExchange";
        public const string C_S_TO_EXCHANGE_TEXT = "ToExchange";
        public const string C_S_AMOUNT_TEXT = "Amount";
        public const string C_S_ALLOC_DISCLAIMER_TEXT = "FundAlloca";
        public const string C_S_WITHDR_DISCLAIMER_TEXT = "FundWithdr";
        public const string C_S_DISCLAIMER_TEXT = "Disclaimer";

        #region MultiLeg Response
        /// <summary>
        /// Multileg keys. The three legs use blocks of twelve with the same field order: first leg
        /// 6003 to 6014, second 6015 to 6026, third 6027 to 6038. A field's key is 6003 + 12 × (leg
        /// − 1) + offset, so quantity (offset 6) is 6009, 6021 and 6033.
        /// </summary>
        public const int C_V_TAG_ML_BOOKTYPE = 6001;
        public const int C_V_TAG_ML_ORDERTYPETYPE = 6002;

        public const int C_V_TAG_ML_FIRSTLEGBUYSELL = 6003;
        public const int C_V_TAG_ML_FIRSTLEGINST = 6004;
        public const int C_V_TAG_ML_FIRSTLEGSYMBOL = 6005;
        public const int C_V_TAG_ML_FIRSTLEGEXPIRY = 6006;
        public const int C_V_TAG_ML_FIRSTLEGSTRIKEPRICE = 6007;
        public const int C_V_TAG_ML_FIRSTLEGOPTIONTYPE = 6008;
        public const int C_V_TAG_ML_FIRSTLEGQTY = 6009;
        public const int C_V_TAG_ML_FIRSTLEGEXECUTEDQTY = 6010;
        public const int C_V_TAG_ML_FIRSTLEGPENDINGQTY = 6011;
        public const int C_V_TAG_ML_FIRSTLEGPRICE = 6012;
        public const int C_V_TAG_ML_FIRSTLEGPRODUCTTYPE = 6013;

        public const int C_V_TAG_ML_FIRSTLEGEXORDNO = 6014;

        public const int C_V_TAG_ML_SECONDLEGBUYSELL = 6015;
        public const int C_V_TAG_ML_SECONDLEGINST = 6016;
        public const int C_V_TAG_ML_SECONDLEGSYMBOL = 6017;
        public const int C_V_TAG_ML_SECONDLEGEXPIRY = 6018;
        public const int C_V_TAG_ML_SECONDLEGSTRIKEPRICE = 6019;
        public const int C_V_TAG_ML_SECONDLEGOPTIONTYPE = 6020;
        public const int C_V_TAG_ML_SECONDLEGQTY = 6021;
        public const int C_V_TAG_ML_SECONDLEGEXECUTEDQTY = 6022;
        public const int C_V_TAG_ML_SECONDLEGPENDINGQTY = 6023;
        public const int C_V_TAG_ML_SECONDLEGPRICE = 6024;
        public const int C_V_TAG_ML_SECONDLEGPRODUCTTYPE = 6025;

        public const int C_V_TAG_ML_SECONDLEGEXORDNO = 6026;

        public const int C_V_TAG_ML_THIRDLEGBUYSELL = 6027;
        public const int C_V_TAG_ML_THIRDLEGINST = 6028;
        public const int C_V_TAG_ML_THIRDLEGSYMBOL = 6029;
        public const int C_V_TAG_ML_THIRDLEGEXPIRY = 6030;
        public const int C_V_TAG_ML_THIRDLEGSTRIKEPRICE = 6031;
        public const int C_V_TAG_ML_THIRDLEGOPTIONTYPE = 6032;
        public const int C_V_TAG_ML_THIRDLEGQTY = 6033;
        public const int C_V_TAG_ML_THIRDLEGEXECUTEDQTY = 6034;
        public const int C_V_TAG_ML_THIRDLEGPENDINGQTY = 6035;
        public const int C_V_TAG_ML_THIRDLEGPRICE = 6036;
        public const int C_V_TAG_ML_THIRDLEGPRODUCTTYPE = 6037;

        public const int C_V_TAG_ML_THIRDLEGEXORDNO = 6038;

        /// <summary>
        /// Entry and modified time keys appear for the third leg only, at 6039 and 6040.
        /// </summary>
        public const int C_V_TAG_ML_THIRDLEGORDERENTRYTIME = 6039;
        public const int C_V_TAG_ML_THIRDLEGORDERMODIFIEDTIME = 6040;

        /// <summary>
        /// Per-leg blocks of three: token 6041 to 6043, lot 6044 to 6046, tick 6047 to 6049,
        /// locator 6050 to 6052. Leg n of a field is its base plus n − 1, so leg 3 of the lot key
        /// is 6044 + 2 = 6046.
        /// </summary>
        public const int C_V_TAG_SCRIPTOKENLEG1 = 6041;
        public const int C_V_TAG_SCRIPTOKENLEG2 = 6042;
        public const int C_V_TAG_SCRIPTOKENLEG3 = 6043;
        public const int C_V_TAG_MARKETLOTLEG1 = 6044;
        public const int C_V_TAG_MARKETLOTLEG2 = 6045;
        public const int C_V_TAG_MARKETLOTLEG3 = 6046;
        public const int C_V_TAG_PRICETICKLEG1 = 6047;
        public const int C_V_TAG_PRICETICKLEG2 = 6048;
        public const int C_V_TAG_PRICETICKLEG3 = 6049;
        public const int C_V_TAG_DECLOCLEG1 = 6050;
        public const int C_V_TAG_DECLOCLEG2 = 6051;
        public const int C_V_TAG_DECLOCLEG3 = 6052;
        /// <summary>
        /// C_V_TAG_MLORDERTIME is 6054 and C_V_TAG_PRICEDIFF 6053, listed in reverse value order.
        /// </summary>
        public const int C_V_TAG_MLORDERTIME = 6054;
        public const int C_V_TAG_PRICEDIFF = 6053;

        #endregion

        /// <summary>
        /// The text "30000", above the 26000s index tokens.
        /// </summary>
        public const string C_V_CUSTOM_INDEX_TOKENNUM = "30000";
        public const string C_S_INDICATORTEMPLATE_STORE = "IndicatorTemplates";
        /// <summary>
        /// Placeholder text, including its parentheses.
        /// </summary>
        public const string C_S_BLANK_VALUE = "(blank)";

        /// <summary>
        /// 5032 and 5033 also equal C_V_TAG_2FA_IsLoginLevel and C_V_TAG_2FA_IsTransactionLevel.
        /// </summary>
        public const int C_V_TAG_PAGEINDEX = 5032;
        public const int C_V_TAG_PAGESIZE = 5033;
    }
}
