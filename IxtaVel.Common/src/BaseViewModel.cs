using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using IxtaVel.Common.LanteTorWCF;

namespace IxtaVel.Common
{
    
    /// <summary>
    /// Base Model class for all the Business controls
    /// </summary>
    public class BaseViewModel : ViewModelBase, INotifyDataErrorInfo
    {

        /// <summary>
        /// List of errors
        /// </summary>
        private Dictionary<string, List<string>> errorList = new Dictionary<string, List<string>>();

        /// <summary>
        /// Raised once per property name whenever that property's messages are added, merged or
        /// cleared, so bound controls re-query GetErrors for that name.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Does this view model have any errors?
        /// </summary>
        public bool HasErrors
        {
            get { return errorList.Values.Count > 0; }
        }

        /// <summary>
        /// Gets all the Field List with errors
        /// </summary>
        /// <param name="sExcludeGenericField"></param>
        /// <returns></returns>
        public List<string> GetErrorFieldList(string sExcludeGenericField)
        {
            // Keys are kept even when empty, so a name appears here as soon as AddError ran for
            // it, apart from the excluded name.
            return errorList.Keys.Where(x => x != sExcludeGenericField).ToList();
        }

        /// <summary>
        /// Gets the error list
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public IEnumerable GetErrors(string propertyName)
        {
            // Unknown names yield an empty list rather than null, so bindings can enumerate the
            // result without a null check.
            if (errorList.ContainsKey(propertyName))
                return errorList[propertyName];
            else
                return new List<string>();
        }

        /// <summary>
        /// Adds the error
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="error"></param>
        protected void AddError(string propertyName, string error)
        {
            // Each property holds at most one entry: a new message is joined to the existing one
            // with a line break. Two calls with "A" then "B" leave the single entry "A\r\nB".
            CheckErrorCollectionForProperty(propertyName); 
           string sErr = ""; 
            if (errorList[propertyName].Count > 0)
            { 
                sErr = errorList[propertyName][0] + "\r\n" + error; 
            } 
            else 
                sErr = error; 
            // Clearing before adding keeps the one-entry rule; the merged text already contains
            // the earlier message.
            errorList[propertyName].Clear(); 
            errorList[propertyName].Add(sErr); 
            RaiseErrorsChanged(propertyName);
        }

        /// <summary>
        /// Removea all the errors
        /// </summary>
        protected void RemoveAllErrors()
        {
            // Keys are copied first because the dictionary is emptied before the events fire, and
            // handlers calling GetErrors must already see no errors.
            List<string> oKeys = new List<string>(errorList.Keys);
            errorList.Clear();
            foreach (string sKey in oKeys)
            {
                RaiseErrorsChanged(sKey);
            }
        }

        /// <summary>
        /// CHecks null for the property and allocates memory for the property
        /// </summary>
        /// <param name="propertyName"></param>
        private void CheckErrorCollectionForProperty(string propertyName)
        {
            // Must run before indexing errorList[propertyName], which would otherwise throw for a
            // name seen for the first time.
            if (!errorList.ContainsKey(propertyName))
            {
                errorList[propertyName] = new List<string>();
            }
        }

        /// <summary>
        /// Removes the error
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="error"></param>
        private void RemoveError(string propertyName, string error)
        {
            // Indexes without a key check, so the property must already have an entry. A match
            // drops the whole merged entry, not only the given message.
            if (errorList[propertyName].Contains(error))
            {
                errorList.Remove(propertyName);
                RaiseErrorsChanged(propertyName);
            }
        }

        /// <summary>
        /// Raises error changed
        /// </summary>
        /// <param name="propertyName"></param>
        private void RaiseErrorsChanged(string propertyName)
        {
            if (ErrorsChanged != null)
            {
                 ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Invokes the raise propertychanged
        /// </summary>
        /// <param name="propertyName"></param>
        public void InvokeRaisePropertyChanged(string propertyName)
        {
            // Public wrapper so code outside the class hierarchy can raise change notification for
            // a named property.
            RaisePropertyChanged(propertyName);
        }


    }
}
