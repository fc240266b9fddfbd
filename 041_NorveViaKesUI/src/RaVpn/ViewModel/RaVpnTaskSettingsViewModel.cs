/*
 * Shows the state of a remote-access VPN task held by RaVpnTaskManager and lets the user start,
 * stop or manually add connections. Activate refreshes at once and subscribes to the manager's
 * TaskChanged event, and Deactivate unsubscribes and stops the elapsed-time timer, so the two
 * calls must be paired. Each refresh starts or stops a 200 ms UI timer depending on whether the
 * state is Connected. It then queues a UI-thread rebuild of the admin and manual node lists and
 * gives the selected node the current state while resetting the others to Disconnected. Node view
 * models call back into StartVpn and DeleteNode, which forward to the manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kes.UI.RaVpn.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.Interfaces;
using NorveVia.Kes.UI.Settings.Metadata;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Validators;
using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
using NorveVia.Platform.NativeInterop.Eka.RaVpnClient;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NodeSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Node;

namespace NorveVia.Kes.UI.RaVpn.ViewModel;

public sealed class RaVpnTaskSettingsViewModel
    : SettingsViewModelBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Settings>, IActivationAware
{
    /// <summary>
    /// Period at which ConnectionRunningTime is recomputed while the connection is Connected.
    /// </summary>
    private static readonly TimeSpan ConnectionTimerInterval = TimeSpan.FromMilliseconds(200);

    private TimeSpan _connectionRunningTime;
    private readonly RaVpnTaskManager _vpnTaskManager;
    private readonly ICurrentTimeProvider _currentTimeProvider;
    private readonly ValidatorsFactory _validatorsFactory;
    /// <summary>
    /// Serializes the start-or-stop timer decision in UpdateTaskStatus if it is entered from more
    /// than one thread, so subscribing and unsubscribing the tick handler cannot interleave.
    /// </summary>
    private readonly object _timerLock = new();
    /// <summary>
    /// Held while both node collections are rebuilt and their connection states applied.
    /// </summary>
    private readonly object _collectionsLock = new();
    private readonly ITimer _connectionTimer;
    
    /// <summary>
    /// Raised by ConnectManually to ask the view for a manual address; the interaction object
    /// carries StartVpn and ValidateManualAddress as callbacks.
    /// </summary>
    public InteractionRequest<ManualConnectionInteractionObject> ManualConnectionRequest { get; } = new InteractionRequest<ManualConnectionInteractionObject>();
    public ObservableCollection<AdminVpnNodeViewModel> AvailableVpnNodes { get; } = new();
    public ObservableCollection<ManualVpnAddressViewModel> ManualVpnNodes { get; } = new();

    public RaVpnTaskSettingsViewModel(IKesSettingsManager settingsManager,
                                      RaVpnTaskManager vpnTaskManager,
                                      ICurrentTimeProvider currentTimeProvider,
                                      ValidatorsFactory validatorsFactory)
        : base(settingsManager.RaVpnTaskSettings, "RaVpn")
    {
        _vpnTaskManager = Guard.EnsureArgumentIsNotNull(vpnTaskManager);
        _currentTimeProvider = Guard.EnsureArgumentIsNotNull(currentTimeProvider);
        _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory);
        
        StopVpnCommand = new DelegateCommand(StopVpn);
        // UpdateTaskStatus raises CanExecuteChanged after each task change, so this command
        // re-queries CanExecuteManualConnection.
        ConnectManuallyCommand = new DelegateCommand(ConnectManually, CanExecuteManualConnection);

        // Ticks are dispatched on the UI thread at Render priority, so ConnectionRunningTime is
        // set from the UI thread.
        _connectionTimer = TimerFactory.CreateOnUi(
            priority: System.Windows.Threading.DispatcherPriority.Render,
            interval: ConnectionTimerInterval);
    }

    public DelegateCommand StopVpnCommand { get; }
    public DelegateCommand ConnectManuallyCommand { get; }

    /// <summary>
    /// These pass-through properties read the manager live; the view picks up new values only when
    /// RaiseAllPropertiesChanged runs.
    /// </summary>
    public ConnectionState ConnectionState => _vpnTaskManager.ConnectionState;
    public string SelectedServer => _vpnTaskManager.SelectedVpnNode;
    public bool CanStop => _vpnTaskManager.CanStop;
    public bool CanConnectManually => _vpnTaskManager.IsAddressesAdditionByUserAllowed;
    public bool IsVpnIsFunctionalityEnabled => _vpnTaskManager.IsFunctionalityEnabled;
    public bool IsManualConnection => _vpnTaskManager.IsManualConnection;
    /// <summary>
    /// Reflects the lists as of the last UpdateNodeLists run, since the lists are rebuilt
    /// asynchronously.
    /// </summary>
    public bool HasAnyServers => AvailableVpnNodes.Count > 0 || ManualVpnNodes.Count > 0;

    public TimeSpan ConnectionRunningTime
    {
        get => _connectionRunningTime;
        set => SetProperty(ref _connectionRunningTime, value);
    }

    public void Activate()
    {
        // Refreshing before subscribing shows the current state even if no TaskChanged event
        // follows.
        UpdateTaskStatus();
        _vpnTaskManager.TaskChanged += UpdateTaskStatus;
    }

    public void Deactivate()
    {
        _vpnTaskManager.TaskChanged -= UpdateTaskStatus;
        // Stopping also detaches the tick handler, so a deactivated page no longer updates its
        // elapsed time.
        StopConnectionTimer();
    }

    private void StartVpn(string selectedServer)
    {
        _vpnTaskManager.Start(selectedServer);
    }

    private void StopVpn()
    {
        _vpnTaskManager.Stop();
    }

    private void ConnectManually()
    {
        // Skips raising while an earlier request is still open, so repeated clicks don't stack
        // dialogs.
        if (!ManualConnectionRequest.IsRaised)
        {
            ManualConnectionRequest.Raise(new ManualConnectionInteractionObject(
                startConnection: StartVpn,
                validator: ValidateManualAddress));
        }
    }

    private bool ValidateManualAddress(string address)
    {
        var validator = _validatorsFactory.Presets.VpnAddressValidator;
        var result = validator.Validate(address);
        // Only Ok counts as valid; every other NetworkAddressValidationError value rejects the
        // address.
        return result == NetworkAddressValidationError.Ok;
    }
    
    private void UpdateTaskStatus()
    {
        lock (_timerLock)
        {
            // Only Connected runs the timer; every other state, Connecting included, stops it and
            // leaves ConnectionRunningTime at its last value.
            if (ConnectionState == ConnectionState.Connected)
            {
                Tracer.TraceInformation($"Successfully connected to '{SelectedServer}'");
                StartConnectionTimer();
            }
            else
            {
                StopConnectionTimer();
            }
        }

        // The node lists are refreshed asynchronously on the UI thread, so they may still hold the
        // previous nodes when the property notifications below are raised; UpdateNodeLists raises
        // them again once the lists are rebuilt.
        Executers.InUiAsync(UpdateNodeLists);

        RaiseAllPropertiesChanged();
        // CanExecuteManualConnection depends on ConnectionState and manager permissions, so the
        // command is told to re-query after each change.
        ConnectManuallyCommand.RaiseCanExecuteChanged();
    }

    private void StartConnectionTimer()
    {
        Tracer.TraceMethodCall();
        // Removing before adding keeps a single subscription when several Connected notifications
        // arrive in a row.
        _connectionTimer.Tick -= ConnectionTimerCallback;
        _connectionTimer.Tick += ConnectionTimerCallback;
        _connectionTimer.Start();
    }

    private void StopConnectionTimer()
    {
        Tracer.TraceMethodCall();
        _connectionTimer.Stop();
        // Detaching after Stop lets the next StartConnectionTimer attach the handler exactly once.
        _connectionTimer.Tick -= ConnectionTimerCallback;
    }

    private void ConnectionTimerCallback(ITimer timer)
    {
        _currentTimeProvider.GetCurrentTimeGmt(out var now);
        // Elapsed time is the current GMT time minus the manager's start time; e.g. start 10:00:00
        // and now 10:01:30.2 gives 00:01:30.2.
        ConnectionRunningTime = now.Subtract(_vpnTaskManager.ConnectionStartDateTime);
    }

    private void UpdateNodeLists()
    {
        lock (_collectionsLock)
        {
            // Statuses are applied after both lists are rebuilt, because a rebuild replaces view
            // models and would drop any state set earlier.
            UpdateAvailableVpnNodes();
            UpdateManualVpnNodes();
            UpdateVpnNodeStatuses();
        }

        RaiseAllPropertiesChanged();
    }

    private void UpdateAvailableVpnNodes()
    {
        var newNodes = _vpnTaskManager.AvailableVpnNodes;
        // Compares the manager's nodes element by element with the nodes wrapped by the current
        // view models; an equal sequence keeps the existing view models.
        if (newNodes.SequenceEqual(AvailableVpnNodes.Select(n => n.Node)))
        {
            return;
        }

        AvailableVpnNodes.Clear();
        AvailableVpnNodes.AddRange(CreateRaVpnNodeViewModels(newNodes));
    }

    private void UpdateManualVpnNodes()
    {
        var newNodes = _vpnTaskManager.ManualVpnNodes;
        var viewModels = ManualVpnNodes.ToList();
        var shouldUpdate = false;
        // Rebuilds only when the address sequence differs; a change of order counts as a
        // difference.
        if (!newNodes.SequenceEqual(viewModels.Select(n => n.ServerAddress)))
        {
            viewModels = CreateRaVpnAddressViewModels(newNodes);
            shouldUpdate = true;
        }

        // While connecting to or connected through a manual address missing from the manager's
        // list, a temporary entry is appended so the node in progress stays visible; e.g. list [a,
        // b] with selected c becomes [a, b, c].
        if (ConnectionState is ConnectionState.Connecting or ConnectionState.Connected && IsManualConnection &&
            viewModels.All(n => n.ServerAddress != SelectedServer))
        {
            Tracer.TraceInformation($"Add visual connecting manual address {SelectedServer}");
            viewModels.AddRange(CreateRaVpnAddressViewModels([SelectedServer]));
            shouldUpdate = true;
        }
        
        // When neither change applies the collection is left untouched, avoiding a Clear that
        // would reset the list in the view.
        if (shouldUpdate)
        {
            ManualVpnNodes.Clear();
            ManualVpnNodes.AddRange(viewModels);
        }
    }

    private void UpdateVpnNodeStatuses()
    {
        // With no selected server no node state is touched, so states from the previous refresh
        // remain.
        if (SelectedServer.IsNotNullOrEmpty())
        {
            FindVpnNodeAndSetState(SelectedServer, ConnectionState);
        }
    }

    private void FindVpnNodeAndSetState(string address, ConnectionState state)
    {
        // Admin nodes come first, so if an address is in both lists only the admin entry gets the
        // state, and the manual duplicate is skipped by the reset below and keeps its earlier
        // state.
        var viewModel = AvailableVpnNodes
            .Concat<BaseRaVpnNodeViewModel>(ManualVpnNodes)
            .FirstOrDefault(n => n.ServerAddress == address);
        
        if (viewModel == null)
        {
            Tracer.TraceWarning($"Can`t find server address '{address}', " +
                                $"AvailableVpnNodes: '{string.Join(", ", AvailableVpnNodes.Select(n => n.Node.Address))}', " +
                                $"ManualVpnNodes: '{string.Join(", ", ManualVpnNodes.Select(n => n.ServerAddress))}'");
        }

        // A missing address is only logged; the other nodes are still reset.
        viewModel?.SetConnectionState(state);
        FindOtherNodesAndSetDefaultState(address);
    }
    
    private void FindOtherNodesAndSetDefaultState(string address)
    {
        // Every node whose address differs from the selected one is forced to Disconnected.
        AvailableVpnNodes
            .Concat<BaseRaVpnNodeViewModel>(ManualVpnNodes)
            .Where(n => n.ServerAddress != address)
            .ForEach(n => n.SetConnectionState(ConnectionState.Disconnected));
    }

    /// <summary>
    /// Each admin node view model receives StartVpn as its start callback.
    /// </summary>
    private IList<AdminVpnNodeViewModel> CreateRaVpnNodeViewModels(IList<NodeSettings> nodes)
    {
        return nodes
            .Select(node => new AdminVpnNodeViewModel(node, StartVpn))
            .ToList();
    }

    /// <summary>
    /// Manual entries also receive DeleteNode; removal goes through the manager, and this list is
    /// rebuilt on a later UpdateTaskStatus.
    /// </summary>
    private List<ManualVpnAddressViewModel> CreateRaVpnAddressViewModels(IList<string> servers)
    {
        return servers
            .Select(s => new ManualVpnAddressViewModel(s, StartVpn, DeleteNode))
            .ToList();
    }

    private void DeleteNode(string address)
    {
        _vpnTaskManager.DeleteManualNode(address);
    }

    private bool CanExecuteManualConnection()
    {
        // E.g. with user addresses allowed, Disconnected enables the command while Connecting or
        // Unknown disables it; with user addresses disallowed it is always disabled.
        return CanConnectManually &&
               ConnectionState is not ConnectionState.Unknown &&
               ConnectionState is not ConnectionState.Connecting;
    }
}
