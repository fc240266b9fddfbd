/*
 * Formats a number as a percentage, with the P pattern multiplying it by 100. For example, 0.256
 * with Precision 1 gives 25.6 and a culture-dependent percent sign.
 */
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Framework.UiKit.Converters.NumberConverters
{
    public sealed class NumberToPercentStringConverter : BaseNumberToFormattedStringConverter
    {
        /// <summary>
        /// Number of decimals inserted into the format string, so Precision 2 builds "{0:P2}".
        /// </summary>
        public ushort Precision { get; set; } = 0;

        /// <inheritdoc cref="BaseNumberToFormattedStringConverter.Convert"/>
        public override object Convert(object value) => 
            string.Format(_currentCulture, $"{{0:P{Precision}}}", value);

        private readonly System.Globalization.CultureInfo _currentCulture = LocalizationManager.FormatCulture.CultureInfo;
    }
}
