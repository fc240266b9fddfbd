/*
 * Region list for downloads: the base region-selection logic is fed with the locations from
 * GetDownloadLocations, and its promo hint is driven by a download-specific flag in user settings.
 * Connecting, selection and restriction state all come from the base unchanged.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;

using NorveVia.Platform.NativeInterop.Eka.Ksde;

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
public sealed class RegionSelectionForDownloadViewModel : BaseRegionSelectionViewModel
{
    /// <summary>
    /// Source of the download-specific promo hint flag.
    /// </summary>
    private readonly UserSettingsStorage _userSettingsStorage;

    public RegionSelectionForDownloadViewModel(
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
    /// Regions come straight from the provider with no filtering here, unlike the favorites list.
    /// </summary>
    protected override IEnumerable<UiLocationInfo> GetRegions() => _locationsInfoProvider.GetDownloadLocations();

    protected override bool IsHintVisibleInternal()
    {
        // The hint shows while this flag is set; it is a different flag from the favorites and
        // gaming lists, so closing this hint leaves theirs unchanged.
        return _userSettingsStorage.ShouldShowPromoHintRegionSelectionForDownload;
    }

    protected override void CloseHint()
    {
        // The flag is cleared first, so IsHintVisibleInternal already reports false by the time
        // base.CloseHint runs.
        _userSettingsStorage.ShouldShowPromoHintRegionSelectionForDownload = false;
        base.CloseHint();
    }
}
