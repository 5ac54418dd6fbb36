/*
 * Exposes each service operation in two layers on a ClientBase proxy: explicit interface Begin/End
 * methods that forward straight to the underlying channel, and public ...Async methods that follow
 * the event-based pattern. An ...Async call builds three cached delegates on first use and hands
 * them to ClientBase.InvokeAsync, with the arguments packed into an object array. InvokeAsync
 * calls the OnBegin helper, which unpacks that array by position and calls the explicit Begin
 * method through an interface cast, and later the OnEnd helper, which wraps the return value in an
 * object array. The OnCompleted helper then runs on the synchronization context captured when the
 * call started and raises the matching public ...Completed event. The two log writers have void
 * End methods, so their completions carry no results.
 */
namespace IxtaVel.Common.LanteTorWCF {
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>, IxtaVel.Common.LanteTorWCF.LanteTorWCF {

        /// <summary>
        /// Starts LoadSLMenus without blocking. The two strings are packed in the order strRequest,
        /// strOCTransactionId, and whatever unpacks them must read index 0 and index 1 in that same
        /// order; both are strings, so a swap would still compile and would silently exchange the
        /// values sent to the service.
        /// </summary>
        public void LoadSLMenusAsync(string strRequest, string strOCTransactionId, object userState) {
            // Each of the three delegates is created on first use and kept in a per-operation
            // field, so later calls on the same client reuse the same instances instead of
            // allocating new ones.
            if ((this.onBeginLoadSLMenusDelegate == null)) {
                this.onBeginLoadSLMenusDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginLoadSLMenus);
            }
            if ((this.onEndLoadSLMenusDelegate == null)) {
                this.onEndLoadSLMenusDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndLoadSLMenus);
            }
            if ((this.onLoadSLMenusCompletedDelegate == null)) {
                this.onLoadSLMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadSLMenusCompleted);
            }
            // InvokeAsync runs the begin delegate with the packed arguments and calls the end
            // delegate when the channel finishes. It then posts the completed callback with the
            // results, any exception thrown by End, the cancelled flag and userState. An exception
            // from End is delivered in Error rather than thrown to the code that called
            // LoadSLMenusAsync.
            base.InvokeAsync(this.onBeginLoadSLMenusDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndLoadSLMenusDelegate, this.onLoadSLMenusCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, so it can only be reached through a LanteTorWCF-typed
        /// reference; EditorBrowsable Advanced hides it from the default IntelliSense list. It
        /// forwards to base.Channel, the proxy ClientBase creates for the contract, which starts
        /// the request and returns the IAsyncResult that End needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginLoadWinRTMenus(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadWinRTMenus(callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from the matching BeginLoadWinRTMenus call. The channel's
        /// End finishes the call and rethrows any fault or communication failure here, which is how
        /// errors reach InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndLoadWinRTMenus(System.IAsyncResult result) {
            return base.Channel.EndLoadWinRTMenus(result);
        }

        /// <summary>
        /// LoadWinRTMenus takes no arguments, so inValues is ignored, and LoadWinRTMenusAsync
        /// passes null for it. The cast to the interface is required because BeginLoadWinRTMenus is
        /// implemented explicitly and cannot be called as a plain member of this class.
        /// </summary>
        private System.IAsyncResult OnBeginLoadWinRTMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginLoadWinRTMenus(callback, asyncState);
        }

        /// <summary>
        /// Wraps the single response in a one-element array. InvokeAsync passes this array on to
        /// the completed callback as e.Results.
        /// </summary>
        private object[] OnEndLoadWinRTMenus(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndLoadWinRTMenus(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs as the posted completion. ClientBase passes its InvokeAsyncCompletedEventArgs as
        /// state, so the cast holds. When nothing subscribes to LoadWinRTMenusCompleted, the
        /// response and any error are dropped without notice.
        /// </summary>
        private void OnLoadWinRTMenusCompleted(object state) {
            if ((this.LoadWinRTMenusCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args. When the end delegate threw, Error is set and Results stays null, because
                // OnEndLoadWinRTMenus never returned its array.
                this.LoadWinRTMenusCompleted(this, new IxtaVel.Common.LanteTorWCF.LoadWinRTMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so handlers cannot tell overlapping LoadWinRTMenus calls
        /// apart.
        /// </summary>
        public void LoadWinRTMenusAsync() {
            this.LoadWinRTMenusAsync(null);
        }

        /// <summary>
        /// userState reaches e.UserState unchanged, which lets a handler match a completion to the
        /// call that started it.
        /// </summary>
        public void LoadWinRTMenusAsync(object userState) {
            if ((this.onBeginLoadWinRTMenusDelegate == null)) {
                this.onBeginLoadWinRTMenusDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginLoadWinRTMenus);
            }
            if ((this.onEndLoadWinRTMenusDelegate == null)) {
                this.onEndLoadWinRTMenusDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndLoadWinRTMenus);
            }
            if ((this.onLoadWinRTMenusCompletedDelegate == null)) {
                this.onLoadWinRTMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadWinRTMenusCompleted);
            }
            // Passes null as the argument array because the operation has no parameters and
            // OnBeginLoadWinRTMenus never reads it.
            base.InvokeAsync(this.onBeginLoadWinRTMenusDelegate, null, this.onEndLoadWinRTMenusDelegate, this.onLoadWinRTMenusCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends strRequest as the only payload and takes no token or transaction id, unlike
        /// GetServerDateTime and AuthenticateUserPassword below. The call goes straight through to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginLogin(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Ends a Login call started by BeginLogin and returns the service's WebGenericResponse, or
        /// throws whatever failure the channel reports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }

        /// <summary>
        /// inValues[0] is the strRequest packed by LoginAsync. A null strRequest passes through as
        /// null, because casting null to string succeeds.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginLogin(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Returns the response in a one-element array, which becomes e.Results for
        /// OnLoginCompleted.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises LoginCompleted only when it has subscribers. With no handler, a failed login's
        /// exception in e.Error is never observed.
        /// </summary>
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                // When e.Error is set, e.Results is null, because EndLogin threw before OnEndLogin
                // could build its array.
                this.LoginCompleted(this, new IxtaVel.Common.LanteTorWCF.LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState to the full overload.
        /// </summary>
        public void LoginAsync(string strRequest) {
            this.LoginAsync(strRequest, null);
        }

        /// <summary>
        /// Same lazy delegate caching as the other operations. The three Login fields are set only
        /// once per client instance and are never cleared here.
        /// </summary>
        public void LoginAsync(string strRequest, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            // strRequest is the only element of the array, and OnBeginLogin reads it back at index
            // 0.
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        strRequest}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }

        /// <summary>
        /// A separate contract operation with the same shape as BeginLogin. It forwards strRequest
        /// and the callback unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginLoginWinRT(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginWinRT(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Finishes a LoginWinRT call and returns its WebGenericResponse. The IAsyncResult must
        /// come from BeginLoginWinRT, not from BeginLogin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndLoginWinRT(System.IAsyncResult result) {
            return base.Channel.EndLoginWinRT(result);
        }

        /// <summary>
        /// Reads the single packed string at index 0 and calls the explicit BeginLoginWinRT through
        /// the interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginLoginWinRT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginLoginWinRT(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Wraps the LoginWinRT response for delivery as e.Results.
        /// </summary>
        private object[] OnEndLoginWinRT(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndLoginWinRT(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts ClientBase's completion args into LoginWinRTCompletedEventArgs. It does nothing
        /// if no handler is attached.
        /// </summary>
        private void OnLoginWinRTCompleted(object state) {
            if ((this.LoginWinRTCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginWinRTCompleted(this, new IxtaVel.Common.LanteTorWCF.LoginWinRTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state, so every completion it produces has a null UserState.
        /// </summary>
        public void LoginWinRTAsync(string strRequest) {
            this.LoginWinRTAsync(strRequest, null);
        }

        /// <summary>
        /// Builds the three LoginWinRT delegates once and then starts the call. These delegates are
        /// stored apart from Login's, so the two operations never share callbacks.
        /// </summary>
        public void LoginWinRTAsync(string strRequest, object userState) {
            if ((this.onBeginLoginWinRTDelegate == null)) {
                this.onBeginLoginWinRTDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginLoginWinRT);
            }
            if ((this.onEndLoginWinRTDelegate == null)) {
                this.onEndLoginWinRTDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndLoginWinRT);
            }
            if ((this.onLoginWinRTCompletedDelegate == null)) {
                this.onLoginWinRTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginWinRTCompleted);
            }
            // Packs a one-element array whose layout matches OnBeginLoginWinRT.
            base.InvokeAsync(this.onBeginLoginWinRTDelegate, new object[] {
                        strRequest}, this.onEndLoginWinRTDelegate, this.onLoginWinRTCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards both strings to the channel in the order strRequest, strOCTransactionId, which
        /// matches the contract's Begin signature.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginLogOff(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogOff(strRequest, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Completes a LogOff call and returns the response, or throws the channel's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndLogOff(System.IAsyncResult result) {
            return base.Channel.EndLogOff(result);
        }

        /// <summary>
        /// Example: LogOffAsync("r", "t") packs {"r", "t"}, so index 0 gives strRequest = "r" and
        /// index 1 gives strOCTransactionId = "t". They go to BeginLogOff in that order, so the
        /// indexes here must follow the order used in LogOffAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLogOff(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginLogOff(strRequest, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// One-element result array that becomes e.Results for OnLogOffCompleted.
        /// </summary>
        private object[] OnEndLogOff(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndLogOff(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises LogOffCompleted with the response, error, cancellation flag and user state copied
        /// from ClientBase's args. It does nothing when there are no subscribers.
        /// </summary>
        private void OnLogOffCompleted(object state) {
            if ((this.LogOffCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LogOffCompleted(this, new IxtaVel.Common.LanteTorWCF.LogOffCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void LogOffAsync(string strRequest, string strOCTransactionId) {
            this.LogOffAsync(strRequest, strOCTransactionId, null);
        }

        /// <summary>
        /// Creates and caches the LogOff delegates on first use, then starts the call without
        /// blocking the caller.
        /// </summary>
        public void LogOffAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginLogOffDelegate == null)) {
                this.onBeginLogOffDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginLogOff);
            }
            if ((this.onEndLogOffDelegate == null)) {
                this.onEndLogOffDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndLogOff);
            }
            if ((this.onLogOffCompletedDelegate == null)) {
                this.onLogOffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogOffCompleted);
            }
            // The array order (strRequest first, then strOCTransactionId) is the contract that
            // OnBeginLogOff relies on when it reads indexes 0 and 1.
            base.InvokeAsync(this.onBeginLogOffDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndLogOffDelegate, this.onLogOffCompletedDelegate, userState);
        }

        /// <summary>
        /// RetriveMembershipDet sends no data of its own; only the callback and the async state
        /// reach the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginRetriveMembershipDet(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetriveMembershipDet(callback, asyncState);
        }

        /// <summary>
        /// Returns the WebGenericResponse from the channel, or rethrows a failure that occurred
        /// after BeginRetriveMembershipDet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndRetriveMembershipDet(System.IAsyncResult result) {
            return base.Channel.EndRetriveMembershipDet(result);
        }

        /// <summary>
        /// inValues is null here because RetriveMembershipDetAsync passes null, and this method
        /// never touches it.
        /// </summary>
        private System.IAsyncResult OnBeginRetriveMembershipDet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginRetriveMembershipDet(callback, asyncState);
        }

        /// <summary>
        /// Packs the response so InvokeAsync can deliver it as e.Results.
        /// </summary>
        private object[] OnEndRetriveMembershipDet(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndRetriveMembershipDet(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Wraps the completion in RetriveMembershipDetCompletedEventArgs. The handler must check
        /// e.Error before it uses the result.
        /// </summary>
        private void OnRetriveMembershipDetCompleted(object state) {
            if ((this.RetriveMembershipDetCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RetriveMembershipDetCompleted(this, new IxtaVel.Common.LanteTorWCF.RetriveMembershipDetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void RetriveMembershipDetAsync() {
            this.RetriveMembershipDetAsync(null);
        }

        /// <summary>
        /// Builds the RetriveMembershipDet delegates on first call. userState is carried to the
        /// completed event unchanged.
        /// </summary>
        public void RetriveMembershipDetAsync(object userState) {
            if ((this.onBeginRetriveMembershipDetDelegate == null)) {
                this.onBeginRetriveMembershipDetDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginRetriveMembershipDet);
            }
            if ((this.onEndRetriveMembershipDetDelegate == null)) {
                this.onEndRetriveMembershipDetDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndRetriveMembershipDet);
            }
            if ((this.onRetriveMembershipDetCompletedDelegate == null)) {
                this.onRetriveMembershipDetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetriveMembershipDetCompleted);
            }
            // No arguments are sent, so the argument array is null.
            base.InvokeAsync(this.onBeginRetriveMembershipDetDelegate, null, this.onEndRetriveMembershipDetDelegate, this.onRetriveMembershipDetCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless operation that forwards only the callback and state to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginRetriveMktTimings(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetriveMktTimings(callback, asyncState);
        }

        /// <summary>
        /// Finishes a RetriveMktTimings call with the IAsyncResult from BeginRetriveMktTimings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndRetriveMktTimings(System.IAsyncResult result) {
            return base.Channel.EndRetriveMktTimings(result);
        }

        /// <summary>
        /// Ignores inValues, which is null when the call comes from RetriveMktTimingsAsync, and
        /// begins the call through the interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginRetriveMktTimings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginRetriveMktTimings(callback, asyncState);
        }

        /// <summary>
        /// Wraps the timing response in a one-element array.
        /// </summary>
        private object[] OnEndRetriveMktTimings(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndRetriveMktTimings(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RetriveMktTimingsCompleted with ClientBase's results and error state. The
        /// completion is lost when there is no subscriber.
        /// </summary>
        private void OnRetriveMktTimingsCompleted(object state) {
            if ((this.RetriveMktTimingsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RetriveMktTimingsCompleted(this, new IxtaVel.Common.LanteTorWCF.RetriveMktTimingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void RetriveMktTimingsAsync() {
            this.RetriveMktTimingsAsync(null);
        }

        /// <summary>
        /// Caches the RetriveMktTimings delegates in their own fields and then starts the call.
        /// </summary>
        public void RetriveMktTimingsAsync(object userState) {
            if ((this.onBeginRetriveMktTimingsDelegate == null)) {
                this.onBeginRetriveMktTimingsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginRetriveMktTimings);
            }
            if ((this.onEndRetriveMktTimingsDelegate == null)) {
                this.onEndRetriveMktTimingsDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndRetriveMktTimings);
            }
            if ((this.onRetriveMktTimingsCompletedDelegate == null)) {
                this.onRetriveMktTimingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetriveMktTimingsCompleted);
            }
            // null is passed as the argument array because the operation has no parameters.
            base.InvokeAsync(this.onBeginRetriveMktTimingsDelegate, null, this.onEndRetriveMktTimingsDelegate, this.onRetriveMktTimingsCompletedDelegate, userState);
        }

        /// <summary>
        /// The only operation here besides AuthenticateUserPassword that takes three strings:
        /// request, token and transaction id, forwarded in that order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerDateTime(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Returns the response of GetServerDateTime, or throws the channel's failure for that
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetServerDateTime(System.IAsyncResult result) {
            return base.Channel.EndGetServerDateTime(result);
        }

        /// <summary>
        /// Example: GetServerDateTimeAsync("q", "k", "x") packs {"q", "k", "x"}, so this reads
        /// strRequest = "q", strOCToken = "k" and strOCTransactionId = "x". Reordering either side
        /// would send the token as the transaction id without any compile error.
        /// </summary>
        private System.IAsyncResult OnBeginGetServerDateTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetServerDateTime(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Packs the response for e.Results.
        /// </summary>
        private object[] OnEndGetServerDateTime(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetServerDateTime(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the completion into GetServerDateTimeCompletedEventArgs. It is skipped when
        /// there are no handlers.
        /// </summary>
        private void OnGetServerDateTimeCompleted(object state) {
            if ((this.GetServerDateTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerDateTimeCompleted(this, new IxtaVel.Common.LanteTorWCF.GetServerDateTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes the three strings through with a null userState.
        /// </summary>
        public void GetServerDateTimeAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetServerDateTimeAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Same first-use delegate caching, kept in fields specific to GetServerDateTime.
        /// </summary>
        public void GetServerDateTimeAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetServerDateTimeDelegate == null)) {
                this.onBeginGetServerDateTimeDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginGetServerDateTime);
            }
            if ((this.onEndGetServerDateTimeDelegate == null)) {
                this.onEndGetServerDateTimeDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndGetServerDateTime);
            }
            if ((this.onGetServerDateTimeCompletedDelegate == null)) {
                this.onGetServerDateTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerDateTimeCompleted);
            }
            // Array order request, token, transaction id must stay in step with the indexes read
            // in OnBeginGetServerDateTime.
            base.InvokeAsync(this.onBeginGetServerDateTimeDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetServerDateTimeDelegate, this.onGetServerDateTimeCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the three strings to the channel in contract order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginAuthenticateUserPassword(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUserPassword(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Completes AuthenticateUserPassword. A service fault or transport failure surfaces here
        /// as an exception, which InvokeAsync then moves into e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndAuthenticateUserPassword(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUserPassword(result);
        }

        /// <summary>
        /// Unpacks indexes 0, 1 and 2 in the same order AuthenticateUserPasswordAsync packs them;
        /// each may be null, since a null cast to string succeeds.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginAuthenticateUserPassword(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the response in a one-element array.
        /// </summary>
        private object[] OnEndAuthenticateUserPassword(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndAuthenticateUserPassword(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises AuthenticateUserPasswordCompleted with the copied results, error, cancellation
        /// and user state. It does nothing without a subscriber.
        /// </summary>
        private void OnAuthenticateUserPasswordCompleted(object state) {
            if ((this.AuthenticateUserPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserPasswordCompleted(this, new IxtaVel.Common.LanteTorWCF.AuthenticateUserPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void AuthenticateUserPasswordAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.AuthenticateUserPasswordAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Lazily builds and caches the three AuthenticateUserPassword delegates, then starts the
        /// call.
        /// </summary>
        public void AuthenticateUserPasswordAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginAuthenticateUserPasswordDelegate == null)) {
                this.onBeginAuthenticateUserPasswordDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginAuthenticateUserPassword);
            }
            if ((this.onEndAuthenticateUserPasswordDelegate == null)) {
                this.onEndAuthenticateUserPasswordDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndAuthenticateUserPassword);
            }
            if ((this.onAuthenticateUserPasswordCompletedDelegate == null)) {
                this.onAuthenticateUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserPasswordCompleted);
            }
            // Packs request, token and transaction id in the order OnBeginAuthenticateUserPassword
            // reads them.
            base.InvokeAsync(this.onBeginAuthenticateUserPasswordDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndAuthenticateUserPasswordDelegate, this.onAuthenticateUserPasswordCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts writing an info log entry by sending strRequest through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginWriteInfoLog(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWriteInfoLog(strRequest, callback, asyncState);
        }

        /// <summary>
        /// The contract returns nothing, but this must still be called to finish the call and
        /// surface any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndWriteInfoLog(System.IAsyncResult result) {
            base.Channel.EndWriteInfoLog(result);
        }

        /// <summary>
        /// Reads the single string at index 0 and begins the call through the interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginWriteInfoLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginWriteInfoLog(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Returns null because there is no result, so e.Results is null in the completion.
        /// </summary>
        private object[] OnEndWriteInfoLog(System.IAsyncResult result) {
            ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndWriteInfoLog(result);
            return null;
        }

        /// <summary>
        /// With no results to carry, the completion uses plain AsyncCompletedEventArgs, and
        /// subscribers see only Error, Cancelled and UserState. Without a subscriber, a failed log
        /// write goes unnoticed.
        /// </summary>
        private void OnWriteInfoLogCompleted(object state) {
            if ((this.WriteInfoLogCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.WriteInfoLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the log write with a null user state.
        /// </summary>
        public void WriteInfoLogAsync(string strRequest) {
            this.WriteInfoLogAsync(strRequest, null);
        }

        /// <summary>
        /// Caches the WriteInfoLog delegates in fields separate from WriteExceptionLog's.
        /// </summary>
        public void WriteInfoLogAsync(string strRequest, object userState) {
            if ((this.onBeginWriteInfoLogDelegate == null)) {
                this.onBeginWriteInfoLogDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginWriteInfoLog);
            }
            if ((this.onEndWriteInfoLogDelegate == null)) {
                this.onEndWriteInfoLogDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndWriteInfoLog);
            }
            if ((this.onWriteInfoLogCompletedDelegate == null)) {
                this.onWriteInfoLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWriteInfoLogCompleted);
            }
            // One-element argument array that matches OnBeginWriteInfoLog's index 0.
            base.InvokeAsync(this.onBeginWriteInfoLogDelegate, new object[] {
                        strRequest}, this.onEndWriteInfoLogDelegate, this.onWriteInfoLogCompletedDelegate, userState);
        }

        /// <summary>
        /// Same shape as BeginWriteInfoLog but a different contract operation: strRequest goes to
        /// the channel's exception-log call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginWriteExceptionLog(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWriteExceptionLog(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Void End; calling it finishes the call and rethrows any failure for InvokeAsync to
        /// capture.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndWriteExceptionLog(System.IAsyncResult result) {
            base.Channel.EndWriteExceptionLog(result);
        }

        /// <summary>
        /// Unpacks strRequest from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginWriteExceptionLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginWriteExceptionLog(strRequest, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation has no result.
        /// </summary>
        private object[] OnEndWriteExceptionLog(System.IAsyncResult result) {
            ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndWriteExceptionLog(result);
            return null;
        }

        /// <summary>
        /// Raises WriteExceptionLogCompleted with plain AsyncCompletedEventArgs, since there is
        /// nothing to return. It is silent when there are no subscribers.
        /// </summary>
        private void OnWriteExceptionLogCompleted(object state) {
            if ((this.WriteExceptionLogCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.WriteExceptionLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void WriteExceptionLogAsync(string strRequest) {
            this.WriteExceptionLogAsync(strRequest, null);
        }

        /// <summary>
        /// Builds the WriteExceptionLog delegates on first use and reuses them afterward.
        /// </summary>
        public void WriteExceptionLogAsync(string strRequest, object userState) {
            if ((this.onBeginWriteExceptionLogDelegate == null)) {
                this.onBeginWriteExceptionLogDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginWriteExceptionLog);
            }
            if ((this.onEndWriteExceptionLogDelegate == null)) {
                this.onEndWriteExceptionLogDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndWriteExceptionLog);
            }
            if ((this.onWriteExceptionLogCompletedDelegate == null)) {
                this.onWriteExceptionLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWriteExceptionLogCompleted);
            }
            // Packs strRequest alone.
            base.InvokeAsync(this.onBeginWriteExceptionLogDelegate, new object[] {
                        strRequest}, this.onEndWriteExceptionLogDelegate, this.onWriteExceptionLogCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless operation that forwards only the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetSecretQuestions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSecretQuestions(callback, asyncState);
        }

        /// <summary>
        /// Returns the GetSecretQuestions response, or rethrows the channel's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetSecretQuestions(System.IAsyncResult result) {
            return base.Channel.EndGetSecretQuestions(result);
        }

        /// <summary>
        /// inValues is unused because GetSecretQuestionsAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginGetSecretQuestions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).BeginGetSecretQuestions(callback, asyncState);
        }

        /// <summary>
        /// Wraps the response as the single element of e.Results.
        /// </summary>
        private object[] OnEndGetSecretQuestions(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((IxtaVel.Common.LanteTorWCF.LanteTorWCF)(this)).EndGetSecretQuestions(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the completion into GetSecretQuestionsCompletedEventArgs. Nothing is raised
        /// when no handler is attached.
        /// </summary>
        private void OnGetSecretQuestionsCompleted(object state) {
            if ((this.GetSecretQuestionsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSecretQuestionsCompleted(this, new IxtaVel.Common.LanteTorWCF.GetSecretQuestionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void GetSecretQuestionsAsync() {
            this.GetSecretQuestionsAsync(null);
        }

        /// <summary>
        /// Caches the GetSecretQuestions delegates and starts the call. userState flows to the
        /// completed event unchanged.
        /// </summary>
        public void GetSecretQuestionsAsync(object userState) {
            if ((this.onBeginGetSecretQuestionsDelegate == null)) {
                this.onBeginGetSecretQuestionsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Common.LanteTorWCF.LanteTorWCF>.BeginOperationDelegate(this.OnBeginGetSecretQuestions);
            }
            if ((this.onEndGetSecretQuestionsDelegate == null)) {
                this.onEndGetSecretQuestionsDelegate = new System.ServiceModel.ClientBase<LanteTorWCF>.EndOperationDelegate(this.OnEndGetSecretQuestions);
            }
            if ((this.onGetSecretQuestionsCompletedDelegate == null)) {
                this.onGetSecretQuestionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSecretQuestionsCompleted);
            }
            // null argument array, since the operation takes no parameters.
            base.InvokeAsync(this.onBeginGetSecretQuestionsDelegate, null, this.onEndGetSecretQuestionsDelegate, this.onGetSecretQuestionsCompletedDelegate, userState);
        }
    }
}
