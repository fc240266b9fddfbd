/*
 * Combines the updater task, rollback task, bases information and product protection status into
 * one UpdaterStatusState, together with derived progress, severity and last-update values. The
 * constructor subscribes to every source. Each change recomputes State through GetState and raises
 * TaskStateChanged, plus ProgressStateChanged for task changes or BasesStateChanged for bases and
 * product changes. Updater and bases changes are marshalled with Executers.InUiAsync. Rollback and
 * product-info handlers run on the thread that raised them. Start and stop requests run on a
 * thread-pool task and record whether the user initiated the stop.
 */
namespace NorveVia.Kis.UI.Services.Updater
{
    using System;
    using NorveVia.Kis.UI.Updater.Services;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
    using NorveVia.Platform.UI.Shell.ProgressTaskBar;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Common;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Services;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.UiKit.Extensions;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Tasks.Updater;

    public sealed class UpdateInfoProviderService : IUpdateInfoProviderService, IProgressInfoProvider
    {
        public UpdateInfoProviderService(
            IProductFeaturesProvider productFeatures,
            BasesInfoProvider baseProvider,
            UpdaterTask updaterTask,
            RollbackTask rollbackTask,
            BasesStateToSeverityMapper basesStateToSeverityMapper,
            IUnifiedInfo unifiedInfo,
            IMspInstallationStatusProvider mspInstallationStatusProvider)
        {
            Guard.ArgumentIsNotNull(productFeatures);
            // Read once here, so a later change to the blocked state of the feature is not
            // reflected in ShouldShowBasesStatus.
            _unavailable = productFeatures.GetFeatureById(FeatureId.Update).IsBlocked;

            _updaterTask = Guard.EnsureArgumentIsNotNull(updaterTask);
            _baseProvider = Guard.EnsureArgumentIsNotNull(baseProvider);
            _basesStateToSeverityMapper = Guard.EnsureArgumentIsNotNull(basesStateToSeverityMapper);
            _rollbackTask = Guard.EnsureArgumentIsNotNull(rollbackTask);
            _unifiedInfo = Guard.EnsureArgumentIsNotNull(unifiedInfo);
            _mspInstallationStatusProvider = Guard.EnsureArgumentIsNotNull(mspInstallationStatusProvider);
            _tracer = ComponentTracer.Get("Updater", this, false);
            // Called last, after every field is assigned, because it reads them immediately to
            // compute the first State.
            SubscribeToChanges();
        }

        public UpdaterStatusState State { get; private set; }
        public BasesState BasesState => _baseProvider.BasesState;
        public RollbackTask RollbackTask => _rollbackTask;
        public UpdaterTask UpdaterTask => _updaterTask;

        /// <summary>
        /// Example: feature not blocked, nothing running and bases Old gives true. Any running
        /// update or rollback gives false.
        /// </summary>
        public bool ShouldShowBasesStatus => 
            !_unavailable && !IsUpdateOrRollbackIsRunning && BasesState != BasesState.Actual;

        public bool IsActive => IsUpdateOrRollbackIsRunning;

        /// <summary>
        /// Needs both the user flag and a Stopped task, so a stop from another initiator, or a task
        /// restarted afterwards, gives false.
        /// </summary>
        public bool IsUpdateStoppedByUser => _isStoppedByUser && _updaterTask.TaskState == TaskExecutionState.Stopped;

        /// <summary>
        /// Rollback takes precedence over whatever stage the updater task reports.
        /// </summary>
        public UpdatingStage ProgressState
        {
            get
            {
                if (_rollbackTask.IsRunning)
                {
                    return UpdatingStage.RollbackRunning;
                }

                return _updaterTask.UpdatingStage;
            }
        }

        public DateTime LastUpdateTime
        {
            // Reading .Value is guarded by UpdaterIsNeverRun, which checks HasValue.
            // DateTime.MinValue marks "no successful run".
            get { return UpdaterIsNeverRun ? DateTime.MinValue : _updaterTask.LastFinishTime.Value; }
        }

        /// <summary>
        /// Despite the name, this is true whenever the last run was not successful. That includes
        /// IsLastRunSuccessful being null or false, and a missing or invalid finish time.
        /// </summary>
        public bool UpdaterIsNeverRun
        {
            get
            {
                return _updaterTask.IsLastRunSuccessful != true || 
                       !_updaterTask.LastFinishTime.HasValue || 
                       !_updaterTask.LastFinishTime.Value.IsValid();
            }
        }

        /// <summary>
        /// Shows rollback progress while a rollback runs, otherwise the updater's progress.
        /// </summary>
        public double CompletionPercent
        {
            get
            {
                return _rollbackTask.IsRunning
                    ? _rollbackTask.ProcessPercentCompleted
                    : _updaterTask.ProcessPercentCompleted;
            }
        }

        public Severity Severity
        {
            get 
            { 
                // A running update or rollback always reports Info, whatever the bases state.
                return IsUpdateOrRollbackIsRunning 
                    ? Severity.Info 
                    : _basesStateToSeverityMapper.ConvertBasesStateToSeverity(_baseProvider.BasesState);
            }
        }

        public DateTime? LastSuccessfulUpdateDateTime => _updaterTask.LastSuccessfulUpdateDateTime;
        public bool IsRunning => _updaterTask.IsRunning;
        public bool IsUpdateRunning => _updaterTask.IsUpdateRunning;
        public bool IsRollbackRunning => _rollbackTask.IsRunning;
        public bool IsUpdateOrRollbackIsRunning => IsUpdateRunning || IsRollbackRunning;

        /// <summary>
        /// Each event starts with an empty delegate, so UpdateState and OnBaseInfoChanged can raise
        /// them without a null check.
        /// </summary>
        public event EventHandler TaskStateChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler BasesStateChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler ProgressStateChanged = EmptyDelegate.For<EventHandler>();

        public System.Threading.Tasks.Task StartUpdateAsync()
        {
            // Cleared on the caller's thread before the start is scheduled, so
            // IsUpdateStoppedByUser becomes false at once.
            _isStoppedByUser = false;
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                _updaterTask.Start(RequestInitiatorType.User);
            });
        }

        public System.Threading.Tasks.Task StopUpdateAsync()
        {
            // Set before the stop is scheduled, so a Stopped state observed later counts as
            // user-initiated.
            _isStoppedByUser = true;
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                _updaterTask.Stop(RequestInitiatorType.User);
            });
        }

        public MspInstallStatus GetPatchInstallStatus()
        {
            MspInstallStatus installStatus = default;
            // The provider fills the default-initialised struct through the ref argument, and the
            // filled copy is returned.
            _mspInstallationStatusProvider.GetInstallationStatus(ref installStatus);
            return installStatus;
        }

        private void SubscribeToChanges()
        {
            _updaterTask.StatisticsChanged += (s, e) => Executers.InUiAsync(UpdateState);
            _updaterTask.StateChanged += (s, e) => Executers.InUiAsync(UpdateState);

            _baseProvider.Changed += (s, e) => Executers.InUiAsync(OnBaseInfoChanged);
            // Not marshalled with InUiAsync, so this runs on whichever thread raises
            // ProductInfoChanged.
            _unifiedInfo.ProductInfoChanged += OnBaseInfoChanged;
            _rollbackTask.StateChanged += (s, e) => UpdateState();
            _rollbackTask.StatisticsChanged += (s, e) => UpdateState();
            // Initial computation, so State and its listeners are valid before any source changes.
            UpdateState();
        }

        private void UpdateState()
        {
            State = GetState();
            TaskStateChanged(this, EventArgs.Empty);
            ProgressStateChanged(this, EventArgs.Empty);
        }

        private void OnBaseInfoChanged()
        {
            State = GetState();
            TaskStateChanged(this, EventArgs.Empty);
            BasesStateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The checks run in priority order: end of life, then rollback running, updater running,
        /// MSP installation, then bases state. For example, a rollback during end of life still
        /// returns UpdateApplication.
        /// </summary>
        private UpdaterStatusState GetState()
        {
            if (_unifiedInfo.ProtectionInfo.Status == AggregatedStatus.EndOfLife)
            {
                return UpdaterStatusState.UpdateApplication;
            }

            if (_rollbackTask.IsRunning)
            {
                return UpdaterStatusState.RollbackIsRunning;
            }

            if (_updaterTask.IsRunning)
            {
                return UpdaterStatusState.UpdateIsRunning;
            }

            if (_updaterTask.UpdatingStage == UpdatingStage.InstallingMsp)
            {
                return UpdaterStatusState.InstallingMsp;
            }

            switch (_baseProvider.BasesState)
            {
                case BasesState.Actual:
                    return UpdaterStatusState.ActualBases;
                case BasesState.Corrupted:
                    return UpdaterStatusState.CorruptedBases;
                case BasesState.VeryOld:
                    return UpdaterStatusState.VeryOldBases;
                case BasesState.Old:
                    return UpdaterStatusState.OldBases;
                case BasesState.OldInGracePeriod:
                    return UpdaterStatusState.OldBasesInGracePeriod;
                case BasesState.UpdatedAndRebootNeeded:
                    return UpdaterStatusState.UpdatedAndRebootNeeded;
                case BasesState.UpdatedAndProductRestartNeeded:
                    return UpdaterStatusState.UpdatedAndProductRestartNeeded;
                case BasesState.SomeBasesNeedUpdate:
                    return UpdaterStatusState.SomeBasesNeedUpdate;
            }

            // Invalid bases state.
            _tracer.TraceError($"Unexpected bases state {_baseProvider.BasesState}");

            // A bases state not listed above is logged and then reported as ActualBases.
            return UpdaterStatusState.ActualBases;
        }

        private readonly bool _unavailable;
        private readonly BasesStateToSeverityMapper _basesStateToSeverityMapper;
        private readonly BasesInfoProvider _baseProvider;
        private readonly UpdaterTask _updaterTask;
        private readonly RollbackTask _rollbackTask;
        private readonly IMspInstallationStatusProvider _mspInstallationStatusProvider;
        private readonly ComponentTracer _tracer;
        /// <summary>
        /// Written by StartUpdateAsync and StopUpdateAsync on the caller's thread and read by
        /// IsUpdateStoppedByUser.
        /// </summary>
        private bool _isStoppedByUser;
        private readonly IUnifiedInfo _unifiedInfo;
    }
}
