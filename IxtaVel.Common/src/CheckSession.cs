using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace IxtaVel.Common 
{
    /// <summary>
    /// Asks the service whether the current session is still valid and reports back through
    /// evChkSession.
    /// </summary>
    public class CheckSession
    {
        public delegate void ChkSession(Boolean bResult);
        public event ChkSession evChkSession;

        public void checkSession()
        {
            WCFClient objWCFClient=new WCFClient();         
            objWCFClient.CheckSessionCompleted+=new EventHandler<LanteTorWCF.CheckSessionCompletedEventArgs>(objWCFClient_CheckSessionCompleted);
            // The reply arrives later on objWCFClient_CheckSessionCompleted, so checkSession
            // returns before any result is known.
            objWCFClient.CheckSessionAsync(User.OCToken, User.OCTransactionId, User.SITemplateId);
        }

        void objWCFClient_CheckSessionCompleted(object sender, LanteTorWCF.CheckSessionCompletedEventArgs e)
        {
            // A call that fails raises evChkSession with false. Codes 109 and 112 on a failed
            // reply go to CommonMethods.ValidateSession and evChkSession is not raised; every
            // other reply, even a failed one, raises it with true.
            if (e.Error != null)
            {
                if (evChkSession != null)
                    evChkSession(false);
                return;
            }
            if (!e.Result.ResponseStatus && (e.Result.ResponseCode == 109 || e.Result.ResponseCode == 112))
            {
                CommonMethods.ValidateSession(e.Result);
            }
            else
            {
                if (evChkSession != null)
                    evChkSession(true);
            }
        }
    }
}
