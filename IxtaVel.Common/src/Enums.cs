/*
 * Defines fixed numeric codes for filter and browser choices, account-request tags, exchange ids,
 * market segments and message codes. Members with explicit values keep their numbers if reordered.
 * FilterType and BrowserMode have no explicit values, so they take 0, 1 and 2 in declaration order
 * and shift if members move.
 */
#region Namespaces


#endregion

namespace IxtaVel.Common
{
	public enum FilterType
	{
		DefaultFilter,
		AdvancedFilter,
		/// <summary>
		/// Both has value 2 and is its own member, not DefaultFilter and AdvancedFilter combined (0
		/// | 1 = 1).
		/// </summary>
		Both
	}

	public enum BrowserMode
	{
		Silverlight,
		Browser,
		ThirdParty
	}
	/// <summary>
	/// Request tags of the account-settings requests (Constants C_V_TAG_USERID, C_V_TAG_GROUPID, C_V_TAG_SECRETQUES...).
	/// </summary>
	public enum RequestParam
	{
		USER_ID = 67,
		P2PCHATFROMGROUPID = 396,
		USER_EMAIL = 1118,
		SECRETQUESTIONCODE = 1119,
		SECRETANSWER = 1120,
		SENDMODE = 1121
	}

	/// <summary>
	/// Exchange type ids of the allowed-products list (Constants C_V_NSE_CASH...).
	/// </summary>
	public enum CMBOrderExchTypeMappings
	{
		NSEEQ = 1,
		NSEFO = 2,
		BSEEQ = 3,
		BSEFO = 4,
		MCX = 5,
		NCDEX = 7,
		NSEL = 9,
		MCXSX = 11,
		NSECDS = 13,
		MCXSXEQ = 15,
		MCXSXFO = 16,
		DSE = 17,
		NMCE = 18,
		UCX = 19,
		DGCX = 21,
		BFX = 25,
		GlobalBrokingConnector = 27,
		DFM = 31,
		ADX = 32,
		NSE_OTS = 33,
		BSECDS = 38
	}

	/// <summary>
	/// Mapped market segment values (Constants C_V_MAPPED_...).
	/// </summary>
	public enum EMarketSegment
	{
		NSECM = 1,
		NSEFO = 2,
		BSEFO = 4,
		BSECM = 8,
		MCXFO = 16,
		MCXCOMDTY = 32,
		NCDEXFO = 64,
		NCDEXCOMDTY = 128,
		NSELTD = 256,
		/// <summary>
		/// Most members are single bits (1, 2, 4 up to 536870912), but paired entries add 1 to a
		/// bit: 257 = 256 | 1, so NSESPOT shares bit 1 with NSECM.
		/// </summary>
		NSESPOT = 257,
		MCXSXCM = 512,
		MCXSXCD = 1024,
		MCXSXCDCUR = 1025,
		CDS = 2048,
		CDSCUR = 2049,
		MCXSXFO = 4096,
		DSEEQ = 8192,
		NMCECOMDTY = 16384,
		UCX = 32768,
		UCXCUR = 32769,
		DGCX = 65536,
		DGCXCOM = 65537,
		BFX = 262144,
		BFXCOM = 262145,
		DFM = 524288,
		ADX = 1048576,
		GLOBAL_BROKING_CONNECTOR_FUTURES = 2097152,
		GLOBAL_BROKING_CONNECTOR_SPOT = 2097153,
		BSE_CDS = 268435456,
		BSECDSCUR = 268435457,
		NSE_OTS = 536870912
	}

	public enum EOcMessTags
	{
		MargPlus = 5038
	}

	/// <summary>
	/// Online (NAFICE) message codes (Constants C_V_ORDER_CONFIRMATION...).
	/// </summary>
	public enum OnlineMsgCode
	{
		NAFICE_MSG_ORDER_REQUEST = 2000,
		NAFICE_MSG_ORDER_CONFIRM_INITIAL = 2073,
		NAFICE_MSG_ORDER_CONFIRM_MODIFY = 2074,
		NAFICE_MSG_ORDER_CANCEL = 2075,
		NAFICE_MSG_ORDER_TRADE_CONFIRM_INITIAL = 2222,
		NAFICE_MSG_ORDER_ERROR_OR_NOT_EXECUTED_INITIAL = 2231,
		/// <summary>
		/// These admin codes sit at 15 to 17, far below the 2000-range codes, so the values are not
		/// contiguous.
		/// </summary>
		NAFICE_MSG_ORDER_ADMIN_PENDING = 15,
		NAFICE_MSG_ORDER_ADMIN_ACCEPT = 16,
		NAFICE_MSG_ADMIN_REJECT = 17,
		NAFICE_MSG_ORDER_SPAN_ERROR = 2232
	}
}
