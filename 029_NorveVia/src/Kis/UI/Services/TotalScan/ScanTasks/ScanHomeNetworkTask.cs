/*
 * Runs the home-network step of a total scan and maps the HDP controller's selected network state
 * to a ScanTaskState. Start launches a device search on each connected home network through
 * HdpHomeNetworkService. It waits until every search has reported it stopped, or until the total
 * timeout expires. If the task is still in progress at that point, it takes the controller's
 * current state, or a no-information state when there is no controller. StartNetworkMonitoring and
 * StopNetworkMonitoring attach and detach a handler that re-evaluates the state on later
 * selected-network changes. ScanResultsChanged tells listeners to refresh.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Framework;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Wmi;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.Extensions;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public sealed class ScanHomeNetworkTask : TotalScanTaskBase
{
    /// <summary>
    /// May hold no controller; every use goes through ToOption, so each path must handle the absent
    /// case.
    /// </summary>
    private readonly OptionalService<IHdpController> _optionalHdpController;
    /// <summary>
    /// Resolved only through Value, so the home network service is not created until a search or
    /// handler actually touches it.
    /// </summary>
    private readonly Lazy<HdpHomeNetworkService> _homeNetworkServiceProvider;
    private readonly ITimesProvider _timesProvider;
    /// <summary>
    /// Last state passed to UpdateTaskState; null maps to Idle.
    /// </summary>
    private IHdpNetworkState _hdpNetworkState;

    /// <summary>
    /// The base receives the task type, feature id and tile type that identify this step among the
    /// total-scan tasks.
    /// </summary>
    public ScanHomeNetworkTask(OptionalService<IHdpController> optionalHdpController,
        Lazy<HdpHomeNetworkService> homeNetworkServiceProvider,
        ITimesProvider timesProvider,
        IProductFeaturesProvider productFeaturesProvider,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory)
        : base(TotalScanTaskType.ScanHomeNetwork,
            FeatureId.HomeDeviceProtection,
            FeatureCardTileType.DeviceMonitor,
            productFeaturesProvider, tileVisibilityProviderFactory)
    {
        _optionalHdpController = Guard
            .EnsureArgumentIsNotNull(optionalHdpController, nameof(optionalHdpController));
        _homeNetworkServiceProvider = Guard
            .EnsureArgumentIsNotNull(homeNetworkServiceProvider, nameof(homeNetworkServiceProvider));
        _timesProvider = Guard
            .EnsureArgumentIsNotNull(timesProvider, nameof(timesProvider));
    }

    public event Action ScanResultsChanged;

    public IHdpNetworkState NetworkState
    {
        get => _hdpNetworkState;
        private set
        {
            if (_hdpNetworkState == value) return;
            _hdpNetworkState = value;
        }
    }

    public override void Start()
    {
        base.Start();

        // With a controller, the returned task ends when all searches finish or at the total
        // timeout; without one, a plain delay of the same timeout stands in. The continuation runs
        // in either case.
        _optionalHdpController.ToOption()
            .Lift(ExecuteNetworkSearch)
            .UnwrapOrCreate(() => Task.Delay(_timesProvider.GetTimeSpan(TimeId.HdpScanTotalTimeout)))
            .ContinueWith(_ =>
            {
                // HDP module API has no any notifications for cases when there are no any connected network or
                // Local Area Connection is disabled. In this case we don't have any valid state to display and we
                // have state machine trap in UI. So, we must provide kind of state just for this case.
                if (State == ScanTaskState.InProgress)
                {
                    // With no controller this yields NoInformationHdpState, which UpdateTaskState
                    // maps to Undefined.
                    UpdateTaskState(_optionalHdpController.ToOption()
                        .Lift(x => x.SelectedHdpNetworkState)
                        .UnwrapOrCreate(() => new NoInformationHdpState()));
                }
            });
    }

    public void StartNetworkMonitoring()
    {
        // Calling this twice without StopNetworkMonitoring attaches the handler twice, so each
        // change would be handled twice.
        _optionalHdpController.ToOption().Do(hdpController =>
        {
            hdpController.SelectedNetworkStateChanged += OnSelectedNetworkStateChanged;
            // we need this call because the hdp adapter doesn't fire first selected network changed event
            if (TotalScanService.CheckTaskIsFinished(State))
            {
                // Only pushes the current state once the scan has finished, so a result is not
                // shown while the scan is still running.
                UpdateTaskState(hdpController.SelectedHdpNetworkState);
            }
        });
    }

    public void StopNetworkMonitoring()
    {
        _optionalHdpController.ToOption().Do(hdpController =>
        {
            hdpController.SelectedNetworkStateChanged -= OnSelectedNetworkStateChanged;
        });
    }

    private void OnSelectedNetworkStateChanged(object sender, EventArgs e)
    {
        // The sender check supplies the controller whose selected state is read; events from any
        // other sender are ignored.
        if (IsUpdateAllowed() && sender is IHdpController hdpController)
        {
            _tracer.TraceInformation($"Updating selected hdp network state: {hdpController.SelectedHdpNetworkState.GetTraceInformation()}");
            UpdateTaskState(hdpController.SelectedHdpNetworkState);
        }
    }

    private void UpdateTaskState(IHdpNetworkState networkState)
    {
        NetworkState = networkState;

        var oldState = State;

        // Example: an IHdpHomeNetwork with active weak settings gives Warning whatever its
        // HomeState. Without them, IpNoHome gives Warning, NoConnection gives Undefined and any
        // unlisted HomeState gives Success. A blocked state gives Warning only for the three
        // listed reasons, otherwise Danger.
        State = networkState switch
        {
            IHdpHomeNetwork hdpHomeNetworkState => hdpHomeNetworkState.WeakSettings?.HasActiveWeakSettings is true
                ? ScanTaskState.Warning
                : hdpHomeNetworkState.HomeState switch
                {
                    HomeNetworkState.IpNoHomeAndAv or HomeNetworkState.IpNoHome => ScanTaskState.Warning,

                    HomeNetworkState.Unknown or HomeNetworkState.IpNotSupportHome
                        or HomeNetworkState.NoConnection => ScanTaskState.Undefined,
                    _ => ScanTaskState.Success
                },

            HdpBlockedStateViewModel hdpBlockedStateViewModel => hdpBlockedStateViewModel.BlockingState switch
            {
                HdpBlockingState.UnauthorizedDevice or HdpBlockingState.UnverifyDevice
                    or HdpBlockingState.EnablingSecurity => ScanTaskState.Warning,
                _ => ScanTaskState.Danger
            },

            HdpNoConnectionViewModel hdpNoConnectionViewModel => hdpNoConnectionViewModel.WlanAccessLimitation == WlanAccessLimitationReason.None
                ? ScanTaskState.Undefined
                : ScanTaskState.Danger,

            HdpPrivateNetworkViewModel => ScanTaskState.Warning,

            HdpPublicNetworkViewModel => ScanTaskState.Warning,

            HdpUnknownNetworkViewModel => ScanTaskState.Undefined,

            NoInformationHdpState => ScanTaskState.Undefined,

            null => ScanTaskState.Idle,

            _ => ScanTaskState.Success
        };

        // When the state did not change, the network details may still differ, so the event is
        // raised here so listeners can refresh.
        if (oldState != State) return;
        ScanResultsChanged?.Invoke();
    }
    
    
    #region ScanNetworks
    
    /// <returns>Task that will be finished after scan will be finished/timeout</returns>
    private Task ExecuteNetworkSearch(IHdpController hdpController)
    {
        // Only networks that are both connected and marked as home are searched; the others never
        // get an entry and do not delay completion.
        var connectedOnlineNetworks = hdpController.ConnectedNetworks
            .Where(network => network.IsConnected && network.IsHomeNetwork).ToList();

        var scanNetworkFinishedTask = new TaskCompletionSource();
        // Each value means: null if nothing has been reported yet, true if the search is running,
        // false if it has stopped.
        var networkSearchState = new ConcurrentDictionary<IHdpNetworkInfo, bool?>(connectedOnlineNetworks
            .Select(network => new KeyValuePair<IHdpNetworkInfo, bool?>(network, default)));
        
        _tracer.TraceInformation(
            $"Available networks for start scan: {networkSearchState.Keys.Select(network => network.MeshId).Dump()}");
        
                
        _homeNetworkServiceProvider.Value.NetworkSearchStateChanged += OnNetworkSearchStateChanged;
        _homeNetworkServiceProvider.Value.ConnectionStateChanged += OnConnectionStateChanged;
        
        // An empty network list starts nothing, and no completion check runs, so the returned task
        // then ends only at the total timeout.
        foreach (var network in networkSearchState.Keys)
        {
            _tracer.TraceDebug($"Start scan for network {network.MeshId}");
            _homeNetworkServiceProvider.Value.StartScanHomeNetwork(network.MeshId);
            // If no search event has arrived for this network after the start delay, the adapter
            // is polled instead. TryUpdate with null as the comparison value only writes when the
            // entry is still unreported, so a real event always wins.
            _ = Task.Delay(
                    _timesProvider.GetTimeSpan(TimeId.HdpWaitingForStartOnNetworkAdapterStateChangedEventDelay))
                .ContinueWith(_ =>
                {
                    var isSearchRunning = _homeNetworkServiceProvider.Value.IsSearchRunning(network.MeshId);
                    if (networkSearchState.TryUpdate(network, isSearchRunning, default))
                    {
                        _tracer.TraceWarning(
                            $"Scan was not started for {network.MeshId} network" +
                            $" during {TimeId.HdpWaitingForStartOnNetworkAdapterStateChangedEventDelay} timeout." +
                            $" Actual scanning state={isSearchRunning}");
                        // A poll that returns true keeps the network pending; a false poll may
                        // complete the whole scan.
                        MarkIfScanCompletelyFinished();
                    }
                });
        }

        var searchTimeoutTask = Task.Delay(_timesProvider.GetTimeSpan(TimeId.HdpScanTotalTimeout));
        // When the total timeout expires, completion is checked again and the scan is then ended anyway.
        searchTimeoutTask.ContinueWith(_ =>
        {
            MarkIfScanCompletelyFinished();
            // TrySetResult and removing an already-removed handler are both no-ops, so this is
            // harmless after an earlier completion.
            scanNetworkFinishedTask.TrySetResult();
            _homeNetworkServiceProvider.Value.NetworkSearchStateChanged -= OnNetworkSearchStateChanged;
            _homeNetworkServiceProvider.Value.ConnectionStateChanged -= OnConnectionStateChanged;
        });

        return scanNetworkFinishedTask.Task;

        void OnNetworkSearchStateChanged(string meshId, bool isDiscoveryRunning)
        {
            _tracer.TraceDebug($"{nameof(OnNetworkSearchStateChanged)} for {meshId}. " +
                               $"IsDiscoveryRunning: {isDiscoveryRunning}");

            // SingleOrDefault throws if two tracked networks match the same mesh id. It returns
            // null when none match, which UpdateNetworkSearchState ignores.
            var network = networkSearchState.Keys.SingleOrDefault(network => network.IsCurrentNetwork(meshId));
            UpdateNetworkSearchState(network, isDiscoveryRunning);
        }
        
        void OnConnectionStateChanged(NetworkConnectionState connectionState, NetworkConnectionState prevConnectionState)
        {
            // A connection change does not say whether the search is running, so the state is read
            // from the service for that mesh id.
            var meshId = connectionState.GetMeshId();
            var network = networkSearchState.Keys.SingleOrDefault(network => network.IsCurrentNetwork(meshId));
            if (network != null && networkSearchState.TryGetValue(network, out _))
            {
                var isSearchRunning = _homeNetworkServiceProvider.Value.IsSearchRunning(meshId);
                _tracer.TraceDebug($"{nameof(OnConnectionStateChanged)} for {meshId}. " +
                                   $"IsSearchRunning: {isSearchRunning}");
                UpdateNetworkSearchState(network, isSearchRunning);
            }
        }
        
        void UpdateNetworkSearchState(IHdpNetworkInfo? hdpNetworkInfo, bool isSearchRunning)
        {
            // When the update succeeds, it rechecks completion, so the last network to report
            // false finishes the scan.
            if (hdpNetworkInfo != null &&
                networkSearchState.TryUpdate(hdpNetworkInfo, _ => isSearchRunning))
            {
                _tracer.TraceInformation(
                    $"DeviceSearch state for {hdpNetworkInfo.MeshId} network: {isSearchRunning}");
                MarkIfScanCompletelyFinished();
            }
        }

        void MarkIfScanCompletelyFinished()
        {
            // Example: with networks A and B, A reporting false while B is still null or true
            // keeps the scan open; B reporting false completes it. A single network left at null
            // blocks completion until the timeout.
            var allScansCompleted = networkSearchState.Values.All(value => value == false);
            if (allScansCompleted)
            {
                _tracer.TraceInformation("Network search is completely finished");
                // This check can run many times from polls and events, so TrySetResult is used
                // rather than SetResult, which would throw on a second call.
                scanNetworkFinishedTask.TrySetResult();

                // The handlers unsubscribe after every network has reported false or the total
                // timeout has expired, so they keep receiving events until then.
                _homeNetworkServiceProvider.Value.NetworkSearchStateChanged -= OnNetworkSearchStateChanged;
                _homeNetworkServiceProvider.Value.ConnectionStateChanged -= OnConnectionStateChanged;
            }
        }
    }

    #endregion

    protected override void OnTaskStateChanged()
    {
        // Every state change reported by the base is forwarded to listeners.
        ScanResultsChanged?.Invoke();
    }

    /// <summary>
    /// Network change events are ignored until the initial scan has produced a result, that is,
    /// while the task is Idle (not started) or InProgress.
    /// </summary>
    private bool IsUpdateAllowed()
        => !State.In(ScanTaskState.Idle, ScanTaskState.InProgress);

    /// <summary>
    /// Fallback state used when the controller offers no usable network state; it reports Error
    /// over no connection media and maps to Undefined.
    /// </summary>
    private sealed class NoInformationHdpState : IHdpNetworkState
    {
        public HdpNetworkState State => HdpNetworkState.Error;
        public HdpConnectionMedia Connection => HdpConnectionMedia.None;
    }
}
