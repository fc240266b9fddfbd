/*
 * Chooses which network connection to show as selected, in this order of preference: a network
 * matching the given mesh id, or its plain network id; then the first connected home network; then
 * the first connected network; then the first network in the list. A mesh match that is
 * disconnected is dropped when any connected network exists. An empty list yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.ViewModels;
using NorveVia.Kis.UI.HomeDeviceProtection.Views;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class SelectedNetworkCalculator : ISelectedNetworkCalculator
    {
        private readonly ComponentTracer _tracer;

        public SelectedNetworkCalculator()
        {
            _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this);
        }

        /// <summary>
        /// Example: with networks [A disconnected, mesh m1; B connected, not home; C connected,
        /// home] and mesh id m1, A matches but is dropped because B and C are connected, so C is
        /// returned. With mesh id null the same result is reached directly.
        /// </summary>
        public NetworkConnectionState SelectNetworkOrFirstConnectedInMeshNetwork(IEnumerable<NetworkConnectionState> networksConnections, string selectedNetworkMeshId)
        {
            Guard.EnsureArgumentIsNotNull(networksConnections, nameof(networksConnections));

            _tracer.TraceInformation($"Start selecting network or first connected in mesh network. Possible mesh id = {selectedNetworkMeshId}.");

            NetworkConnectionState selectedConnection = null;
            // Despite its name, this holds every connected network, not only home ones; home
            // filtering happens in the fallback below.
            var homeNetworksConnections = networksConnections.Where(n => n.IsConnected).ToArray();

            if (selectedNetworkMeshId.IsNotNullOrWhiteSpace())
            {
                _tracer.TraceInformation($"Try select network with mesh id : {selectedNetworkMeshId}");

                // Stripping the fake-mesh prefix lets a network also match by its plain network
                // id.
                var selectedNetworkIdWithoutFakeMeshIdPrefix = selectedNetworkMeshId.TrimStart(MeshId.GetFakeMeshIdPrefix());

                // The search covers the full list, including disconnected networks; comparisons
                // are ordinal and the first match wins.
                selectedConnection = networksConnections.FirstOrDefault(network =>
                        network.GetMeshId().Equals(selectedNetworkMeshId, StringComparison.Ordinal) ||
                        network.GetNetworkId().Equals(selectedNetworkIdWithoutFakeMeshIdPrefix, StringComparison.Ordinal));

                // A disconnected match is kept only when no connected network exists, e.g. when
                // every network is offline.
                if (selectedConnection != null && homeNetworksConnections.Any() && !selectedConnection.IsConnected)
                {
                    _tracer.TraceInformation($"Skipping network selection due to its disconnected state and other connected networks available");
                    selectedConnection = null;
                }
            }

            if (selectedConnection == null && homeNetworksConnections.Any())
            {
                _tracer.TraceInformation("Try to select first connected home network in list");
                selectedConnection = homeNetworksConnections.FirstOrDefault(n => n.IsHomeNetwork());

                if (selectedConnection == null)
                {
                    _tracer.TraceInformation("There is no connected home network available, selecting first connected network");
                    // First() cannot throw here because the enclosing check guarantees at least
                    // one connected network.
                    selectedConnection = homeNetworksConnections.First();
                }
            }

            if (selectedConnection == null)
            {
                _tracer.TraceInformation("Select first network in list");
                // Reached only when nothing is connected and no mesh match remains; for an empty
                // list this returns null.
                selectedConnection = networksConnections.FirstOrDefault();
            }

            _tracer.TraceInformation($"Select network: {selectedConnection?.GetTraceInformation()}");
            return selectedConnection;
        }
    }
}
