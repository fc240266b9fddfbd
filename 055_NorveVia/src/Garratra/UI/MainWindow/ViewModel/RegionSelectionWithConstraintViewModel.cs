/*
 * Offers only the locations that the provider reports as highly accessible, using the shared
 * region selection base, and has a promo hint of its own. The hint's visibility comes from a flag
 * in user settings. Closing the hint clears that flag before the base close runs, so the hint does
 * not come back once dismissed.
 */
using System.Collections.Generic;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Differs from the other region pickers only in its region source and in the settings flag
    /// behind its hint.
    /// </summary>
    public sealed class RegionSelectionWithConstraintViewModel : BaseRegionSelectionViewModel
    {
        /// <summary>
        /// Holds the source of the hint flag, the only state this class adds to the base.
        /// </summary>
        private readonly UserSettingsStorage _userSettingsStorage;

        public RegionSelectionWithConstraintViewModel(VpnClientSettingsManager settingsManager, SellingButtonsVisibilityService sellingButtonsVisibilityService,
                                                    LocationsInfoProvider locationsInfoProvider, RegionSelectionService regionSelectionService,
                                                    RegionPagesService regionPageService, ViewLauncher viewLauncher, LicenseStateService licenseStateService,
                                                    IVpnConnectionController controller, VpnConnectionEventsSubscription connectionEventsSubscription,
                                                    UserSettingsStorage userSettingsStorage, LicenseCommandFactory licenseCommandFactory,
                                                    VpnUsageStatisticsSink vpnUsageStatistics, UcpService ucpService, KsdeUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
                                                    FavoriteLocationsService favoriteLocationsService, UiLocationInfoFactory uiLocationInfoFactory,
                                                    VpnStatementProviderWrapper vpnStatementProviderWrapper)
            : base(settingsManager, sellingButtonsVisibilityService,
                   locationsInfoProvider, regionSelectionService, regionPageService, viewLauncher,
                   licenseStateService, controller,
                   connectionEventsSubscription,
                   licenseCommandFactory,
                   vpnUsageStatistics, ucpService, uiEventFactory, uiEventSender, favoriteLocationsService,
                   uiLocationInfoFactory, vpnStatementProviderWrapper)
        {
            _userSettingsStorage = userSettingsStorage.EnsureArgumentIsNotNull(nameof(userSettingsStorage));
        }

        /// <summary>
        /// Restricts the list to highly accessible locations; which locations qualify is decided by
        /// the provider.
        /// </summary>
        protected override IEnumerable<UiLocationInfo> GetRegions() => _locationsInfoProvider.HighlyAccessibleLocations;

        protected override bool IsHintVisibleInternal()
        {
            // This hint's flag is separate from the streaming variant's, so dismissing one hint
            // does not hide the other.
            return _userSettingsStorage.ShouldShowPromoHintRegionSelectionWithConstraint;
        }

        protected override void CloseHint()
        {
            // Cleared before calling the base, so the visibility check reads false from here on.
            _userSettingsStorage.ShouldShowPromoHintRegionSelectionWithConstraint = false;
            base.CloseHint();
        }
    }
}
