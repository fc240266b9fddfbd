/*
 * Builds a list of networks with at most one entry per mesh id. GetNetworks first asks the
 * availability provider whether HDP is enabled and returns an empty array if it is not. Otherwise
 * it fetches every connection from the network service, folds each one into a dictionary through
 * AddOrUpdateMeshNetwork, and returns the dictionary's values. Ignored connections are dropped,
 * and within one mesh id a later connection replaces the kept entry only while that entry is
 * disconnected.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class NetworksProvider : INetworksProvider
    {
        private readonly IHdpNetworkService _hdpNetworkService;
        private readonly IHdpAvailabilityProvider _hdpAvailabilityProvider;
        private readonly ComponentTracer _tracer;

        public NetworksProvider([NotNull] IHdpNetworkService hdpNetworkService, [NotNull] IHdpAvailabilityProvider hdpAvailabilityProvider)
        {
            _hdpNetworkService = Guard.EnsureArgumentIsNotNull(hdpNetworkService);
            _hdpAvailabilityProvider = Guard.EnsureArgumentIsNotNull(hdpAvailabilityProvider);
            _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this);
        }

        public IReadOnlyCollection<NetworkConnectionState> GetNetworks()
        {
            _tracer.TraceInformation("Start refreshing network list");

            var isHdpEnabled = _hdpAvailabilityProvider.GetHdpAvailability().IsHdpEnabled;
            if (isHdpEnabled)
            {
                var networkConnections = _hdpNetworkService.GetNetworks();
                // Keyed by mesh id, so several connections of the same mesh collapse into one
                // entry.
                var networkConnectionByMeshId = new Dictionary<string, NetworkConnectionState>();

                networkConnections.ForEach(newNetworkConnection => AddOrUpdateMeshNetwork(networkConnectionByMeshId, newNetworkConnection));
                return networkConnectionByMeshId.Values;
            }

            _tracer.TraceInformation("HDP is disabled. Return empty networks list.");
            return new NetworkConnectionState[] { };
        }

        private void AddOrUpdateMeshNetwork(IDictionary<string, NetworkConnectionState> networkConnectionByMeshId, NetworkConnectionState newNetworkConnection)
        {
            Guard.ArgumentIsNotNull(networkConnectionByMeshId);
            Guard.ArgumentIsNotNull(newNetworkConnection);

            var meshId = newNetworkConnection.GetMeshId();
            var networkId = newNetworkConnection.GetNetworkId();
            var isExistingMeshId = networkConnectionByMeshId.ContainsKey(meshId);

            // Ignored connections never enter the dictionary, so they neither add a mesh entry nor
            // replace an existing one.
            if (newNetworkConnection.IsIgnored())
            {
                _tracer.TraceInformation($"New network with id = {networkId} is ignored. No need to add ignored network into networks list.");
            }
            else if (isExistingMeshId)
            {
                _tracer.TraceInformation($"Mesh network with id = {meshId} already exist." +
                                         $"Try to update mesh network if previous network is disconnected. Network: {newNetworkConnection.GetTraceInformation()}");

                var existingNetworkConnection = networkConnectionByMeshId[meshId];
                // The kept entry is replaced only while it is disconnected, and the newcomer
                // replaces it even if it is disconnected too: A (mesh m, disconnected), B (m,
                // connected), C (m, disconnected) in that order leaves B.
                if (!existingNetworkConnection.IsConnected)
                {
                    _tracer.TraceInformation($"Update mesh network with id = {meshId}, cause previos network was disconnected");
                    networkConnectionByMeshId[meshId] = newNetworkConnection;
                }
            }
            else
            {
                _tracer.TraceInformation($"Add new network: {newNetworkConnection.GetTraceInformation()}");
                // Add cannot hit a duplicate key here, because the ContainsKey check above sends
                // existing mesh ids to the update branch.
                networkConnectionByMeshId.Add(meshId, newNetworkConnection);
            }
        }
    }
}
