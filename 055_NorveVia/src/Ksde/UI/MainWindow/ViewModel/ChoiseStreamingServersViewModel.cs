using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Streaming service picker of the streaming region page: one entry per streaming service that
    /// has optimal locations (the services the region pages count), and the confirmed choice.
    /// </summary>
    public sealed class ChoiseStreamingServersViewModel : InteractionObject
    {
        private readonly Action _confirmed;

        public ChoiseStreamingServersViewModel(Action confirmed, LocationsInfoProvider locationsInfoProvider)
        {
            _confirmed = Guard.EnsureArgumentIsNotNull(confirmed, nameof(confirmed));
            Guard.ArgumentIsNotNull(locationsInfoProvider, nameof(locationsInfoProvider));

            StreamingServices = ConnectionPurpose.ForStreaming
                .Select(purpose => locationsInfoProvider.TryGetOptimalLocations(purpose, out var locations)
                    ? new StreamingServiceViewModel(purpose, locations, OnServiceSelected)
                    : null)
                .Where(service => service != null)
                .ToList();
        }

        public IList<StreamingServiceViewModel> StreamingServices { get; }

        /// <summary>
        /// The service the user picked; null until then.
        /// </summary>
        public StreamingServiceViewModel ChoiseStreamingServers { get; private set; }

        /// <summary>
        /// The caller reads the choice while the interaction is still raised, so it is told before
        /// the interaction is handled.
        /// </summary>
        private void OnServiceSelected(StreamingServiceViewModel service)
        {
            ChoiseStreamingServers = service;
            RaisePropertyChanged(nameof(ChoiseStreamingServers));
            _confirmed();
            Handle();
        }
    }
}
