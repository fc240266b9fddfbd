/*
 * Exposes the user's selected region as a UiLocationInfo backed by the dashboard location settings
 * manager, and raises SelectedRegionChanged when that region may have changed. Each read of
 * SelectedRegion queries the manager again, fills a missing content service, resolves the
 * UiLocationInfo through the available-region checker and sets its favorite flag. A failed read
 * falls back to a default location. Writes go to the manager, and statistics and the event follow
 * only a successful write. The event also fires with a freshly read region when locations load or
 * change and when license info or license initialization changes.
 */
using System;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Visuals.Ksde.Controls;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class RegionSelectionService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Regions);

        private readonly LicenseStateService _licenseStateService;
        private readonly IDashboardLocationSettingsManager _dashboardLocationManager;
        private readonly VpnUsageStatisticsSink _vpnUsageStatisticsSink;
        private readonly UiLocationInfoFactory _uiLocationInfoFactory;
        private readonly AvailableRegionCheckerService _availableRegionCheckerService;
        protected readonly FavoriteLocationsService _favoriteLocationsService;

        /// <summary>
        /// The no-op default handler lets the event be invoked without a null check, even when
        /// nobody has subscribed.
        /// </summary>
        public event Action<UiLocationInfo> SelectedRegionChanged = s => { };

        public RegionSelectionService(LocationsHolder locationsHolder, IDashboardLocationSettingsManager dashboardLocationManager,
            LicenseStateService licenseStateService, VpnUsageStatisticsSink vpnUsageStatisticsSink, UiLocationInfoFactory uiLocationInfoFactory,
            AvailableRegionCheckerService availableRegionCheckerService, FavoriteLocationsService favoriteLocationsService)
        {
            Guard.ArgumentIsNotNull(locationsHolder, nameof(locationsHolder));
            Guard.ArgumentIsNotNull(dashboardLocationManager, nameof(dashboardLocationManager));
            Guard.ArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            Guard.ArgumentIsNotNull(vpnUsageStatisticsSink, nameof(vpnUsageStatisticsSink));
            Guard.ArgumentIsNotNull(uiLocationInfoFactory, nameof(uiLocationInfoFactory));
            _availableRegionCheckerService = Guard.EnsureArgumentIsNotNull(availableRegionCheckerService, nameof(availableRegionCheckerService));

            _dashboardLocationManager = dashboardLocationManager;
            _licenseStateService = licenseStateService;
            _vpnUsageStatisticsSink = vpnUsageStatisticsSink;
            _uiLocationInfoFactory = uiLocationInfoFactory;
            _favoriteLocationsService = Guard.EnsureArgumentIsNotNull(favoriteLocationsService, nameof(favoriteLocationsService));
            // Each handler re-reads SelectedRegion at the time it fires, so subscribers receive
            // the region as it is now, not a cached copy.
            locationsHolder.LocationsChanged += () => SelectedRegionChanged(SelectedRegion);
            locationsHolder.Initialized += () => SelectedRegionChanged(SelectedRegion);
            // License info changes are marshalled to the UI thread through Executers.InUiAsync,
            // while the other three sources raise the event on whatever thread signals them.
            _licenseStateService.LicenseInfoChanged += (_, __) => Executers.InUiAsync(() => SelectedRegionChanged(SelectedRegion));
            _licenseStateService.InitializedChanged += (_, __) => SelectedRegionChanged(SelectedRegion);
        }

        public UiLocationInfo SelectedRegion
        {
            get
            {
                // On success, GetLocation fills dashboardLocationSettings through the out
                // parameter.
                var result = _dashboardLocationManager.GetLocation(out var dashboardLocationSettings);
                if (result == ResultCode.sOk)
                {
                    // A missing content service is replaced by an empty-string value, so the
                    // settings passed to the region checker always carry a ContentService.
                    if (dashboardLocationSettings.ContentService.HasNoValue())
                    {
                        dashboardLocationSettings.ContentService = "".Some();
                    }

                    var uiLocationInfo = _availableRegionCheckerService.GetOrCreateUiLocationInfo(dashboardLocationSettings);

                    // The favorite flag is recomputed from the stored settings on every read.
                    uiLocationInfo.IsFavorite = _favoriteLocationsService.IsLocationFavorite(dashboardLocationSettings);

                    return uiLocationInfo;
                }

                // This covers any result code other than sOk: the error is logged and the
                // factory's default location is returned.
                Tracer.TraceError(() => $"Failed to get user selected region with = {result}");
                return _uiLocationInfoFactory.CreateDefault();
            }
            set
            {
                // The comparison reads the stored region again. An equal value does nothing: it
                // writes nothing, records no statistics and raises no event.
                if (SelectedRegion == value)
                {
                    Tracer.TraceInformation(() => $"Selected region is already {value}");
                    return;
                }

                var result = _dashboardLocationManager.SetLocation(value.Settings);

                // This result means the region is not allowed in the current license state. It is
                // logged and the call returns without raising the event.
                if (result == ResultCode.HWP_E_LICENSE_FREE_EXPIRED)
                {
                    Tracer.TraceError(() => $"Failed to set region to {value}. Not available in current license state");
                    return;
                }

                if (result != ResultCode.sOk)
                {
                    Tracer.TraceError(() => $"Failed to set region to {value}. Error = {result}");
                    return;
                }

                // Only reached on sOk, so statistics record completed changes only.
                _vpnUsageStatisticsSink.SelectedRegionChanged(value.LocationInfo.Location);

                // The event carries the value that was passed in, not a value re-read from the
                // manager.
                SelectedRegionChanged(value);
            }
        }

        /// <summary>
        /// The category is derived from the current location, which is always treated as available,
        /// and from the current license's limited-mode flag.
        /// </summary>
        public RegionCategory SelectedRegionCategory => RegionCategoryProvider.GetRegionCategory(SelectedRegion.LocationInfo.Location,
                isAvailable: true, _licenseStateService.LicenseType.IsLimitedMode);

        /// <summary>
        /// Automatic selection is the same thing as the stored region being the default region.
        /// </summary>
        public bool IsAutoRegionSelected => SelectedRegion.IsDefaultRegion;
    }
}
