/*
 * Exposes operations of a WCF service contract in both the Begin/End pattern and the event-based
 * XxxAsync/XxxCompleted pattern, along with asynchronous open and close of the client. Each
 * operation has three layers. Explicit interface Begin/End methods forward to the channel proxy.
 * Private OnBegin/OnEnd adapters convert between an object[] of arguments and the typed contract
 * calls. A public XxxAsync method caches delegates and passes them to ClientBase.InvokeAsync,
 * which starts the call, runs the end adapter when it finishes and posts the OnXxxCompleted
 * handler that raises the typed Completed event.
 */
namespace IxtaVel.Common.LanteTorWCF {
    using System.ServiceModel;
    
    
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<LanteTorWCF>, LanteTorWCF {
        /// <summary>
        /// EditorBrowsableState.Advanced hides this from default IntelliSense listings. As an
        /// explicit interface implementation it can only be called through a LanteTorWCF reference.
        /// It passes its arguments unchanged to the channel, which starts the request and returns
        /// the IAsyncResult that must later be handed to EndSaveUserGeneralPreferences.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginSaveUserGeneralPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUserGeneralPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by the matching Begin, so the argument must be the
        /// IAsyncResult that Begin returned. Faults or communication errors from the service are
        /// thrown here; under InvokeAsync they are caught and reported through the completed
        /// event's Error instead of reaching the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndSaveUserGeneralPreferences(System.IAsyncResult result) {
            return base.Channel.EndSaveUserGeneralPreferences(result);
        }
        
        /// <summary>
        /// Has the BeginOperationDelegate shape so InvokeAsync can call it. InvokeAsync hands back
        /// the same object[] that SaveUserGeneralPreferencesAsync built, so the index of each
        /// argument is fixed by that method.
        /// </summary>
        private System.IAsyncResult OnBeginSaveUserGeneralPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A non-string element would throw InvalidCastException here; a null element is
            // accepted and passed on as a null string.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast to the interface is needed because the Begin method is an explicit
            // implementation and cannot be reached through this.
            return ((LanteTorWCF)(this)).BeginSaveUserGeneralPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Has the EndOperationDelegate shape. The single WebGenericResponse is wrapped in a
        /// one-element array, which InvokeAsync later exposes as Results on the completion state.
        /// </summary>
        private object[] OnEndSaveUserGeneralPreferences(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndSaveUserGeneralPreferences(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this as a SendOrPostCallback once the operation finishes. Its state is
        /// the InvokeAsyncCompletedEventArgs holding results, error, cancel flag and user state.
        /// </summary>
        private void OnSaveUserGeneralPreferencesCompleted(object state) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            if ((this.SaveUserGeneralPreferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the typed args, so
                // subscribers receive the response in the operation-specific shape.
                this.SaveUserGeneralPreferencesCompleted(this, new SaveUserGeneralPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// With a null user state, subscribers cannot tell overlapping calls apart through
        /// UserState.
        /// </summary>
        public void SaveUserGeneralPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveUserGeneralPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Each delegate is created on first use and kept in a field, so later calls on the same
        /// client reuse it instead of allocating a new one.
        /// </summary>
        public void SaveUserGeneralPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveUserGeneralPreferencesDelegate == null)) {
                this.onBeginSaveUserGeneralPreferencesDelegate = new BeginOperationDelegate(this.OnBeginSaveUserGeneralPreferences);
            }
            if ((this.onEndSaveUserGeneralPreferencesDelegate == null)) {
                this.onEndSaveUserGeneralPreferencesDelegate = new EndOperationDelegate(this.OnEndSaveUserGeneralPreferences);
            }
            if ((this.onSaveUserGeneralPreferencesCompletedDelegate == null)) {
                this.onSaveUserGeneralPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserGeneralPreferencesCompleted);
            }
            // The argument order here must match what OnBeginSaveUserGeneralPreferences reads
            // back. For example, ("a","b","c") becomes {"a","b","c"}, and the adapter takes "a" as
            // strRequest, "b" as strOCToken and "c" as strOCTransactionId. InvokeAsync returns
            // without waiting; the result only arrives through
            // SaveUserGeneralPreferencesCompleted.
            base.InvokeAsync(this.onBeginSaveUserGeneralPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveUserGeneralPreferencesDelegate, this.onSaveUserGeneralPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards like the save pair, but this contract operation takes no token, only the
        /// request and the transaction id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginRestoreUserGeneralPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreUserGeneralPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's WebGenericResponse for the restore call; it must be paired with
        /// the IAsyncResult from BeginRestoreUserGeneralPreferences.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndRestoreUserGeneralPreferences(System.IAsyncResult result) {
            return base.Channel.EndRestoreUserGeneralPreferences(result);
        }
        
        /// <summary>
        /// Two-element layout: index 0 is the request and index 1 the transaction id, matching the
        /// array built in RestoreUserGeneralPreferencesAsync. Reading a third index would throw
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreUserGeneralPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((LanteTorWCF)(this)).BeginRestoreUserGeneralPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The wrapped response becomes e.Results in OnRestoreUserGeneralPreferencesCompleted.
        /// </summary>
        private object[] OnEndRestoreUserGeneralPreferences(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndRestoreUserGeneralPreferences(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync captures the synchronization context current when
        /// RestoreUserGeneralPreferencesAsync is called and posts this handler there. A caller on a
        /// UI thread therefore gets the event back on that thread.
        /// </summary>
        private void OnRestoreUserGeneralPreferencesCompleted(object state) {
            if ((this.RestoreUserGeneralPreferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RestoreUserGeneralPreferencesCompleted(this, new RestoreUserGeneralPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RestoreUserGeneralPreferencesAsync(string strRequest, string strOCTransactionId) {
            this.RestoreUserGeneralPreferencesAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is checked on its own: a field already set is kept,
        /// and a missing one is filled in.
        /// </summary>
        public void RestoreUserGeneralPreferencesAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginRestoreUserGeneralPreferencesDelegate == null)) {
                this.onBeginRestoreUserGeneralPreferencesDelegate = new BeginOperationDelegate(this.OnBeginRestoreUserGeneralPreferences);
            }
            if ((this.onEndRestoreUserGeneralPreferencesDelegate == null)) {
                this.onEndRestoreUserGeneralPreferencesDelegate = new EndOperationDelegate(this.OnEndRestoreUserGeneralPreferences);
            }
            if ((this.onRestoreUserGeneralPreferencesCompletedDelegate == null)) {
                this.onRestoreUserGeneralPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreUserGeneralPreferencesCompleted);
            }
            // Builds a two-element array to match the two reads in
            // OnBeginRestoreUserGeneralPreferences; no token is sent for this operation.
            base.InvokeAsync(this.onBeginRestoreUserGeneralPreferencesDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndRestoreUserGeneralPreferencesDelegate, this.onRestoreUserGeneralPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the inbox-details operation; like the save call, it takes the token
        /// as its second argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetClientInboxDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClientInboxDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Any exception from the channel's End call propagates unchanged to whoever calls this
        /// directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetClientInboxDetails(System.IAsyncResult result) {
            return base.Channel.EndGetClientInboxDetails(result);
        }
        
        /// <summary>
        /// Unpacks three strings in the same positions used by GetClientInboxDetailsAsync. Swapping
        /// two entries in either place would silently send the token as the transaction id or the
        /// reverse, since both are strings.
        /// </summary>
        private System.IAsyncResult OnBeginGetClientInboxDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginGetClientInboxDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The response object is not inspected here; it is only boxed into the result array.
        /// </summary>
        private object[] OnEndGetClientInboxDetails(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndGetClientInboxDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If the end adapter threw, e.Error holds the exception and the args are still built and
        /// raised, so subscribers have to check Error before using the result.
        /// </summary>
        private void OnGetClientInboxDetailsCompleted(object state) {
            if ((this.GetClientInboxDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetClientInboxDetailsCompleted(this, new GetClientInboxDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as the user state to the four-argument overload.
        /// </summary>
        public void GetClientInboxDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetClientInboxDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Uses its own delegate fields, separate from those of the other operations, so each
        /// operation's completion goes to its own handler and event.
        /// </summary>
        public void GetClientInboxDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetClientInboxDetailsDelegate == null)) {
                this.onBeginGetClientInboxDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetClientInboxDetails);
            }
            if ((this.onEndGetClientInboxDetailsDelegate == null)) {
                this.onEndGetClientInboxDetailsDelegate = new EndOperationDelegate(this.OnEndGetClientInboxDetails);
            }
            if ((this.onGetClientInboxDetailsCompletedDelegate == null)) {
                this.onGetClientInboxDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientInboxDetailsCompleted);
            }
            // The three values are boxed in the order request, token, transaction id, and read
            // back by index in OnBeginGetClientInboxDetails.
            base.InvokeAsync(this.onBeginGetClientInboxDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetClientInboxDetailsDelegate, this.onGetClientInboxDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the subject-category operation; it has the same three-string
        /// signature as the inbox call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetSubjectCategory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubjectCategory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetSubjectCategory. Passing an IAsyncResult from another operation's
        /// Begin is not valid for this End.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetSubjectCategory(System.IAsyncResult result) {
            return base.Channel.EndGetSubjectCategory(result);
        }
        
        /// <summary>
        /// Adapter for InvokeAsync. Index 0 is the request, index 1 the token and index 2 the
        /// transaction id, as packed by GetSubjectCategoryAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubjectCategory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginGetSubjectCategory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a one-element array; the completion args receive it as their results.
        /// </summary>
        private object[] OnEndGetSubjectCategory(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndGetSubjectCategory(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Skips building the args when nothing has subscribed to GetSubjectCategoryCompleted.
        /// </summary>
        private void OnGetSubjectCategoryCompleted(object state) {
            if ((this.GetSubjectCategoryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSubjectCategoryCompleted(this, new GetSubjectCategoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Two overloads share one implementation, and the short form supplies a null user state.
        /// </summary>
        public void GetSubjectCategoryAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetSubjectCategoryAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// The delegates are cached across calls, so creating the client once and calling this
        /// repeatedly allocates them only on the first call.
        /// </summary>
        public void GetSubjectCategoryAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetSubjectCategoryDelegate == null)) {
                this.onBeginGetSubjectCategoryDelegate = new BeginOperationDelegate(this.OnBeginGetSubjectCategory);
            }
            if ((this.onEndGetSubjectCategoryDelegate == null)) {
                this.onEndGetSubjectCategoryDelegate = new EndOperationDelegate(this.OnEndGetSubjectCategory);
            }
            if ((this.onGetSubjectCategoryCompletedDelegate == null)) {
                this.onGetSubjectCategoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubjectCategoryCompleted);
            }
            // Hands InvokeAsync the begin adapter, the argument array, the end adapter and the
            // completion callback, in the order that the InvokeAsync signature requires.
            base.InvokeAsync(this.onBeginGetSubjectCategoryDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetSubjectCategoryDelegate, this.onGetSubjectCategoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the mail-insert operation, with request, token and transaction id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginInsertClientMails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertClientMails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the insert call and yields the service's generic response, which carries the result
        /// of the insert.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndInsertClientMails(System.IAsyncResult result) {
            return base.Channel.EndInsertClientMails(result);
        }
        
        /// <summary>
        /// Reads back the three strings packed by InsertClientMailsAsync, position for position.
        /// </summary>
        private System.IAsyncResult OnBeginInsertClientMails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((LanteTorWCF)(this)).BeginInsertClientMails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the insert response for InvokeAsync.
        /// </summary>
        private object[] OnEndInsertClientMails(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndInsertClientMails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the completion state into InsertClientMailsCompletedEventArgs and raises the
        /// event only when there is a subscriber.
        /// </summary>
        private void OnInsertClientMailsCompleted(object state) {
            if ((this.InsertClientMailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.InsertClientMailsCompleted(this, new InsertClientMailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertClientMailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.InsertClientMailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily sets up the three delegates for this operation, then starts the call without
        /// blocking.
        /// </summary>
        public void InsertClientMailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginInsertClientMailsDelegate == null)) {
                this.onBeginInsertClientMailsDelegate = new BeginOperationDelegate(this.OnBeginInsertClientMails);
            }
            if ((this.onEndInsertClientMailsDelegate == null)) {
                this.onEndInsertClientMailsDelegate = new EndOperationDelegate(this.OnEndInsertClientMails);
            }
            if ((this.onInsertClientMailsCompletedDelegate == null)) {
                this.onInsertClientMailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertClientMailsCompleted);
            }
            // The order of the array entries defines how OnBeginInsertClientMails interprets them.
            base.InvokeAsync(this.onBeginInsertClientMailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndInsertClientMailsDelegate, this.onInsertClientMailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the facility-template operation; like the restore call, it takes no
        /// token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginGetClientFacilityTemplateDetails(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetClientFacilityTemplateDetails(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the template-details call and returns the service's generic response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndGetClientFacilityTemplateDetails(System.IAsyncResult result) {
            return base.Channel.EndGetClientFacilityTemplateDetails(result);
        }
        
        /// <summary>
        /// Two-element layout: index 0 is the request and index 1 the transaction id.
        /// </summary>
        private System.IAsyncResult OnBeginGetClientFacilityTemplateDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((LanteTorWCF)(this)).BeginGetClientFacilityTemplateDetails(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the result for InvokeAsync as a single-element array.
        /// </summary>
        private object[] OnEndGetClientFacilityTemplateDetails(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndGetClientFacilityTemplateDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context, with the results and error copied into
        /// typed args.
        /// </summary>
        private void OnGetClientFacilityTemplateDetailsCompleted(object state) {
            if ((this.GetClientFacilityTemplateDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetClientFacilityTemplateDetailsCompleted(this, new GetClientFacilityTemplateDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetClientFacilityTemplateDetailsAsync(string strRequest, string strOCTransactionId) {
            this.GetClientFacilityTemplateDetailsAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// On the first call, creates and stores the begin, end and completion delegates for this
        /// operation.
        /// </summary>
        public void GetClientFacilityTemplateDetailsAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetClientFacilityTemplateDetailsDelegate == null)) {
                this.onBeginGetClientFacilityTemplateDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetClientFacilityTemplateDetails);
            }
            if ((this.onEndGetClientFacilityTemplateDetailsDelegate == null)) {
                this.onEndGetClientFacilityTemplateDetailsDelegate = new EndOperationDelegate(this.OnEndGetClientFacilityTemplateDetails);
            }
            if ((this.onGetClientFacilityTemplateDetailsCompletedDelegate == null)) {
                this.onGetClientFacilityTemplateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClientFacilityTemplateDetailsCompleted);
            }
            // The two-element array must stay in step with the two reads in
            // OnBeginGetClientFacilityTemplateDetails.
            base.InvokeAsync(this.onBeginGetClientFacilityTemplateDetailsDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetClientFacilityTemplateDetailsDelegate, this.onGetClientFacilityTemplateDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the hotkey-template operation, with request and transaction id
        /// only.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginHotkeyTemplate(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHotkeyTemplate(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the hotkey-template call; channel exceptions surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndHotkeyTemplate(System.IAsyncResult result) {
            return base.Channel.EndHotkeyTemplate(result);
        }
        
        /// <summary>
        /// Index 0 is the request and index 1 the transaction id, as packed by HotkeyTemplateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginHotkeyTemplate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((LanteTorWCF)(this)).BeginHotkeyTemplate(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes the Results of the completion state.
        /// </summary>
        private object[] OnEndHotkeyTemplate(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndHotkeyTemplate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises HotkeyTemplateCompleted only when a handler is attached, passing along error and
        /// cancellation.
        /// </summary>
        private void OnHotkeyTemplateCompleted(object state) {
            if ((this.HotkeyTemplateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.HotkeyTemplateCompleted(this, new HotkeyTemplateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HotkeyTemplateAsync(string strRequest, string strOCTransactionId) {
            this.HotkeyTemplateAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Each delegate field for this operation is filled once and reused for every later call on
        /// the client.
        /// </summary>
        public void HotkeyTemplateAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginHotkeyTemplateDelegate == null)) {
                this.onBeginHotkeyTemplateDelegate = new BeginOperationDelegate(this.OnBeginHotkeyTemplate);
            }
            if ((this.onEndHotkeyTemplateDelegate == null)) {
                this.onEndHotkeyTemplateDelegate = new EndOperationDelegate(this.OnEndHotkeyTemplate);
            }
            if ((this.onHotkeyTemplateCompletedDelegate == null)) {
                this.onHotkeyTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHotkeyTemplateCompleted);
            }
            // Builds a two-element argument array; no token is sent for this operation.
            base.InvokeAsync(this.onBeginHotkeyTemplateDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndHotkeyTemplateDelegate, this.onHotkeyTemplateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the culture-master operation, which takes only a culture string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginLoadCultureMaster(string strCulture, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadCultureMaster(strCulture, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the culture-master response produced by the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndLoadCultureMaster(System.IAsyncResult result) {
            return base.Channel.EndLoadCultureMaster(result);
        }
        
        /// <summary>
        /// Single-element layout: only index 0 is read, and it is taken as the culture.
        /// </summary>
        private System.IAsyncResult OnBeginLoadCultureMaster(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strCulture = ((string)(inValues[0]));
            return ((LanteTorWCF)(this)).BeginLoadCultureMaster(strCulture, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the culture-master response for the completion handler.
        /// </summary>
        private object[] OnEndLoadCultureMaster(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndLoadCultureMaster(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the completion state into LoadCultureMasterCompletedEventArgs when a subscriber
        /// exists.
        /// </summary>
        private void OnLoadCultureMasterCompleted(object state) {
            if ((this.LoadCultureMasterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadCultureMasterCompleted(this, new LoadCultureMasterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the two-argument overload with a null user state.
        /// </summary>
        public void LoadCultureMasterAsync(string strCulture) {
            this.LoadCultureMasterAsync(strCulture, null);
        }
        
        /// <summary>
        /// Caches the three delegates, then starts the call with a one-element argument array.
        /// </summary>
        public void LoadCultureMasterAsync(string strCulture, object userState) {
            if ((this.onBeginLoadCultureMasterDelegate == null)) {
                this.onBeginLoadCultureMasterDelegate = new BeginOperationDelegate(this.OnBeginLoadCultureMaster);
            }
            if ((this.onEndLoadCultureMasterDelegate == null)) {
                this.onEndLoadCultureMasterDelegate = new EndOperationDelegate(this.OnEndLoadCultureMaster);
            }
            if ((this.onLoadCultureMasterCompletedDelegate == null)) {
                this.onLoadCultureMasterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadCultureMasterCompleted);
            }
            // The single culture string is the only argument sent; InvokeAsync passes the array
            // unchanged to OnBeginLoadCultureMaster.
            base.InvokeAsync(this.onBeginLoadCultureMasterDelegate, new object[] {
                        strCulture}, this.onEndLoadCultureMasterDelegate, this.onLoadCultureMasterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwarding Begin for the encrypted-user-id operation, with the user id first and the
        /// menu link second.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Common.LanteTorWCF.LanteTorWCF.BeginReturnEncryptedUserId(string strUserId, string strMenuLink, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReturnEncryptedUserId(strUserId, strMenuLink, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns the generic response from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Common.LanteTorWCF.WebGenericResponse IxtaVel.Common.LanteTorWCF.LanteTorWCF.EndReturnEncryptedUserId(System.IAsyncResult result) {
            return base.Channel.EndReturnEncryptedUserId(result);
        }
        
        /// <summary>
        /// Index 0 is the user id and index 1 the menu link. Because both are strings, swapping
        /// them in ReturnEncryptedUserIdAsync would not be caught at compile time.
        /// </summary>
        private System.IAsyncResult OnBeginReturnEncryptedUserId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strUserId = ((string)(inValues[0]));
            string strMenuLink = ((string)(inValues[1]));
            return ((LanteTorWCF)(this)).BeginReturnEncryptedUserId(strUserId, strMenuLink, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the response for the completion handler.
        /// </summary>
        private object[] OnEndReturnEncryptedUserId(System.IAsyncResult result) {
            IxtaVel.Common.LanteTorWCF.WebGenericResponse retVal = ((LanteTorWCF)(this)).EndReturnEncryptedUserId(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ReturnEncryptedUserIdCompleted with the copied results, error, cancel flag and
        /// user state.
        /// </summary>
        private void OnReturnEncryptedUserIdCompleted(object state) {
            if ((this.ReturnEncryptedUserIdCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReturnEncryptedUserIdCompleted(this, new ReturnEncryptedUserIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReturnEncryptedUserIdAsync(string strUserId, string strMenuLink) {
            this.ReturnEncryptedUserIdAsync(strUserId, strMenuLink, null);
        }
        
        /// <summary>
        /// Lazily creates the delegates on first use and reuses them afterwards.
        /// </summary>
        public void ReturnEncryptedUserIdAsync(string strUserId, string strMenuLink, object userState) {
            if ((this.onBeginReturnEncryptedUserIdDelegate == null)) {
                this.onBeginReturnEncryptedUserIdDelegate = new BeginOperationDelegate(this.OnBeginReturnEncryptedUserId);
            }
            if ((this.onEndReturnEncryptedUserIdDelegate == null)) {
                this.onEndReturnEncryptedUserIdDelegate = new EndOperationDelegate(this.OnEndReturnEncryptedUserId);
            }
            if ((this.onReturnEncryptedUserIdCompletedDelegate == null)) {
                this.onReturnEncryptedUserIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReturnEncryptedUserIdCompleted);
            }
            // Packs the user id and menu link in the order OnBeginReturnEncryptedUserId reads
            // them.
            base.InvokeAsync(this.onBeginReturnEncryptedUserIdDelegate, new object[] {
                        strUserId,
                        strMenuLink}, this.onEndReturnEncryptedUserIdDelegate, this.onReturnEncryptedUserIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Ignores inValues because OpenAsync passes null for the argument array. The cast reaches
        /// the ICommunicationObject open methods of the client itself rather than any service
        /// operation.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Opening yields no result, so the adapter returns null. Any failure to open is thrown
        /// from EndOpen and is reported through OpenCompleted's Error.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, since there are no results to carry, only error,
        /// cancel flag and user state.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to OpenAsync(object).
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Follows the same cached-delegate pattern as the service operations, but with no
        /// arguments to pack.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // A null argument array is passed because the open adapter reads nothing from it.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts an asynchronous close of the client; like the open adapter, it ignores inValues.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// EndClose completes the close and returns nothing, so the adapter returns null.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Raises CloseCompleted with only error, cancel flag and user state, because a close has
        /// no results.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the CloseAsync overload that takes a user state, passing null.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
    }
}
