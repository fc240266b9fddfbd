/*
 * Extends strings with a check that accepts a non-empty IPv4 address or host name, except the
 * listed loopback names.
 */
using System.Linq;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.Extensions
{
    public static class StringExtensions
    {
        private static readonly string[] _exceptions = { "127.0.0.1", "localhost", ".localhost", "localhost.localdomain" };
        public static bool IsValidViisAddress(this string address)
        {
            // The list entries are lowercase, so the address is lowercased before the lookup, and
            // "LOCALHOST" is rejected as well.
            return !string.IsNullOrEmpty(address) &&
                   (address.IsValidIPV4() || address.IsValidHostName()) &&
                   !_exceptions.Contains(address.ToLowerInvariant());
        }
    }
}
