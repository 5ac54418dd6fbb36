using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using LanteTorServer;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>
    /// The back-end stand-in on a free loopback port for the Svc tests, with the start-up load
    /// (ConfigManager.LoadAppParams) run once against it: the other jobs rest on its configuration,
    /// messages, menus and the InfoLog.xml it stores before LogManager first runs.
    /// </summary>
    public sealed class SvcServer : IDisposable
    {
        public readonly ServerHost Host = ServerHost.Start();
        public bool? LoadAppParamsResult;
        public bool MenusSignalled;

        public SvcServer()
        {
            Point();
            ConfigManager.evLoadMenus += MenusIn;
            LoadAppParamsResult = Svc.Run<bool, ConfigManager.LoadApplicationConfigurationHandler>(done => r => done(r), h => ConfigManager.evLoadAppParams += h, h => ConfigManager.evLoadAppParams -= h, ConfigManager.LoadAppParams);
        }

        void MenusIn()
        {
            MenusSignalled = true;
        }

        /// <summary>Points the client at this server (another test may have put a new Application in place).</summary>
        public void Point()
        {
            Application.Current.Host.Source = Host.XapSource;
        }

        /// <summary>
        /// Builds the menu tree as the start does: English texts, the menus the start-up load fetched, then
        /// MenuManager.LoadMenus for a user with or without full control.
        /// </summary>
        public void LoadMenus(bool fullControl)
        {
            if (ResourceManager.currentCoulture != "en-US")
                Svc.Culture("en-US");
            Dispatcher.Main.RunUntil(() => MenusSignalled, TimeSpan.FromSeconds(10));
            User.FullControl = fullControl;
            User.ClientFacilityTemplate = null;
            MenuManager.MenuList.Clear();
            MenuManager.LoadMenus();
        }

        public void Dispose()
        {
            ConfigManager.evLoadMenus -= MenusIn;
            Host.Dispose();
        }
    }

    [CollectionDefinition("Svc")]
    public class SvcCollection : ICollectionFixture<SvcServer> { }

    static class Svc
    {
        /// <summary>The user the host page names after login (the seeded sessions: token OCT-user-1, transaction TX-code).</summary>
        public static void LogIn(string userId, string userCode, string vendor)
        {
            User.UserId = userId; User.GroupId = "HO"; User.UserCode = userCode; User.AuthVendorId = vendor;
            User.OCToken = "OCT-" + userId + "-1"; User.OCTransactionId = "TX-" + userCode; User.SITemplateId = "5";
        }

        /// <summary>Run for a static event: the handler made from the completion is added before the job and removed after.</summary>
        public static T Run<T, THandler>(Func<Action<T>, THandler> handler, Action<THandler> add, Action<THandler> remove, Action start) where THandler : Delegate
        {
            THandler added = null;
            try
            {
                return Run<T>(done => add(added = handler(done)), start);
            }
            finally
            {
                if (added != null)
                    remove(added);
            }
        }

        /// <summary>Points the client at a loopback port that nothing listens on, so every call fails.</summary>
        public static void PointNowhere()
        {
            Application.Current.Host.Source = new Uri("http://127.0.0.1:" + ServerHost.FreePort() + "/ClientBin/IxtaVel.xap");
        }

        /// <summary>Loads the texts of a culture and waits for evtResourceDictionaryLoaded.</summary>
        public static bool Culture(string culture)
        {
            return Run<bool, ResourceManager.LoadResourceDictionaryHandler>(done => r => done(r), h => ResourceManager.evtResourceDictionaryLoaded += h, h => ResourceManager.evtResourceDictionaryLoaded -= h, () => ResourceManager.LoadResourceDictionary(culture));
        }

        /// <summary>Runs a job that ends in MenuManager.MenuOpened; returns the menu id it gave.</summary>
        public static string MenuOpened(Action start)
        {
            return Run<string, MenuManager.MenuOpenedHandler>(done => id => done(id), h => MenuManager.MenuOpened += h, h => MenuManager.MenuOpened -= h, start);
        }

        /// <summary>
        /// Runs a job as the plug-in does, on the UI dispatcher: completions of the WCF client and the downloads are
        /// posted back to it. Subscribes, starts the job and pumps the dispatcher until the first completion.
        /// </summary>
        public static T Run<T>(Action<Action<T>> subscribe, Action start, int ms = 15000)
        {
            bool got = false;
            T result = default(T);
            subscribe(r => { if (!got) { got = true; result = r; } });
            OnUi(start, () => got, ms);
            return result;
        }

        /// <summary>Starts the job on the UI dispatcher and pumps it until every service call it started has completed
        /// and its completion has run: for a job that signals nothing.</summary>
        public static void Settle(Action start, int ms = 15000)
        {
            var calls = new Calls();
            OnUi(start, () => calls.Open == 0 && Dispatcher.Main.PendingCount == 0, ms, calls);
        }

        /// <summary>Starts the job on the UI dispatcher and pumps it until the condition holds.</summary>
        public static void OnUi(Action start, Func<bool> until, int ms = 15000, SynchronizationContext context = null)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context ?? new DispatcherSynchronizationContext());
            try
            {
                start();
                Assert.True(Dispatcher.Main.RunUntil(until, TimeSpan.FromMilliseconds(ms)), "no completion within " + ms + " ms");
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        /// <summary>Posts to the UI dispatcher as DispatcherSynchronizationContext does and counts the asynchronous
        /// operations begun under it (the WCF client's calls) that have not yet posted their completion.</summary>
        sealed class Calls : SynchronizationContext
        {
            int open;
            public int Open { get { return Volatile.Read(ref open); } }
            public override void OperationStarted() { Interlocked.Increment(ref open); }
            public override void OperationCompleted() { Interlocked.Decrement(ref open); }
            public override void Post(SendOrPostCallback d, object state) { Dispatcher.Main.BeginInvoke(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state) { d(state); }
        }
    }
}
