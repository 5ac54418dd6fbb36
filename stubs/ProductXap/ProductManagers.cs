// Stand-in for the product modules IxtaVel.Common downloads as IxtaVel.xap, TradingXAP.xap and PG.xap
// (ProductXAPLoader, LoadXap) and calls by reflection: <ns>.<P>MenuManager.InvokeMenu(string, object[], Menu) from
// MenuManager.InvokeProductMenu and <ns>.<P>ServiceManager.InvokeOperation(string, object[]) from
// ServiceManager.InvokeOperation. The products are other programs; each manager here only writes the id it got.
using System;
using System.Collections.Generic;

namespace IxtaVel
{
    /// <summary>What the stand-in managers of one loaded copy were asked, in order ("TradingMenuManager.InvokeMenu 201").</summary>
    public static class ProductCalls
    {
        public static readonly List<string> Received = new List<string>();

        internal static bool Write(string manager, string method, string id, object[] param)
        {
            string line = manager + "." + method + " " + id;
            lock (Received)
                Received.Add(line);
            Console.WriteLine("{0} ({1} parameters)", line, param == null ? 0 : param.Length);
            // No window is made here, so nothing asks the caller to focus one.
            return false;
        }
    }

    public static class IxtaVelMenuManager
    {
        public static bool InvokeMenu(string sMenuId, object[] param, object objMenu) { return ProductCalls.Write("IxtaVelMenuManager", "InvokeMenu", sMenuId, param); }
    }

    public static class IxtaVelServiceManager
    {
        public static void InvokeOperation(string sOperationId, object[] param) { ProductCalls.Write("IxtaVelServiceManager", "InvokeOperation", sOperationId, param); }
    }
}

namespace IxtaVel.Trading
{
    public static class TradingMenuManager
    {
        public static bool InvokeMenu(string sMenuId, object[] param, object objMenu) { return ProductCalls.Write("TradingMenuManager", "InvokeMenu", sMenuId, param); }
    }

    public static class TradingServiceManager
    {
        public static void InvokeOperation(string sOperationId, object[] param) { ProductCalls.Write("TradingServiceManager", "InvokeOperation", sOperationId, param); }
    }
}

namespace IxtaVel.PG
{
    public static class PGMenuManager
    {
        public static bool InvokeMenu(string sMenuId, object[] param, object objMenu) { return ProductCalls.Write("PGMenuManager", "InvokeMenu", sMenuId, param); }
    }

    public static class PGServiceManager
    {
        public static void InvokeOperation(string sOperationId, object[] param) { ProductCalls.Write("PGServiceManager", "InvokeOperation", sOperationId, param); }
    }
}
