/*
 * A WPF value converter for IP address text. Convert passes the value through as its string form.
 * ConvertBack rewrites a string that parses as an IP address into the address's canonical form and
 * returns anything else unchanged.
 */
using System;
using System.Globalization;
using System.Net;
using System.Windows.Data;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Platform.UI.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public sealed class IPAddressConverter : ValueConverterMarkupExtension<IPAddressConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
#pragma warning disable CA1062
            // A null value stays null.
            return value?.ToString();
#pragma warning restore CA1062
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case string s:
                    {
                        var stringAddress = s;
                        // Example: "2001:0db8:0000:0000:0000:0000:0000:0001" comes back as
                        // "2001:db8::1".
                        if (stringAddress.IsNotNullOrWhiteSpace() &&
                            IPAddress.TryParse(stringAddress, out var address))
                        {
                            return address.ToString();
                        }

                        break;
                    }
            }

            // Non-strings, blank text and text that does not parse reach this return unchanged.
            return value;
        }
    }
}
