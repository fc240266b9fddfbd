/*
 * Turns a UcpClient.OsType into display text. IOs becomes "iOS" and MacOSX becomes "MacOS". Every
 * other member, including Unknown, becomes its own enum name through string interpolation. A value
 * that is not an OsType, including null, throws instead of returning a placeholder.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using UcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Licensing.Converters;

public sealed class OsTypeToStringConverter : ValueConverterMarkupExtension<OsTypeToStringConverter>
{
    /// <inheritdoc />
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is UcpClient.OsType osType)
        {
            switch (osType)
            {
                case UcpClient.OsType.IOs:
                    return "iOS";
                case UcpClient.OsType.MacOSX:
                    return "MacOS";
                // Unknown and every other member fall back to the enum member's own name.
                case UcpClient.OsType.Unknown:
                default:
                    // Interpolation writes the member name, so Unknown gives "Unknown".
                    return $"{osType}";
            }
        }

        // For null, value?.GetType() is null and interpolates as empty, so the message ends after
        // the colon.
        throw new UnexpectedValueException($"Unsupported key type: {value?.GetType()}");
    }
}
