/*
 * A binding converter that turns an IPAddress into its text form; any other value, including null,
 * is passed through unchanged.
 */
using System;
using System.Globalization;
using System.Net;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.NetworkMonitor.Converters
{
    public class IpAddressToStringConverter : ValueConverterMarkupExtension<IpAddressToStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IPAddress ip)
                return ip.ToString();

            return value;
        }
    }
}
