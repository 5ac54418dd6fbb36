/*
 * A partial WCF client class that exposes each remote operation in two asynchronous styles: the
 * Begin/End pair of the service contract, and an event-based XxxAsync method with a matching
 * XxxCompleted event. The explicit Begin/End implementations forward to the channel proxy that
 * ClientBase owns. Each XxxAsync method lazily creates three delegates, caches them in fields, and
 * hands them to ClientBase.InvokeAsync. InvokeAsync calls the OnBeginXxx adapter with the packed
 * argument array, calls OnEndXxx when the call finishes, and then posts OnXxxCompleted to the
 * caller's synchronization context. OnXxxCompleted raises the typed event, so the order in which
 * arguments are packed must match the order in which the adapter reads them.
 */
namespace IxtaVel.Common.LanteTorWCF {
    
    
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<LanteTorWCF>, LanteTorWCF {

        /// <summary>
        /// Explicit contract implementation for the Begin half of SendForgotpwdRequest. It passes
        /// the request string and callback unchanged to base.Channel, the proxy that ClientBase
        /// builds for the contract. EditorBrowsable Advanced hides it from normal IntelliSense
        /// lists, which steers callers toward SendForgotpwdRequestAsync.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginSendForgotpwdRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendForgotpwdRequest(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. A fault or
        /// communication error from the remote call is thrown here, not from the Begin call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndSendForgotpwdRequest(System.IAsyncResult result) {
            return base.Channel.EndSendForgotpwdRequest(result);
        }
        
        /// <summary>
        /// Matches BeginOperationDelegate so InvokeAsync can start the call generically.
        /// inValues[0] is the single string that SendForgotpwdRequestAsync packed. The cast to the
        /// contract interface is needed because explicit implementations can only be reached
        /// through the interface type.
        /// </summary>
        private System.IAsyncResult OnBeginSendForgotpwdRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginSendForgotpwdRequest(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate. It wraps the single WebGenericResponse in a one-element
        /// array, so the completed event args receive it as Results[0].
        /// </summary>
        private object[] OnEndSendForgotpwdRequest(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndSendForgotpwdRequest(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as a SendOrPostCallback on the context captured when the call started. state is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync built. If no handler is attached, the
        /// response is dropped, but the remote call has still run.
        /// </summary>
        private void OnSendForgotpwdRequestCompleted(object state) {
            if ((this.SendForgotpwdRequestCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SendForgotpwdRequestCompleted(this, new SendForgotpwdRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell concurrent
        /// calls of this operation apart.
        /// </summary>
        public void SendForgotpwdRequestAsync(string strRequest) {
            this.SendForgotpwdRequestAsync(strRequest, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and kept in fields for every later call.
        /// The null checks are not locked, so two threads racing here can, at worst, each store an
        /// equivalent delegate.
        /// </summary>
        public void SendForgotpwdRequestAsync(string strRequest, object userState) {
            if ((this.onBeginSendForgotpwdRequestDelegate == null)) {
                this.onBeginSendForgotpwdRequestDelegate = new BeginOperationDelegate(this.OnBeginSendForgotpwdRequest);
            }
            if ((this.onEndSendForgotpwdRequestDelegate == null)) {
                this.onEndSendForgotpwdRequestDelegate = new EndOperationDelegate(this.OnEndSendForgotpwdRequest);
            }
            if ((this.onSendForgotpwdRequestCompletedDelegate == null)) {
                this.onSendForgotpwdRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendForgotpwdRequestCompleted);
            }
            // The array built here becomes inValues in OnBeginSendForgotpwdRequest. userState
            // comes back unchanged as UserState on the event args, which lets a caller match
            // results to requests.
            base.InvokeAsync(this.onBeginSendForgotpwdRequestDelegate, new object[] {
                        strRequest}, this.onEndSendForgotpwdRequestDelegate, this.onSendForgotpwdRequestCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of SavePasswordSettings. It carries the request string plus the token and
        /// transaction id strings through to the channel in the same order as the contract.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginSavePasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePasswordSettings(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the WebGenericResponse for the Begin call whose IAsyncResult is passed in.
        /// Errors from the save surface here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndSavePasswordSettings(System.IAsyncResult result) {
            return base.Channel.EndSavePasswordSettings(result);
        }
        
        /// <summary>
        /// The indexes must mirror the packing order in SavePasswordSettingsAsync. For example, a
        /// call with ("r", "t", "x") packs {"r", "t", "x"}, so index 0 is the request, 1 the token
        /// and 2 the transaction id. Swapping two entries on either side would silently send the
        /// token as the transaction id.
        /// </summary>
        private System.IAsyncResult OnBeginSavePasswordSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginSavePasswordSettings(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the save result as Results[0] for SavePasswordSettingsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSavePasswordSettings(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndSavePasswordSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies Results, Error, Cancelled and UserState into the typed args. When the call
        /// failed, e.Error holds the exception, so handlers should check it before reading the
        /// result.
        /// </summary>
        private void OnSavePasswordSettingsCompleted(object state) {
            if ((this.SavePasswordSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SavePasswordSettingsCompleted(this, new SavePasswordSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void SavePasswordSettingsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SavePasswordSettingsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other operations. These three fields belong to
        /// SavePasswordSettings only; reusing another operation's field would route the response to
        /// the wrong event.
        /// </summary>
        public void SavePasswordSettingsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSavePasswordSettingsDelegate == null)) {
                this.onBeginSavePasswordSettingsDelegate = new BeginOperationDelegate(this.OnBeginSavePasswordSettings);
            }
            if ((this.onEndSavePasswordSettingsDelegate == null)) {
                this.onEndSavePasswordSettingsDelegate = new EndOperationDelegate(this.OnEndSavePasswordSettings);
            }
            if ((this.onSavePasswordSettingsCompletedDelegate == null)) {
                this.onSavePasswordSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePasswordSettingsCompleted);
            }
            // Three arguments are packed in the order that OnBeginSavePasswordSettings reads them
            // back.
            base.InvokeAsync(this.onBeginSavePasswordSettingsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSavePasswordSettingsDelegate, this.onSavePasswordSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of CheckPasswordSettings. Its parameter list is identical to
        /// SavePasswordSettings, so only the channel method called tells the two apart.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginCheckPasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckPasswordSettings(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a CheckPasswordSettings call. It must not be given the IAsyncResult of a
        /// SavePasswordSettings call, even though the signatures look the same.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndCheckPasswordSettings(System.IAsyncResult result) {
            return base.Channel.EndCheckPasswordSettings(result);
        }
        
        /// <summary>
        /// Reads the request, token and transaction id from indexes 0, 1 and 2, matching the array
        /// in CheckPasswordSettingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCheckPasswordSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginCheckPasswordSettings(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the check result so it arrives as Results[0].
        /// </summary>
        private object[] OnEndCheckPasswordSettings(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndCheckPasswordSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CheckPasswordSettingsCompleted on the captured context. Nothing is raised when
        /// the event has no subscribers.
        /// </summary>
        private void OnCheckPasswordSettingsCompleted(object state) {
            if ((this.CheckPasswordSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckPasswordSettingsCompleted(this, new CheckPasswordSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckPasswordSettingsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.CheckPasswordSettingsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Caches this operation's own begin, end and completion delegates after the first call.
        /// </summary>
        public void CheckPasswordSettingsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginCheckPasswordSettingsDelegate == null)) {
                this.onBeginCheckPasswordSettingsDelegate = new BeginOperationDelegate(this.OnBeginCheckPasswordSettings);
            }
            if ((this.onEndCheckPasswordSettingsDelegate == null)) {
                this.onEndCheckPasswordSettingsDelegate = new EndOperationDelegate(this.OnEndCheckPasswordSettings);
            }
            if ((this.onCheckPasswordSettingsCompletedDelegate == null)) {
                this.onCheckPasswordSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckPasswordSettingsCompleted);
            }
            // The argument order here must stay in step with OnBeginCheckPasswordSettings.
            base.InvokeAsync(this.onBeginCheckPasswordSettingsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndCheckPasswordSettingsDelegate, this.onCheckPasswordSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetLinksDetail, which takes no service arguments, only the callback and
        /// state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginGetLinksDetail(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLinksDetail(callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetLinksDetail and returns its WebGenericResponse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndGetLinksDetail(System.IAsyncResult result) {
            return base.Channel.EndGetLinksDetail(result);
        }
        
        /// <summary>
        /// inValues is ignored because GetLinksDetailAsync passes null instead of an array.
        /// Indexing into it here would throw.
        /// </summary>
        private System.IAsyncResult OnBeginGetLinksDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((LanteTorWCF)(this)).BeginGetLinksDetail(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the links response as Results[0].
        /// </summary>
        private object[] OnEndGetLinksDetail(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndGetLinksDetail(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLinksDetailCompleted with the typed args built from the InvokeAsync state.
        /// </summary>
        private void OnGetLinksDetailCompleted(object state) {
            if ((this.GetLinksDetailCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLinksDetailCompleted(this, new GetLinksDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetLinksDetail with no userState.
        /// </summary>
        public void GetLinksDetailAsync() {
            this.GetLinksDetailAsync(null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three GetLinksDetail delegates.
        /// </summary>
        public void GetLinksDetailAsync(object userState) {
            if ((this.onBeginGetLinksDetailDelegate == null)) {
                this.onBeginGetLinksDetailDelegate = new BeginOperationDelegate(this.OnBeginGetLinksDetail);
            }
            if ((this.onEndGetLinksDetailDelegate == null)) {
                this.onEndGetLinksDetailDelegate = new EndOperationDelegate(this.OnEndGetLinksDetail);
            }
            if ((this.onGetLinksDetailCompletedDelegate == null)) {
                this.onGetLinksDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLinksDetailCompleted);
            }
            // A null argument array is passed because the operation has no parameters. This
            // matches the adapter, which never reads it.
            base.InvokeAsync(this.onBeginGetLinksDetailDelegate, null, this.onEndGetLinksDetailDelegate, this.onGetLinksDetailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of CheckSession. Unlike the password calls, it has no request string: the
        /// token, transaction id and template string are sent in that order.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckSession(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the session check response for the given IAsyncResult. Errors from the call are
        /// thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndCheckSession(System.IAsyncResult result) {
            return base.Channel.EndCheckSession(result);
        }
        
        /// <summary>
        /// Index 0 is the token, 1 the transaction id and 2 the template, as packed by
        /// CheckSessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCheckSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strOCToken = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            string strSITemplate = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginCheckSession(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        /// <summary>
        /// Places the session check response at Results[0].
        /// </summary>
        private object[] OnEndCheckSession(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndCheckSession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CheckSessionCompleted only when a handler is attached.
        /// </summary>
        private void OnCheckSessionCompleted(object state) {
            if ((this.CheckSessionCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckSessionCompleted(this, new CheckSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void CheckSessionAsync(string strOCToken, string strOCTransactionId, string strSITemplate) {
            this.CheckSessionAsync(strOCToken, strOCTransactionId, strSITemplate, null);
        }
        
        /// <summary>
        /// The cached delegate fields are specific to CheckSession.
        /// </summary>
        public void CheckSessionAsync(string strOCToken, string strOCTransactionId, string strSITemplate, object userState) {
            if ((this.onBeginCheckSessionDelegate == null)) {
                this.onBeginCheckSessionDelegate = new BeginOperationDelegate(this.OnBeginCheckSession);
            }
            if ((this.onEndCheckSessionDelegate == null)) {
                this.onEndCheckSessionDelegate = new EndOperationDelegate(this.OnEndCheckSession);
            }
            if ((this.onCheckSessionCompletedDelegate == null)) {
                this.onCheckSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckSessionCompleted);
            }
            // The order token, transaction id, template must match OnBeginCheckSession.
            base.InvokeAsync(this.onBeginCheckSessionDelegate, new object[] {
                        strOCToken,
                        strOCTransactionId,
                        strSITemplate}, this.onEndCheckSessionDelegate, this.onCheckSessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetFeed. The uri is a plain string passed to the channel as is; no parsing
        /// or checking happens on the client side.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginGetFeed(string uri, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeed(uri, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the other operations, this one returns a List of RSSItem rather than a
        /// WebGenericResponse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<RSSItem> LanteTorWCF.EndGetFeed(System.IAsyncResult result) {
            return base.Channel.EndGetFeed(result);
        }
        
        /// <summary>
        /// Unpacks the uri from the single-element array that GetFeedAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string uri = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginGetFeed(uri, callback, asyncState);
        }
        
        /// <summary>
        /// The whole list becomes Results[0], so GetFeedCompletedEventArgs receives a list, not a
        /// response object.
        /// </summary>
        private object[] OnEndGetFeed(System.IAsyncResult result) {
            System.Collections.Generic.List<RSSItem> retVal = ((LanteTorWCF)(this)).EndGetFeed(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetFeedCompleted with the list result, or with the error if the call failed.
        /// </summary>
        private void OnGetFeedCompleted(object state) {
            if ((this.GetFeedCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFeedCompleted(this, new GetFeedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetFeed with no userState.
        /// </summary>
        public void GetFeedAsync(string uri) {
            this.GetFeedAsync(uri, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the GetFeed delegates.
        /// </summary>
        public void GetFeedAsync(string uri, object userState) {
            if ((this.onBeginGetFeedDelegate == null)) {
                this.onBeginGetFeedDelegate = new BeginOperationDelegate(this.OnBeginGetFeed);
            }
            if ((this.onEndGetFeedDelegate == null)) {
                this.onEndGetFeedDelegate = new EndOperationDelegate(this.OnEndGetFeed);
            }
            if ((this.onGetFeedCompletedDelegate == null)) {
                this.onGetFeedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeedCompleted);
            }
            // The uri is packed as the only element of the argument array.
            base.InvokeAsync(this.onBeginGetFeedDelegate, new object[] {
                        uri}, this.onEndGetFeedDelegate, this.onGetFeedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of ValidateUser, forwarding the single request string to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginValidateUser(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateUser(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ValidateUser and returns its WebGenericResponse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndValidateUser(System.IAsyncResult result) {
            return base.Channel.EndValidateUser(result);
        }
        
        /// <summary>
        /// Reads the request string from index 0 of the array built by ValidateUserAsync.
        /// </summary>
        private System.IAsyncResult OnBeginValidateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginValidateUser(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the validation result as Results[0].
        /// </summary>
        private object[] OnEndValidateUser(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndValidateUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ValidateUserCompleted when a handler is attached.
        /// </summary>
        private void OnValidateUserCompleted(object state) {
            if ((this.ValidateUserCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateUserCompleted(this, new ValidateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void ValidateUserAsync(string strRequest) {
            this.ValidateUserAsync(strRequest, null);
        }
        
        /// <summary>
        /// Delegates are created once and reused for later ValidateUser calls.
        /// </summary>
        public void ValidateUserAsync(string strRequest, object userState) {
            if ((this.onBeginValidateUserDelegate == null)) {
                this.onBeginValidateUserDelegate = new BeginOperationDelegate(this.OnBeginValidateUser);
            }
            if ((this.onEndValidateUserDelegate == null)) {
                this.onEndValidateUserDelegate = new EndOperationDelegate(this.OnEndValidateUser);
            }
            if ((this.onValidateUserCompletedDelegate == null)) {
                this.onValidateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateUserCompleted);
            }
            // Packs the single request string for the begin adapter.
            base.InvokeAsync(this.onBeginValidateUserDelegate, new object[] {
                        strRequest}, this.onEndValidateUserDelegate, this.onValidateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetGroupId. It sends a user id string rather than a request string.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginGetGroupId(string strUserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupId(strUserId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the group lookup response for the supplied IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndGetGroupId(System.IAsyncResult result) {
            return base.Channel.EndGetGroupId(result);
        }
        
        /// <summary>
        /// Index 0 holds the user id packed by GetGroupIdAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strUserId = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginGetGroupId(strUserId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the lookup result as Results[0].
        /// </summary>
        private object[] OnEndGetGroupId(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndGetGroupId(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetGroupIdCompleted with the typed args.
        /// </summary>
        private void OnGetGroupIdCompleted(object state) {
            if ((this.GetGroupIdCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupIdCompleted(this, new GetGroupIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetGroupIdAsync(string strUserId) {
            this.GetGroupIdAsync(strUserId, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's three delegates.
        /// </summary>
        public void GetGroupIdAsync(string strUserId, object userState) {
            if ((this.onBeginGetGroupIdDelegate == null)) {
                this.onBeginGetGroupIdDelegate = new BeginOperationDelegate(this.OnBeginGetGroupId);
            }
            if ((this.onEndGetGroupIdDelegate == null)) {
                this.onEndGetGroupIdDelegate = new EndOperationDelegate(this.OnEndGetGroupId);
            }
            if ((this.onGetGroupIdCompletedDelegate == null)) {
                this.onGetGroupIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupIdCompleted);
            }
            // The user id is the only packed argument.
            base.InvokeAsync(this.onBeginGetGroupIdDelegate, new object[] {
                        strUserId}, this.onEndGetGroupIdDelegate, this.onGetGroupIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of SetAuthenticationStatus, forwarding the request string.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginSetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAuthenticationStatus(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SetAuthenticationStatus. Faults from the call are thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndSetAuthenticationStatus(System.IAsyncResult result) {
            return base.Channel.EndSetAuthenticationStatus(result);
        }
        
        /// <summary>
        /// Reads the request string at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginSetAuthenticationStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginSetAuthenticationStatus(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the response at Results[0].
        /// </summary>
        private object[] OnEndSetAuthenticationStatus(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndSetAuthenticationStatus(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetAuthenticationStatusCompleted only when a handler is attached.
        /// </summary>
        private void OnSetAuthenticationStatusCompleted(object state) {
            if ((this.SetAuthenticationStatusCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAuthenticationStatusCompleted(this, new SetAuthenticationStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetAuthenticationStatusAsync(string strRequest) {
            this.SetAuthenticationStatusAsync(strRequest, null);
        }
        
        /// <summary>
        /// Caches the SetAuthenticationStatus delegates on first use.
        /// </summary>
        public void SetAuthenticationStatusAsync(string strRequest, object userState) {
            if ((this.onBeginSetAuthenticationStatusDelegate == null)) {
                this.onBeginSetAuthenticationStatusDelegate = new BeginOperationDelegate(this.OnBeginSetAuthenticationStatus);
            }
            if ((this.onEndSetAuthenticationStatusDelegate == null)) {
                this.onEndSetAuthenticationStatusDelegate = new EndOperationDelegate(this.OnEndSetAuthenticationStatus);
            }
            if ((this.onSetAuthenticationStatusCompletedDelegate == null)) {
                this.onSetAuthenticationStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAuthenticationStatusCompleted);
            }
            // Packs the request string in a one-element array.
            base.InvokeAsync(this.onBeginSetAuthenticationStatusDelegate, new object[] {
                        strRequest}, this.onEndSetAuthenticationStatusDelegate, this.onSetAuthenticationStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of AuthenticateUser, forwarding the request string to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginAuthenticateUser(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUser(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the authentication response for the given IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndAuthenticateUser(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUser(result);
        }
        
        /// <summary>
        /// The request string is read from index 0, as packed by AuthenticateUserAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginAuthenticateUser(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the authentication response as Results[0].
        /// </summary>
        private object[] OnEndAuthenticateUser(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndAuthenticateUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AuthenticateUserCompleted. If the call failed, Error is set on the args.
        /// </summary>
        private void OnAuthenticateUserCompleted(object state) {
            if ((this.AuthenticateUserCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserCompleted(this, new AuthenticateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts AuthenticateUser with no userState.
        /// </summary>
        public void AuthenticateUserAsync(string strRequest) {
            this.AuthenticateUserAsync(strRequest, null);
        }
        
        /// <summary>
        /// Reuses the cached delegates after the first AuthenticateUser call.
        /// </summary>
        public void AuthenticateUserAsync(string strRequest, object userState) {
            if ((this.onBeginAuthenticateUserDelegate == null)) {
                this.onBeginAuthenticateUserDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateUser);
            }
            if ((this.onEndAuthenticateUserDelegate == null)) {
                this.onEndAuthenticateUserDelegate = new EndOperationDelegate(this.OnEndAuthenticateUser);
            }
            if ((this.onAuthenticateUserCompletedDelegate == null)) {
                this.onAuthenticateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserCompleted);
            }
            // Packs the single request argument.
            base.InvokeAsync(this.onBeginAuthenticateUserDelegate, new object[] {
                        strRequest}, this.onEndAuthenticateUserDelegate, this.onAuthenticateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of SynchronizeToken, forwarding the request string.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginSynchronizeToken(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeToken(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SynchronizeToken and returns its WebGenericResponse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndSynchronizeToken(System.IAsyncResult result) {
            return base.Channel.EndSynchronizeToken(result);
        }
        
        /// <summary>
        /// Index 0 carries the request string from SynchronizeTokenAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSynchronizeToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginSynchronizeToken(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Places the response at Results[0].
        /// </summary>
        private object[] OnEndSynchronizeToken(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndSynchronizeToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SynchronizeTokenCompleted when a handler is attached.
        /// </summary>
        private void OnSynchronizeTokenCompleted(object state) {
            if ((this.SynchronizeTokenCompleted != null)) {
                System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SynchronizeTokenCompleted(this, new SynchronizeTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void SynchronizeTokenAsync(string strRequest) {
            this.SynchronizeTokenAsync(strRequest, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the SynchronizeToken delegates.
        /// </summary>
        public void SynchronizeTokenAsync(string strRequest, object userState) {
            if ((this.onBeginSynchronizeTokenDelegate == null)) {
                this.onBeginSynchronizeTokenDelegate = new BeginOperationDelegate(this.OnBeginSynchronizeToken);
            }
            if ((this.onEndSynchronizeTokenDelegate == null)) {
                this.onEndSynchronizeTokenDelegate = new EndOperationDelegate(this.OnEndSynchronizeToken);
            }
            if ((this.onSynchronizeTokenCompletedDelegate == null)) {
                this.onSynchronizeTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeTokenCompleted);
            }
            // Packs the request string for OnBeginSynchronizeToken.
            base.InvokeAsync(this.onBeginSynchronizeTokenDelegate, new object[] {
                        strRequest}, this.onEndSynchronizeTokenDelegate, this.onSynchronizeTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetAuthenticationStatus. Like the others, it forwards the request string
        /// and callback to base.Channel, and the returned IAsyncResult is what the matching End
        /// call requires.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginGetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAuthenticationStatus(strRequest, callback, asyncState);
        }
    }
}
