// Stand-in for the product modules IxtaVel.Common downloads as IxtaVel.xap, TradingXAP.xap and PG.xap
// (ProductXAPLoader, LoadXap) and calls by reflection: <ns>.<P>MenuManager.InvokeMenu(string, object[], Menu) from
// MenuManager.InvokeProductMenu and <ns>.<P>ServiceManager.InvokeOperation(string, object[]) from
// ServiceManager.InvokeOperation. The products are other programs; each manager here writes the id it got, and a menu
// manager does the product's part of a menu, plainly: its screen, a plain FTUserControl, goes in through UIManager.
using System;
using System.Collections.Generic;
using IxtaVel.Common;

namespace IxtaVel
{
    /// <summary>What the stand-in managers of one loaded copy were asked, in order ("TradingMenuManager.InvokeMenu 201").</summary>
    public static class ProductCalls
    {
        public static readonly List<string> Received = new List<string>();

        internal static void Write(string manager, string method, string id, object[] param)
        {
            string line = manager + "." + method + " " + id;
            lock (Received)
                Received.Add(line);
            Console.WriteLine("{0} ({1} parameters)", line, param == null ? 0 : param.Length);
        }

        /// <summary>Writes the id, then makes the menu's screen: UIManager.AddUIEntity gives its docked tab item or its
        /// modal window, whose content is a plain FTUserControl; true asks MenuManager to focus it.</summary>
        internal static bool Open(string manager, string id, object[] param, Menu menu)
        {
            Write(manager, "InvokeMenu", id, param);
            UIEntity entity = UIManager.AddUIEntity(menu);
            if (entity == null)
                return false;
            if (entity.UIControl.Content == null)
                entity.UIControl.Content = new FTUserControl();
            return true;
        }
    }

    public static class IxtaVelMenuManager
    {
        public static bool InvokeMenu(string sMenuId, object[] param, Menu objMenu) { return ProductCalls.Open("IxtaVelMenuManager", sMenuId, param, objMenu); }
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
        public static bool InvokeMenu(string sMenuId, object[] param, Menu objMenu) { return ProductCalls.Open("TradingMenuManager", sMenuId, param, objMenu); }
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
        public static bool InvokeMenu(string sMenuId, object[] param, Menu objMenu) { return ProductCalls.Open("PGMenuManager", sMenuId, param, objMenu); }
    }

    public static class PGServiceManager
    {
        public static void InvokeOperation(string sOperationId, object[] param) { ProductCalls.Write("PGServiceManager", "InvokeOperation", sOperationId, param); }
    }
}
