/*
 * Wraps a home network manager for the home device protection UI. It reads the manager's network
 * connection states and drops those whose IsIgnored check holds. It also forwards the user's
 * choices about home status, forgetting, notifications and the seen flag back to the manager.
 * Home-status changes and the seen flag are sent on background tasks started with
 * Task.Factory.StartNew, so those calls return before the manager has acted and their results
 * reach only the trace log. The other calls run on the caller's thread, and most steps are logged
 * through one shared tracer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class HdpNetworkService : IHdpNetworkService
    {
        /// <summary>
        /// Single backend for every read and write here; supplied by the constructor and rejected
        /// there if null.
        /// </summary>
        private readonly IHomeNetworkManager _homeNetworkManager;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");

        public HdpNetworkService(IHomeNetworkManager homeNetworkManager)
        {
            _homeNetworkManager = homeNetworkManager.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Builds a new list on each call: the manager's states are fetched, filtered through
        /// FilterNetworksWithoutInternet, joined into one trace line with "; " between entries,
        /// then returned.
        /// </summary>
        public IReadOnlyCollection<NetworkConnectionState> GetNetworks()
        {
            var networkConnStates = _homeNetworkManager.GetConnectionStates();
            var filteredNetworkConnStates = FilterNetworksWithoutInternet(networkConnStates);
            _tracer.TraceInformation($"Network list: {string.Join("; ", filteredNetworkConnStates.Select(cs => cs.GetTraceInformation()))}");
            return filteredNetworkConnStates;
        }

        /// <summary>
        /// Marks the network as home without waiting. A null agreement flag sends the plain
        /// SetHomeNetwork request, while true or false sends the request carrying that agreement
        /// value, as chosen in SetHomeNetworkAsyncImpl.
        /// </summary>
        public void SetHomeNetworkAsync(NetworkDescriptor networkDescriptor, bool? isPersonalDataAgreementAccepted)
        {
            _tracer.TraceInformation($"Try set network as home network async: {networkDescriptor.Id}");
            SetHomeNetworkAsyncImpl(networkDescriptor, isHome: true, isPersonalDataAgreementAccepted);
        }

        /// <summary>
        /// Forgetting takes two paths. A connected network is kept but marked not home on a
        /// background task; default for bool? is null, so the plain SetHomeNetwork call is made. A
        /// disconnected one is removed from the manager outright on the caller's thread.
        /// </summary>
        public void ForgetNetworkAsync(NetworkConnectionState network)
        {
            var networkDescriptor = network.Network;
            if (network.IsConnected)
            {
                _tracer.TraceInformation($"Try forget connected home network async: {networkDescriptor.Id}");
                SetHomeNetworkAsyncImpl(networkDescriptor, isHome: false, isAgreementAccepted: default);
            }
            else
            {
                _tracer.TraceInformation($"Try forget not connected home network async: {networkDescriptor.Id}");
                _homeNetworkManager.RemoveNetwork(network.Network);
            }
        }

        /// <summary>
        /// Passes the notification flag straight to the manager on the caller's thread, after the
        /// null check on the state.
        /// </summary>
        public void SetNotificationsStateAsync(NetworkConnectionState network, bool isNotificationEnabled)
        {
            network.ArgumentIsNotNull();
            _homeNetworkManager.SetDeviceNotificationState(network.Network, isNotificationEnabled);
        }

        /// <summary>
        /// The seen flag is sent on a background task, so this returns at once and the caller never
        /// learns how the manager handled it.
        /// </summary>
        public void SetUserSeenNetworkAsync(NetworkConnectionState network)
        {
            network.ArgumentIsNotNull();
            _tracer.TraceInformation($"Notify UserSeenNetwork: {network.GetTraceInformation()}");
            Task.Factory.StartNew(() =>
            {
                _homeNetworkManager.SetUserSeenNetwork(network.Network);
            });
        }

        public bool GetNetworkInfoSharingAgreement(string networkId)
        {
            return _homeNetworkManager.GetNetworkInfoSharingAgreement(networkId);
        }

        /// <summary>
        /// Keeps each state whose IsIgnored check is false, in input order, and traces each one it
        /// drops; e.g. three states of which one is ignored yield a two-item list.
        /// </summary>
        private List<NetworkConnectionState> FilterNetworksWithoutInternet(
            IList<NetworkConnectionState> networks)
        {
            // Sized to the input count because the result can never be longer.
            var result = new List<NetworkConnectionState>(networks.Count);
            foreach (var network in networks)
            {
                if (network.IsIgnored())
                {
                    _tracer.TraceInformation(
                        $"Ignore network while it is not connected or has no internet: {network.GetTraceInformation()}");
                }
                else
                {
                    result.Add(network);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the manager call on a background task and only traces its result. Whether the
        /// nullable agreement is null chooses the call, so .Value is read only when a value is
        /// present.
        /// </summary>
        private void SetHomeNetworkAsyncImpl(NetworkDescriptor networkDescriptor, bool isHome, bool? isAgreementAccepted)
        {
            // Read on the calling thread so the traces inside the task can use it.
            var networkId = networkDescriptor.Id;
            Task.Factory.StartNew(() =>
            {
                if (isAgreementAccepted != null)
                {
                    var result = _homeNetworkManager.SetHomeNetworkWithAgreement(networkDescriptor, isHome, isAgreementAccepted.Value);
                    _tracer.TraceInformation($"Network {networkId} is set as {(isHome ? "home" : "not home")} " +
                                             $"network with agreement flag set to {isAgreementAccepted.Value}. Operation result: {result}");
                }
                else
                {
                    var result = _homeNetworkManager.SetHomeNetwork(networkDescriptor, isHome);
                    _tracer.TraceInformation($"Network {networkId} is set as {(isHome ? "home" : "not home")} " +
                                             $"network. Operation result: {result}");
                }
            });
        }
    }
}
