/*
 * Keeps an in-memory map from saved favorite-location settings to UI location objects, and serves
 * favorite lookups and snapshots from it. The map is rebuilt from the persisted settings whenever
 * the settings change, the region list changes, or either multihop location list changes. The map
 * is keyed with FavoriteLocationsComparer, so keys match by that comparer rather than by
 * reference. Toggling a favorite edits a deep copy of the settings, updates the map and a feedback
 * counter, and then applies the copy through the settings manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

using NorveVia.Ksde.UI.Feedback;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class FavoriteLocationsService
    {
        public FavoriteLocationsService(
            VpnClientSettingsManager settingsManager,
            LocationsInfoProvider locationsInfoProvider,
            MultihopLocationsInfoProvider multihopLocationsInfoProvider,
            AvailableRegionCheckerService availableRegionCheckerService,
            VpnFeedbackService feedbackService)
        {
            _settingsManager = settingsManager.EnsureArgumentIsNotNull(nameof(settingsManager));
            _locationsInfoProvider = locationsInfoProvider.EnsureArgumentIsNotNull(nameof(locationsInfoProvider));
            _multihopLocationsInfoProvider =
                multihopLocationsInfoProvider.EnsureArgumentIsNotNull(nameof(multihopLocationsInfoProvider));
            _feedbackService = feedbackService.EnsureArgumentIsNotNull(nameof(feedbackService));

            _availableRegionCheckerService = availableRegionCheckerService.EnsureArgumentIsNotNull(nameof(availableRegionCheckerService));

            // Settings and region-list changes reload on whatever thread raises them, while the
            // two multihop list events below are first queued to the UI thread.
            _settingsManager.Changed += (_, _) => LoadFavoriteLocations();
            _locationsInfoProvider.RegionListChanged += LoadFavoriteLocations;

            _multihopLocationsInfoProvider.OutLocationsListChanged += OnOutLocationsListChanged;
            _multihopLocationsInfoProvider.ProxyLocationsListChanged += OnProxyLocationsListChanged;
        }

        /// <summary>
        /// Each call builds a new list, so callers cannot change the map. Values can be null where
        /// GetOrCreateUiLocationInfo returned null during loading.
        /// </summary>
        public IList<UiLocationInfo> FavoriteLocations => _favoriteLocations.Values.ToList();

        /// <summary>
        /// Once the map has been loaded, keys match by FavoriteLocationsComparer, so a different
        /// SettingsLocation instance with matching fields is still found.
        /// </summary>
        public bool IsLocationFavorite(SettingsLocation settingsLocation) => _favoriteLocations.ContainsKey(settingsLocation);

        /// <summary>
        /// Builds a probe key with only the out-location and the purpose name set. Whether it
        /// matches depends on which fields the comparer looks at.
        /// </summary>
        public bool IsLocationFavorite(string location, ConnectionPurpose purpose) 
            => IsLocationFavorite(new SettingsLocation
            {
                OutLocation = location,
                ContentService = Option.Some(purpose.ToString())
            });

        /// <summary>
        /// Flips the favorite state. The new state is the opposite of whether the persisted
        /// settings already hold a matching entry, not of the current region.IsFavorite value.
        /// </summary>
        public void RevertLocationFavoriteAttribute(UiLocationInfo region)
        {
            // The copy keeps these edits away from the live settings object until Apply hands over
            // the whole result.
            var settings = (VpnClientSettings)EkaStructHelper.DeepCopy(_settingsManager.Settings);
            var settingsLocation = region.Settings;
            // The lookup runs against the saved settings rather than the map, so the settings
            // decide the new state even if the map is out of date.
            var isFavorite = !TryFindFavoriteLocation(settings.FavoriteLocations, region.Settings,
                out var oldRuntimeRegion);
            region.IsFavorite = isFavorite;

            if (region.IsFavorite)
            {
                Tracer.TraceInformation($"Add location={region} to favorites");
                settings.FavoriteLocations.Add(region.Settings);
                _favoriteLocations[settingsLocation] = region;
                _feedbackService.IncrementTrigger(VpnFeedbackTrigger.LocationAddedToFavorites);
            }
            else
            {
                Tracer.TraceInformation($"Remove location={oldRuntimeRegion} from favorites");
                // Removes the stored instance that the comparer found, not region.Settings,
                // because List.Remove uses the element's own equality and not
                // FavoriteLocationsComparer.
                settings.FavoriteLocations.Remove(oldRuntimeRegion);
                _favoriteLocations.Remove(settingsLocation);
                // Mirrors the increment in the add branch, so adding and then removing a favorite
                // leaves the trigger count where it started.
                _feedbackService.DecrementTrigger(VpnFeedbackTrigger.LocationAddedToFavorites);
            }

            // Runs after the map has already been updated, so the map reflects the change even
            // before any reload that Apply may cause.
            _settingsManager.Apply(settings);
        }

        private bool TryFindFavoriteLocation(IList<SettingsLocation> favoriteLocationSettings,
            SettingsLocation settingsLocation, out SettingsLocation favoriteLocation)
        {
            var comparer = new FavoriteLocationsComparer();
            // Only the first match is returned. Any later duplicates in the settings list are left
            // untouched by a removal.
            favoriteLocation = favoriteLocationSettings.FirstOrDefault(x => comparer.Equals(x, settingsLocation));
            return favoriteLocation != null;
        }

        private void OnOutLocationsListChanged()
        {
            // Moves the reload onto the UI thread, because this event may be raised on another
            // thread.
            Executers.InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved OutLocationsListChanged event. Going to call LoadFavoriteLocations method async.");
                LoadFavoriteLocations();
            });
        }

        private void OnProxyLocationsListChanged()
        {
            Executers.InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved ProxyLocationsListChanged event. Going to call LoadFavoriteLocations method async.");
                LoadFavoriteLocations();
            });
        }

        /// <summary>
        /// Fills a fresh dictionary and swaps it in only at the end, so readers see either the old
        /// map or the new one, never a half-built one.
        /// </summary>
        private void LoadFavoriteLocations()
        {
            var favoriteLocations =
                new Dictionary<SettingsLocation, UiLocationInfo>(new FavoriteLocationsComparer());

            // Entries without a ContentService are skipped: they stay in the settings but never
            // show up as favorites here.
            foreach (var favoriteLocationSetting in _settingsManager.Settings.FavoriteLocations
                         .Where(x => x.ContentService.HasValue))
            {
                var favoriteRegion = _availableRegionCheckerService.GetOrCreateUiLocationInfo(favoriteLocationSetting);

                // A default region that is a favorite gets OnlyPaidMode set on its location info.
                if (favoriteRegion != null && favoriteRegion.IsDefaultRegion)
                {
                    favoriteRegion.LocationInfo.OnlyPaidMode = true;
                }

                if (favoriteRegion != null)
                    favoriteRegion.IsFavorite = true;

                // A null result is still stored under its key, so IsLocationFavorite is true for
                // it. If two settings compare equal, the later one overwrites the earlier.
                favoriteLocations[favoriteLocationSetting] = favoriteRegion;
            }

            Tracer.TraceInformation($"Loaded {favoriteLocations.Count} favorite locations:\n{string.Join(",", favoriteLocations.Values)}");

            _favoriteLocations = favoriteLocations;
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Regions);
        private readonly VpnClientSettingsManager _settingsManager;
        private readonly LocationsInfoProvider _locationsInfoProvider;
        private readonly MultihopLocationsInfoProvider _multihopLocationsInfoProvider;
        private readonly VpnFeedbackService _feedbackService;
        private readonly AvailableRegionCheckerService _availableRegionCheckerService;
        /// <summary>
        /// Starts empty with the default key comparer, and keeps it until the first load replaces
        /// it.
        /// </summary>
        private Dictionary<SettingsLocation, UiLocationInfo> _favoriteLocations = new();
    }
}
