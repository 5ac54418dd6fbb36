/*
 * Routes a named operation to the product-specific service manager. It picks a class name by
 * product code, takes the namespace from CommonMethods, and calls that class's static
 * InvokeOperation through ProductXAPLoader.
 */
using System;
using IxtaVel.DataContracts.Common;
using System.Windows.Controls;
using IxtaVel.DataContracts;

namespace IxtaVel.Common
{
    public class ServiceManager
    {
        public static void InvokeOperation(string ProductCode, string OperationId, object[] param)
        {
            try
            {
                // The target is null, so InvokeOperation is called statically. OperationId and the
                // whole param array are passed as its two arguments.
                ProductXAPLoader.InvokeMethod(ProductCode, CommonMethods.GetProductNameSpaceName(ProductCode), GetProductServiceMgrClassName(ProductCode), "InvokeOperation", null, new object[] { OperationId, param });
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ServiceManager.cs", "InvokeOperation", ex);
            }
        }
        /// <summary>
        /// Codes "0", "1" and "6" have named managers. Any other code, null included, falls back to
        /// "ServiceManager".
        /// </summary>
        public static string GetProductServiceMgrClassName(string ProductCode)
        {
            string strProductSvrMgrClassName = string.Empty;
            switch (ProductCode)
            {
                case "0":
                    strProductSvrMgrClassName = "IxtaVelServiceManager";
                    break;
                case "1":
                    strProductSvrMgrClassName = "TradingServiceManager";
                    break;
                case "6":
                    strProductSvrMgrClassName = "PGServiceManager";
                    break;
                default:
                    strProductSvrMgrClassName = "ServiceManager";
                    break;
            }

            return strProductSvrMgrClassName;
        }
    }

}
