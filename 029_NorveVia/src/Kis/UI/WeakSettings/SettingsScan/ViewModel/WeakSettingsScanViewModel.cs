/*
 * Backs the weak-settings scan screen: it holds the number of active or excluded weak settings,
 * the time of the last scan and the scan state, and exposes commands to start a scan, stop it and
 * open the list. The constructor fetches the per-user facade on a background task. Every later use
 * of that facade is chained onto the task through StartOnPerUserFacadeAsync, which sets the Error
 * state instead when the facade or its events subscription is missing. Activate reloads time,
 * state and count and subscribes to change events, and Deactivate unsubscribes. Results computed
 * on worker tasks reach bound properties only through InUiAsync.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;

using NorveVia.Kis.UI.Common.Models;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.WeakSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles;
using WeakSettingsScanState = NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.WeakSettingsScanState;

namespace NorveVia.Kis.UI.WeakSettings.SettingsScan.ViewModel
{
    public class WeakSettingsScanViewModel
        : BaseViewModel,
          IActivationAware
    {
        /// <summary>
        /// Task that fills _weakSettingsPerUserFacade and its events subscription;
        /// StartOnPerUserFacadeAsync continues on it so facade work waits until the fetch has
        /// finished.
        /// </summary>
        private Task _perUserFacadeRetrieverTask;

        private readonly IWeakSettingsPerUserFacadeFactory _weakSettingsPerUserFacadeFactory;
        private readonly IWeakSettingsScanManager _weakSettingsScanManager;
        /// <summary>
        /// Stays null until the retriever task succeeds, and is set to null again if it fails; the
        /// start command's CanExecute tests it.
        /// </summary>
        private IWeakSettingsPerUserFacade _weakSettingsPerUserFacade;
        private readonly WeakSettingsScanStateEventsSubscription _weakSettingsScanStateEventsSubscription;
        private WeakSettingsPerUserFacadeEventsSubscription _weakSettingsPerUserFacadeEventsSubscription;
        /// <summary>
        /// Guards _isActive and _isPerUserSubscribed, which Subscribe and Unsubscribe write on the
        /// caller's thread and UpdatePerUserSubscription reads on continuation threads.
        /// </summary>
        private readonly object _perUserSubscriptionLock = new object();
        /// <summary>
        /// Wanted subscription state, set by Activate and Deactivate; _isPerUserSubscribed records
        /// the actual state, so the per-user handler is added or removed at most once per change.
        /// </summary>
        private bool _isActive;
        private bool _isPerUserSubscribed;

        private WeakSettingsScanState _taskState;
        private int _weakSettingsCount;
        private DateTime _lastScanDateTime;

        private readonly DelegateCommand _startScan;
        private readonly DelegateCommand _stopScan;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WeakSettings");

        public WeakSettingsScanViewModel(
            IPlatformViewNavigator viewNavigator,
            IWeakSettingsPerUserFacadeFactory weakSettingsPerUserFacadeFactory,
            IWeakSettingsScanManager weakSettingsScanManager,
            WeakSettingsScanStateEventsSubscription weakSettingsScanStateEventsSubscription)
        {
            Guard.ArgumentIsNotNull(weakSettingsPerUserFacadeFactory, nameof(weakSettingsPerUserFacadeFactory));
            Guard.ArgumentIsNotNull(weakSettingsScanManager, nameof(weakSettingsScanManager));
            Guard.ArgumentIsNotNull(weakSettingsScanStateEventsSubscription, nameof(weakSettingsScanStateEventsSubscription));

            _weakSettingsPerUserFacadeFactory = weakSettingsPerUserFacadeFactory;
            _weakSettingsScanManager = weakSettingsScanManager;
            _weakSettingsScanStateEventsSubscription = weakSettingsScanStateEventsSubscription;

            // The fetch starts before the commands exist; start stays disabled until the facade is
            // set and CanExecute is reevaluated in UpdateWeakSettingsCountAsync or on a TaskState
            // change.
            GetPerUserFacadeAsync();

            // Start is allowed only once the facade exists and no scan is running.
            _startScan = new DelegateCommand(() => _weakSettingsPerUserFacade.RunWeakSettingsScanAsync(),
                () => _weakSettingsPerUserFacade != null && TaskState != WeakSettingsScanState.Running);
            // Stop is allowed only while the state is Running, so start and stop are never enabled
            // together once the facade is present.
            _stopScan = new DelegateCommand(() => _weakSettingsScanManager.CancelScan(),
                () => TaskState == WeakSettingsScanState.Running);

            OpenWeakSettingList = new DelegateCommand(viewNavigator.ShowWeakSettingsList);
        }

        public int WeakSettingsCount
        {
            get { return _weakSettingsCount; }

            // Also notifies HasWeakSettings, because that property is derived from this count and
            // has no setter of its own.
            private set
            {
                _weakSettingsCount = value;
                RaisePropertyChanged(nameof(WeakSettingsCount));
                RaisePropertyChanged(nameof(HasWeakSettings));
            }
        }

        /// <summary>
        /// For example, a count of 0 gives false and a count of 3 gives true.
        /// </summary>
        public bool HasWeakSettings => WeakSettingsCount > 0;

        public ICommand StartScan => _startScan;

        public ICommand StopScan => _stopScan;

        public ICommand OpenWeakSettingList { get; private set; }

        public DateTime LastScanDateTime
        {
            get
            {
                return _lastScanDateTime;
            }
            private set
            {
                _lastScanDateTime = value;
                RaisePropertyChanged(nameof(LastScanDateTime));
            }
        }

        public WeakSettingsScanState TaskState
        {
            get { return _taskState; }

            // Both commands are reevaluated so the buttons follow the state; for example, Running
            // disables start and enables stop.
            set
            {
                _taskState = value;
                RaisePropertyChanged(nameof(TaskState));

                _startScan.RaiseCanExecuteChanged();
                _stopScan.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The two updates are fire-and-forget background work, and Subscribe attaches the
        /// scan-state handler at once but only queues the per-user one.
        /// </summary>
        public void Activate()
        {
            UpdatetLastStopTimeAndTaskStateAsync();
            UpdateWeakSettingsCountAsync();
            Subscribe();
        }

        public void Deactivate()
        {
            Unsubscribe();
        }

        private void OnScanStateChanged(WeakSettingsScanState weaksettingsscanstate)
        {
            // The worker task blocks until the last run time is read, so time and state are then
            // set together in one UI update.
            Task.Factory.StartNew(() =>
            {
                var getTimeTask = GetLastStopTimeAsync();
                getTimeTask.Wait();

                InUiAsync(() =>
                {
                    LastScanDateTime = getTimeTask.Result;
                    TaskState = weaksettingsscanstate;

                    Tracer.TraceInformation($@"Scan state changed newState {weaksettingsscanstate} last stop time {LastScanDateTime}");
                });
            });
        }

        private void OnWeakSettingsChanged(System.Collections.Generic.IList<WeakSettingInfo> weaksettinginfo)
        {
            // Counts only Active and Excluded entries, the same filter
            // UpdateWeakSettingsCountAsync uses; for example, a list with one Active and one
            // Excluded entry gives 2, and entries with any other status are not counted.
            InUiAsync(() => WeakSettingsCount = weaksettinginfo.Count(ws => ws.Status == WeakSettingStatus.Active ||
                                                                            ws.Status == WeakSettingStatus.Excluded));
        }

        /// <summary>
        /// Downloads last scan stop time and task state
        /// and updates the ViewModel asynchronously
        /// </summary>
        private void UpdatetLastStopTimeAndTaskStateAsync()
        {
            // The two reads run in parallel, and waiting for both lets the UI receive time and
            // state in a single update.
            Task.Factory.StartNew(() =>
            {
                var getTime = GetLastStopTimeAsync();
                var getState = GetTaskStateAsync();

                Task.WaitAll(getTime, getState);

                InUiAsync(() =>
                {
                    LastScanDateTime = getTime.Result;
                    TaskState = getState.Result;
                });
            });
        }

        /// <summary>
        /// Gets the weak settings task state.
        /// </summary>
        /// <returns>Scan task state</returns>
        private Task<WeakSettingsScanState> GetTaskStateAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                // Default that is returned when the manager reports failure; the failure is only
                // traced.
                var taskState = WeakSettingsScanState.NotStarted;
                if (!_weakSettingsScanManager.GetWeakSettingsScanState(ref taskState))
                {
                    Tracer.TraceInformation(@"Error while GetWeakSettingsScanState");
                }
                return taskState;
            });
        }

        /// <summary>
        /// Gets the time when last stop was started
        /// </summary>
        /// <returns>Time when last stop was started</returns>
        private Task<DateTime> GetLastStopTimeAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                // DateTime.MinValue is returned when the manager reports failure.
                var lastStoppedTime = DateTime.MinValue;
                if (!_weakSettingsScanManager.GetWeakSettingsScanLastRunTime(ref lastStoppedTime))
                {
                    Tracer.TraceInformation(@"Error while GetWeakSettingsScanLastRunTime");
                }
                return lastStoppedTime;
            });
        }


        /// <summary>
        /// Gets the bl facade and gets the weak settings count
        /// if everything went well.
        /// </summary>
        private void UpdateWeakSettingsCountAsync()
        {
            // Runs only after the facade fetch; if the fetch failed, the state becomes Error
            // instead.
            StartOnPerUserFacadeAsync(
            () =>
            {
                var itemCount = _weakSettingsPerUserFacade.GetWeakSettings()
                                                          .Count(ws => ws.Status == WeakSettingStatus.Active ||
                                                                       ws.Status == WeakSettingStatus.Excluded);

                InUiAsync(() =>
                          {
                              WeakSettingsCount = itemCount;
                              // The facade may have only just become available, so the start
                              // command's CanExecute is reevaluated here.
                              _startScan.RaiseCanExecuteChanged();
                          });
            });
        }

        /// <summary>
        /// Gets the weak settings per user interface
        /// </summary>
        private void GetPerUserFacadeAsync()
        {
            _perUserFacadeRetrieverTask = Task.Factory.StartNew(() =>
            {
                Tracer.TraceInformation("Retrieving per user facade");

                // The factory writes the facade into the field through the ref argument.
                var result = _weakSettingsPerUserFacadeFactory.GetPerUserFacade(ref _weakSettingsPerUserFacade);
                if (result == ResultCode.sOk)
                {
                    Guard.Assert(_weakSettingsPerUserFacade != null,
                                 $"{nameof(IWeakSettingsPerUserFacade)} can't be null",
                                 $"{nameof(_weakSettingsPerUserFacade)} != null");

                    // The events subscription comes from the facade itself; both must be non-null
                    // for StartOnPerUserFacadeAsync to run its actions.
                    _weakSettingsPerUserFacadeEventsSubscription =
                        _weakSettingsPerUserFacade.QueryInterface<WeakSettingsPerUserFacadeEventsSubscription>();

                    Guard.Assert(_weakSettingsPerUserFacadeEventsSubscription != null,
                                 $"{nameof(WeakSettingsPerUserFacadeEventsSubscription)} can't be null",
                                 $"{nameof(_weakSettingsPerUserFacadeEventsSubscription)} != null");
                }
                else
                {
                    Tracer.TraceInformation($@"{nameof(IWeakSettingsPerUserFacadeFactory.GetPerUserFacade)} returned {result}. Cannot further query interface.");
                    // Clears anything the factory may have written, so start stays disabled and
                    // later queued actions set the Error state.
                    _weakSettingsPerUserFacade = null;
                }
            });
        }


        /// <summary>
        /// Starts the action on per user facade when its retrieving is done.
        /// Otherwise changes state to <c>WeakSettingsScanState.Error</c>
        /// </summary>
        /// <param name="action">Action to be executed</param>
        private void StartOnPerUserFacadeAsync(Action action)
        {
            // No continuation options are passed, so this runs after the task ends in any way, and
            // the null checks decide the outcome.
            _perUserFacadeRetrieverTask.ContinueWith(t =>
            {
                if (_weakSettingsPerUserFacade != null && _weakSettingsPerUserFacadeEventsSubscription != null)
                {
                    action();
                }
                else
                {
                    InUiAsync(() =>
                    {
                        TaskState = WeakSettingsScanState.Error;
                    });
                }
            });
        }

        private void Subscribe()
        {
            // The scan-state handler is attached synchronously, while the per-user handler has to
            // wait for the facade.
            _weakSettingsScanStateEventsSubscription.OnWeakSettingsScanStateChangedEvent += OnScanStateChanged;
            lock (_perUserSubscriptionLock)
            {
                _isActive = true;
            }
            // UpdatePerUserSubscription reads _isActive when it runs, so a Deactivate that comes
            // before the fetch finishes leaves the per-user handler unattached.
            StartOnPerUserFacadeAsync(UpdatePerUserSubscription);
        }

        private void UpdatePerUserSubscription()
        {
            lock (_perUserSubscriptionLock)
            {
                // For example, Activate followed at once by Deactivate queues two updates; both
                // see _isActive false and _isPerUserSubscribed false, so nothing is attached.
                if (_isActive && !_isPerUserSubscribed)
                {
                    _weakSettingsPerUserFacadeEventsSubscription.OnWeakSettingsChangedEvent += OnWeakSettingsChanged;
                    _isPerUserSubscribed = true;
                }
                else if (!_isActive && _isPerUserSubscribed)
                {
                    _weakSettingsPerUserFacadeEventsSubscription.OnWeakSettingsChangedEvent -= OnWeakSettingsChanged;
                    _isPerUserSubscribed = false;
                }
            }
        }

        private void Unsubscribe()
        {
            // The scan-state handler is removed at once, while removing the per-user handler is
            // queued after the facade task, as in Subscribe.
            _weakSettingsScanStateEventsSubscription.OnWeakSettingsScanStateChangedEvent -= OnScanStateChanged;
            lock (_perUserSubscriptionLock)
            {
                _isActive = false;
            }
            // If the facade fetch failed, this continuation sets TaskState to Error even while the
            // view is deactivating.
            StartOnPerUserFacadeAsync(UpdatePerUserSubscription);
        }
    }
}
