/*
 * Formats a number with the N0 pattern, using group separators and no decimals. For example,
 * 1234.6 becomes "1,235" in an English culture.
 */
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Framework.UiKit.Converters.NumberConverters
{
    public sealed class NumberToLongConverter : BaseNumberToFormattedStringConverter
    {
        /// <inheritdoc cref="BaseNumberToFormattedStringConverter.Convert"/>
        public override object Convert(object value) => 
            string.Format(_currentCulture, "{0:N0}", value);

        /// <summary>
        /// Captured once when the converter is constructed, so the instance keeps this culture
        /// reference.
        /// </summary>
        private readonly System.Globalization.CultureInfo _currentCulture = LocalizationManager.FormatCulture.CultureInfo;
    }
}
