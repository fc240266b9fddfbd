/*
 * Formats an offer price as a currency string from native display rules. Without a symbol it uses
 * the current culture's "C" format. Otherwise it builds a NumberFormatInfo from the rules' order,
 * precision, symbol and separators. It then cuts the value down to that precision and wraps the
 * text as a left-to-right string.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Core.OfferPrices.Services
{
    public static class OfferPricesFormatter
    {
        public static string FormatPrice(double price,
            DisplayRules displayRules)
        {
            if (string.IsNullOrEmpty(displayRules.Symbol))
            {
                return price.ToString("C");
            }

            int precision = AdjustPrecision(price,
                displayRules.Precision);

            var numberFormatInfo = new NumberFormatInfo
            {
                CurrencyPositivePattern = ParsePositivePattern(displayRules.Order),
                CurrencyDecimalDigits = precision,
                CurrencySymbol = displayRules.Symbol,   
                CurrencyDecimalSeparator = displayRules.Decimal,
                CurrencyGroupSeparator = displayRules.Thousand
            };
            // Round floors rather than rounds, so 9.999 at precision 2 shows as 9.99. The decimal
            // cast lets the later ToString keep the exact digits.
            return Round((decimal)price, precision).ToString("C", numberFormatInfo).CreateLeftToRightString();
        }

        /// <summary>
        /// Maps an order template to a currency positive pattern. "%v %s" has a space and the value
        /// first, giving 3. "%s%v" gives 0. A missing token yields -1 from IndexOf, which counts as
        /// coming first.
        /// </summary>
        public static int ParsePositivePattern(string order)
        {
            int valuePos = order.IndexOf("%v",
                StringComparison.InvariantCulture);
            int symbolPos = order.IndexOf("%s",
                StringComparison.InvariantCulture);
            int hasWhitespace = order.IndexOf(" ",
                StringComparison.InvariantCulture);

            // 2 $ n
            // 0 $n
            // 3 n $
            // 1 n$

            return hasWhitespace >= 0 ? valuePos < symbolPos ? 3 : 2 : valuePos < symbolPos ? 1 : 0;
        }

        private static decimal Round(decimal price, int precision)
        {
            decimal pow = (decimal)Math.Pow(10,
                precision);
            return Math.Floor(price * pow) / pow;
        }

        private static int AdjustPrecision(double price, uint precision)
        {
            if (precision == 0)
            {
                // A precision of 0 in the rules means the precision is derived from the price: 5.0
                // shows 0 digits, 5.5 shows 2.
                return Math.Truncate(price) == price ? 0 : 2;
            }
            // The cap of 99 matches the largest value CurrencyDecimalDigits accepts; anything
            // larger would throw when assigned.
            return (int)(precision > 99 ? 99 : precision);
        }
    }
}
