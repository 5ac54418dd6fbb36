/*
 * Buffers info and error log entries in memory and writes them to dated CSV files in isolated
 * storage, to a remote service, or to both. A static constructor sets default batch sizes and the
 * flush interval, then reads InfoLog.xml, which may override them and also lists which modules may
 * write info logs. Callers add entries through WriteLog and WriteErrorLog. Each entry is flushed
 * when its list reaches its batch size or when a timer fires. Both lists are shared static state,
 * and each is only touched under its own lock object. Repeated service-connection failures
 * reported to WriteErrorLog lead to a log-off message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel;
using System.Xml;
using System.Xml.Linq;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using System.Windows.Threading;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;




namespace IxtaVel.Common
{
    public class LogManager
    {
        /// <summary>
        /// Gets or sets the allowed modules.
        /// </summary>
        /// <value>The allowed modules.</value>
        private static Dictionary<String, Boolean> _AllowedModules;

        /// <summary>
        /// The public setter replaces the whole dictionary, including any entries read from
        /// InfoLog.xml, because FillDictionary only adds to whatever dictionary is current.
        /// </summary>
        public static Dictionary<String, Boolean> AllowedModules
        {
            get { return _AllowedModules; }
            set { _AllowedModules = value; }
        }

        /// <summary>
        /// C_S_ALPHA is a character (à) represents which is used as entry separator, while recording error logs in a batch.
        /// When no of logs to be written are reached threshold count,  these error logs are written to server in a single service call.
        /// </summary>
        private const char C_S_Alpha = 'à'; //ALT+0224

        /// <summary>
        /// Modes for both settings: 0 writes nothing, 1 writes to the local file, 2 sends to the
        /// server, and 3 does both. A value of 0 remains in effect when InfoLog.xml cannot be read.
        /// </summary>
        private static int iWriteInfoLogMode;

        private static int iWriteErrorLogMode;

        /// <summary>
        /// Set to false only by the catch in InitiateLogParams, so it reports whether the settings
        /// file and directories were set up.
        /// </summary>
        public static bool bSuccess = true;

        /// <summary>
        /// Lists, locks and default thresholds are assigned before InitiateLogParams runs. That way
        /// values parsed from the settings file replace the defaults, and the timer never fires
        /// against uninitialised lists.
        /// </summary>
        static LogManager()
        {
            _AllowedModules = new Dictionary<string, bool>();

            lstErrorLogs = new List<string>();
            objErrorLock = new object();
            strErrorLogs = string.Empty;
            lstInfoLogs = new List<string>();
            objInfoLock = new object();
            strInfoLogs = string.Empty;
            iInfoLogCounter = 200;
            iErrorLogCounter = 25;
            iLogTimerInterval = 300;
            InitiateLogParams();
        }

        /// <summary>
        /// Initiates the log params.
        /// </summary>
        public static void InitiateLogParams()
        {
            // A missing InfoLog.xml makes FileMode.Open throw. The rest of the setup is then
            // skipped: no directories are created, no timer is started, and both modes stay 0.
            try
            {
                XDocument _objLogsSettings;
                using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("InfoLog.xml", FileMode.Open, isf))
                    {
                        _objLogsSettings = XDocument.Load(isfs);
                    }
                }
                // The loaded document is serialised back to text and read with a forward-only
                // XmlReader, so elements are handled in document order.
                StringReader _objSr = new StringReader(_objLogsSettings.ToString());
                XmlReader reader = XmlReader.Create(_objSr);
                string strName = string.Empty;
                string strValue = string.Empty;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // The first attribute of a Menu element is taken as the module name and
                        // the second as its switch, and only the exact text "ON" enables the
                        // module. strName and strValue are not reset between elements, so an
                        // element missing an attribute reuses the previous element's value.
                        if (reader.Name == "Menu")
                        {
                            if (reader.MoveToFirstAttribute())
                                strName = reader.Value;
                            if (reader.MoveToNextAttribute())
                                strValue = reader.Value;
                            if (strValue == "ON")
                                FillDictionary(strName, true);
                            else
                                FillDictionary(strName, false);

                        }
                        // Each numeric setting is read from the element's first attribute. A value
                        // Convert.ToInt32 cannot parse throws and ends the whole setup in the
                        // catch.
                        if (reader.Name == "WriteInfoLogMode")
                        {
                            if (reader.MoveToFirstAttribute())
                                iWriteInfoLogMode = Convert.ToInt32(reader.Value);
                        }
                        if (reader.Name == "WriteErrorLogMode")
                        {
                            if (reader.MoveToFirstAttribute())
                                iWriteErrorLogMode = Convert.ToInt32(reader.Value);
                        }
                        if (reader.Name == "InfoLogCounter")
                        {
                            if (reader.MoveToFirstAttribute())
                                iInfoLogCounter = Convert.ToInt32(reader.Value);
                        }
                        if (reader.Name == "ErrorLogCounter")
                        {
                            if (reader.MoveToFirstAttribute())
                                iErrorLogCounter = Convert.ToInt32(reader.Value);
                        }
                        if (reader.Name == "LogTimerInterval")
                        {
                            if (reader.MoveToFirstAttribute())
                                iLogTimerInterval = Convert.ToInt32(reader.Value);
                        }
                    }
                }

                // Both directories must exist before GetFileNames and the dated-file creation
                // below.
                IsolatedStorageFile _isf = IsolatedStorageFile.GetUserStoreForApplication();
                if (!_isf.DirectoryExists("InfoLogDir"))
                    _isf.CreateDirectory("InfoLogDir");
                if (!_isf.DirectoryExists("ErrorLogDir"))
                    _isf.CreateDirectory("ErrorLogDir");

                // The pattern matches names such as InfoLogYYYYMMDD.csv. Only file names come
                // back, without the directory, which is why the directory prefix is passed
                // separately for deletion.
                string[] InfoFilenames = _isf.GetFileNames("InfoLogDir/InfoLog20*.csv");
                string[] ErrorFilenames = _isf.GetFileNames("ErrorLogDir/ErrorLog20*.csv");
                DeleteUnWantedFiles(InfoFilenames, "InfoLogDir/", "InfoLog");
                DeleteUnWantedFiles(ErrorFilenames, "ErrorLogDir/", "ErrorLog");

                // Today's file name is built as year (4 digits), month (2) and day (2). An empty
                // file is created only when it is missing and the mode includes local file writing
                // (1 or 3).
                if (!InfoFilenames.Contains("InfoLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv"))
                {
                    if (iWriteInfoLogMode == 1 || iWriteInfoLogMode == 3)
                    {
                        CreateInfoLog("InfoLogDir/InfoLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv");
                    }
                }

                if (!ErrorFilenames.Contains("ErrorLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv"))
                {
                    if (iWriteErrorLogMode == 1 || iWriteErrorLogMode == 3)
                    {
                        // CreateInfoLog creates whatever path it is given, so it serves for the
                        // error directory too.
                        CreateInfoLog("ErrorLogDir/ErrorLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv");
                    }
                }

                // The timer is started when either mode is non-zero. It is the only thing that
                // flushes batches smaller than the thresholds.
                if (iWriteInfoLogMode != 0 || iWriteErrorLogMode != 0)
                {
                    _Logtimer = new DispatcherTimer();
                    // The interval is taken as seconds, so the default of 300 flushes every five
                    // minutes.
                    _Logtimer.Interval = new TimeSpan(0, 0, 0, iLogTimerInterval, 0);
                    _Logtimer.Start();
                    _Logtimer.Tick += new EventHandler(timer_Tick);
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded. Only bSuccess records that setup did not complete.
                bSuccess = false;
            }
        }

        /// <summary>
        /// Deletes the un wanted files.
        /// </summary>
        /// <param name="strInfoFilenames">The info filenames.</param>
        /// <param name="strDirName">Name of the STR dir.</param>
        /// <param name="strLogMode">The log mode.</param>
        private static void DeleteUnWantedFiles(string[] strInfoFilenames, string strDirName, string strLogMode)
        {
            try
            {
                List<string> lstAllowedFiles = new List<string>();
                // Builds the names for today and the three days before (i = 0 to 3). Any matching
                // file outside these four dates is deleted, for example one dated four days ago.
                for (int i = 0; i < 4; i++)
                {
                    lstAllowedFiles.Add(strLogMode + DateTime.Now.Subtract(TimeSpan.FromDays(i)).Year.ToString("0000")
                    + DateTime.Now.Subtract(TimeSpan.FromDays(i)).Month.ToString("00") + DateTime.Now.Subtract(TimeSpan.FromDays(i)).Day.ToString("00") + ".csv");
                }
                foreach (var strFilename in strInfoFilenames)
                {
                    // The comparison is an exact, case-sensitive string match against the four
                    // allowed names.
                    if (!lstAllowedFiles.Contains(strFilename))
                    {
                        IsolatedStorageFile _isf = IsolatedStorageFile.GetUserStoreForApplication();
                        _isf.DeleteFile(strDirName + strFilename);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the dictionary.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="bFlag">if set to <c>true</c> [b flag].</param>
        public static void FillDictionary(String strName, Boolean bFlag)
        {
            // The first entry for a module name wins, and later duplicates in the settings file
            // are ignored.
            if (!_AllowedModules.ContainsKey(strName))
                _AllowedModules.Add(strName, bFlag);
        }

        /// <summary>
        /// Creates the info log.
        /// </summary>
        /// <param name="strFileName">Name of the STR file.</param>
        private static void CreateInfoLog(string strFileName)
        {
            IsolatedStorageFile _isf = IsolatedStorageFile.GetUserStoreForApplication();
            // FileMode.Create would truncate an existing file, but InitiateLogParams only calls
            // this when today's file is absent. The stream is disposed at once, leaving an empty
            // file.
            Stream _isfsOfInfoLogFile = new IsolatedStorageFileStream(strFileName, FileMode.Create, _isf);
            _isfsOfInfoLogFile.Dispose();
        }

        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="strInfoData">The STR info data.</param>
        /// <param name="strModule">The STR module.</param>
        public static void WriteLog(string strInfoData, string strModule)
        {
            try
            {
                String strLogData = String.Empty;
                // A module not listed in the settings makes the indexer throw
                // KeyNotFoundException. The empty catch swallows it, so such modules log nothing,
                // just like modules set to OFF.
                if (_AllowedModules[strModule])
                    strLogData = DateTime.Now.ToString() + "," + User.UserId + "," + User.GroupId + "," + User.OCToken + "," + strInfoData + "," + strModule;
                // An empty strLogData means the module is switched off, so nothing is queued.
                if (strLogData.Length > 0)
                {
                    // Mode 0 skips queuing entirely, which keeps the info list from growing when
                    // no timer was started.
                    if (iWriteInfoLogMode != 0)
                    {
                        WriteInfoLogsInBatch(strLogData);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the info logs in batch.
        /// </summary>
        /// <param name="strLogData">The STR log data.</param>
        private static void WriteInfoLogsInBatch(string strLogData)
        {
            lock (objInfoLock)
            {
                lstInfoLogs.Add(strLogData);
                // The flush triggers only on exact equality. With the default of 200, the 200th
                // entry flushes and clears the list, and the count starts again from zero.
                if (lstInfoLogs.Count == iInfoLogCounter)
                {
                    WriteInfoLogs();
                }
            }
        }

        /// <summary>
        /// Writes the info logs.
        /// </summary>
        private static void WriteInfoLogs()
        {
            // Must be called with objInfoLock held, as both callers do, because the list is read
            // and then cleared. For the server, entries are joined with the C_S_Alpha separator
            // into one string, and the call is made on the UI thread.
            if (iWriteInfoLogMode == 2 || iWriteInfoLogMode == 3)
            {
                strInfoLogs = String.Join(C_S_Alpha.ToString(), lstInfoLogs.Select(p => p.ToString()).ToArray());
                DispatcherHelper.CheckBeginInvokeOnUI(() => SendReq(strInfoLogs));
            }
            if (iWriteInfoLogMode == 1 || iWriteInfoLogMode == 3)
            {
                try
                {
                    // When IsEnoughSize returns false, the local write is skipped for this batch.
                    if (CommonMethods.IsEnoughSize())
                    {
                        IsolatedStorageFile _isf = IsolatedStorageFile.GetUserStoreForApplication();
                        // Append adds to today's file, creating it if needed. Each entry becomes
                        // one CSV line.
                        var infoLogFileStream = new IsolatedStorageFileStream("InfoLogDir/InfoLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv", FileMode.Append, _isf);
                        StreamWriter writer = new StreamWriter(infoLogFileStream);
                        foreach (string strMsg in lstInfoLogs)
                        {
                            writer.WriteLine(strMsg);
                        }
                        writer.Close();
                        infoLogFileStream.Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // The list is cleared in every case, so a batch skipped by the size check or lost to a
            // failed write is not retried.
            lstInfoLogs.Clear();
        }

        /// <summary>
        /// Sends the req.
        /// </summary>
        /// <param name="output">The output.</param>
        public static void SendReq(string output)
        {
            // A new client is created per call, and the asynchronous call's completion is not
            // observed here.
            WCFClient objClient = new WCFClient();
            objClient.WriteInfoLogAsync(output);
        }

        /// <summary>
        /// Created in InitiateLogParams only when a logging mode is non-zero, and it remains null
        /// otherwise.
        /// </summary>
        private static DispatcherTimer _Logtimer;

        /// <summary>
        /// Flushes partial batches: error entries first, then info entries, each under its own lock
        /// so that concurrent batch writers cannot interleave with the flush. Any exception is
        /// swallowed so the timer keeps ticking.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (objErrorLock)
                {
                    if (lstErrorLogs.Count > 0)
                    {
                        WriteErrorLogs();
                    }
                }
                lock (objInfoLock)
                {
                    if (lstInfoLogs.Count > 0)
                    {
                        WriteInfoLogs();
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Writes the error log.
        /// </summary>
        /// <param name="strPageName">Name of the STR page.</param>
        /// <param name="strFunctionName">Name of the STR function.</param>
        /// <param name="ex">The ex.</param>
        public static void WriteErrorLog(string strPageName, string strFunctionName, Exception ex)
        {
            try
            {
                // An inner exception whose message contains "NotFound" (Silverlight's wording of every
                // transport failure) or a CommunicationException (.NET's client) counts as a failed
                // service call.
                if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message) && (ex.InnerException.Message.Contains(@"NotFound") || ex.InnerException is System.ServiceModel.CommunicationException))
                {
                    // The counter lives in ConfigManager, so it is shared application-wide and is
                    // not reset here.
                    ConfigManager.ServiceFailuerCount++;

                    if (ConfigManager.ServiceFailuerCount <= 3)
                    {
                        string msg = string.Empty;
                        // The first two failures show a plain connection message, and the third
                        // warns of log-off. From the fourth failure onward no message is shown,
                        // though the entry is still logged below.
                        if (ConfigManager.ServiceFailuerCount != 3)
                            msg = string.Format("Unable to connect to server.");
                        else
                            msg = string.Format("Unable to connect to server. \nYou are about to be logged off from the system.");

                        DispatcherHelper.CheckBeginInvokeOnUI(() => MELBERENMessageBox.Show(msg, "Error", C1.Silverlight.C1MessageBoxButton.OK, (result) =>
                        {
                            // The check is repeated when the user closes the box. Once the count
                            // is 3 or more, a log-off OnlineResponse is broadcast through the MVVM
                            // Light messenger for whichever listener handles that message code.
                            if (ConfigManager.ServiceFailuerCount >= 3)
                            {
                                OnlineResponse objOnlineResponse = new OnlineResponse();
                                objOnlineResponse.MsgCode = Constants.C_S_MSGCODE_LOGOFF_RESPONSE;
                                DispatcherHelper.CheckBeginInvokeOnUI(() => GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<OnlineResponse>(objOnlineResponse));
                            }
                        }));
                    }
                }
                // Logging happens whether or not the exception counted as a service failure.
                string strLogData = string.Empty;

                if (iWriteErrorLogMode != 0)
                {
                    // Commas in the stack trace become '#' and CRLF pairs become ':' so the trace
                    // fits in one CSV row. An exception that was never thrown has a null
                    // StackTrace, and the resulting error is swallowed, so nothing is logged.
                    strLogData = DateTime.Now.ToString() + "," + User.UserId + "," + User.GroupId + "," + User.OCToken + "," + strPageName + "," + strFunctionName + "," + ex.StackTrace.Replace(',','#').Replace("\r\n", ":");
                    WriteErrorLogsInBatch(strLogData);
                }

            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Writes the error log.
        /// </summary>
        /// <param name="strPageName">Name of the STR page.</param>
        /// <param name="strFunctionName">Name of the STR function.</param>
        /// <param name="strInfoData">The STR info data.</param>
        public static void WriteErrorLog(string strPageName, string strFunctionName, string strInfoData)
        {
            try
            {
                String strLogData = string.Empty;
                // Unlike the exception overload, this one logs the caller's text as is, so commas
                // in strInfoData add extra CSV columns.
                if (iWriteErrorLogMode != 0)
                {
                    strLogData = DateTime.Now.ToString() + "," + User.UserId + "," + User.GroupId + "," + User.OCToken + "," + strPageName + "," + strFunctionName + "," + strInfoData;
                    WriteErrorLogsInBatch(strLogData);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the error logs in batch.
        /// </summary>
        /// <param name="strLogData">The STR log data.</param>
        private static void WriteErrorLogsInBatch(string strLogData)
        {
            lock (objErrorLock)
            {
                lstErrorLogs.Add(strLogData);
                // The same exact-count rule as for info entries applies, with a default threshold
                // of 25.
                if (lstErrorLogs.Count == iErrorLogCounter)
                {
                    WriteErrorLogs();
                }
            }
        }

        /// <summary>
        /// Writes the error logs.
        /// </summary>
        private static void WriteErrorLogs()
        {
            // Must run under objErrorLock. Modes 2 and 3 send the joined batch to the server on
            // the UI thread, and modes 1 and 3 append to today's error file.
            if (iWriteErrorLogMode == 2 || iWriteErrorLogMode == 3)
            {
                strErrorLogs = String.Join(C_S_Alpha.ToString(), lstErrorLogs.Select(p => p.ToString()).ToArray());
                DispatcherHelper.CheckBeginInvokeOnUI(() => WriteExceptionOnServer(strErrorLogs));
            }

            if (iWriteErrorLogMode == 1 || iWriteErrorLogMode == 3)
            {
                try
                {
                    if (CommonMethods.IsEnoughSize())
                    {
                        IsolatedStorageFile _isf = IsolatedStorageFile.GetUserStoreForApplication();
                        var errorLogFileStream = new IsolatedStorageFileStream("ErrorLogDir/ErrorLog" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + ".csv", FileMode.Append, _isf);
                        StreamWriter writer = new StreamWriter(errorLogFileStream);
                        foreach (string strMsg in lstErrorLogs)
                        {
                            writer.WriteLine(strMsg);
                        }
                        writer.Close();
                        errorLogFileStream.Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // As with info entries, the list is emptied even if the file write was skipped or
            // failed.
            lstErrorLogs.Clear();
        }

        /// <summary>
        /// Writes the exception on server.
        /// </summary>
        /// <param name="strLogData">The STR log data.</param>
        public static void WriteExceptionOnServer(string strLogData)
        {
            // Each call uses a fresh client and does not wait for the asynchronous upload to
            // finish.
            WCFClient objClient = new WCFClient();
            objClient.WriteExceptionLogAsync(strLogData);
        }

        /// <summary>
        /// Gets or sets the i info log counter.
        /// </summary>
        /// <value>The i info log counter.</value>
        private static int iInfoLogCounter;
        /// <summary>
        /// Gets or sets the i error log counter.
        /// </summary>
        /// <value>The i error log counter.</value>
        private static int iErrorLogCounter;
        /// <summary>
        /// Gets or sets the i log timer interval.
        /// </summary>
        /// <value>The i log timer interval.</value>
        private static int iLogTimerInterval;
        /// <summary>
        /// The lst error logs
        /// </summary>
        private static List<string> lstErrorLogs;

        /// <summary>
        /// The obj error lock
        /// </summary>
        private static Object objErrorLock;
        /// <summary>
        /// Gets or sets the STR error logs.
        /// </summary>
        /// <value>The STR error logs.</value>
        private static string strErrorLogs;

        /// <summary>
        /// The lst logs
        /// </summary>
        private static List<string> lstInfoLogs;

        /// <summary>
        /// The obj lock
        /// </summary>
        private static Object objInfoLock;
        /// <summary>
        /// Gets or sets the STR logs.
        /// </summary>
        /// <value>The STR logs.</value>
        private static string strInfoLogs;
    }
}
