using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Core.SellScreen.Service
{
    /// <summary>
    /// Provides functionality for formatting acquisition offer prices
    /// </summary>
    public static class AcquisitionOfferPriceFormatter
    {
        /// <summary>
        /// Formats price according to display rules
        /// </summary>
        /// <param name="price">Price value</param>
        /// <param name="displayRules">Display rules for formatting</param>
        /// <returns>Formatted price string</returns>
        public static string FormatPrice(double price, DisplayRules displayRules)
        {
            if (string.IsNullOrEmpty(displayRules.Symbol))
            {
                // Without a store symbol, the price is formatted with the current culture's
                // currency format.
                return price.ToString("C");
            }

            // A precision of 0 means whole numbers only when the price is whole. For example, 5.0
            // shows 0 decimals and 5.49 shows 2. Otherwise the value is capped at 99 decimals.
            var precision = AdjustPrecision(price, displayRules.Precision);
            var numberFormatInfo = new NumberFormatInfo()
            {
                CurrencyPositivePattern = ParsePositivePattern(displayRules.Order),
                CurrencyDecimalDigits = precision,
                CurrencySymbol = displayRules.Symbol,
                CurrencyDecimalSeparator = displayRules.Decimal,
                CurrencyGroupSeparator = displayRules.Thousand,
            };

            // The price is truncated toward negative infinity rather than rounded, so the shown
            // price never exceeds the real one. For example, 19.999 at 2 digits shows 19.99.
            return Round((decimal)price, precision).ToString("C", numberFormatInfo).CreateLeftToRightString();
        }

        /// <summary>
        /// Parses price format pattern from order string
        /// </summary>
        /// <param name="order">Order format string (e.g., "%v %s")</param>
        /// <returns>Positive pattern number for currency formatting</returns>
        public static int ParsePositivePattern(string order)
        {
            int indexOfVal = order.IndexOf("%v", StringComparison.InvariantCulture);
            int indexOfSymbol = order.IndexOf("%s", StringComparison.InvariantCulture);
            int indexSymbol = order.IndexOf(" ", StringComparison.InvariantCulture);

            if (indexSymbol >= 0)
            {
                // The values 0 to 3 are NumberFormatInfo positive patterns. "%v %s" gives 3 ("n
                // $"), "%s %v" gives 2 ("$ n"), "%v%s" gives 1 ("n$"), and "%s%v" gives 0 ("$n").
                // Any space in the order string selects the spaced forms.
                return indexOfVal < indexOfSymbol ? 3 : 2;
            }

            return indexOfVal < indexOfSymbol ? 1 : 0;
        }

        private static decimal Round(decimal price, int precision)
        {
            var factor = (decimal)Math.Pow(10, precision);
            // With a large precision, Math.Pow returns a double beyond the decimal range, and this
            // conversion throws OverflowException.
            return Math.Floor(price * factor) / factor;
        }

        private static int AdjustPrecision(double price, uint precision)
        {
            if (precision == 0)
            {
                return Math.Truncate(price) == price ? 0 : 2;
            }

            return (int)(precision > 99 ? 99 : precision);
        }
    }
}
