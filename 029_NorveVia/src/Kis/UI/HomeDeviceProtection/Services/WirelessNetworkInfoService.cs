/*
 * Answers whether the currently connected wireless network has weak settings by asking a provider
 * for the adapter's problems, and accepts the answer only when it describes the same network by
 * SSID. It also relays change notifications: the constructor subscribes to the events source, and
 * each change is traced and re-raised as WirelessWeakSettingsChanged. Both paths trace to the same
 * category the feedback view model uses.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class WirelessNetworkInfoService
    {
        private readonly IWirelessWeakSettingsProvider _wirelessWeakSettingsProvider;
        private readonly WirelessWeakSettingsEventsSubscription _wirelessWeakSettingsEvents;

        public event WirelessWeakSettingsEvents.OnWeakSettingsChangedHandler? WirelessWeakSettingsChanged;

        public WirelessNetworkInfoService(
            IWirelessWeakSettingsProvider wirelessWeakSettingsProvider,
            WirelessWeakSettingsEventsSubscription wirelessWeakSettingsEvents)
        {
            Guard.ArgumentIsNotNull(wirelessWeakSettingsProvider, nameof(wirelessWeakSettingsProvider));
            Guard.ArgumentIsNotNull(wirelessWeakSettingsEvents, nameof(wirelessWeakSettingsEvents));

            _wirelessWeakSettingsProvider = wirelessWeakSettingsProvider;
            _wirelessWeakSettingsEvents = wirelessWeakSettingsEvents;

            Subscribe(wirelessWeakSettingsEvents);
        }

        /// <summary>
        /// Returns true only when the connection is wireless and connected, the provider returns
        /// sOk with non-null settings, and the SSID in those settings equals the connection's
        /// network name.
        /// </summary>
        public bool TryGetWirelessNetworkInfo(
            NetworkConnectionState connectionState,
            out WirelessNetworkWeakSettings? wirelessNetworkWeakSettingsState)
        {
            // Cleared first so the early return for non-wireless or disconnected connections
            // yields null; after the provider call, a false return can still carry non-null
            // settings, for example on an SSID mismatch.
            wirelessNetworkWeakSettingsState = null;

            if (!connectionState.IsWirelessNetwork() || !connectionState.IsConnected)
                return false;

            ResultCode providerResult = _wirelessWeakSettingsProvider.GetWirelessNetworkProblems(
                connectionState.Adapter.AdapterId, out wirelessNetworkWeakSettingsState);

            _tracer.TraceInformation($"Get wireless network info: result - {providerResult}. Info - {wirelessNetworkWeakSettingsState?.GetTraceInformation() ?? "null"}");

            switch (providerResult)
            {
                case ResultCode.sOk when wirelessNetworkWeakSettingsState is not null:
                {
                    // Settings for another network, such as a connection named A receiving
                    // settings for B, are rejected rather than reported against the wrong network.
                    if (connectionState.Network.Name != wirelessNetworkWeakSettingsState.Ssid)
                    {
                        _tracer.TraceInformation($"Wireless weak settings were requested for {connectionState.Network.Name} " +
                            $"network, but received for {wirelessNetworkWeakSettingsState.Ssid}");
                        return false;
                    }

                    return true;
                }
                default:
                    return false;
            }
        }

        private void Subscribe(WirelessWeakSettingsEventsSubscription wirelessWeakSettingsEvents)
        {
            // The handler is passed through WeakEventHandler.Wrap together with a callback that
            // removes the wrapped handler from the same event.
            wirelessWeakSettingsEvents.OnWeakSettingsChangedEvent +=
                WeakEventHandler.Wrap<WirelessWeakSettingsEvents.OnWeakSettingsChangedHandler>(OnWeakSettingsChangedHandler,
                    h => wirelessWeakSettingsEvents.OnWeakSettingsChangedEvent -= h);
        }

        private void OnWeakSettingsChangedHandler(WirelessNetworkWeakSettings wirelessNetworkInfo)
        {
            _tracer.TraceInformation($"Wireless network weak settings has changed: " +
                $"{wirelessNetworkInfo.GetTraceInformation()}");
            // The null-conditional invoke means a change arriving with no listeners is only
            // traced.
            WirelessWeakSettingsChanged?.Invoke(wirelessNetworkInfo);
        }

        private readonly ComponentTracer _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");
    }
}
