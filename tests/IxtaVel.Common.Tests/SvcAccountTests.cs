/*
 * Checks second-level authentication and the account settings against the shared server. Each test
 * either logs in a seeded user through Svc.LogIn or fills a UserSettings object, starts one
 * event-based call through Svc.Run, and reads the response fields or the store afterwards. Some
 * tests change the store directly, for example a lock or a settings flag, to reach a branch, and
 * the authentication test reads the issued cipher straight from the store. Validation is checked
 * without the server, through GetErrors on each property.
 */
using System.Collections;
using System.Linq;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Second-level authentication and the account settings.</summary>
    [Collection("Svc")]
    public class SvcAccountTests
    {
        readonly SvcServer server;

        public SvcAccountTests(SvcServer server)
        {
            this.server = server;
            server.Point();
        }

        [Fact]
        public void SecondLevelAuthenticationSetsLevelsIssuesACipherAndChecksTheCode()
        {
            Svc.LogIn("ANIL", "1001", "4");
            // Level and cipher flags are reset so that the call alone has to set them.
            User.IsLoginLevel = false; User.IsTransLevel = false; User.IsCipherEnabled = false; User.CipherRespMsg = "";
            var auth = new Authentication();

            // The cipher vendor's status (login, trans, five transaction levels, cipher, validity) issues a cipher.
            Assert.True(Svc.Run<bool>(done => auth.evtSetAuthentication += r => done(r), () => auth.SetAuthenticationStatus()));
            Assert.True(User.IsLoginLevel && User.IsTransLevel && User.IsCipherEnabled);
            Assert.True(User.ECipherTransLevel.FundTransfer);
            Assert.Equal(30, User.CipherValidity);
            Assert.StartsWith("0|Your cipher has been sent", User.CipherRespMsg);
            // The code is taken from the server's store because the client never receives it.
            string code = server.Host.Store.Ciphers["ANIL"].Code;

            // Picks a code that must differ from the issued one: 111111 when the issued code is
            // 000000, otherwise 000000.
            string wrong = Svc.Run<string>(done => auth.evtAuthenticationCompleteEvent += (m, h) => done(m), () => auth.AuthenticateUser(code == "000000" ? "111111" : "000000"));
            Assert.Equal("Invalid authentication code.", wrong);
            var right = new Authentication();
            Assert.Equal("", Svc.Run<string>(done => right.evtAuthenticationCompleteEvent += (m, h) => done(m), () => right.AuthenticateUser(code)));

            // Right after an issue the cooling period runs, and a new cipher is refused.
            var cooling = Svc.Run<int>(done => auth.evtGetCipherCoolingPeriodCompleted += (on, s) => done(on ? s : -1), auth.GetCipherCoolingPeriod);
            Assert.InRange(cooling, 1, 60);
            // Asking for a new cipher during the cooling period is refused, and the message then
            // starts with "3|".
            Svc.Run<bool>(done => auth.evtGenerateCipherCompleted += () => done(true), auth.GenerateNewCipher);
            Assert.StartsWith("3|", User.CipherRespMsg);
        }

        [Fact]
        public void ForgotPasswordAndResetMatchTheSecretAnswer()
        {
            // The id has a trailing space and both ids are lower case, yet the test expects the
            // request to succeed.
            var settings = new UserSettings { UserId = "ravi ", GroupId = "ho", Email = "ravi@example.com", SecretQuestionCode = "3", SecretAnswer = "PUNE", SendMode = 1 };

            Svc.Run<bool>(done => settings.evtRequestSent += () => done(true), settings.SendForgotPwdRequest);
            Assert.True(settings.ResponseStatus);
            Assert.Equal("Your new password has been sent to you.", settings.ResponseMsg);

            // An answer that differs from the stored one is rejected.
            settings.SecretAnswer = "mumbai";
            Svc.Run<bool>(done => settings.evtResetPwd += () => done(true), settings.ResetPasswordForUser);
            Assert.Equal("The details entered do not match our records.", settings.ResponseMsg);
            // "pune" against the stored "PUNE" succeeds, so the test expects the answer to be
            // compared without regard to case.
            var reset = new UserSettings { UserId = "RAVI", GroupId = "HO", Email = "ravi@example.com", SecretQuestionCode = "3", SecretAnswer = "pune", SendMode = 1 };
            Svc.Run<bool>(done => reset.evtResetPwd += () => done(true), reset.ResetPasswordForUser);
            Assert.Equal("Your new password has been sent to you.", reset.ResponseMsg);
        }

        [Fact]
        public void PasswordSettingsAreSavedForTheSessionThenFoundSet()
        {
            Svc.LogIn("RAVI", "1002", "1");
            // The flag is cleared so that the first check reports the settings as not done.
            server.Host.Store.FindUser("RAVI", "HO").PasswordSettingsDone = false;
            var settings = new UserSettings();
            Svc.Run<bool>(done => settings.evtValidatePwdSettings += () => done(true), settings.CheckPasswordSettings);
            Assert.False(settings.ResponseStatus);

            settings.Password = "Secret#42"; settings.SecretQuestionCode = "1"; settings.SecretAnswer = "St. Mary";
            Svc.Run<bool>(done => settings.evtRequestSent += () => done(true), settings.SavePasswordSettings);
            Assert.Equal("Password settings saved.", settings.ResponseMsg);

            // A new UserSettings with no fields set still finds the settings saved for the
            // logged-in RAVI.
            var check = new UserSettings();
            Svc.Run<bool>(done => check.evtValidatePwdSettings += () => done(true), check.CheckPasswordSettings);
            Assert.True(check.ResponseStatus);
        }

        [Fact]
        public void SecretQuestionsCipherTypeCipherValidationAndUnlock()
        {
            var settings = new UserSettings { UserId = "ANIL", GroupId = "HO", SendMode = 1 };
            Svc.Run<bool>(done => settings.evtSecretQuestionsLoaded += () => done(true), settings.FillSecretQuestions);
            // Three secret questions come back in TBData.
            Assert.Equal(3, settings.BindableDataSources["TBData"].Cast<object>().Count());

            Svc.Run<bool>(done => settings.evtGetCipherType += () => done(true), settings.GetECipherType);
            Assert.Equal("0|Grid cipher|6", settings.ResponseMsg);

            Svc.Run<bool>(done => settings.evtValidateCipher += () => done(true), settings.ValidateCipherForUser);
            Assert.Contains("Your cipher has been sent by", settings.ResponseMsg);

            // The user is locked first so that UnlockAccount has something to undo; the call also
            // leaves the user unlocked for later tests.
            server.Host.Store.FindUser("ANIL", "HO").Locked = true;
            Svc.Run<bool>(done => settings.evtUnlockAcc += () => done(true), settings.UnlockAccount);
            Assert.Equal("Your account has been unlocked.", settings.ResponseMsg);
        }

        [Fact]
        public void EmptyFieldsGiveTheirValidationErrors()
        {
            var settings = new UserSettings();
            // With every field empty, each of the three checked fields gets its own "please enter"
            // error.
            settings.ValidateForgotPwdRequest();
            Assert.Equal(new[] { "Please enter the User Id." }, settings.GetErrors("UserId").Cast<string>());
            Assert.Equal(new[] { "Please enter the e-mail address." }, settings.GetErrors("Email").Cast<string>());
            Assert.Equal(new[] { "Please enter the answer to the secret question." }, settings.GetErrors("SecretAnswer").Cast<string>());

            // "ABCDEFGHIJK" is 11 characters, one over the limit of 10; the e-mail has no valid
            // form, and a one-letter answer passes.
            settings.UserId = "ABCDEFGHIJK"; settings.Email = "not-an-address"; settings.SecretAnswer = "x";
            settings.ValidateForgotPwdRequest();
            Assert.Equal(new[] { "User Id cannot be longer than 10 characters." }, settings.GetErrors("UserId").Cast<string>());
            Assert.NotEmpty(settings.GetErrors("Email").Cast<string>());
            Assert.Empty(settings.GetErrors("SecretAnswer").Cast<string>());

            // Validating the password settings on the same object reports the empty password, and
            // the UserId error from the earlier validation no longer shows.
            settings.ValidatePasswordSettings();
            Assert.Equal(new[] { "Please enter the password." }, settings.GetErrors("Password").Cast<string>());
            Assert.False(settings.GetErrors("UserId").Cast<string>().Any());
        }
    }
}
