/*
 * Asserts through Guard.Assert that the calling thread is in a single-threaded apartment, which
 * each shell wrapper checks before touching shell COM objects.
 */
namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
    using System.Threading;

    using NorveVia.UI.Framework.Guards;

    public static class ThreadApartmentGuard
    {
        public static void EnsureCurrentThreadIsSta()
        {
            Guard.Assert(Thread.CurrentThread.GetApartmentState() == ApartmentState.STA);
        }
    }
}
