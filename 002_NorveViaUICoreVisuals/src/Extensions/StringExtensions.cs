using NorveVia.UI.Core.Visuals.Enums;

namespace NorveVia.UI.Core.Visuals.Extensions
{
    /// <summary>
    ///     The string extension.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        ///     Gets the dns validation result.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        ///     The <see cref="ValidationResult" />.
        /// </returns>
        public static ValidationResult GetDnsValidationResult(this string address)
        {
            // Null and empty give Empty instead of Incorrect, so an unfilled field is told apart
            // from a bad one.
            if (string.IsNullOrEmpty(address))
            {
                return ValidationResult.Empty;
            }

            return Core.StringExtensions.IsValidDnsUrl(address) ? ValidationResult.Valid : ValidationResult.Malformed;
        }

        /// <summary>
        ///     Trims the end.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="trimmed">The trimmed.</param>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        public static string TrimEnd(this string source, string trimmed)
        {
            // Only one occurrence of the ending is removed: "a.b.b".TrimEnd(".b") gives "a.b". An
            // empty ending returns the source unchanged.
            return source.EndsWith(trimmed)
                ? source.Substring(0, source.Length - trimmed.Length)
                : source;
        }
    }
}
