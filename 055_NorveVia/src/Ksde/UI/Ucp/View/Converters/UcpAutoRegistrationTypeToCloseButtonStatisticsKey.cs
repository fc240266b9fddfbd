/*
 * Turns an auto-registration type into a close-button statistics key by appending it to
 * DefaultKey.
 */
namespace NorveVia.Ksde.UI.Ucp.View.Converters;

using System;
using System.Globalization;
using Service.AutoRegistration;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

public sealed class UcpAutoRegistrationTypeToCloseButtonStatisticsKey : 
    ValueConverterMarkupExtension<UcpAutoRegistrationTypeToCloseButtonStatisticsKey>
{
    public string? DefaultKey { get; set; }

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null value yields DefaultKey alone; otherwise DefaultKey "Close" and a type named X
        // give "Close_X".
        return value is null ? DefaultKey : $"{DefaultKey}_{(AutoRegistrationType)value}";
    }
}
