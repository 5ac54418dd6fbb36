using System;
using System.Threading;
using System.Windows.Threading;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>Issue 6, job 3: a culture the back end has no texts for leaves the loaded texts in place.</summary>
    [Collection("Svc")]
    public class ServerCultureTests
    {
        public ServerCultureTests(SvcServer server)
        {
            server.Point();
        }

        [Fact]
        public void UnknownCultureKeepsTheLoadedTextsAndRaisesNothing()
        {
            Assert.True(Svc.Run<bool>(done => ResourceManager.evtResourceDictionaryLoaded += r => done(r), () => ResourceManager.LoadResourceDictionary("hi-IN")));
            Assert.Equal("मार्केट वॉच", ResourceManager.GetCultureSpecificValues("Market Watch"));

            int raised = 0;
            ResourceManager.LoadResourceDictionaryHandler count = r => raised++;
            ResourceManager.evtResourceDictionaryLoaded += count;
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            try
            {
                // Nothing signals the reply for a culture without texts: the loop runs long enough for it.
                ResourceManager.LoadResourceDictionary("xx-XX");
                Dispatcher.Main.Run(TimeSpan.FromSeconds(1.5));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
                ResourceManager.evtResourceDictionaryLoaded -= count;
            }
            Assert.Equal(0, raised);
            Assert.Equal("xx-XX", ResourceManager.currentCoulture);
            Assert.Equal("मार्केट वॉच", ResourceManager.GetCultureSpecificValues("Market Watch"));
        }
    }
}
