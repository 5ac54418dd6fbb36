#pragma warning disable 1591

namespace IxtaVel.Common.LanteTorWCF {
    
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<LanteTorWCF>, LanteTorWCF {
        
        /// <remarks/>
        public event System.EventHandler<RetriveMembershipDetCompletedEventArgs> RetriveMembershipDetCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RetriveMktTimingsCompletedEventArgs> RetriveMktTimingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetServerDateTimeCompletedEventArgs> GetServerDateTimeCompleted;
        
        /// <remarks/>
		public event System.EventHandler<AuthenticateUserPasswordCompletedEventArgs> AuthenticateUserPasswordCompleted;
        
        /// <remarks/>
		public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WriteInfoLogCompleted;
        
        /// <remarks/>
		public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WriteExceptionLogCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSecretQuestionsCompletedEventArgs> GetSecretQuestionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SendForgotpwdRequestCompletedEventArgs> SendForgotpwdRequestCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SavePasswordSettingsCompletedEventArgs> SavePasswordSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CheckPasswordSettingsCompletedEventArgs> CheckPasswordSettingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLinksDetailCompletedEventArgs> GetLinksDetailCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CheckSessionCompletedEventArgs> CheckSessionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetFeedCompletedEventArgs> GetFeedCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetGroupIdCompletedEventArgs> GetGroupIdCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SetAuthenticationStatusCompletedEventArgs> SetAuthenticationStatusCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AuthenticateUserCompletedEventArgs> AuthenticateUserCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SynchronizeTokenCompletedEventArgs> SynchronizeTokenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAuthenticationStatusCompletedEventArgs> GetAuthenticationStatusCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GenerateCipherCompletedEventArgs> GenerateCipherCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GenerateNewCipherCompletedEventArgs> GenerateNewCipherCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCipherCoolingPeriodCompletedEventArgs> GetCipherCoolingPeriodCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCipherTypeCompletedEventArgs> GetCipherTypeCompleted;
    }
}

#pragma warning restore 1591
