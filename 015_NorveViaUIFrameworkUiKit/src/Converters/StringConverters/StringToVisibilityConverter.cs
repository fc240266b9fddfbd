/*
 * Returns Collapsed when the IsNullOrWhiteSpace extension is true for the value and Visible
 * otherwise. Any non-string value reaches that check as null through the as cast.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.StringConverters
{
    public sealed class StringToVisibilityConverter : ValueConverterMarkupExtension<StringToVisibilityConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (value as string).IsNullOrWhiteSpace() ? Visibility.Collapsed : Visibility.Visible;
    }
}
