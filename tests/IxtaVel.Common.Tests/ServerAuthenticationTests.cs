using System;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Issue 6, job 5: the branches of second-level authentication the Svc tests leave (lock, expiry, token user).</summary>
    [Collection("Svc")]
    public class ServerAuthenticationTests
    {
        readonly SvcServer server;

        public ServerAuthenticationTests(SvcServer server)
        {
            this.server = server;
            server.Point();
            ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS = "ON";
            User.IsLoginLevel = User.IsTransLevel = false;
        }

        static void LogIn(string userId, string userCode, string vendor)
        {
            User.UserId = userId; User.GroupId = "HO"; User.UserCode = userCode; User.AuthVendorId = vendor;
        }

        static string Authenticate(string code, out bool hideRegenerate)
        {
            var auth = new Authentication();
            var reply = Svc.Run<Tuple<string, bool>>(done => auth.evtAuthenticationCompleteEvent += (m, h) => done(Tuple.Create(m, h)), () => auth.AuthenticateUser(code));
            hideRegenerate = reply.Item2;
            return reply.Item1;
        }

        string IssuedCipher()
        {
            var auth = new Authentication();
            Svc.Run<bool>(done => auth.evtSetAuthentication += r => done(r), auth.GenerateValidCipher);
            return server.Host.Store.Ciphers["ANIL"].Code;
        }

        [Fact]
        public void ThirdWrongCodeLocksTheUserAndHidesRegeneration()
        {
            LogIn("ANIL", "1001", "4");
            string cipher = IssuedCipher();
            bool hide;
            try
            {
                Authenticate("x", out hide);
                Authenticate("x", out hide);
                Assert.Equal("HideGeneration", Authenticate("x", out hide));
                Assert.True(hide);
                // Locked, even the issued cipher is refused.
                Assert.Equal("HideGeneration", Authenticate(cipher, out hide));
            }
            finally
            {
                server.Host.Store.FindUser("ANIL", "HO").Locked = false;
                server.Host.Store.FailedAttempts.Clear();
            }
        }

        [Fact]
        public void ExpiredCipherGivesTheExpiryDateAndTimeInMessageA15()
        {
            LogIn("ANIL", "1001", "4");
            string cipher = IssuedCipher();
            var issued = server.Host.Store.Ciphers["ANIL"];
            DateTime expires = issued.Expires;
            issued.Expires = new DateTime(2026, 3, 5, 10, 15, 0);
            try
            {
                bool hide;
                Assert.Equal("Your cipher expired on 05-Mar-2026 at 10:15:00. Generate a new cipher.", Authenticate(cipher, out hide));
                Assert.False(hide);
            }
            finally
            {
                issued.Expires = expires;
            }
        }

        [Fact]
        public void TokenUserGetsItsLevelsWithoutACipherAndAuthenticatesWithItsCode()
        {
            LogIn("RAVI", "1002", "1");
            var auth = new Authentication();

            Assert.True(Svc.Run<bool>(done => auth.evtSetAuthentication += r => done(r), () => auth.SetAuthenticationStatus()));
            Assert.True(User.IsLoginLevel);
            Assert.False(User.IsTransLevel);
            Assert.False(server.Host.Store.Ciphers.ContainsKey("RAVI"));
            bool hide;
            Assert.Equal("", Authenticate("4321", out hide));
        }
    }
}
