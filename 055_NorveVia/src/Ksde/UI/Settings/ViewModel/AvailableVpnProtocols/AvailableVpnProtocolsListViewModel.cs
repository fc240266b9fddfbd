/*
 * Presents the VPN protocols that are currently available as a list of selectable item view
 * models. It marks the item that matches the protocol stored in the VPN client settings. When the
 * user selects an item, it writes that protocol back through the settings manager and sends a
 * statistics event. Activate subscribes to availability, settings and connection-state events and
 * then pulls the current values of each; Deactivate undoes the subscriptions. Event handlers may
 * be raised off the UI thread, so they post their work through InUiAsync. The update methods
 * assert that they run on the UI thread. _vpnClientSettings is a cached settings object shared by
 * the rebuild, which reads it, and the selection handler, which writes it.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Collections.ObjectModel;

using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using VpnProtocol = NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol;

using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.VpnProtocolAvailability;
using NorveVia.Ksde.UI.Settings.Factories;

using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common;

using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Ksde.UI.Settings.ViewModel.AvailableVpnProtocols
{
    [UiEventStatistics]
    public sealed class AvailableVpnProtocolsListViewModel
        : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Cleared and rebuilt on every availability update, with one item per available protocol
        /// in the order the provider gives them.
        /// </summary>
        public ObservableCollection<VpnProtocolViewModel> Protocols { get; } = new ObservableCollection<VpnProtocolViewModel>();

        /// <summary>
        /// Starts with an empty delegate, so it is invoked without a null check. It is raised after
        /// each rebuild, including the one done by Activate.
        /// </summary>
        public event Action AvailableVpnProtocolsChanged = delegate { };

        public AvailableVpnProtocolsListViewModel(
            [NotNull] IVpnProtocolAvailabilityProviderWrapper vpnProtocolAvailabilityProviderWrapper,
            [NotNull] VpnProtocolViewModelFactory vpnProtocolViewModelFactory,
            [NotNull] VpnClientSettingsManager settingsManager,
            [NotNull] KsdeUiEventFactory uiEventFactory,
            [NotNull] IUiEventSender uiEventSender,
            [NotNull] VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            [NotNull] IVpnConnectionController vpnConnectionController)
        {
            _vpnProtocolAvailabilityProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnProtocolAvailabilityProviderWrapper);
            _vpnProtocolViewModelFactory = Guard.EnsureArgumentIsNotNull(vpnProtocolViewModelFactory);
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _vpnConnectionEventsSubscription = Guard.EnsureArgumentIsNotNull(vpnConnectionEventsSubscription);
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController);
            _vpnClientSettings = _settingsManager.Settings;
        }

        /// <summary>
        /// True when the last protocol list received was empty.
        /// </summary>
        public bool IsEmpty
        {
            get => _isEmpty;
            private set => SetProperty(ref _isEmpty, value);
        }

        public bool IsVpnDisconnected
        {
            get => _isVpnDisconnected;
            private set => SetProperty(ref _isVpnDisconnected, value);
        }

        /// <summary>
        /// Holds the protocol from settings after a rebuild, or the protocol the user most recently
        /// selected.
        /// </summary>
        public VpnProtocol SelectedProtocol
        {
            get => _selectedProtocol;
            private set => SetProperty(ref _selectedProtocol, value);
        }

        /// <summary>
        /// Must be called on the UI thread, because the Update methods below assert it. Subscribing
        /// before reading the current state leaves no gap in which a change could be missed.
        /// </summary>
        public void Activate()
        {
            Tracer.TraceMethodCall();

            _vpnProtocolAvailabilityProviderWrapper.AvailableVpnProtocolsChanged += OnAvailableVpnProtocolsChanged;
            _settingsManager.Changed += OnSettingsChanged;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;

            // UpdateSettings must run first, because the rebuild reads
            // _vpnClientSettings.VpnProtocol to decide which item is selected.
            UpdateSettings();
            UpdateAvailableVpnProtocols();
            UpdateConnectionState();
        }

        public void Deactivate()
        {
            Tracer.TraceMethodCall();

            _vpnProtocolAvailabilityProviderWrapper.AvailableVpnProtocolsChanged -= OnAvailableVpnProtocolsChanged;
            _settingsManager.Changed -= OnSettingsChanged;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent -= OnConnectionStateChanged;

            // The items stay in Protocols, but while the view model is inactive their selection
            // changes no longer reach the settings.
            foreach (var protocol in Protocols)
                protocol.PropertyChanged -= OnAvailableVpnProtocolViewModelPropertyChanged;
        }

        /// <summary>
        /// This handler may be raised on another thread. It only forwards the new array to the
        /// rebuilding overload on the UI thread.
        /// </summary>
        private void OnAvailableVpnProtocolsChanged(object? sender, DataEventArgs<ImmutableArray<VpnProtocol>> eventArgs)
        {
            Guard.ArgumentIsNotNull(eventArgs);

            Tracer.TraceInformation($"Recieved an event {nameof(AvailableVpnProtocolsChanged)}. Going to update an available protocols list");

            InUiAsync(() => OnAvailableVpnProtocolsChanged(eventArgs.Value));
        }

        private void UpdateAvailableVpnProtocols()
        {
            Tracer.TraceInformation("Try to update an available vpn protocols list after the activation");

            var availableProtocols = _vpnProtocolAvailabilityProviderWrapper.GetProtocols();
            OnAvailableVpnProtocolsChanged(availableProtocols);
        }

        /// <summary>
        /// Example: available [A, B] with A in settings creates A (selected) and B (not selected),
        /// sets SelectedProtocol to A and IsEmpty to false.
        /// </summary>
        private void OnAvailableVpnProtocolsChanged(ImmutableArray<VpnProtocol> availableProtocols)
        {
            Guard.AssertIsUiThread();

            Tracer.TraceInformation($"Recieved protocols list: {availableProtocols.Dump()}");

            Protocols.Clear();
            var selectedProtocol = _vpnClientSettings.VpnProtocol;

            foreach (var protocol in availableProtocols)
            {
                var isSelected = selectedProtocol == protocol;
                var protocolViewModel = _vpnProtocolViewModelFactory.Create(protocol, isSelected);
                protocolViewModel.PropertyChanged += OnAvailableVpnProtocolViewModelPropertyChanged;
                Protocols.Add(protocolViewModel);
            }

            // This value is taken from settings even when that protocol is missing from the list.
            // In that case no item is marked selected.
            SelectedProtocol = selectedProtocol;
            IsEmpty = Protocols.IsEmpty();

            Tracer.TraceInformation($"{nameof(SelectedProtocol)}: {SelectedProtocol}; {nameof(IsEmpty)}: {IsEmpty}");

            AvailableVpnProtocolsChanged();
        }

        /// <summary>
        /// Writes a protocol to settings when one of the list items becomes selected.
        /// </summary>
        private void OnAvailableVpnProtocolViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            var protocolViewModel = Guard.EnsureArgumentIsInstanceOfType<VpnProtocolViewModel>(sender);

            // Changes where IsSelected turns false are ignored, so only the newly selected item
            // triggers the write.
            if (e.PropertyName == nameof(VpnProtocolViewModel.IsSelected) && protocolViewModel.IsSelected)
            {
                var protocol = protocolViewModel.Protocol;
                Tracer.TraceInformation($"Changed selected vpn protocol to {protocolViewModel.Protocol}");
                UpdateVpnProtocolSettings(protocol);
                SelectedProtocol = protocol;
            }
        }

        private void OnSettingsChanged(object? sender, EventArgs eventArgs)
        {
            Tracer.TraceInformation("Recieved an Changed event. Going to update settings");
            // Refreshes the cached settings on the UI thread so that the next rebuild or selection
            // uses the current values.
            InUiAsync(UpdateSettings);
        }

        private void UpdateSettings()
        {
            Guard.AssertIsUiThread();

            _vpnClientSettings = _settingsManager.Settings;
        }

        /// <summary>
        /// Changes the cached settings object and applies it. Any other values in that object are
        /// applied along with the protocol.
        /// </summary>
        private void UpdateVpnProtocolSettings(VpnProtocol protocol)
        {
            _vpnClientSettings.VpnProtocol = protocol;
            _settingsManager.Apply(_vpnClientSettings);

            SendVpnProtocolStatistics(protocol);
        }

        private void SendVpnProtocolStatistics(VpnProtocol enumValue)
        {
            // Passes this view model as the source of the protocol-switched event.
            var statisticEvent = _uiEventFactory.CreateVpnProtocolSwitchedEvent(enumValue, this);
            _uiEventSender.Send(statisticEvent);
        }

        private void OnConnectionStateChanged(ConnectionState connectionState, ConnectionInfo connectionInfo)
        {
            Tracer.TraceInformation($"Recieved an {nameof(VpnConnectionEvents.OnConnectionStateChangedEvent)} event. Going to update connection state info");

            // The connection info from the event is carried to the UI thread. The state argument
            // is not used; the state is read from connectionInfo instead.
            InUiAsync(() => UpdateConnectionState(connectionInfo));
        }

        private void UpdateConnectionState()
        {
            Tracer.TraceInformation("Try to update connection state after the activation");
            var connectionInfo = _vpnConnectionController.GetConnectionInfo();
            UpdateConnectionState(connectionInfo);
        }

        private void UpdateConnectionState(ConnectionInfo connectionInfo)
        {
            Guard.AssertIsUiThread();

            // Only ConnectionState.Disconnected gives true; any other state gives false.
            IsVpnDisconnected = connectionInfo.State == ConnectionState.Disconnected;
            Tracer.TraceInformation($"{nameof(IsVpnDisconnected)}: {IsVpnDisconnected}");
        }

        private readonly IVpnProtocolAvailabilityProviderWrapper _vpnProtocolAvailabilityProviderWrapper;
        private readonly VpnProtocolViewModelFactory _vpnProtocolViewModelFactory;
        private readonly VpnClientSettingsManager _settingsManager;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        private readonly IVpnConnectionController _vpnConnectionController;

        private bool _isEmpty;
        private VpnProtocol _selectedProtocol;
        /// <summary>
        /// Replaced in the constructor, in Activate and on every settings Changed event.
        /// UpdateVpnProtocolSettings changes it in place.
        /// </summary>
        private VpnClientSettings _vpnClientSettings;
        private bool _isVpnDisconnected;
    }
}
