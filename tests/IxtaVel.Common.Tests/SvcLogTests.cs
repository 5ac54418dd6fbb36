/*
 * Tests LogManager against the shared server. Info logs go out in batches, error logs go out on a
 * timer flush, and repeated failed service calls lead to a log-off. Each logging test tags its
 * entries with a new GUID so that entries left in the shared store by other tests are ignored.
 * Sent copies a server list under the store's lock, and DayFile reads the day's CSV from isolated
 * storage.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Threading;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Info and error logs go to isolated storage and to the server per InfoLog.xml (mode 3, batches of 5).</summary>
    [Collection("Svc")]
    public class SvcLogTests
    {
        readonly SvcServer server;

        public SvcLogTests(SvcServer server)
        {
            this.server = server;
            server.Point();
            // These user fields appear in every entry that is sent, as the suffix check below
            // shows.
            User.UserId = "ANIL"; User.GroupId = "HO"; User.OCToken = "OCT-ANIL-1";
        }

        string[] Sent(System.Collections.Generic.List<string> log)
        {
            // Takes a copy under the store's lock so that the asserts enumerate an array, not the
            // live list.
            lock (server.Host.Store)
                return log.ToArray();
        }

        /// <summary>The lines of the day's log file, the day taken when the test began writing.</summary>
        static string[] DayFile(string dir, string name, DateTime day)
        {
            // The file name is the log name, the day in yyyyMMdd form and ".csv", inside the given
            // directory.
            string file = dir + "/" + name + day.ToString("yyyyMMdd") + ".csv";
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // A missing file yields no lines instead of an exception, so the count checks
                // simply fail.
                if (!isf.FileExists(file))
                    return new string[0];
                // FileShare.ReadWrite lets the file be read while the logger may still have it
                // open.
                using (var reader = new StreamReader(new IsolatedStorageFileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, isf)))
                    return reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void InfoLogsOfAllowedModulesAreWrittenInBatchesToFileAndServer()
        {
            // The settings the start-up load stored (another test may have run LogManager before they were there);
            // a timer flush empties what earlier tests left in the batch.
            LogManager.InitiateLogParams();
            Dispatcher.Main.FireTimers();
            DateTime day = DateTime.Now;
            string tag = Guid.NewGuid().ToString("N");
            // The BestFive entry carries the tag too, so the counts of five below prove it was
            // neither sent nor written.
            LogManager.WriteLog(tag + " off", "BestFive");
            for (int i = 1; i <= 4; i++)
                LogManager.WriteLog(tag + " " + i, "MarketWatch");
            // Four entries only partly fill a batch of five, so none of them has reached the
            // server yet.
            Assert.DoesNotContain(Sent(server.Host.Store.InfoLogs), e => e.Contains(tag));

            // The fifth entry completes the batch; the dispatcher is pumped until all five tagged
            // entries arrive.
            Svc.OnUi(() => LogManager.WriteLog(tag + " 5", "MarketWatch"), () => Sent(server.Host.Store.InfoLogs).Count(e => e.Contains(tag)) == 5);
            string first = Sent(server.Host.Store.InfoLogs).First(e => e.Contains(tag));
            // Each sent entry ends with the user, group, token, message and module, in that order.
            Assert.EndsWith(",ANIL,HO,OCT-ANIL-1," + tag + " 1,MarketWatch", first);
            Assert.Equal(5, DayFile("InfoLogDir", "InfoLog", day).Count(l => l.Contains(tag)));
        }

        [Fact]
        public void ErrorLogsAreFlushedByTheTimerWithTheirStackTraceOnOneLine()
        {
            LogManager.InitiateLogParams();
            DateTime day = DateTime.Now;
            string tag = Guid.NewGuid().ToString("N");
            Exception thrown;
            // The exception is thrown and caught so that it carries a stack trace.
            try { throw new InvalidOperationException(tag); }
            catch (Exception ex) { thrown = ex; }

            LogManager.WriteErrorLog("Page.cs", "Fn" + tag, thrown);
            LogManager.WriteErrorLog("Page.cs", "Text" + tag, "plain, text");
            // A timer flush sends both entries, one for the exception overload and one for the
            // text overload.
            Svc.OnUi(() => Dispatcher.Main.FireTimers(), () => Sent(server.Host.Store.ErrorLogs).Count(e => e.Contains(tag)) == 2);

            string[] sent = Sent(server.Host.Store.ErrorLogs).Where(e => e.Contains(tag)).ToArray();
            // The stack trace stays on the same line as the entry and contains no line breaks.
            Assert.Contains(",Page.cs,Fn" + tag + ",   at ", sent[0]);
            Assert.DoesNotContain("\n", sent[0]);
            // The comma inside the plain text is kept as written.
            Assert.EndsWith(",Page.cs,Text" + tag + ",plain, text", sent[1]);
            Assert.Equal(2, DayFile("ErrorLogDir", "ErrorLog", day).Count(l => l.Contains(tag)));
        }

        [Fact]
        public void FailedServiceCallsWarnTwiceThenLogOff()
        {
            // A port held by a bound socket that never listens: every call to it is refused, and nothing else can take it.
            using var held = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            held.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            int closed = ((IPEndPoint)held.LocalEndPoint).Port;
            Application.Current.Host.Source = new Uri("http://127.0.0.1:" + closed + "/ClientBin/IxtaVel.xap");
            // The failure counter starts from zero so that the loop can wait for counts 1, 2 and
            // 3.
            ConfigManager.ServiceFailuerCount = 0;
            OnlineResponse sent = null;
            var recipient = new object();
            Messenger.Default.Register<OnlineResponse>(recipient, m => sent = m);
            try
            {
                string[] shown = new string[3];
                for (int i = 1; i <= 3; i++)
                {
                    // Each LoadMenus call fails and raises the counter, and the dispatcher is
                    // pumped until it reaches i.
                    Svc.OnUi(() => ConfigManager.LoadMenus(), () => ConfigManager.ServiceFailuerCount == i);
                    shown[i - 1] = ((TextBlock)((StackPanel)C1MessageBox.LastWindow.Content).Children[0]).Text;
                    // No log-off message has been sent yet, even after the third failure; it is
                    // only checked as sent after the third box is closed with OK.
                    Assert.Null(sent);
                    C1MessageBox.LastWindow.DialogResult = MessageBoxResult.OK;
                }
                Assert.Equal("Unable to connect to server.", shown[0]);
                Assert.Equal("Unable to connect to server.", shown[1]);
                Assert.StartsWith("Unable to connect to server. \nYou are about to be logged off", shown[2]);
                Assert.Equal("109", sent.MsgCode);
            }
            finally
            {
                // Unregisters the recipient, zeroes the counter and points the client back at the
                // server, so that later tests are not affected.
                Messenger.Default.Unregister<OnlineResponse>(recipient);
                ConfigManager.ServiceFailuerCount = 0;
                server.Point();
            }
        }
    }
}
