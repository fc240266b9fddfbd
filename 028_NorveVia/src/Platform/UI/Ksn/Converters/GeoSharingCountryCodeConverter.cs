/*
 * One-way WPF converter that turns a country code into its localized name from the FileAdvisor
 * resources; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Platform.UI.Ksn.Converters
{
    public class GeoSharingCountryCodeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert((string)value);
        }

        public string Convert(string value)
        {
            return LocalizedResourcesProvider.GetResourceString(GetCountryKey(value),
                "FileAdvisor", false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Expects a non-empty code. Codes starting with '0' or "XX" map to CountryOthers, and all
        /// others map to Country_ plus the upper-cased code, so "de" gives Country_DE.
        /// </summary>
        private static string GetCountryKey(string countryCode)
        {
            return countryCode[0] == '0' || countryCode.StartsWith("XX")
                ? "CountryOthers"
                : "Country_" + countryCode.ToUpperInvariant();
        }
    }
}
