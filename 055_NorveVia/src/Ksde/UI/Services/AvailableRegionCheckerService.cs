/*
 * Resolves a saved location into the UiLocationInfo the UI shows. It derives a ConnectionPurpose
 * from the settings, then searches the list that belongs to that purpose by location name. When
 * nothing matches, the factory creates an entry marked Unsuported. Double VPN locations are
 * assembled from separate exit and proxy lookups, and their availability is combined into one
 * state.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Ksde.UI.Services.Core;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Behavior;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.EkaEx.Expressions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services;

public sealed class AvailableRegionCheckerService
{
    private readonly LocationsHolder _locationsHolder;
    private readonly UiLocationInfoFactory _uiLocationInfoFactory;
    private readonly LocationsInfoProvider _locationsInfoProvider;
    private readonly MultihopLocationsInfoProvider _multihopLocationsInfoProvider;

    public AvailableRegionCheckerService(
        LocationsHolder locationsHolder,
        UiLocationInfoFactory uiLocationInfoFactory,
        LocationsInfoProvider locationsInfoProvider,
        MultihopLocationsInfoProvider multihopLocationsInfoProvider)
    {
        _locationsHolder = locationsHolder.EnsureArgumentIsNotNull();
        _uiLocationInfoFactory = uiLocationInfoFactory.EnsureArgumentIsNotNull();
        _locationsInfoProvider = locationsInfoProvider.EnsureArgumentIsNotNull();
        _multihopLocationsInfoProvider = multihopLocationsInfoProvider.EnsureArgumentIsNotNull();
    }

    public UiLocationInfo GetOrCreateUiLocationInfo(SettingsLocation settingsLocation)
    {
        var purpose = new ConnectionPurpose(settingsLocation);
        // Both conditions must hold. A profile purpose with no key in OptimalLocations falls
        // through the later checks, which cannot match a streaming Id, and ends in
        // CreateDoubleLocationInfo. That method returns Unsuported because the Id is not the
        // double VPN one.
        if (ConnectionPurpose.ProfileBased.Contains(item => item.Id == purpose.Id) && _locationsInfoProvider.OptimalLocations.ContainsKey(purpose.Id))
        {
            return this.GetExistingOrCreateUnsuportedRegion(_locationsInfoProvider.OptimalLocations[purpose.Id], settingsLocation);
        }
        if (ConnectionPurpose.HighlyAccessible.Id == purpose.Id)
        {
            return this.GetExistingOrCreateUnsuportedRegion(_locationsInfoProvider.HighlyAccessibleLocations, settingsLocation);
        }
        if (ConnectionPurpose.Generic.Id == purpose.Id)
        {
            // Generic also covers a stored "doubleVpn" that has no proxy, because the purpose
            // constructor strips that key down to the empty Generic Id.
            return this.GetExistingOrCreateUnsuportedRegion(_locationsInfoProvider.AllRegions, settingsLocation);
        }

        // Everything not handled above ends here, including double VPN and unmatched purposes.
        return this.CreateDoubleLocationInfo(settingsLocation);
    }

    private UiLocationInfo CreateDoubleLocationInfo(SettingsLocation settingsLocation)
    {
        var purpose = new ConnectionPurpose(settingsLocation);
        // Anything that is not double VPN, or has no proxy location to pair with, gets a plain
        // Unsuported entry.
        if (ConnectionPurpose.DoubleVpn.Id != purpose.Id || !settingsLocation.ProxyLocation.HasValue)
        {
            return _uiLocationInfoFactory.Create(settingsLocation, RegionUnavailableState.Unsuported);
        }

        string doubleLocation = _locationsHolder.GetLocationUiPresentation(settingsLocation.OutLocation, purpose);

        // The exit and proxy locations are looked up in separate multi-hop lists. Each one falls
        // back independently to an Unsuported entry, so a single missing half still produces a
        // combined result.
        if (!this.TryGetRegion(_multihopLocationsInfoProvider.OutLocations, settingsLocation.OutLocation, out var outLocation))
        {
            outLocation = _uiLocationInfoFactory.Create(settingsLocation, RegionUnavailableState.Unsuported);
        }

        if (!this.TryGetRegion(_multihopLocationsInfoProvider.ProxyLocations, settingsLocation.ProxyLocation.Value, out var proxyLocation))
        {
            proxyLocation = _uiLocationInfoFactory.Create(settingsLocation, RegionUnavailableState.Unsuported);
        }

        // The combined entry takes its location info from the exit side, stores the proxy side as
        // an option, and is always allowed as a favorite.
        return new UiLocationInfo(outLocation.LocationInfo, doubleLocation, purpose)
        {
            Settings = settingsLocation,
            ProxyLocationInfo = Option.Some(proxyLocation.LocationInfo),
            CanBeFavorite = true,
            UnavailableState = this.CalculateResutStateForDoubleRegion(proxyLocation, outLocation),
        };
    }

    /// <summary>
    /// Unsuported outranks TemporaryUnavailable on either side, and only when neither side is in
    /// one of those two states is the result Available. For example, exit Available with proxy
    /// TemporaryUnavailable gives TemporaryUnavailable.
    /// </summary>
    private RegionUnavailableState CalculateResutStateForDoubleRegion(
        UiLocationInfo inLocation,
        UiLocationInfo outLocation)
    {
        if (outLocation.UnavailableState == RegionUnavailableState.Unsuported ||
            inLocation.UnavailableState == RegionUnavailableState.Unsuported)
        {
            return RegionUnavailableState.Unsuported;
        }

        if (outLocation.UnavailableState == RegionUnavailableState.TemporaryUnavailable ||
            inLocation.UnavailableState == RegionUnavailableState.TemporaryUnavailable)
        {
            return RegionUnavailableState.TemporaryUnavailable;
        }

        return RegionUnavailableState.Available;
    }

    private UiLocationInfo GetExistingOrCreateUnsuportedRegion(IEnumerable<UiLocationInfo> source, SettingsLocation location)
    {
        if (this.TryGetRegion(source, location.OutLocation, out UiLocationInfo? region))
        {
            return region;
        }

        // The factory builds the fallback from the settings themselves, so the caller always
        // receives an entry, even for a location not present in the list.
        return _uiLocationInfoFactory.Create(location, RegionUnavailableState.Unsuported);
    }

    private bool TryGetRegion(IEnumerable<UiLocationInfo> source, string location, out UiLocationInfo result)
    {
        // Matches on exact string equality of the location name. The first match wins if there are
        // duplicates, and the result is null when there is no match.
        result = source.FirstOrDefault(item => item.LocationInfo.Location == location)!;
        return result != null!;
    }
}
