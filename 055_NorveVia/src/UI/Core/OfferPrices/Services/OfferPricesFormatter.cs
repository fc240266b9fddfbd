namespace NorveVia.UI.Core.OfferPrices.Services
{
    using System;
    using System.Globalization;
    using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
    using NorveVia.UI.Framework.UiKit.Extensions;

    /// <summary> Класс для форматирования цен </summary>
    public static class OfferPricesFormatter
    {
        /// <summary> Форматировать цену в виде строки отображения </summary>
        /// <param name="price">The price.</param>
        /// <param name="displayRules">Правила отображения.</param>
        /// <returns>строка с отображаемой ценой</returns>
        public static string FormatPrice(double price, DisplayRules displayRules)
        {
            // With no symbol, the price is formatted with the current culture's currency rules and
            // the display rules are ignored.
            if (string.IsNullOrEmpty(displayRules.Symbol))
            {
                return price.ToString("C");
            }

            var fractionalDigits = AdjustPrecision(price, displayRules.Precision);
            var formatInfo = new NumberFormatInfo
            {
                CurrencyPositivePattern = ParsePositivePattern(displayRules.Order),
                CurrencyDecimalDigits   = fractionalDigits,
                CurrencySymbol          = displayRules.Symbol,
                CurrencyDecimalSeparator = displayRules.Decimal,
                CurrencyGroupSeparator   = displayRules.Thousand,
            };

            // The price is truncated rather than rounded, so 9.999 at 2 digits shows as 9.99.
            var formattedPrice = Round((decimal)price, fractionalDigits).ToString("C", formatInfo);

            return formattedPrice.CreateLeftToRightString();
        }

        /// <summary>Парсинг формата.</summary>
        /// <param name="order">строка формата</param>
        /// <returns>результат парсинга интового представления</returns>
        public static int ParsePositivePattern(string order)
        {
            // Missing markers give -1, so an order string without "%v" always counts as
            // price-first.
            var indexOfPrice = order.IndexOf("%v", StringComparison.InvariantCulture);
            var indexOfSymbol = order.IndexOf("%s", StringComparison.InvariantCulture);
            var indexOfBlank = order.IndexOf(" ", StringComparison.InvariantCulture);

            // Patterns match NumberFormatInfo.CurrencyPositivePattern: 0 "$n", 1 "n$", 2 "$ n", 3
            // "n $". Any space in the string selects a spaced pattern.
            if (indexOfBlank >= 0)
            {
                return indexOfPrice < indexOfSymbol ? 3 : 2;
            }

            return indexOfPrice < indexOfSymbol ? 1 : 0;
        }

        /// <summary> Округление цены по полученному количеству знаков после запятой </summary>
        /// <param name="price">the price</param>
        /// <param name="precision">precision for the rounded result</param>
        /// <returns>округленная цена</returns>
        private static decimal Round(decimal price, int precision)
        {
            var parsedValue = (decimal) Math.Pow(10, precision);
            // Example: price 12.345, precision 2 gives floor(1234.5) / 100 = 12.34.
            return Math.Floor(price * parsedValue) / parsedValue;
        }

        /// <summary> Вычисление количества цифр цены после запятой </summary>
        /// <param name="price">The price.</param>
        /// <param name="precision">The precision.</param>
        /// <returns>количество знаков после запятой в цене</returns>
        private static int AdjustPrecision(double price, uint precision)
        {
            // Zero precision means automatic: whole prices get 0 digits, fractional ones get 2, so
            // 5.0 shows "5" and 5.5 shows "5.50".
            if (precision == 0)
            {
                return Math.Truncate(price) == price ? 0 : 2;
            }

            // Capped at 99, the largest value CurrencyDecimalDigits accepts.
            return precision > 99 ? 99 : (int) precision;
        }
    }
}
