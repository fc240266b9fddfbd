/*
 * Sorts region view models by their localized region-and-locale text for display. After sorting,
 * the entry with an empty Region is moved to the front and any "XX" regions are moved to the end.
 * Input that is not a sequence of UcpRegionViewModel, and an empty sequence, both give
 * DependencyProperty.UnsetValue. Otherwise a new ObservableCollection is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using NorveVia.UI.Core.Visuals.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.Ksde.UI.Ucp.ViewModel;

namespace NorveVia.Ksde.UI.Ucp.View.Converters;

public sealed class UcpRegionSortConverter: ResourceConverterExtension
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreVisualsTraceComponents.Converters);
    protected override object? Convert(object key)
    {
        if(key is not IEnumerable<UcpRegionViewModel> regionsIn)
        { 
            return DependencyProperty.UnsetValue;
        }

        // For example, "", "DE" and "XX" first sort by their formatted names; then "" goes to
        // index 0 and "XX" goes last.
        var regions = new ObservableCollection<UcpRegionViewModel>(regionsIn.OrderBy(GetUcpRegionLocalizedName));

        if (regions.Count == 0)
        {
            Tracer.TraceWarning("UcpRegionSortConverter: no regions available");
            return DependencyProperty.UnsetValue;
        }

        //moving empty region to the beginning of the list
        var emptyRegion = regions.FirstOrDefault(region => region.Region == string.Empty);
        // Only the first entry with an empty Region is moved, so any further empty entries keep
        // their sorted places.
        if (emptyRegion is not null)
        {
            regions.Remove(emptyRegion);
            regions.Insert(0, emptyRegion);
        }

        // Move "XX" region to end of list
        var xxRegions = regions.Where(region => string.Equals(region.Region, "XX", StringComparison.OrdinalIgnoreCase)).ToList();
        // The matches are copied with ToList first, because removing items while enumerating the
        // live query would change the collection mid-iteration. Removing and re-adding each one in
        // turn keeps their relative order.
        foreach (var xxRegion in xxRegions)
        {
            regions.Remove(xxRegion);
            regions.Add(xxRegion);
        }

        return regions;
    }

    /// <summary>
    /// The sort key is the "UcpRegionAndLocalePattern" resource from "Ucp", filled with RegionName
    /// and LocaleName.
    /// </summary>
    private static string GetUcpRegionLocalizedName(UcpRegionViewModel ucpRegionViewModel)
    {
        return LocalizedResourcesProvider.GetResourceStringWithParam(
                "UcpRegionAndLocalePattern",
                "Ucp",
                ("RegionName", ucpRegionViewModel.RegionName),
                ("LocaleName", ucpRegionViewModel.LocaleName));
    }
}
