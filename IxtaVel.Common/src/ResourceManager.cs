/*
 * Loads a culture's translated strings from a WCF service and serves them as lookups.
 * LoadResourceDictionary records the culture and starts an asynchronous request. When the request
 * completes, the returned dictionary replaces the shared ResourceDictionary and
 * evtResourceDictionaryLoaded reports true, while an error or cancellation reports false.
 * GetCultureSpecificValues, used for menu headers and by the converter, falls back to the key
 * itself whenever no translation is available.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.Windows.Controls.Primitives;

namespace IxtaVel.Common
{
    public class ResourceManager
    {
        #region Public Variables
        public delegate void LoadResourceDictionaryHandler(bool result);
        /// <summary>
        /// Set as soon as a load is requested, before the service answers, so it names the
        /// requested culture even if that load then fails.
        /// </summary>
        public static string currentCoulture = string.Empty;

        #endregion

        #region Public Events
        public static event LoadResourceDictionaryHandler evtResourceDictionaryLoaded;

        #endregion

        #region Public Properties
        private static Dictionary<string, string> m_ResourceDictionary;
        public static Dictionary<string, string> ResourceDictionary
        {
            get
            {
                return m_ResourceDictionary;
            }
            set
            {
                m_ResourceDictionary = value;
            }
        }
        #endregion

        #region Public Methods

        public static void LoadResourceDictionary(string strCulture)
        {
            currentCoulture = strCulture;            
            // Each call creates a new client and subscribes the handler to it. Lookups keep using
            // the previous dictionary until the response arrives.
            WCFClient client = new WCFClient();
            client.LoadCultureMasterCompleted += new EventHandler<IxtaVel.Common.LanteTorWCF.LoadCultureMasterCompletedEventArgs>(client_LoadCultureMasterCompleted);
            client.LoadCultureMasterAsync(strCulture);
        }
        #endregion

        #region Private Methods
        private static void client_LoadCultureMasterCompleted(object sender, IxtaVel.Common.LanteTorWCF.LoadCultureMasterCompletedEventArgs e)
        {
            // On error or cancellation the existing dictionary is kept, so lookups continue with
            // the old culture or the raw keys.
            if (e.Error != null || e.Cancelled)
            {
                if (evtResourceDictionaryLoaded != null)
                    evtResourceDictionaryLoaded(false);
                return;
            }
            // A successful call that returns no dictionary changes nothing and raises no event, so
            // a listener waiting for the load is never called.
            if (e.Result != null && e.Result.ResponseDictionary != null)
            {
                ResourceDictionary = e.Result.ResponseDictionary;
                if (evtResourceDictionaryLoaded != null)
                    evtResourceDictionaryLoaded(true);
            }
        }

        #endregion

        #region Public Methods
        public static string GetCultureSpecificValues(string value)
        {
            try
            {
                // A missing key returns the key itself. A null key makes ContainsKey throw, and
                // the catch turns that into returning null.
                if (ResourceDictionary != null && ResourceDictionary.ContainsKey(value))
                {
                    return ResourceDictionary[value]; ;
                }
                else
                    return value;
            }
            catch (Exception)
            {
                return value;
            }
        }
        #endregion
    }
}
