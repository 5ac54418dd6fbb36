/*
 * Holds the values for user account and password-recovery screens and sends them to a remote
 * service through asynchronous WCF calls. Each operation follows the same path: a public method
 * packs properties into a single '|'-separated string, creates a new WCFClient, hooks a completion
 * handler and starts the call. The handler copies the reply into the shared ResponseStatus and
 * ResponseMsg properties and then raises a parameterless event, which tells the caller the results
 * are ready to read. The validation methods clear all errors first and then add one entry per
 * failing property through the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using IxtaVel.Common.LanteTorWCF;

namespace IxtaVel.Common
{
   public class UserSettings:BaseViewModel
    {
       /// <summary>
       /// UserId and GroupId are stored trimmed and upper-cased by their setters, so " ab12 " is
       /// kept as "AB12".
       /// </summary>
       private string strUserId=string.Empty;
       private string strGroupId = string.Empty;
       /// <summary>
       /// Stored exactly as entered, with no trimming, so leading and trailing spaces are part of
       /// the password.
       /// </summary>
       private string strUserPassword=string.Empty;
       private string strUserIdCaption=string.Empty;
       private string strGroupIDCaption = string.Empty;
       private string strEmail = string.Empty;
       private string strSecretQues = string.Empty;
       private string strSecretAns = string.Empty;
       private int _SendMode = 0;
       /// <summary>
       /// ResponseMsg and ResponseStatus are shared by every completion handler, so when calls
       /// overlap, the one that finishes last decides what callers read.
       /// </summary>
       private string strResponseMsg = string.Empty;
       private bool bResponseStatus = false;
       private string strCipherType;
       /// <summary>
       /// Named data collections for binding; the secret-questions handler stores its list under
       /// the key "TBData".
       /// </summary>
       private Dictionary<string, IEnumerable> _BindableDataSources = new Dictionary<string, IEnumerable>();

       /// <summary>
       /// Captions are looked up once, here, in the culture that is current at construction; their
       /// setters raise no PropertyChanged.
       /// </summary>
       public UserSettings()
        {
            GroupIDCaption = ResourceManager.GetCultureSpecificValues(ConfigManager.GROUPID_CAPTION);
            UserIDCaption = ResourceManager.GetCultureSpecificValues(ConfigManager.USERID_CAPTION);
        }

        public string UserIDCaption
        {
            get
            {
                return this.strUserIdCaption;
            }
            set
            {
                this.strUserIdCaption = value;
            }
        }
        public string GroupIDCaption
        {
            get
            {
                return strGroupIDCaption;
            }
            set
            {
                strGroupIDCaption = value;
            }
        }
        public string UserId
        {
            get
            {
                return strUserId;
            }
            // Trim is called on the incoming value, so assigning null throws
            // NullReferenceException; clear the field with string.Empty instead.
            set
            {
                strUserId = value.Trim().ToUpper();
                RaisePropertyChanged("UserId");
            }
        }
        public string GroupId
        {
            get
            {
                return strGroupId;
            }
            // Same rule as UserId: a null value throws, and the stored value is trimmed and
            // upper-cased.
            set
            {
                this.strGroupId = value.Trim().ToUpper();
                RaisePropertyChanged("GroupId");
            }
        }
      
        public string Password
        {
            get
            {
                return strUserPassword;
            }
            set 
            { 
                strUserPassword = value;
                RaisePropertyChanged("Password");
            }
        }

        public string Email
        {
            get
            {
                return strEmail;
            }
            set
            {
                this.strEmail = value;
                RaisePropertyChanged("Email");
            }
        }
        public string SecretQuestionCode
        {
            get 
            {
                return strSecretQues;
            }
            set
            {
                this.strSecretQues = value;
                RaisePropertyChanged("SecretQuestionCode");
            }
        }

        public string SecretAnswer
        {
            get
            {
                return strSecretAns;
            }
            set
            {
                strSecretAns = value;
                RaisePropertyChanged("SecretAnswer");
            }
        }

        /// <summary>
        /// The setter raises no PropertyChanged, so a bound control does not refresh when code
        /// changes SendMode; the value is appended to several request strings.
        /// </summary>
        public int SendMode
        {
            get { return _SendMode; }
            set { _SendMode = value; }
        }

        /// <summary>
        /// ResponseMsg and ResponseStatus raise no PropertyChanged; callers read them when the
        /// matching completion event fires.
        /// </summary>
        public string ResponseMsg
        {
            get
            {
                return this.strResponseMsg;
            }
            set
            {
                strResponseMsg = value;
            }
        }
        public bool ResponseStatus
        {
            get
            {
                return this.bResponseStatus;
            }
            set
            {
                this.bResponseStatus = value;
            }
        }

        public string CipherType
        {
            get { return strCipherType; }
            set { strCipherType = value; }
        }

        public delegate void SecretQuestionsLoaded();
        public event SecretQuestionsLoaded evtSecretQuestionsLoaded;
        /// <summary>
        /// Only the completion handler raises evtSecretQuestionsLoaded, so if creating the client
        /// or starting the call throws here, the error is logged and the event never fires.
        /// </summary>
        public void FillSecretQuestions()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                oWCFClient.GetSecretQuestionsCompleted += new EventHandler<LanteTorWCF.GetSecretQuestionsCompletedEventArgs>(objClient_GetSecretQuestionsCompleted);
                oWCFClient.GetSecretQuestionsAsync();
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "FillSecretQuestions", e);
            }
        }

        /// <summary>
        /// On a successful reply, the data set is turned into a GridDataTable, its rows are made
        /// bindable, and the result replaces any earlier "TBData" entry. A failed reply or an
        /// exception is only logged. The event is raised in finally, so it fires in all three
        /// cases; subscribers must not assume "TBData" exists or has been refreshed.
        /// </summary>
        void objClient_GetSecretQuestionsCompleted(object sender, LanteTorWCF.GetSecretQuestionsCompletedEventArgs e)
        {
            try
            {
                if (e.Result.ResponseStatus)
                {
                    SLDataSet objSLDataSet = e.Result.ResponseSLDataSet;
                    GridDataTable objGridData = GridDataTable.GenerateGridDataSet(objSLDataSet);
                    _BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(objGridData.lstGridDataRows);
                }
                else
                    LogManager.WriteErrorLog("UserSettings.cs", "objClient_GetSecretQuestionsCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_GetSecretQuestionsCompleted", ex);
            }
            finally
            {
                if (evtSecretQuestionsLoaded != null)
                    evtSecretQuestionsLoaded();
            }
        }

        public delegate void RequestSent();
        public event RequestSent evtRequestSent;

        public void SendForgotPwdRequest()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append(UserId + "|");
                sbRecord.Append(GroupId + "|");
                sbRecord.Append(Email + "|");
                sbRecord.Append(SecretQuestionCode + "|");
                sbRecord.Append(SecretAnswer + "|");
                sbRecord.Append(SendMode);

                oWCFClient.SendForgotpwdRequestCompleted += new EventHandler<LanteTorWCF.SendForgotpwdRequestCompletedEventArgs>(objClient_SendForgotpwdRequestCompleted);
                oWCFClient.SendForgotpwdRequestAsync(sbRecord.ToString());
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "SendForgotPwdRequest", e);
            }
        }

        /// <summary>
        /// A null Result is only logged, and ResponseMsg and ResponseStatus keep their earlier
        /// values. evtRequestSent fires in every case, including after an exception.
        /// </summary>
        void objClient_SendForgotpwdRequestCompleted(object sender, LanteTorWCF.SendForgotpwdRequestCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    ResponseMsg = e.Result.ResponseString;
                    ResponseStatus = e.Result.ResponseStatus;
                }
                else
                    LogManager.WriteErrorLog("UserSettings.cs", "objClient_SendForgotpwdRequestCompleted", "No response received");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_SendForgotpwdRequestCompleted", ex);
            }
            finally
            {
                if (evtRequestSent != null)
                {
                    evtRequestSent();
                }
            }
        }

        /// <summary>
        /// RemoveAllErrors runs first, so errors from an earlier run disappear and their properties
        /// get ErrorsChanged. Two failures on one property are merged by AddError into one
        /// newline-joined string. A message key that is missing from dMsgMaster throws
        /// KeyNotFoundException; that exception is logged and the checks after it are skipped.
        /// </summary>
        public void ValidateForgotPwdRequest()
        {
            try
            {
                RemoveAllErrors();
                // GroupId is required only when the setting equals "ON" exactly, with case
                // mattering.
                if (ConfigManager.XPLAZA_ACTIVE_STATUS == "ON")
                {
                    if (GroupId.Length == 0)
                        AddError("GroupId", ConfigManager.dMsgMaster["NNSL18"]);
                }
                // An empty UserId gets only the required-field error, because the length and
                // pattern checks below run only for a non-empty value.
                if (UserId.Length == 0)
                    AddError("UserId", ConfigManager.dMsgMaster["NNSL3"]);
                if (UserId.Length > 0)
                {
                    if (UserId.Length > 10)
                        AddError("UserId", ConfigManager.dMsgMaster["NNSL4"]);
                    // The pattern has no anchors, so it matches when UserId contains at least one
                    // letter or digit anywhere: "A-" passes and "--" fails. A value of 11 or more
                    // characters gets the length error, and may also get the pattern error.
                    Regex r = new Regex("([a-zA-Z0-9]+){1,10}");
                    if (!r.IsMatch(UserId))
                        AddError("UserId", ConfigManager.dMsgMaster["NNSL5"]);
                }
                if (Email.Length == 0)
                    AddError("Email", ConfigManager.dMsgMaster["FP3"]);
                else
                {
                    Regex r = new Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?@" + @"([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
                    if (!r.IsMatch(Email))
                        AddError("Email", ConfigManager.dMsgMaster["WAMF24"]);
                }
                // The Password and SecretQuestionCode properties are not checked here.
                if (SecretAnswer.Length == 0)
                    AddError("SecretAnswer", ConfigManager.dMsgMaster["NNSL170"]);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "ValidateForgotPwdRequest", e);
            }
        }

        /// <summary>
        /// Checks only that Password and SecretAnswer are non-empty. Any exception is swallowed
        /// without being logged, which would leave the error list partly filled.
        /// </summary>
        public void ValidatePasswordSettings()
        {
            try
            {
                RemoveAllErrors();
                if (Password.Length == 0)
                    AddError("Password", ConfigManager.dMsgMaster["NNSL6"]);
                if (SecretAnswer.Length == 0)
                    AddError("SecretAnswer", ConfigManager.dMsgMaster["NNSL170"]);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each setter raises PropertyChanged. SecretQuestionCode is reset to "0" rather than to an
        /// empty string. The error list is not cleared here.
        /// </summary>
        public void ClearForgotPwdDetails()
        {
            try
            {
                UserId = string.Empty;
                GroupId = string.Empty;
                Email = string.Empty;
                Password = string.Empty;
                SecretQuestionCode = "0";
                SecretAnswer = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Who the user is comes from User, not from this object's UserId and GroupId. The record
        /// is
        /// User.UserId|User.GroupId|User.UserCode|User.SITemplateId|Password|SecretQuestionCode|SecretAnswer.
        /// OCToken and OCTransactionId are passed as separate arguments.
        /// </summary>
        public void SavePasswordSettings()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append(User.UserId + "|");
                sbRecord.Append(User.GroupId + "|");
                sbRecord.Append(User.UserCode + "|");
                sbRecord.Append(User.SITemplateId + "|");
                sbRecord.Append(Password + "|");
                sbRecord.Append(SecretQuestionCode + "|");
                sbRecord.Append(SecretAnswer);
                oWCFClient.SavePasswordSettingsCompleted += new EventHandler<LanteTorWCF.SavePasswordSettingsCompletedEventArgs>(objClient_SavePasswordSettingsCompleted);
                oWCFClient.SavePasswordSettingsAsync(sbRecord.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "SavePasswordSettings", e);
            }
        }

        /// <summary>
        /// ValidateSession is called with the reply before the status is checked. On success only
        /// ResponseMsg is set, and ResponseStatus keeps whatever an earlier call left. This handler
        /// raises evtRequestSent, the same event the forgot-password handler uses, so a subscriber
        /// to either sees the completion of both.
        /// </summary>
        void objClient_SavePasswordSettingsCompleted(object sender, LanteTorWCF.SavePasswordSettingsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                    ResponseMsg = e.Result.ResponseString;
                else
                    LogManager.WriteErrorLog("UserSettings.cs", "objClient_SavePasswordSettingsCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_SavePasswordSettingsCompleted", ex);
            }
            finally
            {
                if (evtRequestSent != null)
                    evtRequestSent();
            }
        }

        public delegate void ValidatePwdSettings();
        public event ValidatePwdSettings evtValidatePwdSettings;
        /// <summary>
        /// The record is User.UserId|User.GroupId|User.SITemplateId|, ending in a '|'.
        /// </summary>
        public void CheckPasswordSettings()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append(User.UserId + "|");
                sbRecord.Append(User.GroupId + "|");
                sbRecord.Append(User.SITemplateId + "|");
                oWCFClient.CheckPasswordSettingsCompleted += new EventHandler<LanteTorWCF.CheckPasswordSettingsCompletedEventArgs>(objClient_CheckPasswordSettingsCompleted);
                oWCFClient.CheckPasswordSettingsAsync(sbRecord.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "CheckPasswordSettings", e);
            }
        }

        /// <summary>
        /// Result is read without a null or error check; any exception is logged, and
        /// evtValidatePwdSettings still fires from finally.
        /// </summary>
        void objClient_CheckPasswordSettingsCompleted(object sender, LanteTorWCF.CheckPasswordSettingsCompletedEventArgs e)
        {
            try
            {
                ResponseStatus = e.Result.ResponseStatus;
                ResponseMsg = e.Result.ResponseString;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_CheckPasswordSettingsCompleted", ex);
            }
            finally
            {
                if (evtValidatePwdSettings != null)
                    evtValidatePwdSettings();
            }
        }

        public delegate void GetCipherType();
        public event GetCipherType evtGetCipherType;

        /// <summary>
        /// The log entry names this method "GetCipherType". The reply is written to ResponseStatus
        /// and ResponseMsg; the CipherType property is not assigned by this call.
        /// </summary>
        public void GetECipherType()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                oWCFClient.GetCipherTypeCompleted += new EventHandler<LanteTorWCF.GetCipherTypeCompletedEventArgs>(objClient_GetCipherTypeCompleted);
                oWCFClient.GetCipherTypeAsync();
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "GetCipherType", e);
            }
        }

        /// <summary>
        /// Same shape as the password-settings check: both shared response properties are copied,
        /// exceptions are logged, and the event fires from finally.
        /// </summary>
        void objClient_GetCipherTypeCompleted(object sender, LanteTorWCF.GetCipherTypeCompletedEventArgs e)
        {
            try
            {
                ResponseStatus = e.Result.ResponseStatus;
                ResponseMsg = e.Result.ResponseString;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserSettings.cs", "objClient_GetCipherTypeCompleted", ex);
            }
            finally
            {
                if (evtGetCipherType != null)
                    evtGetCipherType();
            }
        }

        public delegate void ValidateCipher();
        public event ValidateCipher evtValidateCipher;

        /// <summary>
        /// Builds key=value pairs separated by '|', where each key is the integer value of a
        /// RequestParam member and the pairs follow the order USER_ID, P2PCHATFROMGROUPID,
        /// SENDMODE. Exceptions during setup are swallowed without logging, so evtValidateCipher
        /// does not fire in that case.
        /// </summary>
        public void ValidateCipherForUser()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append((int)RequestParam.USER_ID + "=" + UserId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.P2PCHATFROMGROUPID + "=" + GroupId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.SENDMODE + "=" + SendMode.ToString());

                oWCFClient.ValidateCipherForUserCompleted += new EventHandler<LanteTorWCF.ValidateCipherForUserCompletedEventArgs>(objClient_ValidateCipherForUserCompleted);
                oWCFClient.ValidateCipherForUserAsync(sbRecord.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Result is read only after Error, Cancelled and null are all checked. Any failure sets
        /// the fixed text "Error occurred". ResponseStatus is left unchanged.
        /// </summary>
        private void objClient_ValidateCipherForUserCompleted(object sender, ValidateCipherForUserCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled && e.Result != null)
                ResponseMsg = e.Result.ResponseString;
            else
                ResponseMsg = "Error occurred";
            if (evtValidateCipher != null)
                evtValidateCipher();
        }
        public delegate void ResetPwd();
        public event ResetPwd evtResetPwd;
        /// <summary>
        /// Six key=value pairs, in the order user, group, email, send mode, question code and
        /// answer. Setup exceptions are swallowed, so evtResetPwd does not fire for them.
        /// </summary>
        public void ResetPasswordForUser()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append((int)RequestParam.USER_ID + "=" + UserId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.P2PCHATFROMGROUPID + "=" + GroupId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.USER_EMAIL + "=" + Email);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.SENDMODE + "=" + SendMode.ToString());
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.SECRETQUESTIONCODE + "=" + SecretQuestionCode);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.SECRETANSWER + "=" + SecretAnswer);

                oWCFClient.ResetPaswordCompleted += new EventHandler<LanteTorWCF.ResetPaswordCompletedEventArgs>(objClient_ResetPaswordCompleted);
                oWCFClient.ResetPaswordAsync(sbRecord.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This uses the same guard as the cipher-validation handler, with ResponseStatus untouched
        /// and the event always raised.
        /// </summary>
        private void objClient_ResetPaswordCompleted(object sender, ResetPaswordCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled && e.Result != null)
                ResponseMsg = e.Result.ResponseString;
            else
                ResponseMsg = "Error occurred";
            if (evtResetPwd != null)
                evtResetPwd();
        }

        public delegate void RegenCipher();
        public event RegenCipher evtRegenCipher;
        /// <summary>
        /// Sends only the user and group pairs; setup exceptions are swallowed and no event
        /// follows.
        /// </summary>
        public void ResetCipher()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append((int)RequestParam.USER_ID + "=" + UserId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.P2PCHATFROMGROUPID + "=" + GroupId);

                oWCFClient.GenerateNewCipherCompleted += new EventHandler<LanteTorWCF.GenerateNewCipherCompletedEventArgs>(objClient_GenerateNewCipherCompleted);
                oWCFClient.GenerateNewCipherAsync(sbRecord.ToString());
            }
            catch (Exception)
            {
            }
        }
        void objClient_GenerateNewCipherCompleted(object sender, GenerateNewCipherCompletedEventArgs e)
        {
            // A failed, cancelled or empty call counts as unsuccessful, and the event still fires.
            ResponseStatus = e.Error == null && !e.Cancelled && e.Result != null && e.Result.ResponseStatus;
            // This handler has no try block, so a key that is missing from dMsgMaster throws out
            // of the handler before evtRegenCipher is raised. The failure text is "Error Occurred"
            // with a capital O, unlike the "Error occurred" set by the validate and reset
            // handlers; any exact string comparison must use the matching form.
            if (ResponseStatus)
                ResponseMsg = ConfigManager.dMsgMaster["11009"];
            else
                ResponseMsg = "Error Occurred";
            if (evtRegenCipher != null)
                evtRegenCipher();
        }

        public delegate void UnlockAcc();
        public event UnlockAcc evtUnlockAcc;

        /// <summary>
        /// Builds the same two-pair record as ResetCipher and swallows setup exceptions in the same
        /// way.
        /// </summary>
        public void UnlockAccount()
        {
            try
            {
                WCFClient oWCFClient = new WCFClient();
                StringBuilder sbRecord = new StringBuilder();
                sbRecord.Append((int)RequestParam.USER_ID + "=" + UserId);
                sbRecord.Append("|");
                sbRecord.Append((int)RequestParam.P2PCHATFROMGROUPID + "=" + GroupId);

                oWCFClient.UnlockAccountCompleted += new EventHandler<LanteTorWCF.UnlockAccountCompletedEventArgs>(objClient_UnlockAccountCompleted);
                oWCFClient.UnlockAccountAsync(sbRecord.ToString());
            }
            catch (Exception)
            {
            }
        }
        void objClient_UnlockAccountCompleted(object sender, UnlockAccountCompletedEventArgs e)
        {
            // The && short-circuits, so e.Result is read only after Error and Cancelled have been
            // checked. ResponseStatus is true only when the call completed and the service
            // reported success.
            ResponseStatus = e.Error == null && !e.Cancelled && e.Result != null && e.Result.ResponseStatus;
            if (ResponseStatus)
                ResponseMsg = ConfigManager.dMsgMaster["11008"];
            else
                ResponseMsg = "Error Occurred";
            if (evtUnlockAcc != null)
                evtUnlockAcc();
        }

        /// <summary>
        /// The setter replaces the whole dictionary and raises no PropertyChanged. The
        /// secret-questions handler writes into whichever dictionary is current when its call
        /// completes.
        /// </summary>
        public Dictionary<string, IEnumerable> BindableDataSources
        {
            get { return _BindableDataSources; }
            set { _BindableDataSources = value; }
        }
    }
}
