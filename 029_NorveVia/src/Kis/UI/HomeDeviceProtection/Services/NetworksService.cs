/*
 * Keeps a list of network connections, a selected network and home-device-protection availability
 * for the UI, and raises events when any of them changes. The constructor reads the initial state
 * and subscribes to connection changes, pushed selections, and five sources that can affect
 * availability. Every handler queues its work with Executers.InUiAsync. The availability handler
 * refreshes only when availability or the premium flag differs from the cached values, and then
 * raises HdpAvailabilityUpdated, NetworksChanged and SelectedNetworkChanged in that order.
 * Selection is recomputed by the calculator, which prefers the mesh id of the current selection.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Events;
using NorveVia.Kis.UI.HomeDeviceProtection.Models;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.HomeDeviceProtection.ViewModels;
using NorveVia.Kis.UI.HomeDeviceProtection.Views;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.SmartHome.Services;
using NorveVia.Kis.UI.Utilities.HomeDevices;
using NorveVia.Kis.UI.Utilities.HomeDevices.Common.Extensions;
using NorveVia.Kis.UI.Utilities.HomeDevices.Models;
using NorveVia.Kis.UI.Utilities.HomeDevices.Service.Interfaces;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Interactions;
using NorveVia.Platform.UI.Shell.Interactions.Common;
using NorveVia.Platform.UI.Shell.Interactions.Core;
using NorveVia.Platform.UI.Shell.Interactions.Services;
using NorveVia.Platform.UI.Shell.Preferences;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Ui.Shell.Services.Settings.Modules.DVR.Models;
using NorveVia.UI.Platform.ViewModels;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class NetworksService : INetworksService
    {
        /// <summary>
        /// Cached premium flag; together with HdpAvailability it is the change-detection state that
        /// OnHdpStateChanged compares fresh values against.
        /// </summary>
        private bool _hasPremiumFeatures;

        /// <summary>
        /// Despite its name, this field holds the calculator that picks a network from the list;
        /// the INetworkSelector is stored in _selectedNetworkUpdater.
        /// </summary>
        private readonly ISelectedNetworkCalculator _networkSelector;
        private readonly INetworksProvider _networksProvider;
        /// <summary>
        /// Source of externally chosen selections; its SelectedNetworkUpdated values are applied
        /// as-is, without going through the calculator.
        /// </summary>
        private readonly INetworkSelector _selectedNetworkUpdater;
        private readonly HdpHomeNetworkService _hdpHomeNetworkService;
        private readonly IHdpAvailabilityProvider _hdpAvailabilityProvider;
        private readonly SmartHomeAvailabilityProvider _premuimServicesProvider;
        private readonly ComponentTracer _tracer;

        private readonly IProductFeature _feature;
        private readonly IProtectionManager _protectionManager;
        private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettings;
        private readonly HomeDeviceProtectionSettings _hdpSettings;

        public NetworksService(
            INetworksProvider networksProvider,
            ISelectedNetworkCalculator networkSelector,
            INetworkSelector selectedNetworkUpdater,
            IHdpAvailabilityProvider hdpAvailabilityProvider,
            IProductFeaturesProvider productFeatures,
            IProtectionManager protectionManager,
            ISettingsManager settingsManager,
            SmartHomeAvailabilityProvider premuimServicesProvider,
            HdpHomeNetworkService hdpHomeNetworkService)
        {
            // productFeatures and settingsManager are only checked here, not stored; they are used
            // once below to fetch the feature and the two settings objects.
            Guard.ArgumentIsNotNull(productFeatures, nameof(productFeatures));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

            _networksProvider = Guard.EnsureArgumentIsNotNull(networksProvider, nameof(networksProvider));
            _networkSelector = Guard.EnsureArgumentIsNotNull(networkSelector, nameof(networkSelector));
            _hdpHomeNetworkService = Guard.EnsureArgumentIsNotNull(hdpHomeNetworkService, nameof(hdpHomeNetworkService));
            _hdpAvailabilityProvider = Guard.EnsureArgumentIsNotNull(hdpAvailabilityProvider, nameof(hdpAvailabilityProvider));
            _selectedNetworkUpdater = Guard.EnsureArgumentIsNotNull(selectedNetworkUpdater, nameof(selectedNetworkUpdater));
            _protectionManager = Guard.EnsureArgumentIsNotNull(protectionManager, nameof(protectionManager));
            _premuimServicesProvider = Guard.EnsureArgumentIsNotNull(premuimServicesProvider, nameof(premuimServicesProvider));
            _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this);

            _feature = productFeatures.GetFeatureById(FeatureId.HomeNetworkProtection);
            _firewallSettings = settingsManager.FirewallSettings;
            _hdpSettings = settingsManager.HomeDeviceProtectionSettings;

            // Subscribing before the initial state is read means a change raised between
            // subscribing and reading still reaches a handler.
            SubscribeOnConnectionStateChanged(_hdpHomeNetworkService);
            SubscribeOnSelectedNetworkUpdated(_selectedNetworkUpdater);

            SubscribeOnFeatureStateChanging(_feature);
            SubscribeOnProtectionManagerChanging(_protectionManager);
            SubscribeOnFirewallSettingsChanging(_firewallSettings);
            SubscribeOnHomeDeviceProtectionSettingsChanging(_hdpSettings);
            SubscribeOnSmartHomeAvailabilityProviderAvailabilityChanging(_premuimServicesProvider);

            // These initial values seed the comparison in OnHdpStateChanged; the constructor
            // itself raises no events.
            HdpAvailability = _hdpAvailabilityProvider.GetHdpAvailability();
            _hasPremiumFeatures = _premuimServicesProvider.IsAvailable;

            Networks = _networksProvider.GetNetworks();
            // The stored selection is only a preference: its mesh id is passed to the calculator,
            // which may replace it, e.g. with a connected home network when the stored one is
            // disconnected and others are connected.
            SelectedNetwork = _selectedNetworkUpdater.GetSelectedNetwork();
            SelectedNetwork = _networkSelector.SelectNetworkOrFirstConnectedInMeshNetwork(Networks, SelectedNetwork?.GetMeshId());
        }

        /// <summary>
        /// Each event starts with an empty delegate, so it can be invoked without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<IReadOnlyCollection<NetworkConnectionState>> NetworksChanged = delegate { };

        public event EventHandler<NetworkConnectionState> SelectedNetworkChanged = delegate { };

        public event EventHandler<HdpAvailabilityEventArgs> HdpAvailabilityUpdated = delegate { };

        public IReadOnlyCollection<NetworkConnectionState> Networks { get; private set; }

        public NetworkConnectionState SelectedNetwork { get; private set; }

        public HdpAvailability HdpAvailability { get; private set; }

        /// <summary>
        /// Must be called on the UI thread. The value is applied directly, without calculator
        /// validation; null is accepted and passed on to listeners.
        /// </summary>
        public void SetSelectedNetwork(NetworkConnectionState newSelectedNetworkConnection)
        {
            Guard.AssertIsUiThread();

            _tracer.TraceInformation($"Try manually select network with id = {newSelectedNetworkConnection?.GetNetworkId()}");
            SelectedNetwork = newSelectedNetworkConnection;
            SelectedNetworkChanged(this, SelectedNetwork);
        }

        private void SubscribeOnConnectionStateChanged(HdpHomeNetworkService hdpHomeNetworkService)
        {
            // The second argument to Wrap gives the wrapper a way to remove handler h from the
            // source event.
            hdpHomeNetworkService.ConnectionStateChanged +=
                WeakEventHandler.Wrap<HomeNetworkManagerEvents.ConnectionStateChangedHandler>(
                    OnConnectionStateChanged,
                    h => hdpHomeNetworkService.ConnectionStateChanged -= h);
        }

        private void SubscribeOnSelectedNetworkUpdated(INetworkSelector selectedNetworkUpdater)
        {
            selectedNetworkUpdater.SelectedNetworkUpdated+=
                WeakEventHandler.Wrap<EventHandler<NetworkConnectionState>>(
                    OnSelectedNetworkUpdated,
                    h => selectedNetworkUpdater.SelectedNetworkUpdated -= h);
        }

        /// <summary>
        /// This subscription and the four below all route to the same OnHdpStateChanged handler,
        /// because each source may change HDP availability or premium access.
        /// </summary>
        private void SubscribeOnFeatureStateChanging(IProductFeature hdpFeature)
        {
            hdpFeature.StateChanged +=
                WeakEventHandler.Wrap(
                    OnHdpStateChanged,
                    h => hdpFeature.StateChanged -= h);
        }

        private void SubscribeOnProtectionManagerChanging(IProtectionManager protectionManager)
        {
            protectionManager.ProtectionChanged +=
                WeakEventHandler.Wrap(
                    OnHdpStateChanged,
                    h => protectionManager.ProtectionChanged -= h);
        }

        private void SubscribeOnFirewallSettingsChanging(ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> firewallSettings)
        {
            firewallSettings.Changed +=
                WeakEventHandler.Wrap(
                    OnHdpStateChanged,
                    h => firewallSettings.Changed -= h);
        }

        private void SubscribeOnHomeDeviceProtectionSettingsChanging(HomeDeviceProtectionSettings homeDeviceProtectionSettings)
        {
            homeDeviceProtectionSettings.Changed +=
                WeakEventHandler.Wrap(
                    OnHdpStateChanged,
                    h => homeDeviceProtectionSettings.Changed -= h);
        }

        private void SubscribeOnSmartHomeAvailabilityProviderAvailabilityChanging(SmartHomeAvailabilityProvider premuimServicesProvider)
        {
            premuimServicesProvider.AvailabilityChanged +=
                WeakEventHandler.Wrap(
                    OnHdpStateChanged,
                    h => premuimServicesProvider.AvailabilityChanged -= h);
        }

        private void OnHdpStateChanged(object sender, EventArgs e)
        {
            // Work is queued to the UI thread so that properties change and events fire on the
            // same thread that SetSelectedNetwork asserts.
            Executers.InUiAsync(() =>
            {
                _tracer.TraceInformation($"Start handling {nameof(OnHdpStateChanged)} for sender: {sender}.");

                var hdpAvailability = _hdpAvailabilityProvider.GetHdpAvailability();
                var hasPremiumFeatures = _premuimServicesProvider.IsAvailable;

                // Early exit when neither value changed: no events are raised and networks are not
                // re-read. For example, a firewall settings change that leaves the blocking state
                // and the premium flag as they were does nothing.
                if (hdpAvailability == HdpAvailability && hasPremiumFeatures == _hasPremiumFeatures)
                {
                    _tracer.TraceInformation(
                        $"No need to change Hdp availability and refresh networks, cause hdp availability not changed: " +
                        $"Blocking state is {hdpAvailability.HdpBlockingState}, " +
                        $"has premium features is {hasPremiumFeatures}");

                    return;
                }

                // The cache is updated before any event fires, so handlers that read the
                // properties see the new values.
                HdpAvailability = hdpAvailability;
                _hasPremiumFeatures = hasPremiumFeatures;

                HdpAvailabilityUpdated(this, new HdpAvailabilityEventArgs(HdpAvailability.HdpBlockingState, HdpAvailability.IsHdpEnabled));

                // The list is refreshed before the selection because CalculateSelectedNetwork
                // reads Networks.
                Networks = _networksProvider.GetNetworks();
                NetworksChanged(this, Networks);

                SelectedNetwork = CalculateSelectedNetwork();
                SelectedNetworkChanged(this, SelectedNetwork);
            });
        }

        private void OnConnectionStateChanged(NetworkConnectionState connectionState, NetworkConnectionState prevConnectionState)
        {
            // Unlike the availability handler, a connection change always refreshes the list and
            // the selection, without comparing against the previous state.
            Executers.InUiAsync(() =>
            {
                _tracer.TraceInformation("Start handling event ConnectionStateChangedEvent: Update networks list.");

                Networks = _networksProvider.GetNetworks();
                NetworksChanged(this, Networks);

                SelectedNetwork = CalculateSelectedNetwork();
                SelectedNetworkChanged(this, SelectedNetwork);
            });
        }

        private void OnSelectedNetworkUpdated(object sender, NetworkConnectionState newSelectedNetwork)
        {
            Executers.InUiAsync(() =>
            {
                _tracer.TraceInformation($"Start handling {nameof(INetworkSelector.SelectedNetworkUpdated)}." +
                                         $"Update selected network to: {newSelectedNetwork?.GetTraceInformation()}.");

                // The pushed value replaces the selection directly, even if it is null or not in
                // Networks.
                SelectedNetwork = newSelectedNetwork;
                SelectedNetworkChanged(this, SelectedNetwork);
            });
        }

        /// <summary>
        /// Uses the current Networks and the mesh id of the current selection, so it must run after
        /// Networks has been refreshed. A null selection passes a null mesh id, which skips the
        /// mesh match.
        /// </summary>
        private NetworkConnectionState CalculateSelectedNetwork()
        {
            _tracer.TraceInformation("Update selected network.");
            return _networkSelector.SelectNetworkOrFirstConnectedInMeshNetwork(Networks, SelectedNetwork?.GetMeshId());
        }
    }
}
