/*
 * Checks that product assemblies load through ProductXAPLoader for the product codes a user may
 * use, and that service operations and menu calls reach the assembly of the right product code.
 * The constructor points the client at the shared SvcServer before each test. Received then uses
 * reflection to read the static call list of a loaded product assembly, and the test uses it to
 * see which calls that product got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Product XAPs load, and menus and operations reach them.</summary>
    [Collection("Svc")]
    public class SvcProductTests
    {
        readonly SvcServer server;

        public SvcProductTests(SvcServer server)
        {
            this.server = server;
            server.Point();
        }

        /// <summary>What the stand-in product loaded for a product code was asked.</summary>
        static List<string> Received(string productCode)
        {
            // Reflection is needed because the product assembly is only known at run time.
            // Received is a static field, so GetValue takes null.
            Assembly product = ProductXAPLoader.GetAssembly(productCode);
            return (List<string>)product.GetType("IxtaVel.ProductCalls").GetField("Received").GetValue(null);
        }

        [Fact]
        public void ProductXapsLoadThenMenusAndOperationsReachTheirProducts()
        {
            // LoadProductXAP adds the common and PG products to the user's list; a later load (another login) completes too.
            for (int load = 0; load < 2; load++)
            {
                User.AllowedProductsList = new Dictionary<string, string> { { "1", "Trading" } };
                Svc.Run<bool, ProductXAPLoader.DownloadCompled>(done => () => done(true), h => ProductXAPLoader.evtCompleteHandler += h, h => ProductXAPLoader.evtCompleteHandler -= h, ProductXAPLoader.LoadProductXAP);
            }
            // Key order shows the reset entry 1 kept first and 0 and 6 appended after it. Two
            // loads leaving three keys shows the second load did not add them again.
            Assert.Equal(new[] { "1", "0", "6" }, User.AllowedProductsList.Keys);
            Assert.NotSame(ProductXAPLoader.GetAssembly("0"), ProductXAPLoader.GetAssembly("1"));

            ServiceManager.InvokeOperation("6", "4711", new object[] { "x" });
            Assert.Equal("PGServiceManager.InvokeOperation 4711", Received("6").Last());

            server.LoadMenus(true);
            string opened = Svc.MenuOpened(() => MenuManager.InvokeMenu("201", new object[0]));
            Assert.Equal("201", opened);
            Assert.Equal("TradingMenuManager.InvokeMenu 201", Received("1").Last());
            // The menu call must land only in product 1's assembly and not also in the common
            // product's.
            Assert.DoesNotContain("TradingMenuManager.InvokeMenu 201", Received("0"));
        }
    }
}
