// Stands in for GalaSoft.MvvmLight.Threading.DispatcherHelper (absent from the served package's
// standard build). Nothing here calls Initialize, so the action runs on the calling thread, as the
// helper does when no UI dispatcher is known.
using System;

namespace GalaSoft.MvvmLight.Threading
{
    public static class DispatcherHelper
    {
        public static void CheckBeginInvokeOnUI(Action action)
        {
            if (action != null)
                action();
        }
    }
}
