using System.Windows;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Ksde.Converters;

/// <summary>
/// This converter used for displaying localization of VPN region name.
/// </summary>
public sealed class RegionNameConverter : MultiValueConverterMarkupExtension<RegionNameConverter>
{
    /// <summary>
    /// Works with resources specified in this scope.
    /// </summary>
    public string Scope { get; set; }

    /// <summary>
    /// Use this prefix in resource keys.
    /// </summary>
    public string Prefix { get; set; }

    /// <inheritdoc />
    public override object Convert(object?[] values, Type? targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        Guard.ArgumentIsNotNull(values);

        // A non-string first value gives UnsetValue. The category is taken from the second value
        // only when exactly two are passed; otherwise Specific is used.
        if (values.Length == 0 || values[0] is not string region)
        {
            return DependencyProperty.UnsetValue;
        }

        var regionCategory = values.Length == 2 && values[1] is RegionCategory category
            ? category
            : RegionCategory.Specific;

        // Category keys are appended to Prefix; for example, Prefix "country_" with Fastest looks
        // up "country_fastest" in Scope. Unknown reuses the free key and FastestPremium the
        // fastest key. Missing resources are traced, since suppressMissingResourceTrace is false
        // for every key.
        return regionCategory switch
        {
            RegionCategory.Free => LocalizedResourcesProvider.GetResourceString(Prefix + "free", Scope, suppressMissingResourceTrace: false),
            RegionCategory.Unknown => LocalizedResourcesProvider.GetResourceString(Prefix + "free", Scope, suppressMissingResourceTrace: false),
            RegionCategory.OptimalForMultihop => LocalizedResourcesProvider.GetResourceString(Prefix + "optimal_multihop", Scope, suppressMissingResourceTrace: false),
            RegionCategory.FastestPremium => LocalizedResourcesProvider.GetResourceString(Prefix + "fastest", Scope, suppressMissingResourceTrace: false),
            RegionCategory.Fastest => LocalizedResourcesProvider.GetResourceString(Prefix + "fastest", Scope, suppressMissingResourceTrace: false),
            RegionCategory.Specific => string.IsNullOrWhiteSpace(region) ? DependencyProperty.UnsetValue : new EnumToPrefixedStringConverter { Scope = Scope, Prefix = Prefix }.Convert(region, targetType, parameter, culture),
            _ => throw new UnexpectedValueException(regionCategory)
        };
    }

    /// <summary>
    /// This converter used for displaying localization of VPN region name.
    /// </summary>
    /// <param name="values">Values for converting.</param>
    /// <returns>Localized VPN region name.</returns>
    public string Convert(object?[] values) =>
        Convert(values, null, null, null) as string ?? string.Empty;
}
