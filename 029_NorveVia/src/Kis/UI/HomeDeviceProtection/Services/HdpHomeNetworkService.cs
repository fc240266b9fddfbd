using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    /// <summary>
    /// Wraps the home device registry and searcher and passes on the connection, device and search
    /// events of the home network. The "Async" methods start the call on a background task and only
    /// trace its outcome.
    /// </summary>
    public sealed class HdpHomeNetworkService
    {
        private readonly IHomeDeviceRegistry _homeDeviceRegistry;
        private readonly IHomeDeviceSearcher _homeDeviceSearcher;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");

        public HdpHomeNetworkService(
            IHomeDeviceRegistry homeDeviceRegistry,
            IHomeDeviceSearcher homeDeviceSearcher,
            HomeNetworkManagerEventsSubscription homeNetworkManagerEvents,
            HomeDeviceRegistryEventsSubscription homeDeviceRegistryEvents,
            HomeDeviceSearcherEventsSubscription homeDeviceSearcherEvents)
        {
            _homeDeviceRegistry = homeDeviceRegistry.EnsureArgumentIsNotNull();
            _homeDeviceSearcher = homeDeviceSearcher.EnsureArgumentIsNotNull();

            // The service lives as long as the subscriptions (both are singletons), so the
            // handlers are attached directly.
            homeNetworkManagerEvents.EnsureArgumentIsNotNull().ConnectionStateChangedEvent +=
                (state, prevState) => ConnectionStateChanged?.Invoke(state, prevState);
            homeDeviceRegistryEvents.EnsureArgumentIsNotNull().DeviceAddedEvent += device => DeviceAdded?.Invoke(device);
            homeDeviceRegistryEvents.DeviceRemovedEvent += device => DeviceRemoved?.Invoke(device);
            homeDeviceRegistryEvents.DeviceChangedEvent += device => DeviceChanged?.Invoke(device);
            homeDeviceSearcherEvents.EnsureArgumentIsNotNull().NetworkSearchStateChangedEvent +=
                (meshId, isSearching) => NetworkSearchStateChanged?.Invoke(meshId, isSearching);
        }

        public event HomeNetworkManagerEvents.ConnectionStateChangedHandler ConnectionStateChanged;

        public event HomeDeviceRegistryEvents.DeviceAddedHandler DeviceAdded;

        public event HomeDeviceRegistryEvents.DeviceRemovedHandler DeviceRemoved;

        public event HomeDeviceRegistryEvents.DeviceChangedHandler DeviceChanged;

        public event HomeDeviceSearcherEvents.NetworkSearchStateChangedHandler NetworkSearchStateChanged;

        public bool IsSearchRunning(string meshId) => _homeDeviceSearcher.IsSearchRunning(meshId);

        public void StartScanHomeNetwork(string meshId)
        {
            _tracer.TraceInformation($"Start search in network {meshId}: {_homeDeviceSearcher.StartSearch(meshId)}");
        }

        public void StopScanHomeNetwork(string meshId)
        {
            _tracer.TraceInformation($"Stop search in network {meshId}: {_homeDeviceSearcher.StopSearch(meshId)}");
        }

        public void RescanDevice(string deviceId)
        {
            _tracer.TraceInformation($"Rescan device {deviceId}: {_homeDeviceSearcher.RescanDevice(deviceId)}");
        }

        public void CancelRescanDevice(string deviceId)
        {
            _tracer.TraceInformation($"Cancel rescan of device {deviceId}: {_homeDeviceSearcher.CancelRescanDevice(deviceId)}");
        }

        public IList<DeviceInformation> GetDevicesInMeshNetwork(string meshId) => _homeDeviceRegistry.GetMeshNetworkDevices(meshId);

        public bool TryGetDevice(string networkId, string deviceId, out DeviceInformation device)
        {
            device = _homeDeviceRegistry.GetNetworkDevices(networkId).FirstOrDefault(d => d.DeviceId == deviceId);
            return device is not null;
        }

        /// <summary>
        /// None when the network's gateway device is not known or has no admin page.
        /// </summary>
        public Option<string> GetGatewayDeviceAdminPageUrl(NetworkConnectionState network)
        {
            var gateway = _homeDeviceRegistry.GetNetworkDevices(network.GetNetworkId()).FirstOrDefault(d => d.IsGatewayDevice(network));
            return string.IsNullOrWhiteSpace(gateway?.AdminPageUrl)
                ? Option<string>.None
                : Option.Some(gateway.AdminPageUrl);
        }

        public void UpdateUserProvidedDeviceInformation(string deviceId, UserProvidedDeviceInformation information)
        {
            _tracer.TraceInformation($"Update user information of device {deviceId}: {_homeDeviceRegistry.UpdateUserProvidedDeviceInformation(deviceId, information)}");
        }

        public void RemoveDeviceAsync(DeviceInformation device)
        {
            Task.Factory.StartNew(() =>
                _tracer.TraceInformation($"Remove device {device.DeviceId}: {_homeDeviceRegistry.RemoveDevice(device)}"));
        }

        public void NotifyUserSeenDevicesInNetworkAsync(string networkId)
        {
            Task.Factory.StartNew(() =>
                _tracer.TraceInformation($"User seen devices in network {networkId}: {_homeDeviceRegistry.SetUserSeenDevices(networkId)}"));
        }
    }
}
