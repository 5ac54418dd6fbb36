/*
 * Exposes the LanteTorWCF contract's LoadApplicationConfiguration, LoadMessageMaster and
 * LoadSLMenus operations through the event-based asynchronous pattern, built on the channel's
 * Begin/End calls. Each public ...Async method lazily creates and caches three delegates, then
 * hands them to the base client's InvokeAsync. The begin delegate starts the channel call. The end
 * delegate collects the WebGenericResponse into an object array. The completion callback raises a
 * typed completed event. Every call of one operation reuses the same cached delegates.
 */
namespace IxtaVel.Common.LanteTorWCF {

    public partial class LanteTorWCFClient {


        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through a
        /// LanteTorWCF reference. It forwards straight to the channel, passing the callback and
        /// async state through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginLoadApplicationConfiguration(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadApplicationConfiguration(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndLoadApplicationConfiguration(System.IAsyncResult result) {
            return base.Channel.EndLoadApplicationConfiguration(result);
        }

        /// <summary>
        /// inValues is unused here because this operation takes no inputs and
        /// LoadApplicationConfigurationAsync passes null as the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginLoadApplicationConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast to the interface is required to reach the explicit Begin implementation,
            // which is not visible as a member of this class.
            return ((LanteTorWCF)(this)).BeginLoadApplicationConfiguration(callback, asyncState);
        }

        private object[] OnEndLoadApplicationConfiguration(System.IAsyncResult result) {
            // The single response is boxed into a one-element array, which the base client hands
            // back as the Results of the completion state.
            WebGenericResponse retVal = ((LanteTorWCF)(this)).EndLoadApplicationConfiguration(result);
            return new object[] {
                    retVal};
        }

        private void OnLoadApplicationConfigurationCompleted(object state) {
            // With no subscribers the completion is dropped, so the result, Error and Cancelled
            // flag reach callers only through this event.
            if ((this.LoadApplicationConfigurationCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that the base client builds from
                // the end delegate's array and any captured error.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadApplicationConfigurationCompleted(this, new LoadApplicationConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LoadApplicationConfigurationAsync() {
            this.LoadApplicationConfigurationAsync(null);
        }

        public void LoadApplicationConfigurationAsync(object userState) {
            // Each delegate is created on the first call only and kept in a field, so repeated
            // calls allocate nothing new.
            if ((this.onBeginLoadApplicationConfigurationDelegate == null)) {
                this.onBeginLoadApplicationConfigurationDelegate = new BeginOperationDelegate(this.OnBeginLoadApplicationConfiguration);
            }
            if ((this.onEndLoadApplicationConfigurationDelegate == null)) {
                this.onEndLoadApplicationConfigurationDelegate = new EndOperationDelegate(this.OnEndLoadApplicationConfiguration);
            }
            if ((this.onLoadApplicationConfigurationCompletedDelegate == null)) {
                this.onLoadApplicationConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadApplicationConfigurationCompleted);
            }
            // Null is passed as the argument array since the operation has no inputs. userState
            // returns unchanged in the event args, which lets a caller tell overlapping calls
            // apart.
            base.InvokeAsync(this.onBeginLoadApplicationConfigurationDelegate, null, this.onEndLoadApplicationConfigurationDelegate, this.onLoadApplicationConfigurationCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginLoadMessageMaster(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadMessageMaster(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndLoadMessageMaster(System.IAsyncResult result) {
            return base.Channel.EndLoadMessageMaster(result);
        }

        /// <summary>
        /// Like its configuration counterpart, this ignores inValues because LoadMessageMasterAsync
        /// passes no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginLoadMessageMaster(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((LanteTorWCF)(this)).BeginLoadMessageMaster(callback, asyncState);
        }

        private object[] OnEndLoadMessageMaster(System.IAsyncResult result) {
            // Returns a one-element array that becomes e.Results in OnLoadMessageMasterCompleted.
            WebGenericResponse retVal = ((LanteTorWCF)(this)).EndLoadMessageMaster(result);
            return new object[] {
                    retVal};
        }

        private void OnLoadMessageMasterCompleted(object state) {
            // No handler means no notification, and any failure of the call goes unseen.
            if ((this.LoadMessageMasterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadMessageMasterCompleted(this, new LoadMessageMasterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LoadMessageMasterAsync() {
            this.LoadMessageMasterAsync(null);
        }

        public void LoadMessageMasterAsync(object userState) {
            // The three delegates are built lazily and reused by every LoadMessageMaster call.
            if ((this.onBeginLoadMessageMasterDelegate == null)) {
                this.onBeginLoadMessageMasterDelegate = new BeginOperationDelegate(this.OnBeginLoadMessageMaster);
            }
            if ((this.onEndLoadMessageMasterDelegate == null)) {
                this.onEndLoadMessageMasterDelegate = new EndOperationDelegate(this.OnEndLoadMessageMaster);
            }
            if ((this.onLoadMessageMasterCompletedDelegate == null)) {
                this.onLoadMessageMasterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadMessageMasterCompleted);
            }
            base.InvokeAsync(this.onBeginLoadMessageMasterDelegate, null, this.onEndLoadMessageMasterDelegate, this.onLoadMessageMasterCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LanteTorWCF.BeginLoadSLMenus(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadSLMenus(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse LanteTorWCF.EndLoadSLMenus(System.IAsyncResult result) {
            return base.Channel.EndLoadSLMenus(result);
        }

        /// <summary>
        /// This is the only begin adapter here that reads inValues, because LoadSLMenus carries two
        /// string inputs.
        /// </summary>
        private System.IAsyncResult OnBeginLoadSLMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The array order must match the one given to InvokeAsync: index 0 is strRequest and
            // index 1 is strOCTransactionId. Swapping them would send the transaction ID as the
            // request.
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((LanteTorWCF)(this)).BeginLoadSLMenus(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndLoadSLMenus(System.IAsyncResult result) {
            WebGenericResponse retVal = ((LanteTorWCF)(this)).EndLoadSLMenus(result);
            return new object[] {
                    retVal};
        }

        private void OnLoadSLMenusCompleted(object state) {
            // As with the other operations, the result only surfaces when a handler is attached.
            if ((this.LoadSLMenusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadSLMenusCompleted(this, new LoadSLMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null user state, so the completed event's UserState will be null.
        /// </summary>
        public void LoadSLMenusAsync(string strRequest, string strOCTransactionId) {
            this.LoadSLMenusAsync(strRequest, strOCTransactionId, null);
        }
    }
}
