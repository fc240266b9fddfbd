/*
 * Builds UiLocationInfo objects from three sources: a bare default region, a stored
 * SettingsLocation, or a LocationInfo with a purpose. It asks LocationsHolder for the display text
 * and the favourites service for the IsFavorite state. Only non-empty locations are marked as able
 * to be favourites, so a default region is never one. Creating from a SettingsLocation passes that
 * object in as Settings, and its Profile is then overwritten from the derived purpose.
 */
using System;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class UiLocationInfoFactory
    {
        /// <summary>
        /// Lazy, so the favourites service is not resolved until the first instance is created.
        /// </summary>
        private readonly Lazy<FavoriteLocationsService> _favoriteLocationsService;
        private readonly LocationsHolder _locationsHolder;
        private readonly LicenseStateService _licenseStateService;

        public UiLocationInfoFactory(Lazy<FavoriteLocationsService> favoriteLocationsService, LocationsHolder locationsHolder, LicenseStateService licenseStateService)
        {
            _favoriteLocationsService = Guard.EnsureArgumentIsNotNull(favoriteLocationsService);
            _locationsHolder = Guard.EnsureArgumentIsNotNull(locationsHolder);
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
        }

        public UiLocationInfo CreateDefault(bool onlyPaidMode = false)
        {
            return CreateDefault(ConnectionPurpose.Generic, onlyPaidMode);
        }

        /// <summary>
        /// The default region is represented by an empty Location string, which IsDefaultRegion
        /// checks for. The purpose's own text is used for display instead of a LocationsHolder
        /// lookup.
        /// </summary>
        public UiLocationInfo CreateDefault(ConnectionPurpose purpose, bool onlyPaidMode = false)
        {
            var info = new LocationInfo
            {
                Location = string.Empty,
                OnlyPaidMode = onlyPaidMode,
            };
            return new UiLocationInfo(info, purpose)
            {
                CanBeFavorite = IsLocationCanBeFavorite(info.Location, info.OnlyPaidMode),
                IsFavorite = _favoriteLocationsService.Value.IsLocationFavorite(info.Location, purpose),
            };
        }

        /// <summary>
        /// OnlyPaidMode is not taken from the settings, so it stays at its default and
        /// CanBeFavorite is computed with false.
        /// </summary>
        public UiLocationInfo Create(SettingsLocation settingsLocation, RegionUnavailableState regionUnavailableState = RegionUnavailableState.Available)
        {
            Guard.ArgumentIsNotNull(settingsLocation);
            var info = new LocationInfo
            {
                Location = settingsLocation.OutLocation,
            };
            var purpose = new ConnectionPurpose(settingsLocation);
            // The purpose is derived from the settings first because both the display text and the
            // Profile rewrite in the Settings init depend on it.
            return new UiLocationInfo(info, _locationsHolder.GetLocationUiPresentation(info, purpose), purpose)
            {
                Settings = settingsLocation,
                ProxyLocationInfo = settingsLocation.ProxyLocation.Lift(loc => new LocationInfo { Location = loc }),
                CanBeFavorite = IsLocationCanBeFavorite(settingsLocation.OutLocation, false),
                IsFavorite = _favoriteLocationsService.Value.IsLocationFavorite(settingsLocation),
                UnavailableState = regionUnavailableState
            };
        }

        public UiLocationInfo Create(LocationInfo location, ConnectionPurpose purpose, LocationInfo proxyLocation = null)
        {
            Guard.ArgumentIsNotNull(location);
            Guard.ArgumentIsNotNull(purpose);
            return new UiLocationInfo(location, _locationsHolder.GetLocationUiPresentation(location, purpose), purpose)
            {
                ProxyLocationInfo = Option.FromReference(proxyLocation),
                CanBeFavorite = IsLocationCanBeFavorite(location.Location, location.OnlyPaidMode),
                IsFavorite = _favoriteLocationsService.Value.IsLocationFavorite(location.Location, purpose),
                UnavailableState = location.IsAvailable ? RegionUnavailableState.Available : RegionUnavailableState.Unavailable
            };
        }

        private bool IsLocationCanBeFavorite(string location, bool onlyPaidMode)
        {
            // Only an empty location is rejected. Example: "" gives false and "de" gives true.
            return !string.Equals(location, string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
