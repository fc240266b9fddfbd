/*
 * Region list for gaming: the base region-selection logic is fed with GetGamingLocations and uses
 * a gaming-specific promo hint flag from user settings. It adds IsRestricted, which combines the
 * connection state with the configured protocol so gaming entries can show a restriction tooltip.
 * Connecting and selection come from the base unchanged.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;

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
public sealed class RegionSelectionForGamingViewModel : BaseRegionSelectionViewModel
{
    /// <summary>
    /// Source of the gaming-specific promo hint flag.
    /// </summary>
    private readonly UserSettingsStorage _userSettingsStorage;

    public RegionSelectionForGamingViewModel(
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
        // Only the hint flag needs this storage; every other dependency is forwarded to the base.
        _userSettingsStorage = Guard.EnsureArgumentIsNotNull(userSettingsStorage);
    }

    /// <summary>
    /// Gets a value indicating whether the region selection item should have a restriction state set (for Gaming region tooltip purposes).
    /// It returns true while connected with a VPN protocol other than <see cref="VpnProtocol.PerAppTunnel"/> or <see cref="VpnProtocol.VpnPreferred"/>.
    /// </summary>
    public bool IsRestricted => IsConnected && VpnProtocolSettings.NotIn(VpnProtocol.PerAppTunnel, VpnProtocol.VpnPreferred);

    /// <summary>
    /// Unlike the favorites list, gaming locations are not filtered here by purpose or IsPango; the
    /// provider decides what appears.
    /// </summary>
    protected override IEnumerable<UiLocationInfo> GetRegions() => _locationsInfoProvider.GetGamingLocations();

    protected override bool IsHintVisibleInternal()
    {
        // The hint shows while this flag is set; it is separate from the favorites and download
        // flags, so each list's hint is dismissed independently.
        return _userSettingsStorage.ShouldShowPromoHintRegionSelectionForGaming;
    }

    protected override void CloseHint()
    {
        // The flag is cleared first, so IsHintVisibleInternal already reports false by the time
        // base.CloseHint runs.
        _userSettingsStorage.ShouldShowPromoHintRegionSelectionForGaming = false;
        base.CloseHint();
    }
}
