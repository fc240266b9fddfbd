/*
 * Formats a collection of GeoInfo entries as one display string, showing each entry as a localized
 * country name followed by its percentage in parentheses.
 */
using System;
using NorveVia.Kis.UI.Services.Ksn;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.NumberConverters;

namespace NorveVia.Platform.UI.Ksn.Converters
{
    public class GeoSharingListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be an ObservableCollection of GeoInfo; an empty collection
            // yields an empty string.
            var input = (ObservableCollection<GeoInfo>)value;
            // Entries are joined with the localized ListDelimiter, so two entries give "Name1
            // (p1)", then the delimiter, then "Name2 (p2)".
            var result = string.Join(LocalizedResourcesProvider.GetResourceString("ListDelimiter",
                    "FileAdvisor", false),
                input.Select(item => new GeoSharingCountryCodeConverter().Convert(item.CountryCode) + " (" +
                                     new NumberToPercentStringConverter().Convert(item.Percent) + ")"));
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
