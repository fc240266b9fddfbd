/*
 * Turns wireless-network events from a subscription into one NetworkInfoChanged event for UI
 * listeners, and answers on demand whether any connected network is rated unsecure. The
 * constructor attaches five handlers to the subscription. Four of them log the network name and
 * forward the received WirelessNetworkInfo unchanged. The provider-initialized handler forwards a
 * freshly constructed WirelessNetworkInfo instead, so listeners refresh without a specific
 * network. IsUnsafeNetworkConnected does not use the events; it queries the provider directly on
 * each call.
 */
namespace NorveVia.Ksde.UI.Services.Network
{
    using NorveVia.Ksde.UI.Log;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;
    using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using System.Linq;

    /// <summary>
    /// Network info provider
    /// </summary>
    public sealed class NetworkInfoProvider
    {
        private readonly IWirelessNetworkInfoProvider _networkInfoProvider;
        private readonly WirelessNetworkInfoEventsSubscription _networkInfoEventsSubscription;
        private readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.WiFiNetwork);

        /// <summary>
        /// Network info changed event
        /// </summary>
        public event DataEventHandler<WirelessNetworkInfo>? NetworkInfoChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="networkInfoProvider">Wireless network info provider</param>
        /// <param name="networkInfoEvents">Wireless network info events</param>
        public NetworkInfoProvider(IWirelessNetworkInfoProvider networkInfoProvider, WirelessNetworkInfoEventsSubscription networkInfoEvents)
        {
            // Both dependencies go through Guard before being stored, and the subscription is used
            // straight away in the lines below.
            Guard.ArgumentIsNotNull(networkInfoProvider, nameof(networkInfoProvider));
            Guard.ArgumentIsNotNull(networkInfoEvents, nameof(networkInfoEvents));
            _networkInfoProvider = networkInfoProvider;
            _networkInfoEventsSubscription = networkInfoEvents;

            // Handlers are attached here, so any event raised after construction reaches
            // NetworkInfoChanged, or is dropped if nobody has subscribed yet.
            _networkInfoEventsSubscription.OnNetworkAccessPointChangedEvent += OnNetworkAccessPointChanged;
            _networkInfoEventsSubscription.OnNetworkConnectedEvent += OnNetworkConnected;
            _networkInfoEventsSubscription.OnNetworkDisconnectedEvent += OnNetworkDisconnected;
            _networkInfoEventsSubscription.OnNetworkReputationChangedEvent += OnNetworkReputationChanged;
            _networkInfoEventsSubscription.OnProviderInitializedEvent += OnProviderInitialized;
        }

        /// <summary>
        /// Check if an unsafe wifi network is connected
        /// </summary>
        public bool IsUnsafeNetworkConnected()
        {
            // The provider reports success through a ResultCode and returns the network list
            // through the out parameter.
            var result = _networkInfoProvider.GetConnectedNetworks(out var networks);
            // Any code other than sOk makes the method answer false, so a failed query counts as
            // "not on an unsafe network".
            if (result != Platform.NativeInterop.Eka.ResultCode.sOk)
            {
                Tracer.TraceInformation($"Failed to get connected networks info with result code = {result}");
                return false;
            }

            // True as soon as one connected network has SecuringType.Unsecure. An empty list gives
            // false, and other SecuringType values do not count.
            var isInsecureNetworkConnected = networks.Any(network => network.Reputation.SecuringType == SecuringType.Unsecure);
            Tracer.TraceInformation($"Is connected to unsafe network - {isInsecureNetworkConnected}");
            return isInsecureNetworkConnected;
        }

        private void OnProviderInitialized()
        {
            Tracer.TraceInformation($"Network info provider initialized");

            // Update the GUI information about networks
            NotifyNetworkInfoChanged(new WirelessNetworkInfo());
        }

        private void OnNetworkReputationChanged(WirelessNetworkInfo networkinfo)
        {
            TraceNetworkInfo(networkinfo, $"Network reputation changed");
            NotifyNetworkInfoChanged(networkinfo);
        }

        private void OnNetworkDisconnected(WirelessNetworkInfo networkinfo)
        {
            TraceNetworkInfo(networkinfo, $"Network disconnected");
            NotifyNetworkInfoChanged(networkinfo);
        }

        private void OnNetworkConnected(WirelessNetworkInfo networkinfo)
        {
            TraceNetworkInfo(networkinfo, $"Network connected");
            NotifyNetworkInfoChanged(networkinfo);
        }

        private void OnNetworkAccessPointChanged(WirelessNetworkInfo networkinfo)
        {
            TraceNetworkInfo(networkinfo, $"Network access point changed");
            NotifyNetworkInfoChanged(networkinfo);
        }

        private void NotifyNetworkInfoChanged(WirelessNetworkInfo networkInfo)
        {
            // The null-conditional makes this a no-op when there are no subscribers. The
            // target-typed new wraps the info in the event's data argument.
            NetworkInfoChanged?.Invoke(this, new(networkInfo));
        }

        private void TraceNetworkInfo(WirelessNetworkInfo networkInfo, string message)
        {
            // Every event handler logs through this method, using the descriptor's name to tell
            // networks apart.
            Tracer.TraceInformation($"Network ({networkInfo.Descriptor.Name}) - {message}");
        }
    }
}
