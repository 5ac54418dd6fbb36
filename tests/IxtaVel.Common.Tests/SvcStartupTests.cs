/*
 * Covers the client's start-up path against the shared SvcServer. ConfigManager.LoadAppParams
 * fills configuration, messages, the info log and menus; MenuManager builds the menu tree and
 * opens an allied page; ResourceManager loads culture texts; and CheckSession handles a valid and
 * an unknown token. The constructor points the client at the server and logs a user in before each
 * test, so every test starts with User filled. Tests that switch to an unreachable address with
 * Svc.PointNowhere call server.Point again before later steps need replies.
 */
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Browser;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Start-up load, menus, culture texts, session check.</summary>
    [Collection("Svc")]
    public class SvcStartupTests
    {
        readonly SvcServer server;

        public SvcStartupTests(SvcServer server)
        {
            this.server = server;
            server.Point();
            Svc.LogIn("ANIL", "1001", "4");
        }

        [Fact]
        public void LoadAppParamsStoresInfoLogAndFillsConfigurationMessagesAndMenus()
        {
            Assert.True(server.LoadAppParamsResult);
            // With the back end out of reach the load ends, reporting failure.
            Svc.PointNowhere();
            // The handler built from done passes the event's argument through, so this checks the
            // value evLoadAppParams reported when the back end could not be reached.
            Assert.False(Svc.Run<bool, ConfigManager.LoadApplicationConfigurationHandler>(done => r => done(r), h => ConfigManager.evLoadAppParams += h, h => ConfigManager.evLoadAppParams -= h, ConfigManager.LoadAppParams));
            // Pointed back at once. The asserts that follow read values left by the earlier load,
            // whose result was asserted true above.
            server.Point();
            Assert.Equal("127.0.0.1", ConfigManager.ODIN_MANAGER_IP);
            // A value the back end sends AES-encoded comes out plain.
            Assert.Equal("LanteTor Trading Terminal", ConfigManager.MAIN_PAGE_TITLE_SILVERLIGHT);
            Assert.Contains("%%DATE%%", ConfigManager.GetMessageInfo("A15"));
            // An unknown message code gives an empty string rather than null or an exception.
            Assert.Equal("", ConfigManager.GetMessageInfo("no such code"));
            // A configuration lacking a key the start reads is refused.
            Assert.False(ConfigManager.PopulateConfigParams(new System.Collections.Generic.Dictionary<string, string>()));
            // The store is opened only for this check and disposed right after. The load is
            // expected to have written InfoLog.xml into the application's isolated storage.
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
                Assert.True(isf.FileExists("InfoLog.xml"));
            // The menus come in a reply of their own, signalled by evLoadMenus.
            Assert.True(Dispatcher.Main.RunUntil(() => server.MenusSignalled, System.TimeSpan.FromSeconds(10)));
            // Tables and rows of the menu set are keyed by strings, here table "0" and row "0".
            Assert.Equal("Market", ConfigManager.dsSLMenus.Tables["0"].Rows["0"]["sDisplayName"]);
        }

        [Fact]
        public void LoadMenusBuildsTheTreeWithoutExcludedHiddenOrChartEntries()
        {
            server.LoadMenus(true);

            // Parent menus come back in this order: 1 to 4, then 12 and 14.
            Assert.Equal(new[] { "1", "2", "3", "4", "12", "14" }, MenuManager.GetParentMenuList().Select(m => m.MenuId));
            // 231 and 241 wait for the back-office licence the stand-in refuses, 275 lies past the 5 dynamic links
            // (270-274), 285 is off by QFI_ALLOWED, 298 is not displayed.
            Assert.Equal(new[] { "221", "262", "270", "240" }, MenuManager.GetChildMenuList("3").Select(m => m.MenuId));
            // Chart entries are left out of parent 1's children, matched here by their header
            // text.
            Assert.DoesNotContain(MenuManager.GetChildMenuList("1"), m => m.MenuHeader == "Advance Chart");
            Assert.Equal(BrowserMode.ThirdParty, MenuManager.GetMenuEntity("4").BrowserMode);

            // Reloading with false leaves neither parent 14, present after the true load, nor menu
            // 1001, so both lookups return null.
            server.LoadMenus(false);
            Assert.Null(MenuManager.GetMenuEntity("14"));
            Assert.Null(MenuManager.GetMenuEntity("1001"));
        }

        [Fact]
        public void AlliedMenuOpensTheAlliedPageWithTheEncryptedUserId()
        {
            int before = HtmlPage.Window.Calls.Count;
            // MenuOpened returns the id that was reported opened. The count taken just before
            // means only the script calls made by this menu are inspected.
            string opened = Svc.MenuOpened(() => MenuManager.InvokeParentMenuInBrowser("262"));

            Assert.Equal("262", opened);
            var call = HtmlPage.Window.Calls.Skip(before).Single();
            Assert.Equal("InvokeAlliedMenus", call.Function);
            string url = (string)call.Arguments[0];
            // The address is built on the server's base address. The user id must not appear in
            // plain text, while the session token is passed as given.
            Assert.StartsWith(server.Host.BaseAddress.AbsoluteUri + "IxtaVelAllied.aspx?MenuId=262&UserID=", url);
            Assert.DoesNotContain("UserID=ANIL&", url);
            Assert.Contains("&OCToken=OCT-ANIL-1&", url);
            Assert.Contains("&EncryptLogic=", url);
        }

        [Fact]
        public void CultureTextsLoadAndTranslateAndAnUnknownCultureKeepsThem()
        {
            Assert.True(Svc.Culture("hi-IN"));
            Assert.Equal("मार्केट वॉच", ResourceManager.GetCultureSpecificValues("Market Watch"));
            // Text with no translation comes back unchanged, and null stays null.
            Assert.Equal("no such text", ResourceManager.GetCultureSpecificValues("no such text"));
            Assert.Null(ResourceManager.GetCultureSpecificValues(null));

            // The back end has no texts for this culture: its reply leaves the loaded texts and raises nothing.
            int raised = 0;
            // Counts raises of evtResourceDictionaryLoaded. It is removed in finally so the
            // handler does not stay on the static event for later tests.
            ResourceManager.LoadResourceDictionaryHandler count = r => raised++;
            ResourceManager.evtResourceDictionaryLoaded += count;
            try
            {
                Svc.Settle(() => ResourceManager.LoadResourceDictionary("xx-XX"));
            }
            finally
            {
                ResourceManager.evtResourceDictionaryLoaded -= count;
            }
            Assert.Equal(0, raised);
            // The current culture still switches to xx-XX although no texts arrived, and the hi-IN
            // translations stay in use.
            Assert.Equal("xx-XX", ResourceManager.currentCoulture);
            Assert.Equal("मार्केट वॉच", ResourceManager.GetCultureSpecificValues("Market Watch"));
        }

        [Fact]
        public void CheckSessionPassesAValidSessionAndSendsTheExpiryOfAnUnknownOne()
        {
            var check = new CheckSession();
            // checkSession starts the check, and the result arrives through evChkSession, which
            // completes the run.
            Assert.True(Svc.Run<bool>(done => check.evChkSession += r => done(r), check.checkSession));

            // An unknown token with the expiry code cleared, so the code asserted afterwards can
            // only come from this check.
            User.OCToken = "expired";
            User.SessionExpiryCode = 0;
            OnlineResponse sent = null;
            var recipient = new object();
            // A fresh recipient object means the Unregister in finally removes only this handler
            // from the shared default Messenger.
            Messenger.Default.Register<OnlineResponse>(recipient, m => sent = m);
            try
            {
                // Runs the check on the UI thread and pumps until the message has arrived.
                Svc.OnUi(new CheckSession().checkSession, () => sent != null);
            }
            finally
            {
                Messenger.Default.Unregister<OnlineResponse>(recipient);
            }
            // The same code, 109, is both the message code sent and the value left in
            // User.SessionExpiryCode.
            Assert.Equal("109", sent.MsgCode);
            Assert.Equal(109, User.SessionExpiryCode);
        }
    }
}
