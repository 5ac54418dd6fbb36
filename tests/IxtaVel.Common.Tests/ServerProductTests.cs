using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>LoadXap's extension-part stage and its error path (the Svc test covers the loader).</summary>
    [Collection("Svc")]
    public class ServerProductTests
    {
        public ServerProductTests(SvcServer server)
        {
            server.Point();
        }

        static LoadXapCompletedEventArgs Load(string xap)
        {
            var load = new LoadXap();
            return Svc.Run<LoadXapCompletedEventArgs>(done => load.LoadXapCompleted += (s, e) => done(e), () => load.LoadXapAsync(new List<string> { xap }, "1"));
        }

        [Fact]
        public void ExtensionPartOfTheManifestIsFetchedAndLoadedBeforeCompletion()
        {
            LoadXapCompletedEventArgs e = Load("TradingXAP.xap");

            Assert.Null(e.Error);
            Assert.Equal("1", e.UserState);
            // Only the assembly named like the module is the product's; the extension's is named, not returned.
            Assert.NotNull(Assert.Single(e.Assemblies).GetType("IxtaVel.Trading.TradingMenuManager"));
            Assert.Equal(new[] { "ProductXap", "System.Windows.Interactivity.Stub" }, e.AssemblyNames.Select(n => new AssemblyName(n).Name));
        }

        [Fact]
        public void ModuleMissingOnTheServerCompletesWithTheError()
        {
            LoadXapCompletedEventArgs e = Load("Missing.xap");

            Assert.NotNull(e.Error);
            Assert.Empty(e.Assemblies);
        }
    }
}
