/*
 * Builds one display sentence for a connection purpose by joining the localized name and the
 * localized region from the two purpose converters. For purposes treated as streaming, a localized
 * prompt goes in front.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

using System.Windows;

namespace NorveVia.Ksde.UI.Converters;

public sealed class ConnectionPurposeFullDisplayNameConverter : ValueConverterMarkupExtension<ConnectionPurposeFullDisplayNameConverter>
{
    public override object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value is not ConnectionPurpose purpose)
        {
            return DependencyProperty.UnsetValue;
        }

        if (purpose.Id == ConnectionPurpose.Generic.Id)
        {
            return string.Empty;
        }

        StringBuilder sb = new();

        // Membership is tested by Id. Anything outside NotCinema, including every streaming
        // purpose, gets the localized prompt followed by ". ".
        if (!ConnectionPurpose.NotCinema.Any(x => x.Id == purpose.Id))
        {
            sb.Append(LocalizedResourcesProvider.GetResourceString("ChooseRegionForStreaming", "MainWindow", false)).Append(value: ". ");
        }

        // New converter instances are created per call, so the Scope and Prefix they set on
        // themselves never leak between uses.
        sb.Append(new ConnectionPurposeNameConverter().Convert(purpose, targetType, parameter, culture)).
            Append(value: " ").
            Append(new ConnectionPurposeRegionConverter().Convert(purpose, targetType, parameter, culture));

        // Trim removes the trailing space when the region is empty. Gaming therefore gives
        // "<name>." rather than "<name> .", while NetflixUs gives "<prompt>. <name> <country>.".
        return sb.ToString().Trim() + ".";
    }

    /// <summary>
    /// Convenience overload for code-behind that uses the current UI culture and returns an empty
    /// string whenever the result is not a string.
    /// </summary>
    public string Convert(ConnectionPurpose purpose) => Convert(purpose, targetType: null, parameter: null, culture: CultureInfo.CurrentUICulture) as string ?? string.Empty;
}
