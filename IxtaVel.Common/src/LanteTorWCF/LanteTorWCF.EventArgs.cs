/*
 * Carries the outcome of each asynchronous service call to its completion handler. Whoever raises
 * the event builds one of these with the reply array, any exception, the cancel flag and the
 * caller's state object. The last three go to AsyncCompletedEventArgs and come back as Error,
 * Cancelled and UserState. Result reads element 0 of the stored array and casts it: to
 * WebGenericResponse in every class here except the feed one, which casts to a list of RSSItem.
 * Because Result calls RaiseExceptionIfNecessary first, a handler checks Error and Cancelled
 * before reading Result, or catches what it throws.
 */
namespace IxtaVel.Common.LanteTorWCF
{
    // Completed-event arguments of the client's *Async calls (LanteTorWCFClient.cs events), in the form of the
    // generated ones in Reference.cs: the result sits at index 0 of the results array.

    public partial class LoginWinRTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the caller's array itself, not a copy, so a later write into that array by its
        /// creator changes what Result returns.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Nothing checks the arguments here: a null or empty results array is accepted and only
        /// fails later, when Result indexes it.
        /// </summary>
        public LoginWinRTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                // When Error is not null this throws a TargetInvocationException wrapping it, and
                // when Cancelled is true it throws an InvalidOperationException, so a failed or
                // cancelled call never reaches the cast below.
                base.RaiseExceptionIfNecessary();
                // Example: with results = new object[] { reply } this returns reply. With a null
                // element it returns null, with an element of another type the cast throws
                // InvalidCastException, and with an empty array the indexing throws
                // IndexOutOfRangeException.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class LogOffCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LogOffCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Result is worked out on every read, not cached: each read repeats the error check and
        /// the cast, and gives the same object while the array is unchanged.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class RetriveMembershipDetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public RetriveMembershipDetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Only index 0 is read and further elements are ignored, so new object[] { reply,
                // extra } still yields reply.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class RetriveMktTimingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public RetriveMktTimingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array is kept as passed, length included; a one-element array is the smallest
            // one Result can read without throwing.
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetServerDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetServerDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The server time does not come back as a DateTime: the handler gets a WebGenericResponse
        /// and reads the value from its members.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class AuthenticateUserPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// userState is handed back unchanged as UserState, so a handler that started several calls
        /// can tell which one this reply answers, for example by passing a distinct object with
        /// each call.
        /// </summary>
        public AuthenticateUserPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetSecretQuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSecretQuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Error and Cancelled can be read without throwing, unlike this getter, so a handler
        /// inspects them first and reads Result only when both show success.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class SendForgotpwdRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendForgotpwdRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                // A cancelled call throws here even if results[0] already holds a reply: with
                // cancelled = true and exception = null, the InvalidOperationException from the
                // check comes before the index is read.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class SavePasswordSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SavePasswordSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A successful call whose element is null gives null here with no exception, so a null
        /// Result is a different case from a failed call and must be tested before its members are
        /// read.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class CheckPasswordSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CheckPasswordSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                // A handler that catches the exception thrown here finds the service's exception
                // as the InnerException of the TargetInvocationException, not as the caught
                // exception itself.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetLinksDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetLinksDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                // If an exception and cancelled = true are both passed, Error is checked first, so
                // the handler gets TargetInvocationException rather than
                // InvalidOperationException.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class CheckSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CheckSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The session answer is carried inside the returned reply; a failed call gives no reply at
        /// all, only the exception from this getter.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetGroupIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetGroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class ValidateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ValidateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                // This is a plain cast, not an "as" cast, so a wrong element type fails at once
                // with InvalidCastException instead of quietly giving null.
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class SetAuthenticationStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SetAuthenticationStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The property has no setter; the value it shows follows whatever the array passed to the
        /// constructor holds at index 0 when it is read.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class AuthenticateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AuthenticateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class SynchronizeTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SynchronizeTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class SaveUserGeneralPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveUserGeneralPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class RestoreUserGeneralPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public RestoreUserGeneralPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetClientInboxDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetClientInboxDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetSubjectCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSubjectCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class InsertClientMailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// The class is declared partial, so members added in another part of it would share this
        /// results field.
        /// </summary>
        public InsertClientMailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetClientFacilityTemplateDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetClientFacilityTemplateDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class HotkeyTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public HotkeyTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Each event has its own argument class even where the Result types match. A handler
        /// written for AsyncCompletedEventArgs can serve several of these events, but it then
        /// cannot see Result without a cast.
        /// </summary>
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class LoadCultureMasterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LoadCultureMasterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class ReturnEncryptedUserIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ReturnEncryptedUserIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }

    public partial class GetFeedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetFeedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Unlike the other classes, the reply here is a list of RSSItem. A null element gives a
        /// null list, which is not the same as an empty list and must be tested before it is
        /// enumerated.
        /// </summary>
        public System.Collections.Generic.List<RSSItem> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // A WebGenericResponse at index 0 would fail this cast with InvalidCastException,
                // so the feed call's array has to carry the list itself.
                return ((System.Collections.Generic.List<RSSItem>)(this.results[0]));
            }
        }
    }
}
