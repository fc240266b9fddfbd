/*
 * Asserts that the calling thread is a single-threaded apartment, which the shell folder wrappers
 * check before each COM call.
 */
using System.Threading;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native {
    public static class ThreadApartmentGuard
    {
        public static void EnsureCurrentThreadIsSta()
        {
            Guard.Assert(Thread.CurrentThread.GetApartmentState() == ApartmentState.STA);
        }
    }
}
