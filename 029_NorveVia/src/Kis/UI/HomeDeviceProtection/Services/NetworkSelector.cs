/*
 * Holds the network the user has currently selected and notifies subscribers each time it is set;
 * GetSelectedNetwork returns whatever was last set, or the type's default before any call to
 * SetSelectedNetwork.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Log;
using System;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class NetworkSelector : INetworkSelector
    {
        /// <summary>
        /// The empty delegate lets SetSelectedNetwork call Invoke without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler<NetworkConnectionState> SelectedNetworkUpdated = delegate { };

        private NetworkConnectionState _selectedNetwork;
        private readonly ComponentTracer _tracer;

        public NetworkSelector()
        {
            _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this);
        }

        public NetworkConnectionState GetSelectedNetwork()
        {
            return _selectedNetwork;
        }

        public void SetSelectedNetwork(NetworkConnectionState networkConnectionState)
        {
            _tracer.TraceInformation("Manually reset selected network");

            _selectedNetwork = networkConnectionState;
            SelectedNetworkUpdated.Invoke(this, _selectedNetwork);
        }
    }
}
