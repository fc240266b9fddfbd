using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Gives the region lists the region pickers show: all regions, the highly accessible ones and the optimal
    /// locations of each profile-based purpose (gaming, torrenting, streaming services), each as UI entries.
    /// The lists are read from the service and replaced on its locations events.
    /// </summary>
    public sealed class LocationsInfoProvider : BaseRequireInitializationService
    {
        public event Action RegionListChanged = delegate { };

        private readonly ILocationsProvider _locationsProvider;
        private readonly LocationsHolder _locationsHolder;
        private readonly object _sync = new object();
        private IList<UiLocationInfo> _allRegions = new List<UiLocationInfo>();
        private IList<UiLocationInfo> _highlyAccessibleLocations = new List<UiLocationInfo>();
        private Dictionary<string, IList<UiLocationInfo>> _optimalLocations = new Dictionary<string, IList<UiLocationInfo>>();

        public LocationsInfoProvider(
            ILocationsProvider locationsProvider,
            LocationsEventsSubscription locationsEventsSubscription,
            LocationsHolder locationsHolder)
            : base(TraceComponents.Services)
        {
            _locationsProvider = Guard.EnsureArgumentIsNotNull(locationsProvider);
            _locationsHolder = Guard.EnsureArgumentIsNotNull(locationsHolder);
            Guard.ArgumentIsNotNull(locationsEventsSubscription);

            locationsEventsSubscription.OnLocationsChangedEvent += OnLocationsChanged;
            locationsEventsSubscription.OnUltraReliableLocationsChangedEvent += OnUltraReliableLocationsChanged;
            locationsEventsSubscription.OnProfileLocationsChangedEvent += OnProfileLocationsChanged;
        }

        public IList<UiLocationInfo> AllRegions
        {
            get { lock (_sync) return _allRegions.ToList(); }
        }

        public IList<UiLocationInfo> HighlyAccessibleLocations
        {
            get { lock (_sync) return _highlyAccessibleLocations.ToList(); }
        }

        /// <summary>
        /// The optimal locations of each profile-based purpose the service listed, keyed by the purpose's Id (the
        /// profile name).
        /// </summary>
        public IReadOnlyDictionary<string, IList<UiLocationInfo>> OptimalLocations
        {
            get { lock (_sync) return new Dictionary<string, IList<UiLocationInfo>>(_optimalLocations); }
        }

        public bool TryGetOptimalLocations(ConnectionPurpose purpose, out IList<UiLocationInfo> locations)
        {
            Guard.ArgumentIsNotNull(purpose);
            lock (_sync)
            {
                if (_optimalLocations.TryGetValue(purpose.Id, out var found))
                {
                    locations = found.ToList();
                    return true;
                }
            }

            locations = new List<UiLocationInfo>();
            return false;
        }

        public IList<UiLocationInfo> GetDownloadLocations() => GetProfileLocations(ConnectionPurpose.Torrenting);

        public IList<UiLocationInfo> GetGamingLocations() => GetProfileLocations(ConnectionPurpose.Gaming);

        protected override void TryInitializationCore()
        {
            IList<LocationInfo> locations = new List<LocationInfo>();
            var result = _locationsProvider.GetLocations(ref locations);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Did not receive locations: resultCode = {result}");
                return;
            }

            IList<LocationInfo> ultraReliableLocations = new List<LocationInfo>();
            result = _locationsProvider.GetUltraReliableLocations(ref ultraReliableLocations);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Did not receive highly accessible locations: resultCode = {result}");
                return;
            }

            var optimalLocations = new Dictionary<string, IList<UiLocationInfo>>();
            foreach (var purpose in ConnectionPurpose.ProfileBased)
            {
                result = _locationsProvider.GetProfileLocations(purpose.Id, out var profileLocations);
                if (result == ResultCode.sOk && profileLocations != null)
                {
                    optimalLocations[purpose.Id] = CreateUiLocations(profileLocations, purpose);
                }
                else
                {
                    Tracer.TraceWarning($"Did not receive locations of profile {purpose.Id}: resultCode = {result}");
                }
            }

            lock (_sync)
            {
                _allRegions = CreateUiLocations(locations, ConnectionPurpose.Generic);
                _highlyAccessibleLocations = CreateUiLocations(ultraReliableLocations, ConnectionPurpose.HighlyAccessible);
                _optimalLocations = optimalLocations;
            }

            SetInitialized();
            RegionListChanged();
        }

        private IList<UiLocationInfo> GetProfileLocations(ConnectionPurpose purpose)
        {
            TryGetOptimalLocations(purpose, out var locations);
            return locations;
        }

        private void OnLocationsChanged(IList<LocationInfo> locations)
        {
            Tracer.TraceInformation("Region list changed");
            lock (_sync)
            {
                _allRegions = CreateUiLocations(locations, ConnectionPurpose.Generic);
            }
            RegionListChanged();
        }

        private void OnUltraReliableLocationsChanged(IList<LocationInfo> locations)
        {
            Tracer.TraceInformation("Highly accessible region list changed");
            lock (_sync)
            {
                _highlyAccessibleLocations = CreateUiLocations(locations, ConnectionPurpose.HighlyAccessible);
            }
            RegionListChanged();
        }

        private void OnProfileLocationsChanged(string profile, IList<LocationInfo> locations)
        {
            var purpose = ConnectionPurpose.ProfileBased.FirstOrDefault(item => item.Id == profile);
            if (purpose == null)
            {
                Tracer.TraceInformation($"Locations of profile {profile} changed; no region picker lists it");
                return;
            }

            Tracer.TraceInformation($"Region list of profile {profile} changed");
            lock (_sync)
            {
                _optimalLocations[purpose.Id] = CreateUiLocations(locations, purpose);
            }
            RegionListChanged();
        }

        private IList<UiLocationInfo> CreateUiLocations(IEnumerable<LocationInfo> locations, ConnectionPurpose purpose)
        {
            return (locations ?? Enumerable.Empty<LocationInfo>())
                .Select(location => new UiLocationInfo(location, _locationsHolder.GetLocationUiPresentation(location, purpose), purpose)
                {
                    CanBeFavorite = !string.IsNullOrEmpty(location.Location),
                    UnavailableState = location.IsAvailable ? RegionUnavailableState.Available : RegionUnavailableState.TemporaryUnavailable
                })
                .ToList();
        }
    }
}
