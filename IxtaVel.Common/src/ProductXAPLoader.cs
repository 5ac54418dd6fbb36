/*
 * Downloads product XAP packages and keeps one assembly per product code, so product controls and
 * static methods can be reached by reflection. LoadProductXAP counts the packages it starts and
 * runs one LoadXap per package. Each completion stores the package's first assembly.
 * evtCompleteHandler fires once the stored count reaches the started count. LoadControl and
 * InvokeMethod look the assembly up by code, log any exception and return null instead of
 * throwing.
 */
using System;
using IxtaVel.Common;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Reflection;
using System.Windows.Resources;

namespace IxtaVel.Common
{
    public class ProductXAPLoader
    {
        public delegate void DownloadCompled();
        public static event DownloadCompled evtCompleteHandler;

        private static Dictionary<string, Assembly> dcProductAssembly = null;
        private static Dictionary<string, string> dcXAPList = null;
        private static int NoOfXAPsToBeDownloaded = 0;

        /// <summary>
        /// Maps product codes to package names. Codes without an entry here are never downloaded.
        /// </summary>
        private static void CreateProductXAPsList()
        {
            dcXAPList = new Dictionary<string, string>();
            dcXAPList.Add("0", "IxtaVel.xap");
            dcXAPList.Add("1", "TradingXAP.xap");
            dcXAPList.Add("6", "PG.xap");
        }

        public static void LoadProductXAP()
        {
            CreateProductXAPsList();
            dcProductAssembly = new Dictionary<string, Assembly>();
            NoOfXAPsToBeDownloaded = 0;

            // Codes "0" and "6" are added to the dictionary taken from User, so those packages are
            // requested whatever products the user has.
            Dictionary<string, string> allowedProducts = User.AllowedProductsList;
            allowedProducts.Add("0", "Common");
            allowedProducts.Add("6", "PG");

            // Example: allowed codes "1" and "3" plus the added "0" and "6" give three downloads,
            // because "3" has no package entry.
            foreach (string strProductCode in allowedProducts.Keys)
            {
                if (dcXAPList.ContainsKey(strProductCode))
                {
                    NoOfXAPsToBeDownloaded++;

                    // Dynamic download (IxtaVel common will always be downloaded)
                    LoadXAP(dcXAPList[strProductCode], strProductCode);
                }
            }
        }

        /// <summary>
        /// Returns null when the code has no stored assembly, for example before its download
        /// finishes.
        /// </summary>
        public static Assembly GetAssembly(string strProudctCode)
        {
            Assembly objAssembly = null;
            dcProductAssembly.TryGetValue(strProudctCode, out objAssembly);
            return objAssembly;
        }

        private static void LoadXAP(string strXAPName, string strProductCode)
        {
            LoadXap objLoadXap = new LoadXap();

            objLoadXap.LoadXapCompleted += new EventHandler<LoadXapCompletedEventArgs>(loadxap_LoadXapCompleted);
            objLoadXap.LoadXapAsync(new List<string>() { strXAPName }, strProductCode);
        }

        /// <summary>
        /// The product code travels as UserState. A repeated completion for a code already stored
        /// is ignored, so it neither replaces the assembly nor raises the count.
        /// </summary>
        private static void loadxap_LoadXapCompleted(object sender, LoadXapCompletedEventArgs e)
        {           
            if(!dcProductAssembly.ContainsKey(Convert.ToString(e.UserState)))
                dcProductAssembly.Add(Convert.ToString(e.UserState), e.Assemblies[0]);

            if (NoOfXAPsToBeDownloaded == dcProductAssembly.Count)
            {
                if (evtCompleteHandler != null)
                    evtCompleteHandler();
            }
           
        }

        /// <summary>
        /// The type name is built as "baseName.formName". A missing assembly or failed creation is
        /// logged and yields null. A type that is not a UserControl also yields null.
        /// </summary>
        public static UserControl LoadControl(string ProductCode, string baseName, string formName)
        {
            UserControl objUserControl = null;
            try
            {
                Assembly objAssembly = GetAssembly(ProductCode);
                objUserControl = objAssembly.CreateInstance(string.Format("{0}.{1}", baseName, formName)) as UserControl;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProductXAPLoader.cs", "LoadControl", ex);
            }
            return objUserControl;
        }

        /// <summary>
        /// With a null target InvokeMember calls a static method. Any failure is logged and null is
        /// returned.
        /// </summary>
        public static object InvokeMethod(string ProductCode, string baseName, string formName, string MethodName, object target, object[] objparams)
        {
            object result = null;
            try
            {
                Assembly objAssembly = GetAssembly(ProductCode);
                Type tClassName = objAssembly.GetType(string.Format("{0}.{1}", baseName, formName));
                result = tClassName.InvokeMember(MethodName, BindingFlags.InvokeMethod, null, target, objparams);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProductXAPLoader.cs", "CallStaticMethod", ex);
            }
            return result;
        }
    }
}
