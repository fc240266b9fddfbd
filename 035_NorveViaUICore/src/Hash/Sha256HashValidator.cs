/*
 * Checks that a string has the shape of a SHA-256 digest written as hex: exactly 64 characters,
 * each a hex digit in either case.
 */
using System.Linq;

namespace NorveVia.UI.Core.Hash
{
    public static class Sha256HashValidator
    {
        /// <summary>
        /// 64 hex characters at four bits each make the 256 bits of a SHA-256 digest.
        /// </summary>
        private const int HashLength = 64;

        /// <summary>
        /// Null or empty input fails at the length check, so the symbol scan never sees it.
        /// </summary>
        public static bool IsValidHash(string hash) => IsValidHashLength(hash)
                                                       && IsValidHashSymbols(hash);

        private static bool IsValidHashSymbols(string hash) => !string.IsNullOrEmpty(hash) &&
                                                               IsValidSymbols(hash);

        private static bool IsValidHashLength(string hash) => !string.IsNullOrEmpty(hash) &&
                                                              hash.Length == HashLength;

        /// <summary>
        /// Only ASCII 0-9, a-f and A-F are accepted.
        /// </summary>
        private static bool IsValidSymbols(string hash) => hash.All(ch => ch >= '0' && ch <= '9' ||
                                                                          ch >= 'a' && ch <= 'f' ||
                                                                          ch >= 'A' && ch <= 'F');
    }
}
