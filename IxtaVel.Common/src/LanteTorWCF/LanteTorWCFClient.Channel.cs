/*
 * Calls the LanteTorWCF service using the asynchronous Begin/End pattern. The partial
 * LanteTorWCFClient adds an event-style CloseAsync and overrides CreateChannel, so ClientBase gets
 * the object that carries each call from this code. That object, the nested
 * LanteTorWCFClientChannel, implements every operation of the LanteTorWCF interface the same way.
 * It packs the arguments into an object array and passes them, with the operation name as a
 * string, to ChannelBase.BeginInvoke. The matching End method hands the IAsyncResult to EndInvoke
 * and casts the reply. Each End call needs the IAsyncResult from its own Begin call, and most
 * replies arrive as WebGenericResponse.
 */
namespace IxtaVel.Common.LanteTorWCF
{
    public partial class LanteTorWCFClient : System.ServiceModel.ClientBase<LanteTorWCF>, LanteTorWCF
    {
        /// <summary>
        /// Starts closing the client without blocking. The result arrives through the completion
        /// callback wired below, not as a return value. userState is carried through
        /// ClientBase.InvokeAsync to that callback, so a caller that closes several clients at once
        /// can tell the completions apart.
        /// </summary>
        public void CloseAsync(object userState)
        {
            // The three delegates live in instance fields and are built the first time only.
            // Repeated CloseAsync calls on one client reuse the same delegate objects instead of
            // allocating new ones each time.
            if ((this.onBeginCloseDelegate == null))
            {
                // The begin delegate wraps OnBeginClose. InvokeAsync calls it to start the
                // operation and gets back the IAsyncResult it later gives to the end delegate.
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null))
            {
                // The end delegate wraps OnEndClose. InvokeAsync calls it with the IAsyncResult of
                // the finished operation, so any failure from closing surfaces at this point.
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null))
            {
                // A SendOrPostCallback has the signature a synchronization context accepts. This
                // lets InvokeAsync post the completion to the context captured when CloseAsync was
                // called, usually the UI thread, instead of running it on the thread where the
                // close finished.
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // null is passed as the input array, so nothing is handed to the begin delegate. The
            // order matters: begin delegate, inputs, end delegate, completion callback, then the
            // user state that ClientBase carries through to the completion.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }

        /// <summary>
        /// ClientBase calls this when it needs the object that implements LanteTorWCF. Returning
        /// the nested channel class routes every service call through the Begin/End methods below.
        /// Without this override the base class would try to build the channel by its own means.
        /// </summary>
        protected override LanteTorWCF CreateChannel()
        {
            // The channel is built around this client, so it shares the client's binding, endpoint
            // address and state. Closing or aborting the client therefore also affects calls made
            // through this channel.
            return new LanteTorWCFClientChannel(this);
        }

        /// <summary>
        /// Implements every member of the LanteTorWCF interface by name-based dispatch. Each Begin
        /// method fills an argument array and calls BeginInvoke, and each End method calls
        /// EndInvoke with the same operation name. The operation name is a plain string, so the
        /// compiler does not check that it matches the interface. Adding an operation to the
        /// interface requires a new Begin/End pair here that uses the exact operation name.
        /// </summary>
        private class LanteTorWCFClientChannel : ChannelBase<LanteTorWCF>, LanteTorWCF
        {
            /// <summary>
            /// ChannelBase takes the owning ClientBase. This constructor adds nothing of its own;
            /// all call state is held by the base class and by the IAsyncResult each Begin method
            /// returns.
            /// </summary>
            public LanteTorWCFClientChannel(System.ServiceModel.ClientBase<LanteTorWCF> client) :
                base(client)
            {
            }

            /// <summary>
            /// Operation with no input parameters. Only the callback and asyncState reach the base
            /// class. asyncState comes back unchanged as the AsyncState of the returned
            /// IAsyncResult, and the callback runs once the reply or a fault has arrived.
            /// </summary>
            public System.IAsyncResult BeginLoadApplicationConfiguration(System.AsyncCallback callback, object asyncState)
            {
                // An operation with no inputs still needs a zero-length array, not null, because
                // the base class reads its inputs from this array by position.
                object[] _args = new object[0];
                // "LoadApplicationConfiguration" must equal the operation name exactly, including
                // case. A mismatch only shows up when the call is made, not at build time.
                System.IAsyncResult _result = base.BeginInvoke("LoadApplicationConfiguration", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Blocks until the reply is available if called before the operation has finished. It
            /// returns the deserialized reply or rethrows any fault or communication error raised
            /// by the call. It must get the IAsyncResult produced by
            /// BeginLoadApplicationConfiguration, not one from another operation.
            /// </summary>
            public WebGenericResponse EndLoadApplicationConfiguration(System.IAsyncResult result)
            {
                // EndInvoke fills this array with any out or ref values of the operation. None of
                // the operations here has such parameters, so every End method passes an empty
                // array.
                object[] _args = new object[0];
                // EndInvoke returns object. The cast turns it into the typed reply and throws
                // InvalidCastException if the reply is of another type, while a null reply passes
                // through as null.
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadApplicationConfiguration", _args, result)));
                return _result;
            }

            /// <summary>
            /// Same shape as the application configuration call: no inputs, with only the operation
            /// name changed to "LoadMessageMaster".
            /// </summary>
            public System.IAsyncResult BeginLoadMessageMaster(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("LoadMessageMaster", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLoadMessageMaster(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadMessageMaster", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs travel in the array in the same order as the interface parameters. For
            /// example, BeginLoadSLMenus("a", "t", cb, s) sends {"a", "t"}.
            /// </summary>
            public System.IAsyncResult BeginLoadSLMenus(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                // The array length must equal the number of operation inputs. Here that is two, so
                // slot 0 holds strRequest and slot 1 holds strOCTransactionId.
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("LoadSLMenus", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLoadSLMenus(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadSLMenus", _args, result)));
                return _result;
            }

            /// <summary>
            /// A separate operation from LoadSLMenus. It takes no inputs, while the SL variant
            /// sends two strings, so the two cannot share one call path.
            /// </summary>
            public System.IAsyncResult BeginLoadWinRTMenus(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("LoadWinRTMenus", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLoadWinRTMenus(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadWinRTMenus", _args, result)));
                return _result;
            }

            /// <summary>
            /// A single input, strRequest, is sent as the only element of the argument array.
            /// </summary>
            public System.IAsyncResult BeginLogin(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLogin(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("Login", _args, result)));
                return _result;
            }

            /// <summary>
            /// Takes the same one-string input as Login but is sent under the distinct operation
            /// name "LoginWinRT", so the service handles the two separately.
            /// </summary>
            public System.IAsyncResult BeginLoginWinRT(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("LoginWinRT", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLoginWinRT(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoginWinRT", _args, result)));
                return _result;
            }

            /// <summary>
            /// Sends the request string and the transaction id in that order, as the two-input
            /// calls above do.
            /// </summary>
            public System.IAsyncResult BeginLogOff(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("LogOff", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLogOff(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LogOff", _args, result)));
                return _result;
            }

            /// <summary>
            /// The operation name is spelled "RetriveMembershipDet", and the string must keep that
            /// exact spelling to match the interface member.
            /// </summary>
            public System.IAsyncResult BeginRetriveMembershipDet(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("RetriveMembershipDet", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndRetriveMembershipDet(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RetriveMembershipDet", _args, result)));
                return _result;
            }

            /// <summary>
            /// No-input call. Only the operation name distinguishes it from the other parameterless
            /// loads.
            /// </summary>
            public System.IAsyncResult BeginRetriveMktTimings(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("RetriveMktTimings", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndRetriveMktTimings(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RetriveMktTimings", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in the order request, token, transaction id. For example,
            /// BeginGetServerDateTime("r", "k", "x", cb, s) sends {"r", "k", "x"}. Swapping two
            /// string arguments still compiles, because all three have the same type.
            /// </summary>
            public System.IAsyncResult BeginGetServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetServerDateTime", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetServerDateTime(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetServerDateTime", _args, result)));
                return _result;
            }

            /// <summary>
            /// Uses the same three-string order as GetServerDateTime: request first, token second,
            /// transaction id third.
            /// </summary>
            public System.IAsyncResult BeginAuthenticateUserPassword(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("AuthenticateUserPassword", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndAuthenticateUserPassword(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("AuthenticateUserPassword", _args, result)));
                return _result;
            }

            /// <summary>
            /// Starts a call whose reply carries no value. The Begin side still returns an
            /// IAsyncResult that must later be passed to EndWriteInfoLog.
            /// </summary>
            public System.IAsyncResult BeginWriteInfoLog(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("WriteInfoLog", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Has nothing to return, but calling it still matters: EndInvoke is where a fault from
            /// the call is rethrown. Its result is discarded, so there is no cast.
            /// </summary>
            public void EndWriteInfoLog(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                base.EndInvoke("WriteInfoLog", _args, result);
            }

            /// <summary>
            /// Same shape as WriteInfoLog, sent under the operation name "WriteExceptionLog".
            /// </summary>
            public System.IAsyncResult BeginWriteExceptionLog(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("WriteExceptionLog", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// As with EndWriteInfoLog, the only observable outcome is an exception if the call
            /// failed.
            /// </summary>
            public void EndWriteExceptionLog(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                base.EndInvoke("WriteExceptionLog", _args, result);
            }

            /// <summary>
            /// No-input call whose reply is a WebGenericResponse.
            /// </summary>
            public System.IAsyncResult BeginGetSecretQuestions(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetSecretQuestions", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetSecretQuestions(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetSecretQuestions", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call. The operation name "SendForgotpwdRequest" must be kept exactly as
            /// written.
            /// </summary>
            public System.IAsyncResult BeginSendForgotpwdRequest(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("SendForgotpwdRequest", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSendForgotpwdRequest(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SendForgotpwdRequest", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three-input call in request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginSavePasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("SavePasswordSettings", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSavePasswordSettings(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SavePasswordSettings", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in the same order as SavePasswordSettings, sent under its own operation
            /// name.
            /// </summary>
            public System.IAsyncResult BeginCheckPasswordSettings(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("CheckPasswordSettings", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndCheckPasswordSettings(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("CheckPasswordSettings", _args, result)));
                return _result;
            }

            /// <summary>
            /// No inputs. Only the callback and the caller's state are supplied.
            /// </summary>
            public System.IAsyncResult BeginGetLinksDetail(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetLinksDetail", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetLinksDetail(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetLinksDetail", _args, result)));
                return _result;
            }

            /// <summary>
            /// Unlike the other three-input calls, there is no request string here. The token comes
            /// first, then the transaction id, then strSITemplate, and the array must follow that
            /// order.
            /// </summary>
            public System.IAsyncResult BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strOCToken;
                _args[1] = strOCTransactionId;
                _args[2] = strSITemplate;
                System.IAsyncResult _result = base.BeginInvoke("CheckSession", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndCheckSession(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("CheckSession", _args, result)));
                return _result;
            }

            /// <summary>
            /// The uri string is sent as the only argument.
            /// </summary>
            public System.IAsyncResult BeginGetFeed(string uri, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = uri;
                System.IAsyncResult _result = base.BeginInvoke("GetFeed", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// The only End method here that returns a list. EndInvoke's result is cast to
            /// List&lt;RSSItem&gt;, so a caller gets an InvalidCastException if the reply has any
            /// other type.
            /// </summary>
            public System.Collections.Generic.List<RSSItem> EndGetFeed(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                System.Collections.Generic.List<RSSItem> _result = ((System.Collections.Generic.List<RSSItem>)(base.EndInvoke("GetFeed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginValidateUser(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("ValidateUser", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndValidateUser(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ValidateUser", _args, result)));
                return _result;
            }

            /// <summary>
            /// Sends strUserId as the single argument in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetGroupId(string strUserId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strUserId;
                System.IAsyncResult _result = base.BeginInvoke("GetGroupId", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetGroupId(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetGroupId", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call with strRequest in slot 0.
            /// </summary>
            public System.IAsyncResult BeginSetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("SetAuthenticationStatus", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSetAuthenticationStatus(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SetAuthenticationStatus", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginAuthenticateUser(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("AuthenticateUser", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndAuthenticateUser(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("AuthenticateUser", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call under the operation name "SynchronizeToken".
            /// </summary>
            public System.IAsyncResult BeginSynchronizeToken(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeToken", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSynchronizeToken(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SynchronizeToken", _args, result)));
                return _result;
            }

            /// <summary>
            /// Uses the same one-string shape as SetAuthenticationStatus but is a different
            /// operation.
            /// </summary>
            public System.IAsyncResult BeginGetAuthenticationStatus(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetAuthenticationStatus", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetAuthenticationStatus(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAuthenticationStatus", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call. GenerateCipher and GenerateNewCipher are dispatched under separate
            /// operation names even though their arguments have the same shape.
            /// </summary>
            public System.IAsyncResult BeginGenerateCipher(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("GenerateCipher", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGenerateCipher(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GenerateCipher", _args, result)));
                return _result;
            }

            /// <summary>
            /// Takes one string like GenerateCipher, sent as "GenerateNewCipher".
            /// </summary>
            public System.IAsyncResult BeginGenerateNewCipher(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("GenerateNewCipher", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGenerateNewCipher(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GenerateNewCipher", _args, result)));
                return _result;
            }

            /// <summary>
            /// No-input call.
            /// </summary>
            public System.IAsyncResult BeginGetCipherCoolingPeriod(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCipherCoolingPeriod", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetCipherCoolingPeriod(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCipherCoolingPeriod", _args, result)));
                return _result;
            }

            /// <summary>
            /// No-input call under the operation name "GetCipherType".
            /// </summary>
            public System.IAsyncResult BeginGetCipherType(System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCipherType", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetCipherType(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCipherType", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call with strRequest in slot 0.
            /// </summary>
            public System.IAsyncResult BeginValidateCipherForUser(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("ValidateCipherForUser", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndValidateCipherForUser(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ValidateCipherForUser", _args, result)));
                return _result;
            }

            /// <summary>
            /// The operation name is "ResetPasword", spelled as in the interface. Changing the
            /// string alone would break the match with the operation.
            /// </summary>
            public System.IAsyncResult BeginResetPasword(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("ResetPasword", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndResetPasword(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ResetPasword", _args, result)));
                return _result;
            }

            /// <summary>
            /// One-string call with strRequest as the only argument.
            /// </summary>
            public System.IAsyncResult BeginUnlockAccount(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("UnlockAccount", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndUnlockAccount(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("UnlockAccount", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in request, token, transaction id order. The operation name
            /// "GetAccepetdNoticeStatus" must keep this exact spelling.
            /// </summary>
            public System.IAsyncResult BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetAccepetdNoticeStatus", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetAccepetdNoticeStatus(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAccepetdNoticeStatus", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in the same order as GetAccepetdNoticeStatus.
            /// </summary>
            public System.IAsyncResult BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("SaveNoticeStatusDetails", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSaveNoticeStatusDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveNoticeStatusDetails", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs: request first, then transaction id. No token is sent.
            /// </summary>
            public System.IAsyncResult BeginGetUserPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetUserPreferences", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetUserPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetUserPreferences", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginSaveUserGeneralPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("SaveUserGeneralPreferences", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndSaveUserGeneralPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveUserGeneralPreferences", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs, request then transaction id, like GetUserPreferences.
            /// </summary>
            public System.IAsyncResult BeginRestoreUserGeneralPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("RestoreUserGeneralPreferences", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndRestoreUserGeneralPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RestoreUserGeneralPreferences", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginGetClientInboxDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetClientInboxDetails", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetClientInboxDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetClientInboxDetails", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginGetSubjectCategory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetSubjectCategory", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetSubjectCategory(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetSubjectCategory", _args, result)));
                return _result;
            }

            /// <summary>
            /// Three inputs in request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginInsertClientMails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("InsertClientMails", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndInsertClientMails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("InsertClientMails", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs: request, then transaction id.
            /// </summary>
            public System.IAsyncResult BeginGetClientFacilityTemplateDetails(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetClientFacilityTemplateDetails", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndGetClientFacilityTemplateDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetClientFacilityTemplateDetails", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs: request, then transaction id.
            /// </summary>
            public System.IAsyncResult BeginHotkeyTemplate(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("HotkeyTemplate", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndHotkeyTemplate(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("HotkeyTemplate", _args, result)));
                return _result;
            }

            /// <summary>
            /// Sends strCulture as the single argument.
            /// </summary>
            public System.IAsyncResult BeginLoadCultureMaster(string strCulture, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strCulture;
                System.IAsyncResult _result = base.BeginInvoke("LoadCultureMaster", _args, callback, asyncState);
                return _result;
            }

            public WebGenericResponse EndLoadCultureMaster(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadCultureMaster", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two inputs in the order user id, then menu link. Both are strings, so passing them
            /// the wrong way round compiles without complaint.
            /// </summary>
            public System.IAsyncResult BeginReturnEncryptedUserId(string strUserId, string strMenuLink, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strUserId;
                _args[1] = strMenuLink;
                System.IAsyncResult _result = base.BeginInvoke("ReturnEncryptedUserId", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Like the other End methods, this returns the reply cast to WebGenericResponse and
            /// rethrows any fault raised by the call.
            /// </summary>
            public WebGenericResponse EndReturnEncryptedUserId(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ReturnEncryptedUserId", _args, result)));
                return _result;
            }
        }
    }
}
