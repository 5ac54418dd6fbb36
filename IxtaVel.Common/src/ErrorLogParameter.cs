/*
 * Holds the parts of one error-log entry as strings: time, user, group, session, page, function
 * and stack trace. Each part is a plain get/set property with no checks or defaults, so any of
 * them may be null.
 */
using System;

namespace IxtaVel.Common
{
    public class ErrorLogParameter
    {
        string strDateTime;
        string strUserID;
        string strGroupID;
        string strOCToken;
        string strPageName;
        string strFunctionName;
        string strStackTrace;

        /// <summary>
        /// Kept as a string, so its format is whatever the caller writes into it.
        /// </summary>
        public string DateTime
        {
            get { return strDateTime; }
            set { strDateTime = value; }
        }
        public string UserID
        {
            get { return strUserID; }
            set { strUserID = value; }
        }
        public string GroupID
        {
            get { return strGroupID; }
            set { strGroupID = value; }
        }
        /// <summary>
        /// Reads and writes the field strOCToken under the public name SessionID.
        /// </summary>
        public string SessionID
        {
            get { return strOCToken; }
            set { strOCToken = value; }
        }
        public string PageName
        {
            get { return strPageName; }
            set { strPageName = value; }
        }
        public string FunctionName
        {
            get { return strFunctionName; }
            set { strFunctionName = value; }
        }
        public string StackTrace
        {
            get { return strStackTrace; }
            set { strStackTrace = value; }
        }
    }
}
