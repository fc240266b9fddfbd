using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace NorveVia.Kart.UI.Views.Converters
{
    /// <summary>
    /// Shows several lines as one: a string's line breaks, or the items of a list of strings,
    /// become single spaces. Empty lines are dropped, so no double spaces appear.
    /// </summary>
    public sealed class SpaceSeparatedLinesConverter : IValueConverter
    {
        private static readonly string[] LineBreaks = { "\r\n", "\n", "\r" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IEnumerable<string> lines = value switch
            {
                string text => text.Split(LineBreaks, StringSplitOptions.None),
                IEnumerable<string> items => items,
                _ => null
            };

            return lines == null
                ? value
                : string.Join(" ", lines.Where(line => !string.IsNullOrWhiteSpace(line)).Select(line => line.Trim()));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
