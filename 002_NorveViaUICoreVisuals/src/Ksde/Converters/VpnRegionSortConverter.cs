/*
 * Orders region view models by their localized display name, using RegionNameConverter with this
 * converter's Scope and Prefix. It then pulls up to three special categories to the front. Each
 * move inserts at index 0, so the one moved last ends first. The final order is Free or Fastest,
 * then FastestPremium, then OptimalForMultihop, then the rest alphabetically. Input that is not a
 * region sequence, or that is empty, yields UnsetValue.
 */
using System.Collections.ObjectModel;
using System.Windows;

using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Core.Visuals.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Ksde.Converters;

/// <summary>
/// VPN region sorting converter.
/// </summary>
public class VpnRegionSortConverter : ValueConverterMarkupExtension<VpnRegionSortConverter>
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreVisualsTraceComponents.Converters);

    /// <summary>
    /// Initializes a new instance of the <see cref="VpnRegionSortConverter"/> class.
    /// </summary>
    public VpnRegionSortConverter()
    {
        // This is the default key prefix when XAML does not set Prefix. The same prefix is also
        // handed to RegionNameConverter for the sort keys.
        Prefix = "country_";
    }

    /// <summary>
    /// Prefix for ResourceKeys.
    /// </summary>
    public string Prefix { get; set; }

    /// <summary>
    /// Works with resources specified in this scope.
    /// </summary>
    public string Scope { get; set; }

    /// <inheritdoc />
    public override object Convert(object? value, Type? targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        if (value is not IEnumerable<IVpnRegionViewModel> regions)
        {
            return DependencyProperty.UnsetValue;
        }

        var converter = new RegionNameConverter { Scope = Scope, Prefix = Prefix };

        // Each region's sort key is its localized name. Names that resolve to no string become
        // empty strings.
        var result = new ObservableCollection<IVpnRegionViewModel>(regions.OrderBy(region => converter.Convert([region.Region, region.RegionCategory])));

        if (result.Count == 0)
        {
            Trace.TraceWarning("VpnRegionSortConverter: no regions available");
            return DependencyProperty.UnsetValue;
        }

        // SingleOrDefault throws if more than one region has this category, so the list may hold
        // at most one.
        var optimalRegion =
            result.SingleOrDefault(region => region.RegionCategory == RegionCategory.OptimalForMultihop);

        if (optimalRegion != null)
        {
            result.Remove(optimalRegion);
            result.Insert(0, optimalRegion);
        }

        var optimalPremiumRegion =
            result.SingleOrDefault(region => region.RegionCategory == RegionCategory.FastestPremium);

        if (optimalPremiumRegion != null)
        {
            result.Remove(optimalPremiumRegion);
            result.Insert(0, optimalPremiumRegion);
        }

        // This step runs last, so its match lands at index 0. For example, [A, Opt, Prem, Free]
        // becomes [Opt, A, Prem, Free], then [Prem, Opt, A, Free], then [Free, Prem, Opt, A].
        var optimalForMultihopRegion =
            result.SingleOrDefault(region => region.RegionCategory == RegionCategory.Free
                                              || region.RegionCategory == RegionCategory.Fastest);

        if (optimalForMultihopRegion != null)
        {
            result.Remove(optimalForMultihopRegion);
            result.Insert(0, optimalForMultihopRegion);
        }

        return result;
    }
}
