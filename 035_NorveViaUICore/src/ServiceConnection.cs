/*
 * Process-wide flag that an atomic compare-exchange moves from 0 to 1 once; nothing here resets
 * it.
 */
using System.Threading;

namespace NorveVia.UI.Core
{
    public static class ServiceConnection
    {
        private static int _connected;

        public static bool Connected => _connected == 1;

        internal static void SetConnected()
        {
            Interlocked.CompareExchange(ref _connected, 1, 0);
        }
    }
}
