using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Gives the two hop lists of a double VPN connection: the out locations (the double VPN profile's locations)
    /// and the proxy locations, read from the service and replaced on its locations events.
    /// </summary>
    public sealed class MultihopLocationsInfoProvider : BaseRequireInitializationService
    {
        public event Action OutLocationsListChanged = delegate { };
        public event Action ProxyLocationsListChanged = delegate { };

        private readonly ILocationsProvider _locationsProvider;
        private readonly LocationsHolder _locationsHolder;
        private readonly object _sync = new object();
        private IList<UiLocationInfo> _outLocations = new List<UiLocationInfo>();
        private IList<UiLocationInfo> _proxyLocations = new List<UiLocationInfo>();

        public MultihopLocationsInfoProvider(
            ILocationsProvider locationsProvider,
            LocationsEventsSubscription locationsEventsSubscription,
            LocationsHolder locationsHolder)
            : base(TraceComponents.Services)
        {
            _locationsProvider = Guard.EnsureArgumentIsNotNull(locationsProvider);
            _locationsHolder = Guard.EnsureArgumentIsNotNull(locationsHolder);
            Guard.ArgumentIsNotNull(locationsEventsSubscription);

            locationsEventsSubscription.OnProfileLocationsChangedEvent += OnProfileLocationsChanged;
            locationsEventsSubscription.OnProxyLocationsChangedEvent += OnProxyLocationsChanged;
        }

        public IList<UiLocationInfo> OutLocations
        {
            get { lock (_sync) return _outLocations.ToList(); }
        }

        public IList<UiLocationInfo> ProxyLocations
        {
            get { lock (_sync) return _proxyLocations.ToList(); }
        }

        /// <summary>
        /// A connection whose proxy hop the service chose is optimal for multihop; one with a proxy hop the user
        /// chose is specific; a connection with no proxy hop has no proxy category.
        /// </summary>
        public static RegionCategory CalculateProxyLocationCategory(ConnectionInfo connectionInfo)
        {
            Guard.ArgumentIsNotNull(connectionInfo);
            if (!connectionInfo.ProxyLocation.HasValue)
            {
                return RegionCategory.Unknown;
            }

            return connectionInfo.IsOptimalProxyLocation ? RegionCategory.OptimalForMultihop : RegionCategory.Specific;
        }

        /// <summary>
        /// The same rule for a selected region: an empty proxy location leaves the choice to the service.
        /// </summary>
        public static RegionCategory CalculateProxyLocationCategory(UiLocationInfo region)
        {
            Guard.ArgumentIsNotNull(region);
            if (!region.ProxyLocationInfo.HasValue)
            {
                return RegionCategory.Unknown;
            }

            return string.IsNullOrEmpty(region.ProxyLocationInfo.Value.Location)
                ? RegionCategory.OptimalForMultihop
                : RegionCategory.Specific;
        }

        protected override void TryInitializationCore()
        {
            var result = _locationsProvider.GetProfileLocations(ConnectionPurpose.DoubleVpn.Id, out var outLocations);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Did not receive out locations: resultCode = {result}");
                return;
            }

            IList<LocationInfo> proxyLocations = new List<LocationInfo>();
            result = _locationsProvider.GetProxyLocations(ref proxyLocations);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Did not receive proxy locations: resultCode = {result}");
                return;
            }

            lock (_sync)
            {
                _outLocations = CreateUiLocations(outLocations);
                _proxyLocations = CreateUiLocations(proxyLocations);
            }

            SetInitialized();
            OutLocationsListChanged();
            ProxyLocationsListChanged();
        }

        private void OnProfileLocationsChanged(string profile, IList<LocationInfo> locations)
        {
            if (profile != ConnectionPurpose.DoubleVpn.Id)
            {
                return;
            }

            Tracer.TraceInformation("Out locations changed");
            lock (_sync)
            {
                _outLocations = CreateUiLocations(locations);
            }
            OutLocationsListChanged();
        }

        private void OnProxyLocationsChanged(IList<LocationInfo> locations)
        {
            Tracer.TraceInformation("Proxy locations changed");
            lock (_sync)
            {
                _proxyLocations = CreateUiLocations(locations);
            }
            ProxyLocationsListChanged();
        }

        private IList<UiLocationInfo> CreateUiLocations(IEnumerable<LocationInfo> locations)
        {
            return (locations ?? Enumerable.Empty<LocationInfo>())
                .Select(location => new UiLocationInfo(location, _locationsHolder.GetLocationUiPresentation(location, ConnectionPurpose.DoubleVpn), ConnectionPurpose.DoubleVpn)
                {
                    UnavailableState = location.IsAvailable ? RegionUnavailableState.Available : RegionUnavailableState.TemporaryUnavailable
                })
                .ToList();
        }
    }
}
