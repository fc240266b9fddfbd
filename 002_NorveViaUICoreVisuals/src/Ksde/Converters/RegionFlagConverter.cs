/*
 * Maps a region string, plus an optional RegionCategory from a multi-binding, to a flag key. Free
 * and Unknown give "ww". Fastest, FastestPremium and OptimalForMultihop give "fastest". Specific
 * gives the region string itself. A missing or non-string first value yields UnsetValue.
 */
using System.Windows;

using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Ksde.Converters;

/// <summary>
/// Represents a converter that returns region name or flag for specific region.
/// </summary>
public sealed class RegionFlagConverter : MultiValueConverterMarkupExtension<RegionFlagConverter>
{
    /// <inheritdoc/>
    public override object Convert(object?[] values, Type? targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        Guard.ArgumentIsNotNull(values);

        if (values.Length == 0 || values[0] is not string region)
        {
            return DependencyProperty.UnsetValue;
        }

        // The category is read only when exactly two values arrive. Otherwise the value counts as
        // Specific, so ["de"] returns "de".
        var regionCategory = values.Length == 2 && values[1] is RegionCategory category
            ? category
            : RegionCategory.Specific;

        // A Specific region that is blank yields UnsetValue rather than an empty flag key.
        return regionCategory switch
        {
            RegionCategory.Free => "ww",
            RegionCategory.Unknown => "ww",
            RegionCategory.OptimalForMultihop => "fastest",
            RegionCategory.FastestPremium => "fastest",
            RegionCategory.Fastest => "fastest",
            RegionCategory.Specific => string.IsNullOrWhiteSpace(region) ? DependencyProperty.UnsetValue : region,
            _ => throw new UnexpectedValueException(regionCategory)
        };
    }
}
