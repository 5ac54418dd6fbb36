/*
 * Keeps an XML file named InfoLog.xml in the application's isolated storage and builds the choice
 * lists that go with it. On construction it fills a day-offset list ("1", "2", "3") and two lists
 * of the last four calendar dates, and selects the first entry of each. UpdateXDoc loads the
 * stored file and sets each Menu element to ON or OFF from AllowedModules. It also sets each Date
 * element to now plus Day days, then writes the file back through ReplaceInfoLogInIsolatedStorage.
 * ValidateFile loads the stored file and, once any stored Date has passed, overwrites it with the
 * document passed in and returns that document. Both methods open the file with FileMode.Open, so
 * it must be saved first, and every menu name that is present must be added through FillDictionary
 * before UpdateXDoc runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows;
using System.Linq;


namespace IxtaVel.Common
{
    /// <summary>
    /// Log Manager for Prelogin Screen .
    /// </summary>
    public class InfoLogManager
    {
        #region Variables
        private string strDay = string.Empty;
        private string strFrmDate = string.Empty;
        private string strToDate = string.Empty;
        /// <summary>
        /// Option lists shown for selection; each list setter also picks its first entry as the
        /// current selection.
        /// </summary>
        private List<string> lstDays;
        private List<string> lstFromDate;
        private List<string> lstToDate;
        /// <summary>
        /// Set true by CheckFileExists or a successful save; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool bfileExists = false;
        static bool bSuccess = true;
        /// <summary>
        /// Maps a menu name to whether that module is enabled; filled by FillDictionary and read by
        /// SetMenuValue.
        /// </summary>
        Dictionary<string, bool> dcAllowedModules = new Dictionary<string, bool>();
        #endregion

        #region Properties
        #region DayList
        /// <summary>
        /// Gets or sets the day list.
        /// </summary>
        /// <value>The day list.</value>
        public List<string> DayList
        {
            get { return lstDays; }
            set
            {
                lstDays = value;
                // Selects the first entry, so an empty list throws ArgumentOutOfRangeException and
                // a null list throws NullReferenceException.
                Day = DayList[0];
            }
        }
        #endregion
        #region Day
        /// <summary>
        /// Gets or sets the day.
        /// </summary>
        /// <value>The day.</value>
        public string Day
        {
            get { return strDay; }
            set { strDay = value; }
        }
        #endregion
        #region FromDateList
        /// <summary>
        /// Gets or sets from date list.
        /// </summary>
        /// <value>From date list.</value>
        public List<string> FromDateList
        {
            get { return lstFromDate; }
            set
            {
                lstFromDate = value;
                // Defaults FromDate to index 0, which FillFromDates makes today's date.
                FromDate = FromDateList[0];
            }
        }
        #endregion
        #region FromDate
        /// <summary>
        /// Gets or sets from date.
        /// </summary>
        /// <value>From date.</value>
        public string FromDate
        {
            get { return strFrmDate; }
            set { strFrmDate = value; }
        }
        #endregion
        #region ToDateList
        /// <summary>
        /// Gets or sets to date list.
        /// </summary>
        /// <value>To date list.</value>
        public List<string> ToDateList
        {
            get { return lstToDate; }
            set
            {
                lstToDate = value;
                ToDate = ToDateList[0];
            }
        }
        #endregion
        #region ToDate
        /// <summary>
        /// Gets or sets to date.
        /// </summary>
        /// <value>To date.</value>
        public string ToDate
        {
            get { return strToDate; }
            set { strToDate = value; }
        }
        #endregion
        #region AllowedModules
        /// <summary>
        /// Gets or sets allowed modules.
        /// </summary>
        /// <value>Allowed modules.</value>
        public Dictionary<string, bool> AllowedModules
        {
            get { return this.dcAllowedModules; }
            set { this.dcAllowedModules = value; }
        }
        #endregion
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="InfoLogManager"/> class.
        /// </summary>
        public InfoLogManager()
        {
            // Each fill assigns through the list property, so Day, FromDate and ToDate hold the
            // first entries once construction ends.
            FillDays();
            FillFromDates();
            FillToDates();
        }
        #region Private Fill Days
        /// <summary>
        /// Fills the days.
        /// </summary>
        private void FillDays()
        {
            try
            {
                string strDayChoices = "1$2$3";
                // Splitting on '$' gives ["1","2","3"], so Day starts as "1".
                lstDays = strDayChoices.Split('$').ToList();
                DayList = lstDays;
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace, so a failure here aborts
                // construction.
                throw;
            }
        }
        #endregion
        #region Private Fill From Date
        /// <summary>
        /// Fills from dates.
        /// </summary>
        private void FillFromDates()
        {
            try
            {
                List<string> lstFrmDate = new List<string>();
                // i runs from 0 to 3, giving today and the three days before it, newest first.
                for (int i = 0; i < 4; i++)
                {
                    // Formats as a two-digit day, abbreviated month name in the current culture,
                    // and a four-digit year, separated by hyphens.
                    lstFrmDate.Add(DateTime.Now.Subtract(TimeSpan.FromDays(i)).ToString("dd-MMM-yyyy"));
                }
                FromDateList = lstFrmDate;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Private Fill To Date
        /// <summary>
        /// Fills to dates.
        /// </summary>
        private void FillToDates()
        {
            try
            {
                List<string> lstToDate = new List<string>();
                // Builds the same four dates as FillFromDates, so ToDate also defaults to today.
                for (int i = 0; i < 4; i++)
                {
                    lstToDate.Add(DateTime.Now.Subtract(TimeSpan.FromDays(i)).ToString("dd-MMM-yyyy"));
                }
                ToDateList = lstToDate;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Checks the file exists.
        /// </summary>
        public void CheckFileExists()
        {
            // Only file names at the root of the store are checked, and the name must match
            // exactly, case included.
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            string[] filenames = store.GetFileNames();
            foreach (string filename in filenames)
            {
                if (filename == "InfoLog.xml")
                {
                    this.bfileExists = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Call this method to save the new data in the Isolated Storage.
        /// </summary>
        /// <param name="xDocData">The x doc data.</param>
        public void SaveFileInIsoStorage(XDocument xDocData)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // FileMode.Create truncates an existing file, so a save always replaces the whole
                // contents.
                using (IsolatedStorageFileStream iSoFileStream = new IsolatedStorageFileStream("InfoLog.xml", FileMode.Create, store))
                {
                    xDocData.Save(iSoFileStream);
                    // Set only after Save returns, so an exception during Save leaves the flag as
                    // it was.
                    this.bfileExists = true;
                }
            }
        }
        /// <summary>
        /// Replaces the info log in isolated storage.
        /// </summary>
        /// <param name="xDocData">The x doc data.</param>
        public void ReplaceInfoLogInIsolatedStorage(XDocument xDocData)
        {
            // Deletion depends on the flag; if the flag is false, the FileMode.Create in
            // SaveFileInIsoStorage still overwrites any existing file.
            if (this.bfileExists)
            {
                IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
                store.DeleteFile("InfoLog.xml");
            }
            this.SaveFileInIsoStorage(xDocData);
        }
        /// <summary>
        /// Sets the menu value.
        /// </summary>
        /// <param name="strMenu">The string menu.</param>
        /// <param name="xChildMenu">The x child menu.</param>
        public void SetMenuValue(string strMenu, XElement xChildMenu)
        {
            // Compares the element's first attribute with the menu name and writes to its last
            // attribute. An element with no attributes throws NullReferenceException, and a
            // matching name absent from AllowedModules throws KeyNotFoundException.
            if (xChildMenu.FirstAttribute.Value == strMenu)
            {
                if (!AllowedModules[strMenu])
                    xChildMenu.LastAttribute.Value = "OFF";
                else
                    xChildMenu.LastAttribute.Value = "ON";
            }
        }

        /// <summary>
        /// Call this method to Update the Isolated Storage With Updated values.
        /// </summary>
        public void UpdateXDoc()
        {
            XDocument xDocData;
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // FileMode.Open throws when InfoLog.xml does not exist yet.
                using (IsolatedStorageFileStream iSoFileStream = new IsolatedStorageFileStream("InfoLog.xml", FileMode.Open, store))
                {
                    xDocData = XDocument.Load(iSoFileStream);

                    var QueryMenu = from query in xDocData.Descendants("Menu")
                                    select query;

                    var QueryDate = from query in xDocData.Descendants("Date")
                                    select query;

                    // Every Menu element is tested against all eleven names; only the name equal
                    // to its first attribute changes it.
                    foreach (XElement xMenuValue in QueryMenu)
                    {
                        SetMenuValue("Login", xMenuValue);
                        SetMenuValue("MarketWatch", xMenuValue);
                        SetMenuValue("BestFive", xMenuValue);
                        SetMenuValue("MostActiveSecurities", xMenuValue);
                        SetMenuValue("TopGainersLosers", xMenuValue);
                        SetMenuValue("OrderEntry", xMenuValue);
                        SetMenuValue("IndexDetails", xMenuValue);
                        SetMenuValue("IndexInfo", xMenuValue);
                        SetMenuValue("SymbolLookUp", xMenuValue);
                        SetMenuValue("PositionConversion", xMenuValue);
                        SetMenuValue("MarketStatus", xMenuValue);
                    }
                    foreach (XElement xDateTime in QueryDate)
                    {
                        DateTime time = DateTime.Now;
                        // Day is parsed as a whole number of days; for example, Day "3" at 10:00
                        // on the 10th gives 10:00 on the 13th. A non-numeric Day throws
                        // FormatException.
                        time = time.AddDays(Convert.ToInt32(this.Day));
                        // Written with the current culture's default DateTime format, which
                        // ValidateFile later parses back with Convert.ToDateTime.
                        xDateTime.FirstAttribute.Value = time.ToString();
                    }
                }
            }
            // Runs after both using blocks have closed the stream, so the stored file can be
            // deleted and recreated.
            this.ReplaceInfoLogInIsolatedStorage(xDocData);
        }
        /// <summary>
        /// Fills the dictionary.
        /// </summary>
        /// <param name="strName">Name of the string.</param>
        /// <param name="bFlag">if set to <c>true</c> [b flag].</param>
        public void FillDictionary(string strName, bool bFlag)
        {
            // The first value added for a name is kept; later calls with the same name leave it
            // unchanged.
            if (!AllowedModules.ContainsKey(strName))
                AllowedModules.Add(strName, bFlag);    
        }
        /// <summary>
        /// Call this method to Validate the XML.
        /// </summary>
        /// <param name="xDocFrmServer">The x doc FRM server.</param>
        /// <returns></returns>
        public XDocument ValidateFile(XDocument xDocFrmServer)
        {
            XDocument xDocLocal;
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                using (IsolatedStorageFileStream iSoFileStream = new IsolatedStorageFileStream("InfoLog.xml", FileMode.Open, store))
                {
                    // The document is fully loaded before the stream closes, so the file can be
                    // deleted inside the loop below.
                    xDocLocal = XDocument.Load(iSoFileStream);
                    iSoFileStream.Dispose();
                }
            }
            DateTime? DateTimeLocal;

            var QueryDate = from query in xDocLocal.Descendants("Date")
                            select query;
            foreach (XElement xDateTime in QueryDate)
            {
                // Date elements whose first attribute is empty are skipped and never trigger a
                // replacement.
                if (xDateTime.FirstAttribute.Value.Length > 0)
                {
                    DateTimeLocal = Convert.ToDateTime(xDateTime.FirstAttribute.Value);
                    // A stored time earlier than now counts as expired; for example, a date set
                    // for yesterday replaces the file, while one set for tomorrow keeps it.
                    if (DateTime.Compare((DateTime)DateTimeLocal, DateTime.Now) < 0)
                    {
                        IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
                        store.DeleteFile("InfoLog.xml");
                        this.SaveFileInIsoStorage(xDocFrmServer);
                        // The loop keeps going over the Date elements of the document loaded at
                        // the start; each later expired date deletes and saves the file again.
                        xDocLocal = xDocFrmServer;
                    }
                }
            }
            // Returns the document passed in if any stored date had expired, otherwise the locally
            // stored document.
            return xDocLocal;
        }
        #endregion
    }
}
