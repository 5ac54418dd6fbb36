/*
 * Covers the branches of second-level authentication that depend on a locked user, an expired
 * cipher and a token user. The constructor switches the authentication status ON and clears both
 * level flags, and Dispose puts the earlier status back. Authenticate and IssuedCipher wrap the
 * event-based Authentication calls in Svc.Run, which pumps the UI dispatcher until the event
 * arrives. Each test that changes the shared store, whether a lock or a cipher expiry, restores it
 * in a finally block.
 */
using System;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>The branches of second-level authentication the Svc tests leave (lock, expiry, token user).</summary>
    [Collection("Svc")]
    public class ServerAuthenticationTests : IDisposable
    {
        readonly SvcServer server;
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the value from before
        /// it is switched ON.
        /// </summary>
        readonly string authStatus = ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS;

        public ServerAuthenticationTests(SvcServer server)
        {
            this.server = server;
            server.Point();
            ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS = "ON";
            User.IsLoginLevel = User.IsTransLevel = false;
        }

        public void Dispose()
        {
            ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS = authStatus;
        }

        static string Authenticate(string code, out bool hideRegenerate)
        {
            var auth = new Authentication();
            // The handler packs the message and the hide flag into one tuple, and Svc.Run keeps
            // only the first completion.
            var reply = Svc.Run<Tuple<string, bool>>(done => auth.evtAuthenticationCompleteEvent += (m, h) => done(Tuple.Create(m, h)), () => auth.AuthenticateUser(code));
            hideRegenerate = reply.Item2;
            return reply.Item1;
        }

        string IssuedCipher()
        {
            var auth = new Authentication();
            Svc.Run<bool>(done => auth.evtSetAuthentication += r => done(r), auth.GenerateValidCipher);
            // Reads the code the server stored, which is always ANIL's entry, so callers must be
            // logged in as ANIL.
            return server.Host.Store.Ciphers["ANIL"].Code;
        }

        [Fact]
        public void LockedUserGetsHideGenerationFromTheCipherVendorAndTheLockTextFromAnother()
        {
            bool hide;
            try
            {
                // A locked ANIL on vendor 4 gets HideGeneration with the hide flag set, whatever
                // code is sent.
                server.Host.Store.FindUser("ANIL", "HO").Locked = true;
                Svc.LogIn("ANIL", "1001", "4");
                Assert.Equal("HideGeneration", Authenticate("x", out hide));
                Assert.True(hide);

                // A locked RAVI on vendor 1 gets the lock text instead, and the hide flag stays
                // false.
                server.Host.Store.FindUser("RAVI", "HO").Locked = true;
                Svc.LogIn("RAVI", "1002", "1");
                Assert.Equal("Your account is locked. Please contact your administrator.", Authenticate("4321", out hide));
                Assert.False(hide);
            }
            finally
            {
                // Both users are unlocked again so that tests sharing the server see them as
                // usual.
                server.Host.Store.FindUser("ANIL", "HO").Locked = false;
                server.Host.Store.FindUser("RAVI", "HO").Locked = false;
            }
        }

        [Fact]
        public void ExpiredCipherGivesTheExpiryDateAndTimeInMessageA15()
        {
            Svc.LogIn("ANIL", "1001", "4");
            string cipher = IssuedCipher();
            var issued = server.Host.Store.Ciphers["ANIL"];
            DateTime expires = issued.Expires;
            // The server's reply must show this expiry; the original value is kept so the finally
            // block can restore the cipher.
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
            Svc.LogIn("RAVI", "1002", "1");
            // Cleared so the check below proves that no cipher message was set.
            User.CipherRespMsg = "";
            var auth = new Authentication();

            // RAVI's status gives the login level but not the transaction level, and no cipher is
            // issued.
            Assert.True(Svc.Run<bool>(done => auth.evtSetAuthentication += r => done(r), () => auth.SetAuthenticationStatus()));
            Assert.True(User.IsLoginLevel);
            Assert.False(User.IsTransLevel);
            Assert.Equal("", User.CipherRespMsg);
            bool hide;
            // An empty reply means the code was accepted.
            Assert.Equal("", Authenticate("4321", out hide));
        }
    }
}
