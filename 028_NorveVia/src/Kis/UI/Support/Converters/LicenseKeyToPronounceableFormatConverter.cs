/*
 * Makes a license key easier to read aloud by putting one space between every pair of characters.
 * Values that are not strings pass through unchanged.
 */
namespace NorveVia.Kis.UI.Support.Converters
{
    using System;
    using System.Linq;
    using System.Text;
    using BaseMarkupExtensions = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    /// <summary>
    /// License key converter to make it more pronounceable
    /// </summary>
    public sealed class LicenseKeyToPronounceableFormatConverter : BaseMarkupExtensions.ValueConverterMarkupExtension<LicenseKeyToPronounceableFormatConverter>
    {
        /// <inheritdoc/>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The separator is added only once the builder already holds text, so there is no
            // leading or trailing space. Example: "AB1" becomes "A B 1", and an empty string stays
            // empty.
            return value is string licenseKey
                ? licenseKey.Aggregate(
                    new StringBuilder(),
                    (result, symbol) => result.Append($"{(result.Length == 0 ? string.Empty : " ")}{symbol}")).ToString()
                : value;
        }
    }
}
