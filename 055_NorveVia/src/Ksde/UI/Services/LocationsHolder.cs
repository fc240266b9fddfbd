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
    /// Holds the base list of VPN locations the service reports, refreshed on the service's locations
    /// events, and gives the text a location is shown with.
    /// </summary>
    public sealed class LocationsHolder : BaseRequireInitializationService
    {
        public event Action Initialized = delegate { };
        public event Action LocationsChanged = delegate { };

        private readonly ILocationsProvider _locationsProvider;
        private readonly object _sync = new object();
        private IList<LocationInfo> _locations = new List<LocationInfo>();

        public LocationsHolder(ILocationsProvider locationsProvider, LocationsEventsSubscription locationsEventsSubscription)
            : base(TraceComponents.Services)
        {
            _locationsProvider = Guard.EnsureArgumentIsNotNull(locationsProvider);
            Guard.ArgumentIsNotNull(locationsEventsSubscription);

            locationsEventsSubscription.OnLocationsChangedEvent += OnLocationsChanged;
        }

        public IList<LocationInfo> Locations
        {
            get
            {
                lock (_sync)
                {
                    return _locations.ToList();
                }
            }
        }

        public string GetLocationUiPresentation(LocationInfo location, ConnectionPurpose purpose)
        {
            Guard.ArgumentIsNotNull(location);
            return GetLocationUiPresentation(location.Location, purpose);
        }

        /// <summary>
        /// A location is shown by the identity the service lists it under; one the list does not hold is shown as
        /// given. The purpose only selects the list the location came from, so every purpose reads the same text.
        /// </summary>
        public string GetLocationUiPresentation(string location, ConnectionPurpose purpose)
        {
            Guard.ArgumentIsNotNull(purpose);
            if (string.IsNullOrEmpty(location))
            {
                return string.Empty;
            }

            var known = Locations.FirstOrDefault(item => string.Equals(item.Location, location, StringComparison.OrdinalIgnoreCase));
            return known?.Location ?? location;
        }

        protected override void TryInitializationCore()
        {
            IList<LocationInfo> locations = new List<LocationInfo>();
            var result = _locationsProvider.GetLocations(ref locations);
            if (result != ResultCode.sOk)
            {
                Tracer.TraceWarning($"Did not receive locations: resultCode = {result}");
                return;
            }

            SetLocations(locations);
            SetInitialized();
            Initialized();
        }

        private void OnLocationsChanged(IList<LocationInfo> locations)
        {
            Tracer.TraceInformation("Locations changed");
            SetLocations(locations);
            if (!IsInitialized)
            {
                SetInitialized();
                Initialized();
            }
            LocationsChanged();
        }

        private void SetLocations(IList<LocationInfo> locations)
        {
            lock (_sync)
            {
                _locations = (locations ?? new List<LocationInfo>()).ToList();
            }
        }
    }
}
