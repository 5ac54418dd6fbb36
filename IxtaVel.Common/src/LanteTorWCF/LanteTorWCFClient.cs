using System;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media.Animation;


namespace IxtaVel.Common.LanteTorWCF {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<LanteTorWCF>, LanteTorWCF {
        
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoadApplicationConfigurationDelegate;
        
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoadApplicationConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onLoadApplicationConfigurationCompletedDelegate;
        /// <summary>
        /// Fill  login MessageMaster details
        /// </summary>
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoadMessageMasterDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoadMessageMasterDelegate;
        private System.Threading.SendOrPostCallback onLoadMessageMasterCompletedDelegate;
        // Get Xaps avaialble for the logged in user
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoadSLMenusDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoadSLMenusDelegate;
        private System.Threading.SendOrPostCallback onLoadSLMenusCompletedDelegate;
        // Get WinRT Xaps avaialble for the logged in user
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoadWinRTMenusDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoadWinRTMenusDelegate;
        private System.Threading.SendOrPostCallback onLoadWinRTMenusCompletedDelegate;
        // Login to the Application
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoginDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoginDelegate;
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        // Login to the Application
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoginWinRTDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoginWinRTDelegate;
        private System.Threading.SendOrPostCallback onLoginWinRTCompletedDelegate;
        /*--
     * LogOff the current session
     * -- */
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLogOffDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLogOffDelegate;
        private System.Threading.SendOrPostCallback onLogOffCompletedDelegate;
        // Retrive Membership Details
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginRetriveMembershipDetDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndRetriveMembershipDetDelegate;
        private System.Threading.SendOrPostCallback onRetriveMembershipDetCompletedDelegate;
        // Retrive Market Timings 
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginRetriveMktTimingsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndRetriveMktTimingsDelegate;
        private System.Threading.SendOrPostCallback onRetriveMktTimingsCompletedDelegate;
        // Retrive Server Date Time 
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetServerDateTimeDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetServerDateTimeDelegate;
        private System.Threading.SendOrPostCallback onGetServerDateTimeCompletedDelegate;
        // Authenticate User with User Id and Password
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginAuthenticateUserPasswordDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndAuthenticateUserPasswordDelegate;
        private System.Threading.SendOrPostCallback onAuthenticateUserPasswordCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginWriteInfoLogDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndWriteInfoLogDelegate;
        private System.Threading.SendOrPostCallback onWriteInfoLogCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginWriteExceptionLogDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndWriteExceptionLogDelegate;
        private System.Threading.SendOrPostCallback onWriteExceptionLogCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetSecretQuestionsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetSecretQuestionsDelegate;
        private System.Threading.SendOrPostCallback onGetSecretQuestionsCompletedDelegate;
        // Forgot Password Help Request
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSendForgotpwdRequestDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSendForgotpwdRequestDelegate;
        private System.Threading.SendOrPostCallback onSendForgotpwdRequestCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSavePasswordSettingsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSavePasswordSettingsDelegate;
        private System.Threading.SendOrPostCallback onSavePasswordSettingsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginCheckPasswordSettingsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndCheckPasswordSettingsDelegate;
        private System.Threading.SendOrPostCallback onCheckPasswordSettingsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetLinksDetailDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetLinksDetailDelegate;
        private System.Threading.SendOrPostCallback onGetLinksDetailCompletedDelegate;
        // Chcek the Session is alive or not
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginCheckSessionDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndCheckSessionDelegate;
        private System.Threading.SendOrPostCallback onCheckSessionCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetFeedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetFeedDelegate;
        private System.Threading.SendOrPostCallback onGetFeedCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginValidateUserDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndValidateUserDelegate;
        private System.Threading.SendOrPostCallback onValidateUserCompletedDelegate;
        // Get Group Id of the User
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetGroupIdDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetGroupIdDelegate;
        private System.Threading.SendOrPostCallback onGetGroupIdCompletedDelegate;
        // Authenticate User
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSetAuthenticationStatusDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSetAuthenticationStatusDelegate;
        private System.Threading.SendOrPostCallback onSetAuthenticationStatusCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginAuthenticateUserDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndAuthenticateUserDelegate;
        private System.Threading.SendOrPostCallback onAuthenticateUserCompletedDelegate;
        // Synchronize the SystemGenerated Token
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSynchronizeTokenDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSynchronizeTokenDelegate;
        private System.Threading.SendOrPostCallback onSynchronizeTokenCompletedDelegate;
        // Retriving Authentication Status
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetAuthenticationStatusDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetAuthenticationStatusDelegate;
        private System.Threading.SendOrPostCallback onGetAuthenticationStatusCompletedDelegate;
        // Generate Cipher number for the authenticated user
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGenerateCipherDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGenerateCipherDelegate;
        private System.Threading.SendOrPostCallback onGenerateCipherCompletedDelegate;
        // Generate New  Cipher number for the authenticated user
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGenerateNewCipherDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGenerateNewCipherDelegate;
        private System.Threading.SendOrPostCallback onGenerateNewCipherCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetCipherCoolingPeriodDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetCipherCoolingPeriodDelegate;
        private System.Threading.SendOrPostCallback onGetCipherCoolingPeriodCompletedDelegate;
        // Retrive the cipher Type
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetCipherTypeDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetCipherTypeDelegate;
        private System.Threading.SendOrPostCallback onGetCipherTypeCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginValidateCipherForUserDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndValidateCipherForUserDelegate;
        private System.Threading.SendOrPostCallback onValidateCipherForUserCompletedDelegate;
        // Reset Password
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginResetPaswordDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndResetPaswordDelegate;
        private System.Threading.SendOrPostCallback onResetPaswordCompletedDelegate;
        // Unlock Password
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginUnlockAccountDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndUnlockAccountDelegate;
        private System.Threading.SendOrPostCallback onUnlockAccountCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetAccepetdNoticeStatusDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetAccepetdNoticeStatusDelegate;
        private System.Threading.SendOrPostCallback onGetAccepetdNoticeStatusCompletedDelegate;
        // Save User Notice Status
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSaveNoticeStatusDetailsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSaveNoticeStatusDetailsDelegate;
        private System.Threading.SendOrPostCallback onSaveNoticeStatusDetailsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetUserPreferencesDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetUserPreferencesDelegate;
        private System.Threading.SendOrPostCallback onGetUserPreferencesCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginSaveUserGeneralPreferencesDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndSaveUserGeneralPreferencesDelegate;
        private System.Threading.SendOrPostCallback onSaveUserGeneralPreferencesCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginRestoreUserGeneralPreferencesDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndRestoreUserGeneralPreferencesDelegate;
        private System.Threading.SendOrPostCallback onRestoreUserGeneralPreferencesCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetClientInboxDetailsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetClientInboxDetailsDelegate;
        private System.Threading.SendOrPostCallback onGetClientInboxDetailsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetSubjectCategoryDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetSubjectCategoryDelegate;
        private System.Threading.SendOrPostCallback onGetSubjectCategoryCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginInsertClientMailsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndInsertClientMailsDelegate;
        private System.Threading.SendOrPostCallback onInsertClientMailsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginGetClientFacilityTemplateDetailsDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndGetClientFacilityTemplateDetailsDelegate;
        private System.Threading.SendOrPostCallback onGetClientFacilityTemplateDetailsCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginHotkeyTemplateDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndHotkeyTemplateDelegate;
        private System.Threading.SendOrPostCallback onHotkeyTemplateCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginLoadCultureMasterDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndLoadCultureMasterDelegate;
        private System.Threading.SendOrPostCallback onLoadCultureMasterCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginReturnEncryptedUserIdDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndReturnEncryptedUserIdDelegate;
        private System.Threading.SendOrPostCallback onReturnEncryptedUserIdCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginOpenDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndOpenDelegate;
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.BeginOperationDelegate onBeginCloseDelegate;
        private System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate onEndCloseDelegate;
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public LanteTorWCFClient() {
        }
        
        public LanteTorWCFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieCon" +
                            "tainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<LoadApplicationConfigurationCompletedEventArgs> LoadApplicationConfigurationCompleted;
        
        public event System.EventHandler<LoadMessageMasterCompletedEventArgs> LoadMessageMasterCompleted;
        
        public event System.EventHandler<LoadSLMenusCompletedEventArgs> LoadSLMenusCompleted;
        
        public event System.EventHandler<LoadWinRTMenusCompletedEventArgs> LoadWinRTMenusCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<LoginWinRTCompletedEventArgs> LoginWinRTCompleted;
        
        /*--
     * LogOff the current session
     * -- */
        public event System.EventHandler<LogOffCompletedEventArgs> LogOffCompleted;
        /*--
     *        *
     * RetriveMembershipDet-> To get the details of Application Membership Details
     * -- */
        public event System.EventHandler<RetriveMembershipDetCompletedEventArgs> RetriveMembershipDetCompleted;
        /*--
     *        *
     * RetriveMktTimingsDTO ->To get the details of Market Timings
     * -- */
        public event System.EventHandler<RetriveMktTimingsCompletedEventArgs> RetriveMktTimingsCompleted;
        /*--
     *        *
     * Retrive Server Date Time 
     * -- */
        public event System.EventHandler<GetServerDateTimeCompletedEventArgs> GetServerDateTimeCompleted;
        /*--
     *        *
     * AuthenticateUserPassword ->AuthenticateUserPassword using the eMail Address and Password
     * -- */
        public event System.EventHandler<AuthenticateUserPasswordCompletedEventArgs> AuthenticateUserPasswordCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WriteInfoLogCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WriteExceptionLogCompleted;
        public event System.EventHandler<GetSecretQuestionsCompletedEventArgs> GetSecretQuestionsCompleted;
        /*--
     * Forgot Password Help Request
     * -- */
        public event System.EventHandler<SendForgotpwdRequestCompletedEventArgs> SendForgotpwdRequestCompleted;
        public event System.EventHandler<SavePasswordSettingsCompletedEventArgs> SavePasswordSettingsCompleted;
        public event System.EventHandler<CheckPasswordSettingsCompletedEventArgs> CheckPasswordSettingsCompleted;
        public event System.EventHandler<GetLinksDetailCompletedEventArgs> GetLinksDetailCompleted;
        /*--
     *        *
     * CheckSessionDTO ->To Chcek the Session is alive or not
     * -- */
        public event System.EventHandler<CheckSessionCompletedEventArgs> CheckSessionCompleted;
        public event System.EventHandler<GetFeedCompletedEventArgs> GetFeedCompleted;
        public event System.EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted;
        /*--
     * GetGroupId -> Get Group Id of the User
     * -- */
        public event System.EventHandler<GetGroupIdCompletedEventArgs> GetGroupIdCompleted;
        /*--
     * SetAuthenticationStatus -> AuthenticateUser
     * -- */
        public event System.EventHandler<SetAuthenticationStatusCompletedEventArgs> SetAuthenticationStatusCompleted;
        public event System.EventHandler<AuthenticateUserCompletedEventArgs> AuthenticateUserCompleted;
        public event System.EventHandler<SynchronizeTokenCompletedEventArgs> SynchronizeTokenCompleted;
        /*--
     * GetAuthenticationStatus  ->Authenticate
     * -- */
        public event System.EventHandler<GetAuthenticationStatusCompletedEventArgs> GetAuthenticationStatusCompleted;
        /*--
     * generate Cipher
     * -- */
        public event System.EventHandler<GenerateCipherCompletedEventArgs> GenerateCipherCompleted;
        /*--
     * generate new Cipher
     * -- */
        public event System.EventHandler<GenerateNewCipherCompletedEventArgs> GenerateNewCipherCompleted;
        public event System.EventHandler<GetCipherCoolingPeriodCompletedEventArgs> GetCipherCoolingPeriodCompleted;
        /*--
     * GetCipherType-> Retrive the cipher type
     * -- */
        public event System.EventHandler<GetCipherTypeCompletedEventArgs> GetCipherTypeCompleted;
        public event System.EventHandler<ValidateCipherForUserCompletedEventArgs> ValidateCipherForUserCompleted;
        /*--
     * reset user password
     * -- */
        public event System.EventHandler<ResetPaswordCompletedEventArgs> ResetPaswordCompleted;
        /*--
     * unlock user
     * -- */
        public event System.EventHandler<UnlockAccountCompletedEventArgs> UnlockAccountCompleted;
        public event System.EventHandler<GetAccepetdNoticeStatusCompletedEventArgs> GetAccepetdNoticeStatusCompleted;
        /*--
     * To Save the User Notice
     * -- */
        public event System.EventHandler<SaveNoticeStatusDetailsCompletedEventArgs> SaveNoticeStatusDetailsCompleted;
        public event System.EventHandler<GetUserPreferencesCompletedEventArgs> GetUserPreferencesCompleted;
        public event System.EventHandler<SaveUserGeneralPreferencesCompletedEventArgs> SaveUserGeneralPreferencesCompleted;
        /*--
     * Restore to Default UserPreferences
     * -- */
        public event System.EventHandler<RestoreUserGeneralPreferencesCompletedEventArgs> RestoreUserGeneralPreferencesCompleted;
        public event System.EventHandler<GetClientInboxDetailsCompletedEventArgs> GetClientInboxDetailsCompleted;
        public event System.EventHandler<GetSubjectCategoryCompletedEventArgs> GetSubjectCategoryCompleted;
        public event System.EventHandler<InsertClientMailsCompletedEventArgs> InsertClientMailsCompleted;
        /*--
     * Method to get all the details required to arrive the ClientInboxScreen
     * -- */
        public event System.EventHandler<GetClientFacilityTemplateDetailsCompletedEventArgs> GetClientFacilityTemplateDetailsCompleted;
        public event System.EventHandler<HotkeyTemplateCompletedEventArgs> HotkeyTemplateCompleted;
        /*--
     * Fill Culture Details
     * -- */
        public event System.EventHandler<LoadCultureMasterCompletedEventArgs> LoadCultureMasterCompleted;
        public event System.EventHandler<ReturnEncryptedUserIdCompletedEventArgs> ReturnEncryptedUserIdCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
    }
}
