/*
 * Wraps one location and a connection purpose for display in the UI and turns them into a
 * SettingsLocation. Settings is built from LocationInfo, Purpose and ProxyLocationInfo on first
 * read. If a SettingsLocation is supplied through the init accessor instead, that object is kept
 * and only its Profile is rewritten from Purpose. Equals treats two instances as the same when
 * their location, purpose id and proxy location match, ignoring case. ToString lists the
 * properties for logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class UiLocationInfo
    {
        private SettingsLocation _settings;

        /// <summary>
        /// The guard is evaluated inside the chained constructor call, so a null locationInfo is
        /// checked before its Location is read as the presentation text.
        /// </summary>
        public UiLocationInfo(LocationInfo locationInfo, ConnectionPurpose purpose)
            : this(locationInfo, Guard.EnsureArgumentIsNotNull(locationInfo).Location, purpose)
        {
        }

        public UiLocationInfo(LocationInfo locationInfo, string locationUiPresentation, ConnectionPurpose purpose)
        {
            LocationInfo = Guard.EnsureArgumentIsNotNull(locationInfo);
            LocationUiPresentation = Guard.EnsureArgumentIsNotNull(locationUiPresentation);
            Purpose = Guard.EnsureArgumentIsNotNull(purpose);
        }

        public SettingsLocation Settings
        {
            // The result is cached in _settings, so every later read returns the same object,
            // including any changes made to it since.
            get => _settings ?? (_settings = CreateSettingsLocation());
            init
            {
                _settings = value;
                // This runs from an object initializer, after the constructor has set Purpose, so
                // Purpose.Id is available here. It changes the object passed in: Profile is
                // cleared when the purpose is in NotProfile and set to the purpose id otherwise,
                // which is the same rule that CreateSettingsLocation uses.
                _settings.Profile = ConnectionPurpose.NotProfile.Contains(item => item.Id == Purpose.Id)
                    ? Option.None<string>()
                    : Option.Some(Purpose.Id);
            }
        }

        public Option<LocationInfo> ProxyLocationInfo { get; init; } = Option<LocationInfo>.None;

        public LocationInfo LocationInfo { get; init; }

        public string LocationUiPresentation { get; init; }

        public ConnectionPurpose Purpose { get; }

        public bool CanBeFavorite { get; init; }

        public bool IsFavorite { get; set; }

        public RegionUnavailableState UnavailableState { get; init; } = RegionUnavailableState.Available;

        /// <summary>
        /// An empty location string marks the automatic or default region; a null location gives
        /// false.
        /// </summary>
        public bool IsDefaultRegion => string.Equals(LocationInfo.Location, string.Empty, StringComparison.OrdinalIgnoreCase);

        public bool IsDefaultProxyLocation => ProxyLocationInfo.HasValue && string.Equals(ProxyLocationInfo.Value.Location, string.Empty, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Yields "" when there is no proxy, so callers never have to handle an absent value.
        /// </summary>
        public string UnwrapedProxyLocation => ProxyLocationInfo.Lift(o => o.Location).UnwrapOrCreate(() => string.Empty);

        public override string ToString()
        {
            var strProperties = new List<string>();
            // Each entry is added only when its condition holds. A null LocationInfo or an absent
            // proxy therefore leaves its fields out instead of throwing.
            With(LocationInfo, o => o != null, info => strProperties.Add($"Location={info.Location}"));
            With(LocationUiPresentation, o => o != null, presentation => strProperties.Add($"UiPresentation={presentation}"));
            With(LocationInfo, o => o != null, info => strProperties.Add($"Location only paid mode={info.OnlyPaidMode}"));
            With(ProxyLocationInfo, o => o.HasValue, info => strProperties.Add($"Proxy location={info.Value.Location}"));
            With(ProxyLocationInfo, o => o.HasValue, info => strProperties.Add($"Proxy location only paid mode={info.Value.OnlyPaidMode}"));
            With(Purpose, o => o != null, purpose => strProperties.Add($"Purpose={purpose}"));
            strProperties.Add($"CanBeFavorite={CanBeFavorite}");
            strProperties.Add($"IsFavorite={IsFavorite}");
            strProperties.Add($"UnavailableState={UnavailableState}");
            return $"UiLocationInfo[{string.Join(", ", strProperties)}]";
        }

        public bool Equals(UiLocationInfo other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // An absent proxy is replaced by "NULL" on both sides, so two instances without a
            // proxy compare equal. Example: both proxies None gives "NULL" vs "NULL", which is
            // true.
            return LocationInfo.Location.Equals(other.LocationInfo.Location, StringComparison.OrdinalIgnoreCase) &&
                   Purpose.Id.Equals(other.Purpose.Id, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(
                       ProxyLocationInfo.Lift(o => o.Location).UnwrapOrCreate(() => "NULL"),
                       other.ProxyLocationInfo.Lift(o => o.Location).UnwrapOrCreate(() => "NULL"),
                       StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the same "NULL" substitution as Equals, so a connection with no proxy matches an
        /// instance with no proxy.
        /// </summary>
        public bool EqualsProxyLocation(ConnectionInfo info)
        {
            return string.Equals(
                info.ProxyLocation.UnwrapOrCreate(() => "NULL"),
                ProxyLocationInfo.Lift(o => o.Location).UnwrapOrCreate(() => "NULL"),
                StringComparison.OrdinalIgnoreCase);
        }

        private SettingsLocation CreateSettingsLocation()
        {
            // ContentService always carries the purpose id, while Profile is set only below.
            var settingsLocation = new SettingsLocation
            {
                ContentService = Option.Some(Purpose.Id),
                OutLocation = LocationInfo.Location,
                ProxyLocation = ProxyLocationInfo.Lift(o => o.Location),
            };
            if (!ConnectionPurpose.NotProfile.Contains(item => item.Id == Purpose.Id))
            {
                settingsLocation.Profile = Option.Some(Purpose.Id);
            }

            return settingsLocation;
        }

        /// <summary>
        /// The class constraint lets this take references and Option values; the action never runs
        /// when the condition is false.
        /// </summary>
        internal static void With<T>(T obj, Func<T, bool> condition, Action<T> action) where T : class
        {
            if (condition(obj))
            {
                action(obj);
            }
        }
    }
}
