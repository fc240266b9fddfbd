/*
 * Shows the user's favorite locations as a region list built on the base region-selection logic,
 * with extra rules for double-VPN and gaming entries. GetRegions feeds the favorites to the base,
 * and CreateRegionViewModel wraps each one in a FavoriteRegionViewModel wired back to this class's
 * connect, reconnect, favorite-toggle and restriction callbacks. Connecting to a location with
 * proxy info while the protocol is neither PerAppTunnel nor VpnPreferred first goes through a
 * confirmation that switches the protocol to VpnPreferred. The same protocol check, applied only
 * while connected, marks gaming and double-VPN entries as restricted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.UiKit.Interactivity;

using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;

using NorveVia.Ksde.UI.Feedback;
using NorveVia.Ksde.UI.Feedback.ViewModel;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Ucp.Service;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

[UsedImplicitly(ImplicitUseTargetFlags.Itself)]
public sealed class RegionSelectionFavoritesViewModel : BaseRegionSelectionViewModel
{
    /// <summary>
    /// Holds the favorites-specific promo hint flag read by IsHintVisibleInternal and cleared by
    /// CloseHint.
    /// </summary>
    private readonly UserSettingsStorage _userSettingsStorage;
    /// <summary>
    /// The same instance passed to the base, kept here so this class can read the current
    /// VpnProtocol and apply a protocol change before connecting.
    /// </summary>
    private readonly VpnClientSettingsManager _settingsManager;

    /// <summary>
    /// ConnectToRegion raises this to ask before switching protocol, and the deferred connection is
    /// started only from its onConfirmed callback.
    /// </summary>
    public ConfirmationRequest VpnProtocolSettingsChangeOnDoubleVpnConnectConfirmation { get; } = new();
    
    public RegionSelectionFavoritesViewModel(
        VpnClientSettingsManager settingsManager,
        SellingButtonsVisibilityService sellingButtonsVisibilityService,
        LocationsInfoProvider locationsInfoProvider,
        RegionSelectionService regionSelectionService,
        RegionPagesService regionPageService,
        ViewLauncher viewLauncher,
        LicenseStateService licenseStateService,
        IVpnConnectionController controller,
        VpnConnectionEventsSubscription connectionEventsSubscription,
        UserSettingsStorage userSettingsStorage,
        LicenseCommandFactory licenseCommandFactory,
        VpnUsageStatisticsSink vpnUsageStatistics,
        UcpService ucpService,
        KsdeUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        FavoriteLocationsService favoriteLocationsService,
        UiLocationInfoFactory uiLocationInfoFactory,
        VpnFeedbackService feedbackService,
        VpnStatementProviderWrapper vpnStatementProviderWrapper)
        : base(
            settingsManager: settingsManager,
            sellingButtonsVisibilityService: sellingButtonsVisibilityService,
            locationsInfoProvider: locationsInfoProvider,
            regionSelectionService: regionSelectionService,
            regionPageService: regionPageService,
            viewLauncher: viewLauncher,
            licenseStateService: licenseStateService,
            controller: controller,
            connectionEventsSubscription: connectionEventsSubscription,
            licenseCommandFactory: licenseCommandFactory,
            vpnUsageStatistics: vpnUsageStatistics,
            ucpService: ucpService,
            uiEventFactory: uiEventFactory,
            uiEventSender: uiEventSender,
            favoriteLocationsService: favoriteLocationsService,
            uiLocationInfoFactory: uiLocationInfoFactory,
            vpnStatementProviderWrapper: vpnStatementProviderWrapper)
    {
        // feedbackService is only handed to the feedback panel below, so it is checked here but
        // not stored.
        Guard.ArgumentIsNotNull(feedbackService);
        
        _userSettingsStorage = Guard.EnsureArgumentIsNotNull(userSettingsStorage);
        _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);

        // The panel is tagged with the FavoriteRegions trigger, so feedback raised from this list
        // carries that trigger.
        FavoriteRegionsFeedbackPanelViewModel = new VpnFeedbackPanelViewModel(VpnFeedbackTrigger.FavoriteRegions ,feedbackService);
    }

    /// <summary>
    /// Enumerates Regions on every read, so the count is never cached.
    /// </summary>
    public override int RegionsCount => Regions.Count();
    public VpnFeedbackPanelViewModel FavoriteRegionsFeedbackPanelViewModel { get; init; }

    protected override IEnumerable<UiLocationInfo> GetRegions()
    {
        // With IsPango set every favorite passes; otherwise a favorite whose purpose Id equals
        // Gaming or DoubleVpn is dropped, so a favorite gaming server is listed only under
        // IsPango.
        return _favoriteLocationsService.FavoriteLocations.Where(location =>
            IsPango || location.Purpose.Id.NotIn(ConnectionPurpose.Gaming.Id, ConnectionPurpose.DoubleVpn.Id));

    }

    protected override void SetSelectedRegion(UiLocationInfo selectedRegion)
    {
        // A region matches only when both its category and its location equal the selection, so
        // the category is derived from the selection's default flag and the current limited state.
        var selectedRegionCategory =
            RegionCategoryProvider.GetConnectionRegionCategory(selectedRegion.IsDefaultRegion,
                IsLimited);
        var region = Regions.FirstOrDefault(r =>
            r.RegionCategory == selectedRegionCategory && r.UiRegion.Equals(selectedRegion));
        
        // With no match, e.g. a selected location that the filter above removed, only an error is
        // logged and no region's selection changes.
        if (region is not null)
        {
            region.IsSelected = true;
        }
        else
        {
            Tracer.TraceError($"Skip setting IsSelected: there is no region with regionCategory={selectedRegionCategory} and info:{selectedRegion}");
        }
    }
    
    protected override void ConnectToRegion(UiLocationInfo region)
    {
        // Locations carrying proxy info need PerAppTunnel or VpnPreferred; with any other protocol
        // the connect waits for the confirmation.
        if (region.ProxyLocationInfo.HasValue &&
            _settingsManager.Settings.VpnProtocol.NotIn(VpnProtocol.PerAppTunnel, VpnProtocol.VpnPreferred))
        {
            // The protocol is applied before base.ConnectToRegion so the connection starts with
            // VpnPreferred; the early return keeps the unconfirmed path from connecting.
            VpnProtocolSettingsChangeOnDoubleVpnConnectConfirmation.Raise(onConfirmed: () =>
            {
                var newSettings = _settingsManager.Settings;
                newSettings.VpnProtocol = VpnProtocol.VpnPreferred;
                _settingsManager.Apply(newSettings);
                
                base.ConnectToRegion(region);
            });
            return;
        }
        
        base.ConnectToRegion(region);
    }

    protected override bool IsHintVisibleInternal()
    {
        return _userSettingsStorage.ShouldShowPromoHintRegionSelectionWithConstraint;
    }

    protected override void CloseHint()
    {
        _userSettingsStorage.ShouldShowPromoHintRegionSelectionWithConstraint = false;
        base.CloseHint();
    }

    /// <summary>
    /// Base restrictions take priority; this override only adds protocol-based ones to locations
    /// the base left unrestricted.
    /// </summary>
    protected override LocationRestrictionState GetLocationRestrictionState(UiLocationInfo location)
    {
        var settings = _settingsManager.Settings;

        var result = base.GetLocationRestrictionState(location);
        if (result != LocationRestrictionState.NotRestricted)
        {
            return result;
        }

        // Protocol restrictions apply only while connected; when disconnected every location keeps
        // the base result.
        if (IsConnected
            && settings.VpnProtocol.NotIn(VpnProtocol.PerAppTunnel, VpnProtocol.VpnPreferred))
        {
            if (location.Purpose.Id == ConnectionPurpose.Gaming.Id)
            {
                return LocationRestrictionState.GamingVpnRestrictedDueToUnacceptableProtocol;
            }
            
            // A double-VPN entry is restricted only if it also has proxy info; a DoubleVpn purpose
            // without it stays NotRestricted.
            if (location.ProxyLocationInfo.HasValue && location.Purpose.Id == ConnectionPurpose.DoubleVpn.Id)
            {
                return LocationRestrictionState.DoubleVpnRestrictedDueToUnacceptableProtocol;
            }
        }

        // Reached only when the base result is NotRestricted and neither protocol rule matched.
        return result;
    }

    protected override void RefreshRegionsRestrictionState()
    {
        // Each displayed region re-reads its own restriction state before the base refresh runs.
        foreach (var region in RegionsToDisplay)
        {
            region.RefreshRestrictionState();
        }
        
        base.RefreshRegionsRestrictionState();
    }

    protected override bool IsFilteredByUnavailable(RegionViewModel region)
    {
        // for now, we are showing all regions in region selection even if they are unavailable
        return false;
    }

    protected override RegionViewModel CreateRegionViewModel(UiLocationInfo locationInfo, string vpnProvider)
    {
        // An item is enabled when premium mode is on or the location is not paid-only; limited
        // mode with OnlyPaidMode gives false. Restriction state is passed as a callback, so items
        // query GetLocationRestrictionState when they refresh instead of holding a fixed value.
        var premiumModeIsEnabled = !IsLimited;
        return new FavoriteRegionViewModel(locationInfo, premiumModeIsEnabled || !locationInfo.LocationInfo.OnlyPaidMode, IsLimited,
            IsConnectedToRegion(locationInfo.LocationInfo, locationInfo.ProxyLocationInfo), vpnProvider, _uiEventFactory, _uiEventSender,
            this, _regionPageService,
            ShowRegionsPromo,
            ConnectToRegion,
            ReconnectWithRegion,
            _favoriteLocationsService.RevertLocationFavoriteAttribute,
            GetLocationRestrictionState);
    }
}
