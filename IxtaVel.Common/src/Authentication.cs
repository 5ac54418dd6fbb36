/*
 * Wraps the service calls for one-time-password checks and cipher generation for the shared User
 * and reports each outcome through this class's events. Each public method builds a key of
 * tag=value pairs joined by ConstantUtil.PIPE, subscribes its handler on a new WCFClient and
 * starts the async call. The handler splits the reply on the pipe, updates User and raises an
 * event. For the eCipher vendor with login level on, SetAuthenticationStatus's handler chains into
 * GenerateValidCipher, whose handler then raises evtSetAuthentication. Exceptions are logged
 * through LogManager and not rethrown.
 */
using System;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Common.LanteTorWCF;
using System.Resources;

namespace IxtaVel.Common
{
    /// <summary>
    /// Results leave this class only through its events, and each handler checks for subscribers
    /// when it runs, so listeners must subscribe before calling a public method.
    /// </summary>
    public class Authentication : BaseViewModel
    {
        #region Authentication Events

        /// <summary>
        /// Raised with the value of CheckSeconLevelAuthStatus, either from the status reply or,
        /// after a cipher round trip, from the GenerateValidCipher reply.
        /// </summary>
        public delegate void SetAuthenticationEvent(bool bAuthStatus);
        public event SetAuthenticationEvent evtSetAuthentication;

        /// <summary>
        /// Raised with an empty message when the code is "0"; bHideRegenerate asks the listener not
        /// to offer regeneration.
        /// </summary>
        public delegate void AuthenticationCompleteEvent(string strAuthMsg,bool bHideRegenerate);
        public event AuthenticationCompleteEvent evtAuthenticationCompleteEvent;

        /// <summary>
        /// Raised after GenerateNewCipher finishes, whether or not it succeeded; the result is left
        /// in User.CipherRespMsg.
        /// </summary>
        public delegate void GenerateCipherCompleted();
        public event GenerateCipherCompleted evtGenerateCipherCompleted;

        /// <summary>
        /// Carries the flag and waiting time parsed from the cooling-period reply; both are false
        /// and 0 when the reply is unusable.
        /// </summary>
        public delegate void GetCipherCoolingPeriodCompleted(bool DisplayTimer,int CoolingTime);
        public event GetCipherCoolingPeriodCompleted evtGetCipherCoolingPeriodCompleted;

        #endregion Authentication Events

        #region Public Methods

        /// <summary>
        /// A null or empty UserId or GroupId falls back to the User's value. With ids u1 and g1,
        /// OTP 123456 and the defaults, the key reads
        /// tagU=u1|tagG=g1|tagT=123456|tagL=True|tagS=False, because StringBuilder writes booleans
        /// as True or False.
        /// </summary>
        public void AuthenticateUser(string strOTP, bool isLoginLevel = true, string UserId = "", string GroupId = "", bool bCreateSSOLoginSession = false)
        {
            WCFClient objClient = new WCFClient();
            StringBuilder sbKey = new StringBuilder();
            try
            {
                if (string.IsNullOrEmpty(UserId))
                    UserId = User.UserId;
                if (string.IsNullOrEmpty(GroupId))
                    GroupId = User.GroupId;

                sbKey.Append(Constants.C_V_TAG_USERID).Append(ConstantUtil.EQUAL).Append(UserId).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_GROUPID).Append(ConstantUtil.EQUAL).Append(GroupId).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_2FA_TOKEN).Append(ConstantUtil.EQUAL).Append(strOTP).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_2FA_IsLoginLevel).Append(ConstantUtil.EQUAL).Append(isLoginLevel).Append(ConstantUtil.PIPE);
                // The last pair has no trailing pipe.
                sbKey.Append(Constants.C_V_TAG_2FA_CREATE_SSO_LOGIN_SESSION).Append(ConstantUtil.EQUAL).Append(bCreateSSOLoginSession);

                // The handler is attached to a fresh client, so it fires once for this call only.
                objClient.AuthenticateUserCompleted += new EventHandler<AuthenticateUserCompletedEventArgs>(objClient_AuthenticateUserCompleted);
                objClient.AuthenticateUserAsync(sbKey.ToString());
            }
            catch (Exception ex)
            {
                // A failure while building or sending is only logged, and
                // evtAuthenticationCompleteEvent is not raised for it.
                LogManager.WriteErrorLog("Authentication.cs", "AuthenticateUser", ex);
            }
        }

        /// <summary>
        /// Acts only when ResponseStatus is true and the reply string is non-empty; otherwise no
        /// event is raised. Field 0 of the split reply is the status code that picks the message.
        /// </summary>
        private void objClient_AuthenticateUserCompleted(object sender, AuthenticateUserCompletedEventArgs e)
        {
            try
            {
                
                    // Reading e.Result on a failed call throws, which ends in the catch below,
                    // where e.Error's message is passed on.
                    if (e.Result.ResponseStatus)
                    {
                       
                        if (e.Result.ResponseString != String.Empty)
                        {
                            string strMessage = String.Empty;
                            bool bHideRegenerate = false;
                            string[] strAuthStatus = e.Result.ResponseString.Split(Convert.ToChar(ConstantUtil.PIPE));

                            if (strAuthStatus[0] == "0")            //AC_AUTH_SUCCESS
                            {
                                strMessage = String.Empty;
                            }
                            else
                            {
                                // Code "4" for the eCipher vendor builds message A15, filling
                                // %%DATE%% from field 1 through ConvertToNormalDate and %%TIME%%
                                // from the raw field 2, so the reply needs at least three fields.
                                if (strAuthStatus[0] == "4" && User.AuthVendorId == Constants.C_S_VENDOR_ECIPHER)
                                {
                                    string strErrorMessage = ConfigManager.dMsgMaster["A15"];
                                    string strErrorDate = CommonMethods.ConvertToNormalDate(strAuthStatus[1]);
                                    string strServerTime = strAuthStatus[2];

                                    // Each placeholder is filled only if the template contains it.
                                    if (strErrorMessage.Contains("%%DATE%%"))
                                        strErrorMessage = strErrorMessage.Replace("%%DATE%%", strErrorDate);

                                    if (strErrorMessage.Contains("%%TIME%%"))
                                        strErrorMessage = strErrorMessage.Replace("%%TIME%%", strServerTime);

                                    strMessage = strErrorMessage;

                                }
                                else
                                {
                                    // A two-field reply carries its message in field 1; code "9"
                                    // with the cipher enabled also hides regeneration.
                                    if (strAuthStatus.Length == 2) //Length if 2 means Error occured with msg
                                    {
                                        strMessage = strAuthStatus[1];

                                        if (strAuthStatus[0] == "9" && User.IsCipherEnabled)
                                        {
                                            strMessage = strAuthStatus[1];
                                            bHideRegenerate = true;
                                        }
                                    }
                                    else if ((strAuthStatus[0] == "1") && strAuthStatus[3] == "3")    //one is User locked message     
                                    {
                                        // Fields 1 and 2 are joined with no separator. Any other
                                        // code or shape leaves strMessage empty, the same text as
                                        // code "0".
                                        strMessage = strAuthStatus[1] + strAuthStatus[2];
                                    }
                                }

                                // This check runs after the branches above, so for eCipher a field
                                // 2 of "10" replaces any message already chosen: a reply of
                                // 1|text|10 yields "HideGeneration" with bHideRegenerate true.
                                if (User.AuthVendorId == Constants.C_S_VENDOR_ECIPHER)
                                {
                                    if (strAuthStatus.Length > 2 && strAuthStatus[2] == "10")//id 10 indicates locked, if locked no need for another authentication; bhide =true will avoid to get Retry Option in frmOTP
                                    {
                                        strMessage = "HideGeneration";
                                        bHideRegenerate = true;
                                    }
                                }
                            }

                            // Raised once for each successful, non-empty reply.
                            if (evtAuthenticationCompleteEvent != null)
                                evtAuthenticationCompleteEvent(strMessage, bHideRegenerate);
                        }

                    }
                
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "objClient_AuthenticateUserCompleted", ex);
                // Only a failure reported in e.Error reaches the listener, always with
                // bHideRegenerate false; other exceptions are only logged.
                if (e.Error != null && evtAuthenticationCompleteEvent != null)
                    evtAuthenticationCompleteEvent(e.Error.Message, false);
            }
        }

        /// <summary>
        /// Sends the user and group with the pair 400=1; bCreateSSOLoginSession is passed on to the
        /// handler.
        /// </summary>
        public void SetAuthenticationStatus(bool bCreateSSOLoginSession = false)
        {
            WCFClient objClient = new WCFClient();
            StringBuilder sbKey = new StringBuilder();

            try
            {
                sbKey.Append(Constants.C_V_TAG_USERID).Append(ConstantUtil.EQUAL).Append(User.UserId).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_GROUPID).Append(ConstantUtil.EQUAL).Append(User.GroupId).Append(ConstantUtil.PIPE);
                sbKey.Append(400).Append(ConstantUtil.EQUAL).Append("1");

                // The anonymous delegate captures bCreateSSOLoginSession, since the generated
                // event signature has no place for it.
                objClient.SetAuthenticationStatusCompleted += delegate(object sender, SetAuthenticationStatusCompletedEventArgs e)
                {
                    objClient_SetAuthenticationStatusCompleted(sender, e, bCreateSSOLoginSession);
                };
                objClient.SetAuthenticationStatusAsync(sbKey.ToString());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "SetAuthenticationStatus", ex);
            }
        }

        private void objClient_SetAuthenticationStatusCompleted(object sender, SetAuthenticationStatusCompletedEventArgs e, bool bCreateSSOLoginSession)
        {
            bool bAuthStatus = false;

            try
            {
               
  
                    if (e.Result.ResponseStatus)
                    {
                        string strMessage = string.Empty;

                        string strStatus = e.Result.ResponseString;

                        if (strStatus != String.Empty)
                        {
                            string[] strAuthStatus = strStatus.Split(Convert.ToChar(ConstantUtil.PIPE));

                            // For an SSO login session the vendor id comes from ResponseObject
                            // before the vendor branch below reads it, so the branch follows this
                            // reply.
                            if (bCreateSSOLoginSession)
                                User.AuthVendorId = Convert.ToString(e.Result.ResponseObject);

                            // Any vendor other than eCipher needs at least two fields. Flags are
                            // only ever set to true here; a reply of 1|0 sets IsLoginLevel and
                            // leaves IsTransLevel as it was.
                            if (User.AuthVendorId != Constants.C_S_VENDOR_ECIPHER)
                            {
                                if (strAuthStatus[0] == "1")
                                    User.IsLoginLevel = true;

                                if (strAuthStatus[1] == "1")
                                {
                                    // A "1" in field 1 makes IsTransLevel follow the every-time
                                    // second-level setting.
                                    if (ConfigManager.CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS == ConstantUtil.ON)
                                        User.IsTransLevel = true;
                                    else
                                        User.IsTransLevel = false;
                                }

                                // Passing true makes the result follow IsLoginLevel alone.
                                bAuthStatus = CheckSeconLevelAuthStatus(true);


                                if (evtSetAuthentication != null)
                                    evtSetAuthentication(bAuthStatus);
                            }
                            else if (User.AuthVendorId == Constants.C_S_VENDOR_ECIPHER)
                            {
                                // Any reply other than two fields is read as nine or more fields:
                                // flags in fields 0 to 7 and an integer validity in field 8. A
                                // two-field reply changes nothing and raises the event directly.
                                if (strAuthStatus.Length != 2)
                                {
                                    if (strAuthStatus[0] == "1")
                                        User.IsLoginLevel = true;

                                    if (strAuthStatus[1] == "1")
                                        User.IsTransLevel = true;

                                    if (strAuthStatus[2] == "1")
                                        User.ECipherTransLevel.FundTransfer = true;

                                    if (strAuthStatus[3] == "1")
                                        User.ECipherTransLevel.DPGateway = true;

                                    if (strAuthStatus[4] == "1")
                                        User.ECipherTransLevel.FundWithdrawal = true;

                                    if (strAuthStatus[5] == "1")
                                        User.ECipherTransLevel.FundWithdrawalNCancel = true;

                                    if (strAuthStatus[6] == "1")
                                        User.ECipherTransLevel.PositionConv = true;

                                    if (strAuthStatus[7] == "1")
                                        User.IsCipherEnabled = true;

                                    // A non-numeric field 8 throws into the catch below, so no
                                    // event is raised.
                                    User.CipherValidity = Convert.ToInt32(strAuthStatus[8]);



                                    // With login level on, the event is raised later by
                                    // GenerateValidCipher's handler, which sends the
                                    // CipherValidity just stored; IsLoginLevel may also be true
                                    // from earlier, since nothing here clears it.
                                    if (User.IsLoginLevel)
                                    {
                                        GenerateValidCipher();
                                    }
                                    else
                                    {
                                        bAuthStatus = CheckSeconLevelAuthStatus(true);
                                        if (evtSetAuthentication != null)
                                            evtSetAuthentication(bAuthStatus);
                                    }
                                }
                                else
                                {
                                    bAuthStatus = CheckSeconLevelAuthStatus(true);
                                    if (evtSetAuthentication != null)
                                        evtSetAuthentication(bAuthStatus);
                                }
                            }
                        }
                    }              
            }
            catch (Exception ex)
            {
                // Exceptions end here without evtSetAuthentication being raised.
                LogManager.WriteErrorLog("Authentication.cs", "objClient_SetAuthenticationStatusCompleted", ex);
            }
        }

        #region Common Methods

        /// <summary>
        /// Returns false unless CONST_SECONDLEVEL_AUTH_STATUS is ON. Then true returns
        /// IsLoginLevel, and false returns IsTransLevel only if the every-time setting is also ON,
        /// else false. Example: both settings ON, argument false and IsTransLevel true gives true.
        /// </summary>
        private bool CheckSeconLevelAuthStatus(bool bIsLoginLevel)
        {
            bool bAuthStatus = false;
            try
            {
                if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == ConstantUtil.ON)
                {
                    if (bIsLoginLevel)
                    {
                        bAuthStatus = User.IsLoginLevel;
                    }
                    else
                    {
                        if (ConfigManager.CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS == ConstantUtil.ON)
                        {
                            bAuthStatus = User.IsTransLevel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "CheckSeconLevelAuthStatus", ex);
            }

            return bAuthStatus;
        }

        #endregion Common Methods

        #endregion Public Methods

        #region Cipher

        /// <summary>
        /// Sends the user, group and pair 5034 with User.CipherValidity, so that value must be set
        /// first, as the status handler does for eCipher.
        /// </summary>
        public void GenerateValidCipher()
        {
            WCFClient objClient = new WCFClient();
            StringBuilder sbKey = new StringBuilder();

            try
            {
                sbKey.Append(Constants.C_V_TAG_USERID).Append(ConstantUtil.EQUAL).Append(User.UserId).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_GROUPID).Append(ConstantUtil.EQUAL).Append(User.GroupId).Append(ConstantUtil.PIPE);
                sbKey.Append(5034).Append(ConstantUtil.EQUAL).Append(User.CipherValidity);

                objClient.GenerateCipherCompleted += new EventHandler<GenerateCipherCompletedEventArgs>(objClient_GenerateCipherCompleted);
                objClient.GenerateCipherAsync(sbKey.ToString());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "GenerateValidCipher", ex);
            }
        }

        /// <summary>
        /// Success needs no error, a result, a true ResponseStatus and a non-empty string; only
        /// then is the cipher stored. evtSetAuthentication is raised either way, false on failure,
        /// and CipherRespMsg then keeps its earlier value.
        /// </summary>
        private void objClient_GenerateCipherCompleted(object sender, GenerateCipherCompletedEventArgs e)
        {
            try
            {
                bool bAuthStatus = false;
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus && e.Result.ResponseString != string.Empty)
                {
                    // Passing User.IsLoginLevel makes a user without login level get the
                    // transaction-level result.
                    bAuthStatus = CheckSeconLevelAuthStatus(User.IsLoginLevel);
                    User.CipherRespMsg = e.Result.ResponseString;
                }

                if (evtSetAuthentication != null)
                    evtSetAuthentication(bAuthStatus);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "objClient_GenerateCipherCompleted", ex);
            }
        }

        /// <summary>
        /// Builds the same key as GenerateValidCipher but calls a different service operation and
        /// reports through evtGenerateCipherCompleted.
        /// </summary>
        public void GenerateNewCipher()
        {
            WCFClient objClient = new WCFClient();
            StringBuilder sbKey = new StringBuilder();

            try
            {
                sbKey.Append(Constants.C_V_TAG_USERID).Append(ConstantUtil.EQUAL).Append(User.UserId).Append(ConstantUtil.PIPE);
                sbKey.Append(Constants.C_V_TAG_GROUPID).Append(ConstantUtil.EQUAL).Append(User.GroupId).Append(ConstantUtil.PIPE);
                sbKey.Append(5034).Append(ConstantUtil.EQUAL).Append(User.CipherValidity);

                objClient.GenerateNewCipherCompleted += new EventHandler<GenerateNewCipherCompletedEventArgs>(objClient_GenerateNewCipherCompleted);
                objClient.GenerateNewCipherAsync(sbKey.ToString());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "GenerateNewCipher", ex);
            }
        }

        private void objClient_GenerateNewCipherCompleted(object sender, GenerateNewCipherCompletedEventArgs e)
        {
            try
            {
                bool bAuthStatus = false;
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus && e.Result.ResponseString != string.Empty)
                {
                    // The value computed here is not passed to evtGenerateCipherCompleted, which
                    // carries no arguments.
                    bAuthStatus = CheckSeconLevelAuthStatus(User.IsLoginLevel);
                    User.CipherRespMsg = e.Result.ResponseString;
                }
                else
                {
                    // Clearing it stops a listener from reading an earlier cipher after a failed
                    // request.
                    User.CipherRespMsg = string.Empty;

                }
                

                // Raised on success and failure alike; listeners tell them apart by whether
                // CipherRespMsg is empty.
                if (evtGenerateCipherCompleted != null)
                    evtGenerateCipherCompleted();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "objClient_GenerateNewCipherCompleted", ex);
            }
        }

        /// <summary>
        /// The request carries no key.
        /// </summary>
        public void GetCipherCoolingPeriod()
        {
            WCFClient oCilent = new WCFClient();
            try
            {

                oCilent.GetCipherCoolingPeriodCompleted += new EventHandler<GetCipherCoolingPeriodCompletedEventArgs>(objClient_GetCipherCoolingPeriodCompleted);
                oCilent.GetCipherCoolingPeriodAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Authentication.cs", "GetCipherCoolingPeriod", ex);
            }
        }

        /// <summary>
        /// This handler has no try block, so a parsing exception is not caught here.
        /// </summary>
        void objClient_GetCipherCoolingPeriodCompleted(object sender, GetCipherCoolingPeriodCompletedEventArgs e)
        {

            // Needs at least three fields; field 0 is unused. A reply of x|30|1 yields true and
            // 30, since field 2 is read as an integer and any nonzero value becomes true.
            if (e.Error == null && e.Result != null && e.Result.ResponseString != null && e.Result.ResponseString.Split('|').Length > 2)
            {
                string[] Status = e.Result.ResponseString.Split('|');
                bool bCoolingStatus; int Cooling;
                bCoolingStatus = Convert.ToBoolean(Convert.ToInt32((Status[2])));
                // An empty field 1 counts as zero waiting time.
                Cooling = Convert.ToString(Status[1]) != string.Empty ? Convert.ToInt32(Status[1]) : 0;

                if (evtGetCipherCoolingPeriodCompleted != null && e.Result != null)
                    evtGetCipherCoolingPeriodCompleted(bCoolingStatus, Cooling);
            }
            else
            {
                // A failed, null or short result reports no timer and a zero waiting time.
                if (evtGetCipherCoolingPeriodCompleted != null)
                    evtGetCipherCoolingPeriodCompleted(false, 0);
            }

        }
        #endregion Cipher


    }
}
