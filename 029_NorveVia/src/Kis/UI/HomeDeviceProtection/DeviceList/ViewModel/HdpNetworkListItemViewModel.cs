/*
 * Represents one network row in the home device protection list by wrapping a
 * NetworkConnectionState and a MainIssuesViewModel and deriving display values such as State from
 * them. Callers build it with both, later swap them through RefreshState or RefreshNetworkIssues,
 * and call Deactivate when the row is discarded. Each swap raises change notifications for every
 * property derived from the swapped object, so bindings re-read them. Device-search progress comes
 * from HdpHomeNetworkService as an event keyed by mesh ID and is kept only when that ID matches
 * this row's network.
 */
using System.Linq;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    public sealed class HdpNetworkListItemViewModel : BaseViewModel, IHdpNetworkInfo
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(@"SmartHomeDeviceMonitor");

        private MainIssuesViewModel _networkIssues;
        private NetworkConnectionState _networkConnection;
        private bool _isDeviceSearching;

        readonly HdpHomeNetworkService _homeNetworkService;

        /// <summary>
        /// State maps the connection and its issues onto one of these values.
        /// </summary>
        public enum ConnectionState
        {
            Active = 0b0000,                    // Connected and doesn't manage HDP
            ControlledOk = 0b0001,              // Connected, manages HDP, no issues
            ControlledActiveWeakSettings = 0b0010, // Connected, manages HDP, security issues exist
            ControlledWarningSettings = 0b0011, // Connected, manages HDP, ports issues exist
            NotActive = 0b0100                  // Not connected at all
        }

        public HdpNetworkListItemViewModel(HdpHomeNetworkService homeNetworkService,
            NetworkConnectionState network, 
            MainIssuesViewModel networkIssues,
            HdpCommandsProvider hdpCommandsFactory)
        {
            Guard.ArgumentIsNotNull(homeNetworkService, nameof(homeNetworkService));
            Guard.ArgumentIsNotNull(network, nameof(network));
            Guard.ArgumentIsNotNull(networkIssues, nameof(networkIssues));
            Guard.ArgumentIsNotNull(hdpCommandsFactory, nameof(hdpCommandsFactory));

            _homeNetworkService = homeNetworkService;
            _networkIssues = networkIssues;

            // The can-execute check is re-queried only when RaiseCanExecuteChanged is called,
            // which the NetworkConnection setter does; forgetting is offered only for a home
            // network, the only kind ForgetThisNetwork accepts.
            ForgetThisNetworkCommand = new DelegateCommand(
                () => hdpCommandsFactory.ForgetThisNetwork(NetworkConnection),
                () => NetworkConnection.Status == ConnectionStatus.HomeNetwork);


            // Assigned to the field rather than the property, so no change notifications fire
            // during construction; it must be set before the search-state query below, because
            // MeshId reads it.
            _networkConnection = network;
            // Subscribing before the query means a search change raised after the query is still
            // received; Deactivate removes this handler.
            _homeNetworkService.NetworkSearchStateChanged += OnSearchStateChanged;
            IsDeviceSearching = _homeNetworkService.IsSearchRunning(MeshId);
        }

        public DelegateCommand ForgetThisNetworkCommand { get; }

        public bool IsDeviceSearching
        {
            get => _isDeviceSearching;
            private set
            {
                // An unchanged value returns early, so bindings get no redundant PropertyChanged
                // and the trace is not repeated.
                if (value == _isDeviceSearching)
                {
                    return;
                }

                _isDeviceSearching = value;
                RaisePropertyChanged(nameof(IsDeviceSearching));
                _tracer.TraceDebug($"IsDeviceSearching has been set to {value}");
            }
        }

        public ConnectionState State
        {
            get
            {
                // A disconnected network is NotActive even if it is the home network and has
                // issues.
                if (NetworkConnection.IsConnected == false)
                {
                    return ConnectionState.NotActive;
                }

                // A connected network that is not the home network is Active, and its issues are
                // never consulted.
                if (!NetworkConnection.IsHomeNetwork())
                {
                    return ConnectionState.Active;
                }

                // Weak settings take precedence over open ports: a home network with both yields
                // ControlledActiveWeakSettings, one with only open ports yields
                // ControlledWarningSettings, and one with neither yields ControlledOk.
                return NetworkIssues.NetworkWeakSettings.HasActiveWeakSettings
                    ? ConnectionState.ControlledActiveWeakSettings 
                    : NetworkIssues.OpenPortsIssues.HasOpenPortsIssues 
                        ? ConnectionState.ControlledWarningSettings 
                        : ConnectionState.ControlledOk;
            }
        }

        public bool IsConnected => NetworkConnection.IsConnected;
        public bool IsHomeNetwork => NetworkConnection.IsHomeNetwork();
        public HdpConnectionMedia Connection => NetworkConnection.GetConnectionMedia();
        public string AdapterName => NetworkConnection.GetAdapterName();
        public string MeshId => NetworkConnection.GetMeshId();          // NOTE: unique identified of network (get from native side)
        public string NetworkName => NetworkConnection.GetNetworkName();
        public string? NetworkId => NetworkConnection.GetNetworkId();   // NOTE: network ID got on UI native wrapper side
        /// <summary>
        /// Reads the field directly, so it follows NetworkIssues; that setter raises this
        /// property's change as well.
        /// </summary>
        public INetworkWeakSettings WeakSettings => _networkIssues.NetworkWeakSettings;

        public MainIssuesViewModel NetworkIssues
        {
            get
            {
                return _networkIssues;
            }
            private set
            {
                // Checks the new issues against the current connection, which is why RefreshState
                // must replace the connection first.
                Guard.Assert(
                    value.IsRelatedToNetwork(NetworkConnection),
                    $"Unexpected network issues [{value.GetTraceInformation()}] update for [{NetworkConnection.GetTraceInformation()}]"
                );
                _networkIssues = value;
                RaisePropertyChanged(nameof(NetworkIssues));
                RaisePropertyChanged(nameof(WeakSettings));
                // State depends on the issues through its final check, so it is re-raised here as
                // well as in the connection setter.
                RaisePropertyChanged(nameof(State));
            }
        }

        public NetworkConnectionState NetworkConnection
        {
            get
            {
                return _networkConnection;
            }

            private set
            {
                // There is no equality check, so every assignment notifies all derived properties
                // and re-queries the forget command, even if the same object is passed.
                _networkConnection = value;
                RaisePropertyChanged(nameof(State));
                RaisePropertyChanged(nameof(IsConnected));
                RaisePropertyChanged(nameof(IsHomeNetwork));
                RaisePropertyChanged(nameof(Connection));
                RaisePropertyChanged(nameof(AdapterName));
                RaisePropertyChanged(nameof(MeshId));
                RaisePropertyChanged(nameof(NetworkName));
                RaisePropertyChanged(nameof(NetworkConnection));
                RaisePropertyChanged(nameof(NetworkId));
                ForgetThisNetworkCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsCurrentNetwork(string meshId) => NetworkConnection.IsCurrentNetwork(meshId);

        public void Deactivate()
        {
            _tracer.TraceInformation($"Deactivating [{this.GetTraceInformation()}]");
            // Until this handler is removed, the service's event keeps the row reachable and still
            // calls it, so a discarded row would keep reacting to search events.
            _homeNetworkService.NetworkSearchStateChanged -= OnSearchStateChanged;
        }

        internal void RefreshState(NetworkConnectionState network, MainIssuesViewModel networkIssues)
        {
            Guard.ArgumentIsNotNull(network, nameof(network));

            _tracer.TraceInformation($"Updating network list item. " +
                                     $"Replace network connection state from {NetworkConnection.GetTraceInformation()} to {network.GetTraceInformation()}.");

            // The connection is replaced before the issues because the NetworkIssues setter
            // asserts that the issues relate to the current NetworkConnection; the reverse order
            // would check the new issues against the old connection.
            NetworkConnection = network;

            _tracer.TraceInformation($"Replace network issues from {NetworkIssues.GetTraceInformation()} to {networkIssues.GetTraceInformation()}");
            NetworkIssues = networkIssues;
        }

        internal void RefreshNetworkIssues(MainIssuesViewModel networkIssuesViewModel)
        {
            Guard.ArgumentIsNotNull(networkIssuesViewModel, nameof(networkIssuesViewModel));

            _tracer.TraceInformation($"Updating network issues for [{NetworkConnection.GetTraceInformation()}]");
            NetworkIssues = networkIssuesViewModel;
        }

        private void OnSearchStateChanged(string meshId, bool isSearching)
        {
            // The handler raises PropertyChanged through IsDeviceSearching, so it asserts that it
            // is running on the UI thread.
            Guard.AssertIsUiThread();

            // Every row subscribes to the same service event, so each row discards events that
            // carry another network's mesh ID.
            if (!IsCurrentNetwork(meshId))
            {
                _tracer.TraceInformation($"Skip NetworkSearchStateChanged event, because meshId is different. " +
                                         $"Received meshId = {meshId}, current meshId = {MeshId}");
                return;
            }

            IsDeviceSearching = isSearching;
            _tracer.TraceInformation($"Device searching is changed to {isSearching} for meshId {meshId}");
        }
    }
}
