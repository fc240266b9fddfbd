/*
 * Keeps the home device protection screen in step with the networks service by turning its network
 * snapshots into list items and choosing one state view model for the selected network. Network,
 * selection and availability events from that service update the Networks collection,
 * _selectedNetwork and CurrentViewModel in that order. Wireless weak settings and open ports
 * changes only refresh issue data on list items. CurrentViewModel is the single place where view
 * models are deactivated and activated, and activation shares one cancellation source so that a
 * newer activation or reinitialization cancels an older one. NavigatedToHdpViewModel and
 * NavigatedFromHdpViewModel set the active flag that decides whether window shown statistics are
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories;
using NorveVia.Kis.UI.HomeDeviceProtection.Events;
using NorveVia.Kis.UI.HomeDeviceProtection.Models;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.OpenPortsScanner;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Kis.UI.SmartHome.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Extends;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Widget;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    [UiEventStatistics(Send = Send.OnlyInImpression)]
    public sealed class HdpViewModelController
        : BaseViewModel, IHdpController, IUiEventModifierForCommandClick
    {
        /// <summary>
        /// Services, factories and settings are taken from the constructor and kept for the
        /// controller's lifetime.
        /// </summary>
        private readonly IHdpNetworkService _networkService;
        private readonly WirelessNetworkInfoService _wirelessNetworkInfoService;
        private readonly OpenPortsScannerServices _openPortsScannerServices;
        private readonly HdpNetworkViewModelFactory _hdpNetworkViewModelFactory;
        private readonly NetworkIssuesViewModelFactory _networkIssuesViewModelFactory;
        private readonly IProtectionManager _protectionManager;
        private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettings;
        private readonly HomeDeviceProtectionSettings _hdpSettings;
        private readonly SmartHomeAvailabilityProvider _smartHomeAvailabilityProvider;
        private readonly RegionContextParametersRetriever _parametersRetriever;
        private readonly DelegateCommand _enableFirewallCommand;
        private readonly NavigateCommand _turnOnLocationServices;
        private readonly INetworksService _networksService;
        private readonly WlanAccessLimitationStatusService _wlanAccessLimitationStatusService;

        /// <summary>
        /// Shared by ActivateViewModel and home device reinitialization;
        /// GetNewCancellationTokenWithCancelOld replaces it on every call, so only the latest load
        /// keeps a live token.
        /// </summary>
        private CancellationTokenSource _homePageInitializationCancellationTokenSource;
        /// <summary>
        /// Set only by the two navigation methods, and passed to ActivateViewModel as the flag that
        /// allows statistics to be sent.
        /// </summary>
        private bool _isHdpViewModelActive;

        /// <summary>
        /// Read-only snapshot of Networks exposed through IHdpController.ConnectedNetworks; it is
        /// rebuilt by UpdateConnectedNetworks, so later changes to Networks do not show up in it
        /// until then.
        /// </summary>
        private ImmutableArray<IHdpNetworkInfo> _hdpNetworks;
        private bool _isHdpEnabled;
        private bool _hasPremiumFeatures;
        /// <summary>
        /// Null means HDP is not blocked; any value makes UpdateCurrentViewModel show a blocked
        /// view instead of a network view.
        /// </summary>
        private HdpBlockingState? _hdpBlockingState;
        private BaseHdpStateViewModel _currentViewModel;
        private HdpNetworkListItemViewModel _selectedNetwork;

        /// <summary>
        /// Outdated event.
        /// This is used to receive the notification for show or hide the premium content.
        /// </summary>
        public event EventHandler HdpEnabledChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Creating a separate event for the selected network state because the update is performed asynchronously (there is an interval between
        /// 1. Changing the value of <see cref="CurrentViewModel"/>
        /// 2. Executing <see cref="BaseNetworkHdpViewModel.ActivateNetwork"/> for loading information.
        /// Between this, we get HdpEnabledChanged, but don't have loaded information, so something like <see cref="HdpMainWindowViewModel.IsOpenPortsViewAvailable"/> do not get proper value.
        /// </summary>
        public event EventHandler SelectedNetworkStateChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Creating a new event to track networks list/enabled state changes.
        /// Previously, HdpStatus component listened to all network changes but let's limit it.
        /// </summary>
        public event EventHandler ConnectedNetworksChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// One list item per mesh network, changed only on the UI thread by the constructor and
        /// OnNetworksChanged.
        /// </summary>
        public ObservableCollection<HdpNetworkListItemViewModel> Networks { get; } = new ObservableCollection<HdpNetworkListItemViewModel>();

        public HdpViewModelController([NotNull] IHdpNetworkService networkService, [NotNull] WirelessNetworkInfoService wirelessNetworkInfoService, [NotNull] OpenPortsScannerServices openPortsScannerService, [NotNull] HdpNetworkViewModelFactory networkHdpViewModelFactory, [NotNull] NetworkIssuesViewModelFactory networkIssuesViewModelFactory, [NotNull] ISettingsManager settingsManager, [NotNull] IProtectionManager protectionManager, [NotNull] HdpCommandsProvider hdpCommandsFactory, [NotNull] SmartHomeAvailabilityProvider smartHomeAvailabilityProvider, [NotNull] RegionContextParametersRetriever parametersRetriever, [NotNull] INetworksService networksService, [NotNull] WlanAccessLimitationStatusService wlanAccessLimitationStatusService)
                : base("SmartHomeDeviceMonitor")
        {
            // settingsManager is only read here for its two settings objects, so it is checked
            // with Guard instead of being stored.
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

            _networkService = networkService.EnsureArgumentIsNotNull(nameof(networkService));
            _wirelessNetworkInfoService = wirelessNetworkInfoService.EnsureArgumentIsNotNull(nameof(wirelessNetworkInfoService));
            _openPortsScannerServices = openPortsScannerService.EnsureArgumentIsNotNull(nameof(openPortsScannerService));
            _networkIssuesViewModelFactory = networkIssuesViewModelFactory.EnsureArgumentIsNotNull(nameof(networkIssuesViewModelFactory));
            _hdpNetworkViewModelFactory = networkHdpViewModelFactory.EnsureArgumentIsNotNull(nameof(networkHdpViewModelFactory));

            _firewallSettings = settingsManager.FirewallSettings;
            _hdpSettings = settingsManager.HomeDeviceProtectionSettings;
            _protectionManager = protectionManager.EnsureArgumentIsNotNull(nameof(protectionManager));
            HdpCommands = hdpCommandsFactory.EnsureArgumentIsNotNull(nameof(hdpCommandsFactory));
            _smartHomeAvailabilityProvider = smartHomeAvailabilityProvider.EnsureArgumentIsNotNull(nameof(smartHomeAvailabilityProvider));
            _parametersRetriever = parametersRetriever.EnsureArgumentIsNotNull(nameof(parametersRetriever));
            _networksService = networksService.EnsureArgumentIsNotNull(nameof(networksService));
            _wlanAccessLimitationStatusService = wlanAccessLimitationStatusService.EnsureArgumentIsNotNull(nameof(wlanAccessLimitationStatusService));
            // The command can run only while BlockingState is FirewallIsDisabled; the
            // BlockingState setter raises CanExecuteChanged, so the command must be created before
            // BlockingState is first assigned below.
            _enableFirewallCommand = new DelegateCommand(EnableFirewall, () => BlockingState == HdpBlockingState.FirewallIsDisabled);
            // Opens Windows settings when the service says that is available, otherwise the help
            // link; the command is enabled only while some WLAN access limitation is active, and
            // the last delegate marks it external when Windows settings are not available.
            _turnOnLocationServices = new NavigateCommand(
                () =>
                {
                    if (OpenWindowsSettingsAvailable)
                    {
                        _wlanAccessLimitationStatusService.TurnOnLocationServicesWithWindowsSettings();
                    }
                    else
                    {
                        _wlanAccessLimitationStatusService.TurnOnLocationServicesWithHelpLink();
                    }
                },
                () => _wlanAccessLimitationStatusService.WlanAccessLimitationState != WlanAccessLimitationReason.None,
                () => !OpenWindowsSettingsAvailable);

            // Handlers are attached before the initial snapshot is read, so changes reported after
            // this point reach the handlers.
            Subscribe();
            SubscribeOnSmartHomeAvailabilityProviderAvailabilityChanging(_smartHomeAvailabilityProvider);

            var hdpAvailability = _networksService.HdpAvailability;

            // These go through the property setters, so a true IsHdpEnabled raises
            // HdpEnabledChanged from the constructor; premium availability is written to the field
            // directly and raises nothing.
            IsHdpEnabled = hdpAvailability.IsHdpEnabled;
            BlockingState = hdpAvailability.HdpBlockingState;
            _hasPremiumFeatures = _smartHomeAvailabilityProvider.IsAvailable;

            var initialMeshNetworks = _networksService.Networks;
            var selectedMeshNetwork = _networksService.SelectedNetwork;

            // Builds the list straight from the service snapshot without the fake or duplicate
            // mesh ID handling that OnNetworksChanged applies.
            Networks.AddRange(initialMeshNetworks.Select(newNetwork => _hdpNetworkViewModelFactory.CreateNetworkListItemViewModel(newNetwork)));
            UpdateConnectedNetworks();
            // Runs with _isHdpViewModelActive still false, so activating the first view model
            // sends no window shown statistics.
            UpdateSelectedNetwork(selectedMeshNetwork);
        }

        public HdpNetworkListItemViewModel SelectedNetwork
        {
            get => _selectedNetwork;
            // Setting does not change _selectedNetwork here; it asks the service to select the
            // connection, and the field only changes when UpdateSelectedNetwork handles the
            // result, so a null value or an unknown item is left to the service.
            set => _networksService.SetSelectedNetwork(value?.NetworkConnection);
        }

        public BaseHdpStateViewModel CurrentViewModel
        {
            get => _currentViewModel;
            private set
            {
                // Reference equality: setting the same instance again does not deactivate and
                // reactivate it.
                if (_currentViewModel == value)
                {
                    return;
                }

                Tracer.TraceInformation($"Update {nameof(CurrentViewModel)} to {value?.GetType().Name ?? "<NULL>"}, isViewActive: {_isHdpViewModelActive}");
                // The old view model is detached and deactivated before the new one starts
                // activating, and the deactivation task is not awaited.
                DeactivateViewModel(_currentViewModel);

                // Statistics are sent only if the screen is currently shown; a null value
                // activates as true without doing anything.
                var task = ActivateViewModel(value, _isHdpViewModelActive);
                _currentViewModel = value;

                // We need to wait activation to raise PropertyChanged event for CurrentViewModel. Otherwise views may be initialized and hold unactivated state.
                task.ContinueOnUi(
                     (isActivated) =>
                     {
                         RaisePropertyChanged(() => CurrentViewModel);

                         // A failed or false activation still raises PropertyChanged, but does not
                         // attach NetworkStateChanged and does not fire
                         // SelectedNetworkStateChanged.
                         if (isActivated)
                         {
                             if (_currentViewModel != null)
                             {
                                 _currentViewModel.NetworkStateChanged += OnSelectedViewModelNetworkStateChanged;
                             }

                             FireSelectedNetworkStateChangedEvent();
                         }
                     },
                    logError: true);
            }
        }

        /// <summary>
        /// Setting it to a different value raises PropertyChanged and then HdpEnabledChanged;
        /// setting the same value raises neither.
        /// </summary>
        public bool IsHdpEnabled
        {
            get => _isHdpEnabled;
            private set
            {
                if (_isHdpEnabled == value)
                {
                    return;
                }

                _isHdpEnabled = value;
                RaisePropertyChanged(() => IsHdpEnabled);
                FireHdpEnabledChangedEvent();
            }
        }

        /// <summary>
        /// Every real change also refreshes the enable firewall command, whose CanExecute depends
        /// on this value.
        /// </summary>
        public HdpBlockingState? BlockingState
        {
            get => _hdpBlockingState;
            private set
            {
                if (_hdpBlockingState == value)
                {
                    return;
                }

                _hdpBlockingState = value;
                Tracer.TraceDebug($"BlockingState set to {_hdpBlockingState}");
                RaisePropertyChanged(() => BlockingState);
                _enableFirewallCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A change also raises HdpEnabledChanged, so listeners of that event hear about both HDP
        /// state and premium availability changes.
        /// </summary>
        public bool HasPremiumFeatures
        {
            get => _hasPremiumFeatures;
            private set
            {
                if (_hasPremiumFeatures == value)
                {
                    return;
                }

                _hasPremiumFeatures = value;
                RaisePropertyChanged(() => HasPremiumFeatures);
                HdpEnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Example: with one network the selector cannot switch (1 &gt; 1 is false); with two it
        /// can. Both values are raised again by OnNetworksChanged after the list changes.
        /// </summary>
        public bool CanChangeNetwork => Networks.Count > 1;
        public bool IsAvailableNetworks => Networks.Count > 0;
        /// <summary>
        /// False when nothing is selected.
        /// </summary>
        public bool IsHomeNetworkSelected => SelectedNetwork?.IsHomeNetwork ?? false;

        public WlanAccessLimitationReason WlanAccessLimitation => _wlanAccessLimitationStatusService.WlanAccessLimitationState;

        public TurnOnLocationServicesActionType TurnOnLocationServicesType => _wlanAccessLimitationStatusService.TurnOnActionType;

        public bool OpenWindowsSettingsAvailable => _wlanAccessLimitationStatusService.OpenWindowsSettingsAvailable;

        public ICommand TurnOnLocationServicesCommand => _turnOnLocationServices;

        public HdpCommandsProvider HdpCommands { get; }

        public ICommand EnableFirewallCommand => _enableFirewallCommand;

        /// <summary>
        /// The interface sees CurrentViewModel as the selected network state, which may be null or
        /// a blocked or no connection view.
        /// </summary>
        IHdpNetworkState IHdpController.SelectedHdpNetworkState => CurrentViewModel;

        ICollection<IHdpNetworkInfo> IHdpController.ConnectedNetworks => _hdpNetworks;

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Only clicks on the location services command get extra click data; other commands
            // keep the builder unchanged.
            if (command.Command == TurnOnLocationServicesCommand)
            {
                builder.SetData(new ClickData());
            }
        }

        public void NavigatedToHdpViewModel()
        {
            Tracer.TraceInformation("Trying to extract navigation parameter to select correct Hdp network");
            // Kept to tell afterwards whether the navigation below replaced the current view
            // model.
            var currentViewModelLastState = CurrentViewModel;
            // Set before any selection, so a view model activated because of this navigation sends
            // its own window shown statistics.
            _isHdpViewModelActive = true;

            // A selectedMeshId parameter takes precedence; adapterId is looked at only when it is
            // absent.
            if (_parametersRetriever.TryExtractParameter("selectedMeshId", out string selectedMeshId))
            {
                SetNavigationTargets(selectedMeshId);
            }
            else
            {
                if (_parametersRetriever.TryExtractParameter("adapterId", out string adapterId))
                {
                    var networkListItems = Networks.Where(n => n.NetworkConnection.Adapter.AdapterId == adapterId).ToArray();

                    Tracer.TraceInformation($"Target networks: {string.Join(",", networkListItems.Select(n => n.GetTraceInformation()))}");
                    // Example: two list items share the adapter and only the second is connected,
                    // so the second is chosen; if neither is connected the first is used, and with
                    // no match a null mesh ID is passed and only logged.
                    var networkListItem = networkListItems.FirstOrDefault(n => n.IsConnected) ?? networkListItems.FirstOrDefault();

                    SetNavigationTargets(networkListItem?.MeshId);
                }
            }

            if (SelectedNetwork != null)
            {
                // Not awaited; marks the selected connection as seen each time the screen is
                // shown.
                _networkService.SetUserSeenNetworkAsync(SelectedNetwork.NetworkConnection);
            }

            // When the view model was replaced, its activation already sent statistics, so
            // statistics are sent here only for a view model that is still the same instance.
            if (currentViewModelLastState == CurrentViewModel && CurrentViewModel is BaseNetworkHdpViewModel networkVm)
            {
                var currentVM = CurrentViewModel;

                if (currentVM is HdpHomeNetworkViewModel homeNetwork)
                {
                    // A new token cancels any activation or earlier reinitialization still
                    // running, and statistics follow only when the home devices reinitialization
                    // reports true.
                    var task = homeNetwork.ReinitializeHomeDevices(GetNewCancellationTokenWithCancelOld());
                    task.ContinueOnUi((isDeviceInitialized) =>
                        {
                            if (isDeviceInitialized)
                            {
                                SendWindowShownStatistic(homeNetwork);
                            }
                        },
                        logError: true);
                }
                else
                {
                    SendWindowShownStatistic(networkVm);
                }
            }
        }

        public void NavigatedFromHdpViewModel()
        {
            // Later activations no longer send window shown statistics; the current view model is
            // left active.
            _isHdpViewModelActive = false;
        }

        private void OnHdpAvailabilityUpdated(object sender, HdpAvailabilityEventArgs eventArgs)
        {
            Guard.AssertIsUiThread();
            Tracer.TraceInformation("Start handling HdpAvailabilityUpdated event.");

            // Read before the assignments so that a change can be detected once both properties
            // have been updated.
            var previousBlockingState = BlockingState;
            IsHdpEnabled = eventArgs.IsHdpEnabled;
            BlockingState = eventArgs.HdpBlockingState;

            // The view is rebuilt only when the blocking state changes; a change of IsHdpEnabled
            // alone only raises events. Example: FirewallIsDisabled to null replaces the blocked
            // view with the selected network's view.
            if (previousBlockingState != BlockingState)
            {
                UpdateCurrentViewModel(_selectedNetwork?.NetworkConnection);
            }
        }

        private void OnNetworksChanged(object sender, IReadOnlyCollection<NetworkConnectionState> newMeshNetworks)
        {
            Guard.AssertIsUiThread();
            Guard.ArgumentIsNotNull(newMeshNetworks, nameof(newMeshNetworks));
            Tracer.TraceInformation("Start handling " + nameof(INetworksService.NetworksChanged) + " event. " +
                                    "Recieved new mesh networks: " +
                                    string.Join("; ", newMeshNetworks.Select(newMeshNetwork => newMeshNetwork.GetTraceInformation())));

            // Each incoming network falls into one case: an item with the fake mesh ID built from
            // its network ID is refreshed, else an item with the same mesh ID is refreshed, else a
            // new item is added.
            newMeshNetworks.ForEach(nextNetwork =>
            {
                var newMeshNetworkId = nextNetwork.GetMeshId();
                var fakeNewMeshNetworkId = NorveVia.Platform.NativeInterop.MeshId.CreateFakeMeshId(nextNetwork.GetNetworkId());

                var fakeNetwork = Networks.FirstOrDefault(n => n.MeshId == fakeNewMeshNetworkId);
                var existingMeshNetwork = Networks.FirstOrDefault(n => n.MeshId == newMeshNetworkId);

                void RefreshNetworkListItemState(HdpNetworkListItemViewModel networkListItem)
                {
                    networkListItem.RefreshState(nextNetwork, _networkIssuesViewModelFactory.CreateMainIssuesViewModel(nextNetwork));
                }

                if (fakeNetwork != null)
                {
                    Tracer.TraceInformation($"{nameof(OnNetworksChanged)}: refresh existing fake network with fake mesh ID {fakeNetwork.MeshId}. Update it to new mesh id {newMeshNetworkId}");

                    //// Mesh responds very slow to network changes. And because of it HDP gets 2 networks changed events with fake and real mesh ids
                    //// We fix it here not to destroy ui state.
                    if (existingMeshNetwork != null && newMeshNetworkId != fakeNewMeshNetworkId)
                    {
                        Tracer.TraceInformation($"{nameof(OnNetworksChanged)}: there is another already existing network {existingMeshNetwork.NetworkId} with the same mesh ID {newMeshNetworkId} . Removing the current.");
                        RemoveNetwork(existingMeshNetwork);
                    }

                    RefreshNetworkListItemState(fakeNetwork);
                }
                else if (existingMeshNetwork != null)
                {
                    Tracer.TraceInformation($"{nameof(OnNetworksChanged)}: refresh network with mesh ID {existingMeshNetwork.MeshId}.");
                    RefreshNetworkListItemState(existingMeshNetwork);
                }
                else if (existingMeshNetwork == null)
                {
                    Tracer.TraceInformation($"{nameof(OnNetworksChanged)}: add network mesh ID {newMeshNetworkId}.");
                    var networkListItem = _hdpNetworkViewModelFactory.CreateNetworkListItemViewModel(nextNetwork);
                    Networks.Add(networkListItem);
                }
            });

            // Removal is matched by exact ordinal mesh ID: any item whose MeshId, read after the
            // refreshes above, is not among the incoming mesh IDs is removed.
            var newNetworks = newMeshNetworks.Select(network => network.GetMeshId()).ToHashSet(StringComparer.Ordinal);

            // Collected with ToList before removing so Networks is not changed while it is being
            // enumerated.
            var networksToRemove = Networks.Where(existingNetwork => !newNetworks.Contains(existingNetwork.MeshId, StringComparer.Ordinal)).ToList();
            networksToRemove.ForEach(ntr =>
            {
                var meshId = ntr.MeshId;
                Tracer.TraceInformation($"{nameof(OnNetworksChanged)}: remove network with mesh ID {meshId}.");
                RemoveNetwork(ntr);
            });

            // The snapshot is rebuilt before ConnectedNetworksChanged is fired, so listeners read
            // the new list through IHdpController.ConnectedNetworks.
            UpdateConnectedNetworks();

            RaisePropertyChanged(() => CanChangeNetwork);
            RaisePropertyChanged(() => IsAvailableNetworks);

            FireConnectedNetworksChangedEvent();
        }

        private void RemoveNetwork(HdpNetworkListItemViewModel network)
        {
            // The item leaves the visible list first, then its own resources are deactivated.
            Networks.Remove(network);
            network.Deactivate();
        }

        private void OnSelectedNetworkChanged(object sender, NetworkConnectionState newSelectedNetworkConnectionState)
        {
            Guard.AssertIsUiThread();
            Tracer.TraceInformation($"Start handling {nameof(INetworksService.SelectedNetworkChanged)} event.");

            UpdateSelectedNetwork(newSelectedNetworkConnectionState);
        }

        private void UpdateSelectedNetwork(NetworkConnectionState newSelectedNetworkConnectionState)
        {
            Tracer.TraceInformation($"Start handling {nameof(INetworksService.SelectedNetworkChanged)}." +
                                    $"Recieved selected network is: {newSelectedNetworkConnectionState?.GetNetworkId() ?? "<NULL>"}");

            // Stays null when the service has no selection or when its network ID matches no list
            // item (ordinal compare).
            HdpNetworkListItemViewModel selectedNetwork = null;
            if (newSelectedNetworkConnectionState != null)
            {
                var newSelectedNetworkId = newSelectedNetworkConnectionState.GetNetworkId();
                selectedNetwork = Networks.FirstOrDefault(network => network.NetworkId.Equals(newSelectedNetworkId, StringComparison.Ordinal));
            }

            if (selectedNetwork != _selectedNetwork)
            {
                Tracer.TraceInformation($"Changing selected network from: {_selectedNetwork.GetTraceInformation()}");

                // we should RefreshNetwork() for the selected HDP object even if networkConnectionState.GetNetworkId() isn't change
                // also some minimal check of identify of object
                if (_selectedNetwork != null &&
                    selectedNetwork != null &&
                    (_selectedNetwork.NetworkId != selectedNetwork.NetworkId ||
                     _selectedNetwork.IsHomeNetwork != selectedNetwork.IsHomeNetwork))
                {
                    _networkService.SetUserSeenNetworkAsync(selectedNetwork.NetworkConnection);
                }

                _selectedNetwork = selectedNetwork;
                RaisePropertyChanged(() => SelectedNetwork);
                RaisePropertyChanged(() => IsHomeNetworkSelected);

                Tracer.TraceInformation($"Changed selected network to: {selectedNetwork.GetTraceInformation()}");
            }

            // Called even when the selection is unchanged, so a new connection state for the same
            // network still reaches the current view model.
            UpdateCurrentViewModel(_selectedNetwork?.NetworkConnection);
        }

        private void SubscribeOnSmartHomeAvailabilityProviderAvailabilityChanging(SmartHomeAvailabilityProvider premiumServicesProvider)
        {
            // The handler is wrapped with a callback that removes the wrapper from the provider's
            // event.
            premiumServicesProvider.AvailabilityChanged += WeakEventHandler.Wrap(OnPremuimServicesAvailabilityChanged, h => premiumServicesProvider.AvailabilityChanged -= h);
        }

        private void OnPremuimServicesAvailabilityChanged(object sender, EventArgs e)
        {
            // The provider may raise this off the UI thread, so the property is set through
            // InUiAsync.
            InUiAsync(() => HasPremiumFeatures = _smartHomeAvailabilityProvider.IsAvailable);
        }

        private void Subscribe()
        {
            // The three networks service handlers assert the UI thread; the wireless and open
            // ports handlers move their work to the UI thread themselves.
            _networksService.HdpAvailabilityUpdated += OnHdpAvailabilityUpdated;
            _networksService.NetworksChanged += OnNetworksChanged;
            _networksService.SelectedNetworkChanged += OnSelectedNetworkChanged;
            _wirelessNetworkInfoService.WirelessWeakSettingsChanged += OnWirelessWeakSettingsChanged;
            _openPortsScannerServices.OpenPortsInfoChanged += OnOpenPortsInfoChanged;
            _wlanAccessLimitationStatusService.WlanAccessLimitationStateChanged += OnWlanAccessLimitationStateChanged;
            _wlanAccessLimitationStatusService.TurnOnLocationServicesActionTypeChanged += OnTurnOnLocationServicesActionTypeChanged;
        }

        private Task<bool> ActivateViewModel(BaseHdpStateViewModel viewModel, bool sendWindowShownStatistics)
        {
            // A null view model counts as activated. Every activation takes a fresh token, which
            // cancels the previous activation's token.
            var task = viewModel?.ActivateNetwork(GetNewCancellationTokenWithCancelOld()) ?? Task.FromResult(true);
            return task.ContinueWith(t =>
            {
                // Only a true result counts as activated; the returned task tells the
                // CurrentViewModel setter whether to attach NetworkStateChanged.
                if (t.IsCompleted && t.Result == true)
                {
                    if (sendWindowShownStatistics &&
                        viewModel is BaseNetworkHdpViewModel networkViewModel)
                    {
                        Tracer.TraceInformation("Sending ProductWindowShownData statistics after view model activation");
                        SendWindowShownStatistic(networkViewModel);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        private Task DeactivateViewModel(BaseHdpStateViewModel viewModel)
        {
            // The type test mainly filters out null; for null nothing is detached and a completed
            // task is returned.
            if (viewModel is BaseHdpStateViewModel networkViewModel)
            {
                networkViewModel.NetworkStateChanged -= OnSelectedViewModelNetworkStateChanged;
                return networkViewModel.DeactivateNetwork();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Forwards state changes of the activated view model so listeners of
        /// SelectedNetworkStateChanged do not need to follow CurrentViewModel replacements.
        /// </summary>
        private void OnSelectedViewModelNetworkStateChanged(object sender, EventArgs e)
        {
            FireSelectedNetworkStateChangedEvent();
        }

        /// <summary>
        /// Checks in priority order: blocking state, then an empty list, then no selected state,
        /// then the network itself. Example: with FirewallIsDisabled and three networks the blocked
        /// view is shown whatever is selected.
        /// </summary>
        private void UpdateCurrentViewModel(NetworkConnectionState newState)
        {
            if (BlockingState is { } hdpBlockingState)
            {
                // An existing blocked view with the same state is kept so it is not deactivated
                // and reactivated; a different state creates a new blocked view.
                if (CurrentViewModel is HdpBlockedStateViewModel hbsm && hbsm.BlockingState == hdpBlockingState)
                {
                    Tracer.TraceInformation($"Do not update {nameof(CurrentViewModel)} to the same {nameof(HdpBlockedStateViewModel)} with {hdpBlockingState} state");
                }
                else
                {
                    CurrentViewModel = _hdpNetworkViewModelFactory.CreateBlockedViewModel(hdpBlockingState);
                }
            }
            else if (Networks.Count == 0)
            {
                if (CurrentViewModel is HdpNoConnectionViewModel)
                {
                    Tracer.TraceInformation($"Do not update {nameof(CurrentViewModel)} to the same {nameof(HdpNoConnectionViewModel)}");
                }
                else
                {
                    CurrentViewModel = _hdpNetworkViewModelFactory.CreateNoConnectionViewModel();
                }
            }
            else if (newState == null)
            {
                // Setting null deactivates the old view model and leaves the screen with no state
                // view.
                Tracer.TraceInformation($"Reset {nameof(CurrentViewModel)} because the state is null");
                CurrentViewModel = null;
            }
            else
            {
                // For the home network that is already shown, only its connected state is
                // refreshed so loaded home device data is kept; any other case builds and
                // activates a new view model.
                if (newState.IsHomeNetwork() &&
                    CurrentViewModel is HdpHomeNetworkViewModel homeNetwork &&
                    homeNetwork.NetworkId == newState.GetNetworkId())
                {
                    Tracer.TraceInformation($"Update {nameof(CurrentViewModel)} homenetwork state");
                    homeNetwork.RefreshConnectedState(newState);
                }
                else
                {
                    var networkViewModel = _hdpNetworkViewModelFactory.CreateNetworkViewModel(newState);
                    CurrentViewModel = networkViewModel;
                }
            }
        }

        private void OnWirelessWeakSettingsChanged(WirelessNetworkWeakSettings wirelessWeakSettingsInfo)
        {
            // Checked on the calling thread before the work moves to the UI thread.
            Guard.ArgumentIsNotNull(wirelessWeakSettingsInfo, nameof(wirelessWeakSettingsInfo));
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"Weak settings has been updated [{wirelessWeakSettingsInfo.GetTraceInformation()}]");

                // Only the first list item related to these settings is refreshed.
                var existingWirelessNetwork = Networks.FirstOrDefault(network => network.NetworkConnection.IsRelatedToWeakSettings(wirelessWeakSettingsInfo));

                if (existingWirelessNetwork != null)
                {
                    Guard.Assert(existingWirelessNetwork.Connection == HdpConnectionMedia.Wireless, "Wireless weak settings changed event expected only for wireless network", "existingNetwork.Connection == HdpConnectionMedia.Wireless");

                    existingWirelessNetwork.RefreshNetworkIssues(_networkIssuesViewModelFactory.CreateMainIssuesViewModel(existingWirelessNetwork.NetworkConnection, wirelessWeakSettingsInfo));
                }
                else
                {
                    Tracer.TraceInformation($"No {nameof(HdpNetworkListItemViewModel)} is available for weak settings update");
                }
            });
        }

        private void OnOpenPortsInfoChanged()
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"Open ports settings has been changed");

                // Open ports data affects only home networks, so each home network item gets a new
                // issues view model and other items are left alone.
                var homeNetworks = Networks.Where(network => network.IsHomeNetwork).ToList();

                if (homeNetworks.Any())
                {
                    homeNetworks.ForEach(homeNetwork =>
                    {
                        homeNetwork.RefreshNetworkIssues(_networkIssuesViewModelFactory.CreateMainIssuesViewModel(homeNetwork.NetworkConnection));
                    });
                }
                else
                {
                    Tracer.TraceInformation($"No {nameof(HdpNetworkListItemViewModel)} is available for open ports info update");
                }
            });
        }

        private void OnWlanAccessLimitationStateChanged(WlanAccessLimitationReason _)
        {
            // The command's CanExecute reads the limitation state, so it is re-queried together
            // with the bound property.
            _turnOnLocationServices.RaiseCanExecuteChanged();
            RaisePropertyChanged(() => WlanAccessLimitation);
        }

        private void OnTurnOnLocationServicesActionTypeChanged(TurnOnLocationServicesActionType _)
        {
            // The command's external flag depends on OpenWindowsSettingsAvailable, which can
            // change with the action type.
            _turnOnLocationServices.RaiseIsExternalChanged();
            RaisePropertyChanged(() => TurnOnLocationServicesType, () => OpenWindowsSettingsAvailable);
        }

        private void EnableFirewall()
        {
            // Protection, the firewall setting and the HDP setting are all switched on; the
            // resulting availability update is what clears BlockingState.
            _protectionManager.EnableProtection();
            _firewallSettings.Enabled = true;
            _hdpSettings.Enabled = true;
        }

        private void SetNavigationTargets(string selectedMeshId)
        {
            if (!string.IsNullOrEmpty(selectedMeshId))
            {
                Tracer.TraceInformation("Try select network that was set in navigation: " + selectedMeshId);
                // Matched case-insensitively, unlike the ordinal comparisons elsewhere; when no
                // item matches, the current selection is kept.
                var selectedMeshNetwork = Networks.FirstOrDefault(network => network.MeshId.Equals(selectedMeshId, StringComparison.OrdinalIgnoreCase));

                if (selectedMeshNetwork != null)
                {
                    // Goes through the SelectedNetwork setter, so the service decides the
                    // selection and UpdateSelectedNetwork applies it.
                    SelectedNetwork = selectedMeshNetwork;
                }
            }
            else
            {
                Tracer.TraceInformation("Selected network is not defined during navigation");
            }
        }

        private void FireHdpEnabledChangedEvent()
        {
            Tracer.TraceInformation("Generating HdpEnabledChanged event");
            // The events start with an empty delegate, so they can be invoked without a null
            // check.
            HdpEnabledChanged(this, EventArgs.Empty);
        }

        private void FireSelectedNetworkStateChangedEvent()
        {
            Tracer.TraceInformation("Generating SelectedNetworkStateChanged event");
            SelectedNetworkStateChanged(this, EventArgs.Empty);
        }

        private void FireConnectedNetworksChangedEvent()
        {
            Tracer.TraceInformation("Generating ConnectedNetworksChanged event");
            ConnectedNetworksChanged(this, EventArgs.Empty);
        }

        private void UpdateConnectedNetworks()
        {
            // Example: with two items this stores an array of those two; with none it stores the
            // empty array instead of an empty copy.
            _hdpNetworks = IsAvailableNetworks ? Networks.Cast<IHdpNetworkInfo>().ToImmutableArray() : ImmutableArray<IHdpNetworkInfo>.Empty;
        }

        private void SendWindowShownStatistic(BaseNetworkHdpViewModel networkViewModel)
        {
            networkViewModel.SendWindowShownStatistic();
        }

        private CancellationToken GetNewCancellationTokenWithCancelOld()
        {
            // Exchange swaps in a new source, then the previous one, if any, is cancelled and
            // disposed, so work holding its token stops.
            var tokenSource = Interlocked.Exchange(ref _homePageInitializationCancellationTokenSource, new CancellationTokenSource());
            if (tokenSource != null)
            {
                tokenSource.Cancel();
                tokenSource.Dispose();
            }

            // Read back from the field, which is the source that was just stored unless another
            // call has replaced it since.
            return _homePageInitializationCancellationTokenSource.Token;
        }
    }
}
