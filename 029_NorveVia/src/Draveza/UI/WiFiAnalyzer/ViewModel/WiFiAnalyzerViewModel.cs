/*
 * Backs a Wi-Fi analysis screen: a repeating timer reads adapters and visible access points from
 * the wifi analyzer service and merges them into bindable collections, and the user's choice of
 * adapter, access point, band and channel range filters what is shown. Each tick runs
 * SyncAdapters, then SyncAccessPoints, then the verdict update, then a statistics send, waiting on
 * the first three so they run in that order. Each collection is updated by diffing against the new
 * data with a comparer, so existing items stay in place and only real changes raise collection
 * events. Setting a selection property starts follow-on syncs: a new access point can change the
 * band, a new band rebuilds the band's access point list and channel ranges, and channel ranges
 * pick a selected range automatically unless the user picked one. Router admin page availability
 * is set asynchronously through the detector's AdminPageDetected event, and the subscriptions plus
 * the timer exist only between Activate and Deactivate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.WiFiAnalyzer.HowToUse.ViewModel;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.Services;
using NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.ViewModel;
using NorveVia.Kis.UI.WiFiAnalyzer.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using WifiBand = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiBand;
using HomeNetworks = NorveVia.Platform.NativeInterop.Eka.HomeNetworks;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    /// <summary>
    /// View model for the analyzer page; its public collections are filled only by the sync methods
    /// below, never replaced, so bindings made once stay valid for the object's life.
    /// </summary>
    [UiEventStatistics]
    public sealed class WiFiAnalyzerViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Candidate rows for the details list of the selected access point; the array order is the
        /// display order, and SyncAccessPointItems numbers the rows that survive its filter in this
        /// sequence.
        /// </summary>
        private static readonly AccessPointItemType[] _displayedAccessPointItemTypes = 
        [
            AccessPointItemType.MacAddress,
            AccessPointItemType.Vendor,
            AccessPointItemType.SecurityMode,
            AccessPointItemType.MinRouterRate,
            AccessPointItemType.MaxRouterRate,
            AccessPointItemType.Channel,
            AccessPointItemType.CoChannel,
            AccessPointItemType.WiFiMode,
            AccessPointItemType.NetworkRoaming,
            AccessPointItemType.ChannelWidth,
            AccessPointItemType.LinkSpeed,
        ];
        
        /// <summary>
        /// Fallback band order, highest first, used by SyncBands when neither the current band nor
        /// a selected access point gives a band; for an adapter that supports Band24 and Band5 the
        /// first match is Band5.
        /// </summary>
        private static readonly WifiBand[] _bandsPriority =
        [
            WifiBand.Band60,
            WifiBand.Band6,
            WifiBand.Band5,
            WifiBand.Band24,
        ];

        public ObservableCollection<AdapterViewModel> Adapters { get; } = [];
        public ObservableCollection<AccessPointViewModel> AccessPoints { get; } = [];
        public ObservableCollection<AccessPointItemViewModel> AccessPointItemList { get; } = [];
        public ObservableCollection<AccessPointViewModel> AccessPointsInBand { get; } = [];
        public ObservableCollection<ChannelRange> ChannelRanges { get; } = [];
        public ObservableCollection<WifiBand> Bands { get; } = [];

        public InteractionRequest<HowToUseWifiAnalyzerInteraction> HowToUseRequest { get; } = new();
        public InteractionRequest<RouterSettingsErrorInteraction> RouterSettingsErrorRequest { get; } = new();
        public ConfirmationRequest<HomeNetworkConfirmation> HomeNetworkConfirmationRequest { get; } = new();

        /// <summary>
        /// Holds the flags that decide whether UpdateSelectedChannelRange may choose a range
        /// automatically; shared by the SelectedBand, SelectedAccessPoint and SelectedChannelRange
        /// setters.
        /// </summary>
        private readonly SelectedChannelRangeManager _selectedChannelRangeManager = new();
        private readonly NavigateCommand _showRouterAdminSettingsCommand;

        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        private readonly IWifiAnalyzer _wifiAnalyzer;
        private readonly IWifiChannelRangeProvider _wifiChannelRangeProvider;
        private readonly ViewNavigator _viewNavigator;
        private readonly HdpBrowserUrlsCommandsProvider _browserUrlsCommands;
        private readonly IHdpNetworkService _networkService;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IRouterAdminPageDetector _routerAdminPageDetector;
        private readonly IOpenUrlService _openUrlService;
        private readonly IVerdictDecider _verdictDecider;
        
        private readonly VerdictUpdater _verdictUpdater;
        private readonly WifiNetworkStatisticsSender _statisticsSender;

        private AdapterViewModel? _selectedAdapter;
        private ChannelRange? _selectedChannelRange;
        private WifiBand _selectedBand;
        private bool _isShowRouterSettingsAvailable;
        private AccessPointViewModel? _selectedAccessPoint;
        /// <summary>
        /// Created on first read of Verdicts, so the collection exists before either the view or
        /// TryUpdateVerdicts touches it.
        /// </summary>
        private ObservableCollection<WifiVerdict>? _verdicts;

        public ObservableCollection<WifiVerdict> Verdicts => _verdicts ??= [];

        public AdapterViewModel? SelectedAdapter
        {
            get => _selectedAdapter;
            set
            {
                // ChangeSelectedAdapter is handed to SetProperty as its change callback, so the
                // statistic, logging and access point sync hang off the assignment done by
                // SetProperty.
                SetProperty(ref _selectedAdapter, value, ChangeSelectedAdapter);
                return;

                void ChangeSelectedAdapter()
                {
                    Tracer.TraceInformation($"Set new selected adapter: {value}");
                    
                    SendStatisticEvent(StatisticEvent.SelectedAdapter);

                    if (value != null)
                    {
                        // The access point sync for the new adapter is started on a separate task
                        // and not awaited, so the setter returns at once; the task's own UI work
                        // goes through InUiAsync inside SyncAccessPoints.
                        Task.Factory.StartNew(SyncAccessPointsAsync);
                        return;

                        Task SyncAccessPointsAsync() => 
                            SyncAccessPoints(value.AdapterId, value.SupportedBands);
                    }
                }
            }
        }

        public AccessPointViewModel? SelectedAccessPoint
        {
            get => _selectedAccessPoint;
            set
            {
                // The change callback keeps a fixed order: the details list and the router page
                // state are refreshed for the new point before the band is switched, because the
                // band switch then rebuilds the band list and channel ranges using the new
                // selection.
                SetProperty(ref _selectedAccessPoint, value, ChangeSelectedAccessPoint,
                    nameof(SelectedAccessPoint));
                return;

                void ChangeSelectedAccessPoint()
                {
                    Tracer.TraceInformation($"Set new selected access point: {value}");

                    SendStatisticEvent(StatisticEvent.SelectedAccessPoint);
                    SyncAccessPointItems(value);
                    RaisePropertyChanged(nameof(IsExistingAccessPointSelected));
                    UpdateRouterAdminPage();

                    // A real or stub selection pulls the band along with it; clearing the
                    // selection keeps the band but drops both channel range flags, so the next
                    // sync may pick a range automatically again.
                    if (SelectedAccessPoint != null)
                    {
                        SelectedBand = SelectedAccessPoint.WifiBand;   
                    }
                    else
                    {
                        _selectedChannelRangeManager.ResetManualChannelRange();
                        _selectedChannelRangeManager.ResetUpdateChannelRange();
                    }
                }
            }
        }

        /// <summary>
        /// Evaluated on every read; the stub entry made when nothing is connected is excluded, so
        /// this is null unless the scan reports a real connected access point.
        /// </summary>
        public AccessPointViewModel? ConnectedAccessPoint =>
            AccessPoints.FirstOrDefault(ap => ap is { IsConnected: true, IsStub: false });

        public ChannelRange? SelectedChannelRange
        {
            get => _selectedChannelRange;
            // Any non-null assignment counts as a manual choice unless it happens inside the
            // SuppressManualChannelRangeSet scope used by UpdateSelectedChannelRange, which is how
            // user picks are told apart from automatic ones.
            set => SetProperty(ref _selectedChannelRange, value, () =>
            {
                Tracer.TraceInformation($"Set new selected channel range: {value}");
                
                if (SelectedChannelRange != null)
                {
                    _selectedChannelRangeManager.TrySetManualChannelRange();
                }
            });
        }

        public WifiBand SelectedBand
        {
            get => _selectedBand;
            // Unlike the other selection setters this one does not compare the old value, so
            // assigning the same band still raises the change, sends a statistic, clears both
            // channel range flags and rebuilds the band's access point list and channel ranges.
            set
            {
                Tracer.TraceInformation($"Set new selected band: {value}");

                _selectedBand = value;
                RaisePropertyChanged(nameof(SelectedBand));

                SendStatisticEvent(value);
                _selectedChannelRangeManager.ResetManualChannelRange();
                _selectedChannelRangeManager.ResetUpdateChannelRange();
                SyncAccessPointsInBand();
            }
        }

        public ICommand ShowRouterSettings => _showRouterAdminSettingsCommand;

        public ICommand HowToUseCommand { get; }

        public ICommand OpenVerdictHelpCommand { get; }

        public bool IsOnlyOneAdapterAvailable => Adapters.Count == 1;

        public bool IsOnlyOneChannelRangeAvailable => ChannelRanges.Count == 1;

        public bool IsExistingAccessPointSelected
        {
            get
            {
                var accessPoint = SelectedAccessPoint;
                // The stub counts as no selection here, so the details area treats a stub
                // selection like an empty one.
                return accessPoint is { IsStub: false };
            }
        }

        public bool IsShowRouterSettingsAvailable
        {
            get => _isShowRouterSettingsAvailable;
            // Only a real change is logged and raised, but the command's notifications are raised
            // on every assignment so the button re-reads the network service and detector state
            // even when this flag stays the same.
            private set
            {
                if (_isShowRouterSettingsAvailable != value)
                {
                    Tracer.TraceInformation($"Set router settings availability: {value}");
                    
                    _isShowRouterSettingsAvailable = value;
                    RaisePropertyChanged(nameof(IsShowRouterSettingsAvailable));
                }
                
                _showRouterAdminSettingsCommand.RaiseCanExecuteChanged();
                _showRouterAdminSettingsCommand.RaiseIsExternalChanged();
            }
        }

        /// <summary>
        /// True only while a real connected access point exists and at least one verdict is held;
        /// TryUpdateVerdicts raises its change after every run.
        /// </summary>
        public bool HasVerdicts => ConnectedAccessPoint != null && Verdicts.Any();

        public ITimer SyncTimer { get; }

        /// <summary>
        /// Starts the periodic sync and attaches both handlers; Deactivate detaches exactly these,
        /// so calls are expected to come in Activate and Deactivate pairs to avoid double
        /// subscriptions.
        /// </summary>
        public void Activate()
        {
            SyncTimer.Start();
            
            _routerAdminPageDetector.AdminPageDetected += RouterAdminPageDetector_AdminPageDetected;
            
            // While not activated, channel range changes do not raise
            // IsOnlyOneChannelRangeAvailable, so that value can be stale until the next change
            // after activation.
            ChannelRanges.CollectionChanged += ChannelRangesCollectionChanged;
        }
        
        public void Deactivate()
        {
            SyncTimer.Stop();
            
            _routerAdminPageDetector.AdminPageDetected -= RouterAdminPageDetector_AdminPageDetected;
            
            ChannelRanges.CollectionChanged -= ChannelRangesCollectionChanged;
        }

        public WiFiAnalyzerViewModel(IActionsExecuter executor,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            IWifiAnalyzer wifiAnalyzer,
            IWifiChannelRangeProvider wifiChannelRangeProvider,
            ViewNavigator viewNavigator,
            HdpBrowserUrlsCommandsProvider browserUrlsCommands,
            IHdpNetworkService networkService,
            ProductUrlProvider productUrlProvider,
            IRouterAdminPageDetector routerAdminPageDetector,
            IOpenUrlService openUrlService,
            IVerdictDecider verdictDecider,
            IWiFiNetworkStatistics wifiNetworkStatistics,
            ITimesProvider timesProvider,
            IProtectionScoreRecommendationAnnouncementsService recommendationAnnouncementsService)
            : base("WiFiAnalyzer")
        {
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _wifiAnalyzer = Guard.EnsureArgumentIsNotNull(wifiAnalyzer);
            _wifiChannelRangeProvider = Guard.EnsureArgumentIsNotNull(wifiChannelRangeProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _browserUrlsCommands = Guard.EnsureArgumentIsNotNull(browserUrlsCommands);
            _networkService = Guard.EnsureArgumentIsNotNull(networkService);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            _routerAdminPageDetector = Guard.EnsureArgumentIsNotNull(routerAdminPageDetector);
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
            _verdictDecider = Guard.EnsureArgumentIsNotNull(verdictDecider);
            // The times provider is only checked for null here and read once below for the refresh
            // interval; it is not stored.
            Guard.ArgumentIsNotNull(timesProvider, nameof(timesProvider));

            // Execution passes the selected SSID to ShowRouterAdminPage, and the null-forgiving
            // access relies on the second delegate, which demands a connected non-stub point with
            // an SSID whose name matches a network known to the network service. The third
            // delegate further needs an admin page already found by the detector and that
            // network's status to be Controlled.
            _showRouterAdminSettingsCommand = new NavigateCommand(
                () => ShowRouterAdminPage(SelectedAccessPoint!.Ssid!),
                () => SelectedAccessPoint is { Ssid: not null, IsConnected: true, IsStub: false } 
                      && _networkService.GetNetworks().Any(n => n.Network.Name.Equals(SelectedAccessPoint.Ssid, StringComparison.CurrentCulture)),
                () => SelectedAccessPoint?.Ssid != null && _routerAdminPageDetector.TryGetAdminPage(SelectedAccessPoint.Ssid).HasValue 
                                                       && _networkService.GetNetworks().Any(n => n.Network.Name.Equals(SelectedAccessPoint.Ssid, StringComparison.CurrentCulture) 
                                                                                                 && n.ControlStatus == HomeNetworks.NetworkStatus.Controlled));
            
            HowToUseCommand = new DelegateCommand(() => HowToUseRequest.Raise(new HowToUseWifiAnalyzerInteraction(_uiEventFactory, _uiEventSender, _productUrlProvider)));
            
            // The help URL is fetched on each execution and opened in the default browser; the
            // launch call is not awaited.
            OpenVerdictHelpCommand = new NavigateExternalCommand(() =>
                {
                    var helpDetailsUrl = _productUrlProvider.WiFiAnalyserHelpDialogDetails();
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(helpDetailsUrl);
                });
            
            // Verdict updates are throttled by this helper, which calls back into
            // TryUpdateVerdicts and uses its result to decide when to reset its counter.
            _verdictUpdater = new VerdictUpdater(TryUpdateVerdicts, Tracer);
            _statisticsSender = new WifiNetworkStatisticsSender(wifiNetworkStatistics, Tracer);

            // The tick callback is OnSyncTimerTick; the interval comes from the times provider
            // under the analyzer refresh id.
            SyncTimer = TimerFactory.CreateOnTp(OnSyncTimerTick, timesProvider.GetTimeSpan(TimeId.WifiAnalyzerRefreshingInterval));

            // Creating the view model counts as opening the tool: the tool announcement is marked
            // read and the feature's recommendation completed, once per construction.
            Guard
                .EnsureArgumentIsNotNull(executor)
                .MarkAsReadWifiAnalyzerToolAnnounce();

            Guard
                .EnsureArgumentIsNotNull(recommendationAnnouncementsService)
                .MarkRecommendationAsCompleted(ProductFeature.WiFiAnalyzer);
        }

        private void OnSyncTimerTick()
        {
            // The adapter is captured before SyncAdapters because that sync may replace
            // SelectedAdapter, whose setter starts its own access point sync for the new adapter.
            var adapter = SelectedAdapter;

            // Wait blocks the tick until the UI-side part of each step has run, keeping the
            // adapter, access point and verdict steps strictly in order and preventing them from
            // overlapping.
            SyncAdapters().Wait();
            
            // Access points are synced here only when the selection survived the adapter sync
            // unchanged; if it changed, the SelectedAdapter setter already started that sync, and
            // doing it again would duplicate the work.
            if (AdapterViewModelComparer.Instance.Equals(adapter, SelectedAdapter)
                && SelectedAdapter != null)
            {
                SyncAccessPoints(SelectedAdapter.AdapterId, SelectedAdapter.SupportedBands).Wait();
            }

            _verdictUpdater.UpdateIfNeed().Wait();            
            
            // Fire-and-forget: the helper sends at most one request at a time and, after the first
            // successful send, stops sending.
            _statisticsSender.SendNetworkStatisticIfNeedAsync();
        }

        private Task SyncAdapters()
        {
            Tracer.TraceInformation("Started loading adapter information");
            
            // The adapter list is used even when the status is an error; the status only matters
            // for logging when the list comes back empty.
            var status = _wifiAnalyzer.GetAdapters(out var adaptersInfo);
            var adapters = adaptersInfo
                .Select(adapter => new AdapterViewModel(adapter.AdapterId, adapter.AdapterName, adapter.IsConnected, adapter.SupportedBands))
                .ToArray();
            
            Tracer.TraceInformation("Finished loading adapter information");

            // With no adapters at all the page cannot show anything, so it hands over to the
            // SmartHome page and returns a completed task without touching Adapters or the
            // selection.
            if (adapters.Length == 0)
            {
                if (status != ResultCode.sOk)
                {
                    Tracer.TraceWarning($"BL GetAdapters return error: {status}");
                }
                
                Tracer.TraceInformation("There are no adapters, navigating to SmartHome page");
                
                _viewNavigator.ShowSmartHome(EmptyPurchaseScenario.Instance);
                return Task.CompletedTask;
            } 

            return InUiAsync(() =>
            {
                // Both diffs use AdapterViewModelComparer, so an adapter that is still present
                // keeps its existing instance in the collection and is neither removed nor added
                // again.
                var addedAdapters = adapters.Except(Adapters, AdapterViewModelComparer.Instance).ToArray();
                var removedAdapters = Adapters.Except(adapters, AdapterViewModelComparer.Instance).ToArray();

                var isNeedLog = addedAdapters.Length > 0 || removedAdapters.Length > 0;

                if (isNeedLog)
                {
                    Tracer.TraceInformation($"Total adapters before changing: {Adapters.Count}");
                    Tracer.TraceInformation($"Added {addedAdapters.Length} adapters, removed {removedAdapters.Length} adapters");

                    addedAdapters.ForEach(a => LogAdapter("add adapter", a));
                    removedAdapters.ForEach(a => LogAdapter("del adapter", a));
                }

                Adapters.AddRange(addedAdapters);
                Adapters.RemoveRange(removedAdapters);
                // Raised on every sync, since the count may have changed through either the add or
                // the remove above.
                RaisePropertyChanged(nameof(IsOnlyOneAdapterAvailable));

                if (isNeedLog)
                {
                    Tracer.TraceInformation($"Total adapters after changing: {Adapters.Count}");
                }

                // A selection is replaced only when there is none or when no adapter in the
                // updated list matches it by the comparer, so a user's choice survives ticks while
                // that adapter stays present.
                if (SelectedAdapter == null || !IfSelectedAdapterExists())
                {
                    Tracer.TraceInformation($"{(SelectedAdapter == null ? "Selected adapter is null" : "Selected adapter does not exist")}");

                    SelectedAdapter = GetSelectedAdapterId();
                }

                return;

                void LogAdapter(string prefix, AdapterViewModel adapter)
                {
                    Tracer.TraceDebug($"\t{prefix} name: {adapter.AdapterName}, id: {adapter.AdapterId}, isConnected: {adapter.IsConnected}");
                }

                bool IfSelectedAdapterExists()
                {
                    return Adapters.Any(WasSetAsSelected);

                    bool WasSetAsSelected(AdapterViewModel adapter)
                    {
                        return AdapterViewModelComparer.Instance.Equals(adapter, SelectedAdapter);
                    }
                }

                AdapterViewModel? GetSelectedAdapterId()
                {
                    // Prefers a connected adapter, then the first in the list, and returns null
                    // only for an empty list, which the early return above already rules out.
                    return Adapters.FirstOrDefault(a => a.IsConnected) ?? (Adapters.Any() ? Adapters.First() : null);
                }
            });
        }

        private void SendStatisticEvent(Enum statisticEvent)
        {
            // Both enum values and verdicts go through here; the factory turns the value into a
            // click event tagged with this view model.
            var statisticUiEvent = _uiEventFactory.CreateWifiAnalyzerClickEvent(this, statisticEvent);
            _uiEventSender.Send(statisticUiEvent);
        }

        private HashSet<AccessPointViewModel> CreateAccessPointViewModels(IList<WifiAccessPointInfo> accessPoints)
        {
            // The comparer-backed set drops scan entries the comparer treats as equal and later
            // lets SyncAccessPoints look up the fresh copy of an existing item with TryGetValue.
            var result = new HashSet<AccessPointViewModel>(AccessPointViewModelComparer.Instance);
            
            // An empty scan yields an empty set with no stub, which later empties AccessPoints and
            // clears the selection.
            if (accessPoints.Count == 0)
            {
                return result;
            }

            // When the scan has points but none is connected, a stub marked connected is added on
            // 2.4 GHz channel 1; with three unconnected points the set holds four entries.
            // ConnectedAccessPoint, IsExistingAccessPointSelected and the automatic selection all
            // skip it because IsStub is set.
            if (accessPoints.All(accessPoint => accessPoint.IsConnected == false))
            {
                var stubAccessPoint = new AccessPointViewModel
                {
                    IsConnected = true,
                    IsStub = true,
                    SignalStrength = SignalStrength.Off,
                    MacAddress = [],
                    WifiBand = WifiBand.Band24,
                    Channel = 1,
                };
                
                result.Add(stubAccessPoint);
            }
            
            result.AddRange(accessPoints.Select(AccessPointViewModel.Create));

            return result;
        }

        private Task SyncAccessPoints(Guid adapterId, IList<WifiBand> adapterSupportedBands)
        {
            Tracer.TraceInformation("Started loading access points information");

            // The scan runs on the calling thread; only the merge into the bound collections below
            // goes through InUiAsync.
            var accessPoints = _wifiAnalyzer.GetWifiAccessPointsAvailableForAdapter(adapterId);

            var actualAccessPointVMs = CreateAccessPointViewModels(accessPoints);

            Tracer.TraceInformation($"Finished loading access points information: [{actualAccessPointVMs.Select(accessPoint => $"{{{accessPoint}}}").Dump()}]");

            return InUiAsync(() =>
            {
                var addedAccessPoints = actualAccessPointVMs.Except(AccessPoints, AccessPointViewModelComparer.Instance).ToArray();
                var removedAccessPoints = AccessPoints.Except(actualAccessPointVMs, AccessPointViewModelComparer.Instance).ToArray();

                var isNeedLog = addedAccessPoints.Length > 0 || removedAccessPoints.Length > 0;

                if (isNeedLog)
                {
                    Tracer.TraceInformation($"Total access points before changing: {AccessPoints.Count}");
                    Tracer.TraceInformation($"Added {addedAccessPoints.Length} access points, removed {removedAccessPoints.Length} access points");
                }

                // The selection is captured before the collection changes so
                // SyncSelectedAccessPoint can check whether it survived this scan.
                var selectedAccessPoint = SelectedAccessPoint;

                // Removal comes first so the in-place update loop only visits points still
                // present; points kept by the comparer are updated from their fresh copies instead
                // of replaced, so bound items and the selected instance remain the same objects.
                AccessPoints.RemoveRange(removedAccessPoints);
                foreach (var accessPoint in AccessPoints)
                {
                    if (actualAccessPointVMs.TryGetValue(accessPoint, out var actualValue))
                    {
                        accessPoint.Update(actualValue);
                    }
                }
                // New points are appended after the update loop, so they are not updated with
                // themselves.
                AccessPoints.AddRange(addedAccessPoints);

                if (isNeedLog)
                {
                    Tracer.TraceInformation($"Total access points after changing: {AccessPoints.Count}");
                }

                // Order matters: the selection may change SelectedBand, SyncBands then checks the
                // band against the adapter's bands using that selection, and the final call
                // rebuilds the band's access point list for whatever band was settled on.
                SyncSelectedAccessPoint(selectedAccessPoint);
                SyncBands(adapterSupportedBands);
                SyncAccessPointsInBand();
            });
        }

        private bool ContainsAccessPoint(AccessPointViewModel selectedPoint) => AccessPoints.Any(accessPoint => AccessPointViewModelComparer.Instance.Equals(accessPoint, selectedPoint));

        /// <summary>
        /// Keeps the user's access point while the comparer still finds it in the list; otherwise
        /// selects the first real connected point, which may be null.
        /// </summary>
        private void SyncSelectedAccessPoint(AccessPointViewModel? oldSelectedPoint)
        {
            // An empty list always clears the selection, whose setter then empties the details
            // list and resets both channel range flags.
            if (AccessPoints.IsEmpty())
            {
                SelectedAccessPoint = null;
                return;
            }

            if (oldSelectedPoint == null || !ContainsAccessPoint(oldSelectedPoint))
            {
                Tracer.TraceInformation(oldSelectedPoint == null ? "There is no old selected point" : "Old selected access point does not exist in actual access point collection");
                
                SelectedAccessPoint = AccessPoints.FirstOrDefault(accessPoint => accessPoint is {IsConnected: true, IsStub: false});
            }
            else
            {
                // The kept selection is the same instance updated in place by SyncAccessPoints, so
                // only its details list and router page state need refreshing; the band is left
                // alone.
                SyncAccessPointItems(SelectedAccessPoint);
                UpdateRouterAdminPage();
            }
        }

        private void SyncAccessPointItems(AccessPointViewModel? accessPoint)
        {
            // Null and the stub both clear the details list, since a stub has no real values to
            // show.
            if (accessPoint == null || accessPoint.IsStub)
            {
                Tracer.TraceInformation("Clearing access point item list");
                AccessPointItemList.Clear();
                return;
            }

            // Rows whose value is null, or a string that is empty or whitespace, are left out.
            // OrderNumber is taken after the filter, so the numbers stay contiguous: if Vendor is
            // blank, SecurityMode gets 1 instead of 2.
            var actualAccessPointItems = _displayedAccessPointItemTypes
                .Where(itemType => 
                {
                    var value = accessPoint.GetValue(itemType);
                    return value is string str ? str.IsNotNullOrWhiteSpace() : value != null;
                })
                .Select((itemType, index) => new AccessPointItemViewModel
                {
                    Type = itemType,
                    Value = accessPoint.GetValue(itemType),
                    OrderNumber = index
                })
                .ToHashSet(AccessPointItemViewModelComparer.Instance);

            var addedAccessPointItems = actualAccessPointItems.Except(AccessPointItemList, AccessPointItemViewModelComparer.Instance).ToArray();
            var removedAccessPointItems = AccessPointItemList.Except(actualAccessPointItems, AccessPointItemViewModelComparer.Instance).ToArray();

            var isNeedLog = addedAccessPointItems.Length > 0 || removedAccessPointItems.Length > 0;

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total access point item list before changing: {AccessPointItemList.Count}");
                Tracer.TraceInformation($"Added {addedAccessPointItems.Length} access point items, removed {removedAccessPointItems.Length} access point items");
            }
            
            // Same merge pattern as the access points: remove, refresh values of rows the comparer
            // matches, then append new rows, so unchanged rows keep their instances.
            AccessPointItemList.RemoveRange(removedAccessPointItems);
            foreach (var accessPointItem in AccessPointItemList)
            {
                if (actualAccessPointItems.TryGetValue(accessPointItem, out var actualValue))
                {
                    accessPointItem.Value = actualValue.Value;
                }
            }
            AccessPointItemList.AddRange(addedAccessPointItems);

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total access point item list after changing: {AccessPointItemList.Count}");
            }
        }

        /// <summary>
        /// Returns false only when there is no real connected access point, which tells
        /// VerdictUpdater to keep retrying on later ticks; the finally block raises HasVerdicts on
        /// every path, including that early return and any exception from the decider.
        /// </summary>
        private bool TryUpdateVerdicts()
        {
            try
            {
                if (ConnectedAccessPoint == null)
                {
                    Tracer.TraceInformation("The verdicts cannot be updated, there is no connected access point");
                    return false;
                }

                Tracer.TraceInformation("Started updating the verdicts");
                
                // The decider sees the connected point together with all current points, so the
                // verdicts can depend on neighbouring networks as well as the connected one.
                var actualVerdicts = _verdictDecider.Decide(ConnectedAccessPoint, AccessPoints);

                // These diffs use the verdict's default equality, unlike the comparer-based diffs
                // used elsewhere.
                var removedVerdicts = Verdicts.Except(actualVerdicts).ToArray();
                var addedVerdicts = actualVerdicts.Except(Verdicts).ToArray();

                var isNeedLog = addedVerdicts.Length > 0 || removedVerdicts.Length > 0;

                if (isNeedLog)
                {
                    Tracer.TraceInformation($"Total verdicts before changing: {Verdicts.Count}");
                    Tracer.TraceInformation($"Added {addedVerdicts.Length} verdicts, removed {removedVerdicts.Length} verdicts");
                    Tracer.TraceInformation($"New verdicts: {addedVerdicts.Dump()}");
                }

                Verdicts.AddRange(addedVerdicts);
                Verdicts.RemoveRange(removedVerdicts);

                // Only newly appearing verdicts send a statistic, so a verdict that persists over
                // many ticks is reported once while it stays present.
                addedVerdicts.ForEach(verdict => SendStatisticEvent(verdict));
                
                Tracer.TraceInformation("Finished updating the verdicts");
                return true;
            }
            finally
            {
                RaisePropertyChanged(nameof(HasVerdicts));
            }
        }

        /// <summary>
        /// For a real connected selection this only asks the detector to look for an admin page;
        /// availability is set later by RouterAdminPageDetector_AdminPageDetected when the detector
        /// reports back for that SSID.
        /// </summary>
        private void UpdateRouterAdminPage()
        {
            if (SelectedAccessPoint is { IsConnected: true, IsStub: false })
            {
                var ssid = SelectedAccessPoint.Ssid;
                Tracer.TraceInformation($"Update admin page for ssid={ssid}");
                _routerAdminPageDetector.DetectAdminPage(ssid);                
            }
            else
            {
                // Any other selection, including null and the stub, turns the router settings
                // option off at once.
                IsShowRouterSettingsAvailable = false;
            }
        }

        private void ShowRouterAdminPage(string ssid)
        {
            // The detector is queried again at click time, so a page lost since the command was
            // enabled leads to the error interaction instead.
            Option<string> adminPageUri = _routerAdminPageDetector.TryGetAdminPage(ssid);
            if (adminPageUri.HasValue)
            {
                Tracer.TraceInformation($"Show admin page {adminPageUri.Value} for ssid={ssid}");

                var networkState = _networkService.GetNetworks().FirstOrDefault(n => n.Network.Name.Equals(ssid, StringComparison.CurrentCulture));

                // The network is looked up by current-culture name comparison, the same comparison
                // the command's predicates use to enable the command.
                Guard.IsNotNull(networkState, "It can't be null, we found the admin panel earlier");
                
                // Controlled (trusted) networks open the admin page straight away; otherwise the user must
                // first confirm it is a home network.
                if (networkState.ControlStatus == HomeNetworks.NetworkStatus.Controlled)
                {
                    Tracer.TraceInformation($"Opening {adminPageUri.Value}");

                    SendStatisticEvent(StatisticEvent.GoToRouterSettingsLink);
                    _openUrlService.TryOpenUrl(adminPageUri.Value);
                }
                else
                {
                    Tracer.TraceInformation($"Making sure that the network {ssid} is home");
                    // The confirmation's callback marks the network as home and opens the page;
                    // the home network call is not awaited, so the page may open before that
                    // change is applied.
                    HomeNetworkConfirmationRequest.Raise(new HomeNetworkConfirmation(ssid), () =>
                    {
                        SendStatisticEvent(StatisticEvent.GoToRouterSettingsLink);
                        _networkService.SetHomeNetworkAsync(networkState.Network, null);
                        _openUrlService.TryOpenUrl(adminPageUri.Value);
                    });
                }
            }
            else
            {
                Tracer.TraceInformation($"Admin page for ssid={ssid} not found");

                // Shown when the detector has no page for this SSID.
                RouterSettingsErrorRequest.Raise(new RouterSettingsErrorInteraction(_productUrlProvider, _openUrlService));
            }
        }

        private void SyncBands(IList<WifiBand> adapterSupportedBands)
        {
            // Bands are diffed with WifiBandComparer so a band present before and after stays in
            // place; new bands are appended at the end.
            var addedBands = adapterSupportedBands.Except(Bands, WifiBandComparer.Instance).ToArray();
            var removedBands = Bands.Except(adapterSupportedBands, WifiBandComparer.Instance).ToArray();

            var isNeedLog = addedBands.Length > 0 || removedBands.Length > 0;

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total bands before changing: {Bands.Count}");
                Tracer.TraceInformation($"Added {addedBands.Length} bands, removed {removedBands.Length} bands");
            }

            Bands.AddRange(addedBands);
            Bands.RemoveRange(removedBands);

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total bands after changing: {Bands.Count}");
            }

            // If the current band is gone, the selected access point's band wins, else the first
            // supported band from _bandsPriority; First throws when the adapter supports none of
            // the listed bands. Assigning SelectedBand also rebuilds the band's access point list
            // and channel ranges immediately.
            var selectedBandExists = Bands.Any(band => band == SelectedBand);
            if (!selectedBandExists)
            {
                Tracer.TraceInformation("Selected band does not exist");
                
                SelectedBand = SelectedAccessPoint != null
                    ? SelectedAccessPoint.WifiBand
                    : _bandsPriority.First(band => adapterSupportedBands.Contains(band));
            }
        }

        private void SyncAccessPointsInBand()
        {
            // A view of AccessPoints limited to the current band; items are shared instances, not
            // copies.
            var accessPointsInSelectedBand = AccessPoints.Where(ap => ap.WifiBand == SelectedBand).ToList();

            var addedAccessPoints = accessPointsInSelectedBand.Except(AccessPointsInBand, AccessPointViewModelComparer.Instance).ToArray();
            var removedAccessPoints = AccessPointsInBand.Except(accessPointsInSelectedBand, AccessPointViewModelComparer.Instance).ToArray();

            var isNeedLog = addedAccessPoints.Length > 0 || removedAccessPoints.Length > 0;

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total access points in {SelectedBand} before changing: {AccessPointsInBand.Count}");
                Tracer.TraceInformation($"Added {addedAccessPoints.Length} access points, removed {removedAccessPoints.Length} access points");
            }

            AccessPointsInBand.AddRange(addedAccessPoints);
            AccessPointsInBand.RemoveRange(removedAccessPoints);

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total access points in {SelectedBand} after changing: {AccessPointsInBand.Count}");
            }

            // The ranges always come from the provider for the current band, so the ChannelRanges
            // collection shows the ranges of one band only.
            var channelRangesInBand = _wifiChannelRangeProvider.GetChannelRanges(SelectedBand).ToList();
            SyncChannelRanges(channelRangesInBand, AccessPointsInBand);
        }

        private void SyncChannelRanges(IReadOnlyCollection<ChannelRange> channelRanges, IReadOnlyCollection<AccessPointViewModel> accessPointsInBand)
        {
            // The diff keeps matching range instances, which keeps the current
            // SelectedChannelRange object in the collection when the band is unchanged.
            var addedChannelRanges = channelRanges.Except(ChannelRanges, ChannelRangeComparer.Instance).ToArray();
            var removedChannelRanges = ChannelRanges.Except(channelRanges, ChannelRangeComparer.Instance).ToArray();

            var isNeedLog = addedChannelRanges.Length > 0 || removedChannelRanges.Length > 0;

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total channel ranges in {SelectedBand} before changing: {ChannelRanges.Count}");
                Tracer.TraceInformation($"Added {addedChannelRanges.Length} channel ranges, removed {removedChannelRanges.Length} channel ranges");
            }

            ChannelRanges.AddRange(addedChannelRanges);
            ChannelRanges.RemoveRange(removedChannelRanges);

            if (isNeedLog)
            {
                Tracer.TraceInformation($"Total channel ranges after changing: {ChannelRanges.Count}");
            }

            UpdateSelectedChannelRange(accessPointsInBand);
        }

        /// <summary>
        /// Picks a range automatically at most once per band or selection reset: after a pick,
        /// SuppressUpdateChannelRange blocks further picks until SelectedBand is set or the
        /// selection is cleared. A user's manual pick also blocks it until the same resets.
        /// </summary>
        private void UpdateSelectedChannelRange(IReadOnlyCollection<AccessPointViewModel> accessPointsInBand)
        {
            if (_selectedChannelRangeManager.IsUpdateSuppressed)
            {
                return;
            }
            
            if (_selectedChannelRangeManager.IsManualChannelRangeSet)
            {
                // If channel range was set manually by user in UI, the logic to set it automatically should be suppressed
                Tracer.TraceInformation("Channel range was set manually, no need to update selected channel range");
                return;
            }
            
            // Assignments to SelectedChannelRange inside this scope must not count as user picks;
            // without the scope the setter would mark the range as manual and turn automatic
            // selection off.
            using (_selectedChannelRangeManager.SuppressManualChannelRangeSet())
            {
                if (accessPointsInBand.Any())
                {
                    // Case 1: a selected point on the current band selects the range containing
                    // its channel; First throws if no range of that band contains the channel.
                    if (SelectedAccessPoint != null && SelectedAccessPoint.WifiBand == SelectedBand)
                    {
                        Tracer.TraceInformation("Selected access point is from selected band. Select containing channel range");

                        var allBandChannelRanges = _wifiChannelRangeProvider.GetChannelRanges(SelectedAccessPoint.WifiBand);
                        
                        SelectedChannelRange = allBandChannelRanges.First(r => r.Contains(SelectedAccessPoint.Channel));
                    }
                    else
                    {
                        // Case 2: no selected point on this band, so the band is read from the
                        // first point in the list and the common or lowest range of the listed
                        // points is used.
                        var band = accessPointsInBand.First().WifiBand;
                        
                        var allBandChannelRanges = _wifiChannelRangeProvider.GetChannelRanges(band);
                        
                        // For example, with ranges A covering channels 1 to 7 and B covering 8 to
                        // 13, points on 3 and 6 share A and A is chosen; points on 3 and 11 fall
                        // through to the range of the lowest channel, 3, which is again A.
                        if (AreAllAccessPointsInSameChannelRange(accessPointsInBand, allBandChannelRanges, out var channelRange))
                        {
                            Tracer.TraceInformation("All access points are in the same channel range. Select this channel range");
                            SelectedChannelRange = channelRange;
                        }
                        else
                        {
                            Tracer.TraceInformation("All access points aren't in the same channel range. Select the minimal channel range");
                            SelectedChannelRange = GetMinimalChannelRangeOfAccessPoints(accessPointsInBand, allBandChannelRanges);
                        }
                    }
                }
                else
                {
                    Tracer.TraceInformation("There are no access points in selected band. Select first channel range");

                    // Case 3: no points on this band, so the first range is chosen; First throws
                    // if the provider returned no ranges for the band.
                    SelectedChannelRange = ChannelRanges.First();
                }
            
                // Set inside the scope, after the pick, so later ticks keep this choice instead of
                // recomputing it as points come and go.
                _selectedChannelRangeManager.SuppressUpdateChannelRange();
            }
        }

        /// <summary>
        /// Points whose channel is in no range are skipped; the first matched range becomes the
        /// candidate and any point in a different range (by Equals) ends the search with null. The
        /// result is false when no point maps to any range at all.
        /// </summary>
        private bool AreAllAccessPointsInSameChannelRange(IReadOnlyCollection<AccessPointViewModel> accessPointsInBand, IReadOnlyCollection<ChannelRange> channelRanges, out ChannelRange? range)
        {
            range = null;
            foreach (var accessPoint in accessPointsInBand)
            {
                var accessPointChannelRange = channelRanges.FirstOrDefault(r => r.Contains(accessPoint.Channel));
                if (accessPointChannelRange == null)
                {
                    continue;
                }

                if (range == null)
                {
                    range = accessPointChannelRange;
                    continue;
                }

                if (!range.Equals(accessPointChannelRange))
                {
                    range = null;
                    break;
                }
            }

            return range != null;
        }

        /// <summary>
        /// Min throws on an empty list; the only caller passes a non-empty one. For channels 36 and
        /// 149 the range containing 36 is returned, or null if none contains it.
        /// </summary>
        private ChannelRange? GetMinimalChannelRangeOfAccessPoints(IReadOnlyCollection<AccessPointViewModel> accessPointsInBand, IReadOnlyCollection<ChannelRange> channelRanges)
        {
            var minimalChannel = accessPointsInBand.Min(ap => ap.Channel);
            return channelRanges.FirstOrDefault(range => range.Contains(minimalChannel));
        }

        /// <summary>
        /// Replies for other SSIDs are ignored, so a slow detection for a point that has since been
        /// deselected cannot turn the option on for the current point.
        /// </summary>
        private void RouterAdminPageDetector_AdminPageDetected(object? sender, AdminPageDetectedEventArgs e)
        {
            if (e.Ssid != null && e.Ssid.Equals(SelectedAccessPoint?.Ssid, StringComparison.CurrentCulture))
            {
                // Re-checked here because the selection may have become a non-connected point or
                // the stub since the detection started.
                IsShowRouterSettingsAvailable = SelectedAccessPoint is { IsConnected: true, IsStub: false };
            }
        }

        private void ChannelRangesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(IsOnlyOneChannelRangeAvailable));
        }

        /// <summary>
        /// Throttles verdict updates to the first tick and then every fifth tick after a success.
        /// Trace: tick 1 runs (first update) and resets the counter to 0; ticks 2 to 5 raise it to
        /// 1 through 4 and skip; tick 6 reaches 5 and runs. While updates fail, the first-update
        /// flag stays set and the counter is not reset, so every tick retries.
        /// </summary>
        private sealed class VerdictUpdater(
            Func<bool> tryUpdateVerdicts,
            ComponentTracer tracer)
        {
            private const int UpdateVerdictTimes = 5;

            private int _updateVerdictCounter;

            private bool _isFirstUpdate = true;

            private readonly Func<bool> _tryUpdateVerdicts = Guard.EnsureArgumentIsNotNull(tryUpdateVerdicts);
            private readonly ComponentTracer _tracer = Guard.EnsureArgumentIsNotNull(tracer);

            public Task UpdateIfNeed()
            {
                // The counter is raised on the calling thread, but it is reset inside the queued
                // UI action, and only when the update reports success.
                _updateVerdictCounter++;
                if (_updateVerdictCounter >= UpdateVerdictTimes || _isFirstUpdate)
                {
                    return Executers.InUiAsync(() =>
                    {
                        if (_tryUpdateVerdicts.Invoke())
                        {
                            _updateVerdictCounter = 0;
                            _isFirstUpdate = false;
                        }
                    });
                }

                _tracer.TraceInformation("Skipping the verdict update");
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Separates user choices from automatic ones: IsManualChannelRangeSet records a user pick,
        /// IsUpdateSuppressed records that an automatic pick was already made, and the private flag
        /// hides automatic assignments from TrySetManualChannelRange.
        /// </summary>
        private sealed class SelectedChannelRangeManager
        {
            private bool _suppressManualChannelRangeSet;
            public bool IsManualChannelRangeSet { get; private set; }
            public bool IsUpdateSuppressed { get; private set; }
            
            /// <summary>
            /// The returned handle restores the flag on disposal, so callers wrap the automatic
            /// assignments in a using block; nesting is not counted, and the first disposal clears
            /// the flag.
            /// </summary>
            public IDisposable SuppressManualChannelRangeSet()
            {
                _suppressManualChannelRangeSet = true;
                return Disposable.Create(() => _suppressManualChannelRangeSet = false);
            }

            public void ResetManualChannelRange()
            {
                IsManualChannelRangeSet = false;
            }
            
            /// <summary>
            /// Called by the SelectedChannelRange setter for each non-null value; ignored while the
            /// suppression handle is live.
            /// </summary>
            public void TrySetManualChannelRange()
            {
                if (!_suppressManualChannelRangeSet)
                {
                    IsManualChannelRangeSet = true;
                }
            }

            public void SuppressUpdateChannelRange()
            {
                IsUpdateSuppressed = true;
            }

            public void ResetUpdateChannelRange()
            {
                IsUpdateSuppressed = false;
            }
        }

        /// <summary>
        /// Sends network statistics until one send succeeds; the interlocked flag starts at 1, so
        /// the first call claims it, and it is set back to 1 only on failure to allow the next tick
        /// to try again.
        /// </summary>
        private sealed class WifiNetworkStatisticsSender(
            IWiFiNetworkStatistics statisticSender,
            ComponentTracer tracer)
        {
            private int _isNeedUpdate = 1;
            
            private readonly IWiFiNetworkStatistics _statisticSender = Guard.EnsureArgumentIsNotNull(statisticSender);
            private readonly ComponentTracer _tracer = Guard.EnsureArgumentIsNotNull(tracer);

            public void SendNetworkStatisticIfNeedAsync()
            {
                // Only the caller that flips the flag from 1 to 0 starts a send, so ticks arriving
                // during a running send, or after a successful one, do nothing.
                if (TrySendStatisticsIfAllowed())
                {
                    Task.Run(() =>
                    {
                        _tracer.TraceInformation($"Trying to send wifi network statistics");

                        // The send runs on a thread pool task so the timer tick does not wait for
                        // it; any result other than sOk counts as a failure.
                        if (_statisticSender.SendStatistics() == ResultCode.sOk)
                        {
                            _tracer.TraceInformation($"Wifi network statistics were sent successfully");
                        }
                        else
                        {
                            _tracer.TraceInformation($"Wifi network statistics were not sent");
                            NotUpdated();
                        }
                    });
                }
            }

            private bool TrySendStatisticsIfAllowed()
            {
                // Atomic test-and-clear: returns true only for the call that saw 1, which also
                // sets it to 0.
                return Interlocked.CompareExchange(ref _isNeedUpdate, 0, 1) == 1;
            }

            private void NotUpdated()
            {
                // Re-arms the sender after a failed attempt so the next
                // SendNetworkStatisticIfNeedAsync call may try again.
                Interlocked.Exchange(ref _isNeedUpdate, 1);
            }
        }
    }
}
