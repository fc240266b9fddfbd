/*
 * Combines a junk-file scan and a registry-problem scan, plus their two cleanup tasks, into one
 * total-scan card with a single State and progress value. Start subscribes to all four child
 * tasks' events and then starts both scans; the cleanup tasks are never started in this class,
 * only observed while the subscription lasts. Profile-state events drive State through
 * OnScanTasksStateChanged and OnFixTasksStateChanged. Statistics events recompute progress as
 * pooled current/total counts. When the scans end with findings, State becomes Warning and the
 * subscription stays on so cleanup can be tracked, until cleanup ends, ResetResults or ResetState.
 */
namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Kis.UI.Services.PerformanceTools;
    using NorveVia.Kis.UI.Services.Scan;
    using NorveVia.Kis.UI.Services.Scan.Common;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.Platform.UI.Shell.TotalScan;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    public sealed class SpeedUpComputerTask : TotalScanTaskBase
    {
        /// <summary>
        /// Fraction from 0 to 1; it is written through ScanProgress so that every change raises
        /// ProgressChanged.
        /// </summary>
        private double _scanProgress;
        /// <summary>
        /// Unlike scan progress, this value raises no event; it is only read by IsFixTasksFinished.
        /// </summary>
        private double _fixProgress;
        private readonly IProblemRepositoryService _problemRepositoryService;
        private readonly JunkFilesScanTask _unwantedFilesScanTask;
        private readonly JunkFilesCleanupTask _unwantedFilesRemoveTask;
        private readonly RegistryProblemTask _registryProblemsScanTask;
        /// <summary>
        /// This RegistryProblemTask comes from a different factory method than the scan task above
        /// and is watched only for removal.
        /// </summary>
        private readonly RegistryProblemTask _registryProblemsRemoveTask;

        /// <summary>
        /// Initialised to an empty delegate so ProgressChanged() can be invoked without a null
        /// check.
        /// </summary>
        public event Action ProgressChanged = () => { };

        /// <summary>
        /// Both flags are computed when both scans finish and are cleared by ClearProblemsInfo on
        /// reset or when cleanup ends.
        /// </summary>
        private bool _hasJunkFilesToRemove = false;
        private bool _hasRegistryProblemsToResolve = false;

        public SpeedUpComputerTask(IProblemRepositoryService problemRepositoryService, ScanTaskFactory scanTaskFactory,
                                   IProductFeaturesProvider productFeaturesProvider, ITileVisibilityProviderFactory tileVisibilityProviderFactory)
            : base(TotalScanTaskType.SpeedUpComputer, FeatureId.PerformanceTools, FeatureCardTileType.SpeedUpComputer, productFeaturesProvider, tileVisibilityProviderFactory)
        {
            // The factory is only used inside the constructor to fetch the four child tasks, so it
            // is checked but not stored.
            Guard.ArgumentIsNotNull(scanTaskFactory);

            _problemRepositoryService = Guard.EnsureArgumentIsNotNull(problemRepositoryService);

            _unwantedFilesScanTask = Guard.EnsureIsNotNull(scanTaskFactory.GetOrCreateJunkFilesScanTask());
            _unwantedFilesRemoveTask = Guard.EnsureIsNotNull(scanTaskFactory.GetOrCreateJunkFilesCleanupTask());
            _registryProblemsScanTask = Guard.EnsureIsNotNull(scanTaskFactory.GetOrCreateRegistryProblemScannerTask());
            _registryProblemsRemoveTask = Guard.EnsureIsNotNull(scanTaskFactory.GetOrCreateRegistryProblemRemoverTask());
            _tracer.TraceInformation("Total scan task created");
        }

        public double ScanProgress
        {
            get
            {
                return _scanProgress;
            }

            // Logs and raises ProgressChanged on every assignment, even when the value is
            // unchanged.
            private set
            {
                _tracer.TraceDebug($"Scan progress changed to {value}");

                _scanProgress = value;
                ProgressChanged();
            }
        }

        /// <summary>
        /// Set to true only by ResetResults and set back to false by ResetState.
        /// </summary>
        public bool ResultsWereReset { get; private set; }

        /// <summary>
        /// Requires _fixProgress to be exactly 1, plus at least one removal task finished. For
        /// example, junk cleanup finished while the registry remover still runs, with pooled counts
        /// at total, gives true.
        /// </summary>
        public bool IsFixTasksFinished => _fixProgress == 1 && (_unwantedFilesRemoveTask.ProfileState.IsFinished() || _registryProblemsRemoveTask.ProfileState.IsFinished());

        public override void Start()
        {
            _tracer.TraceInformation($"Start scan");
            // Subscribing before the starts means state changes raised by starting the scans are
            // not missed.
            SubscribeToTasksEvents();

            _unwantedFilesScanTask.Start();
            _registryProblemsScanTask.Start();
        }

        public override void Stop()
        {
            _tracer.TraceInformation($"Stop scan and/or fix");
            // Stop leaves the card in None through ResetState, not in Idle.
            ResetState();
        }

        public override void ResetState()
        {
            _tracer.TraceInformation("Reset state");
            // Unsubscribing comes first, so that stopping the child tasks below does not call back
            // into OnScanTasksStateChanged or OnFixTasksStateChanged and overwrite the None
            // state set at the end.
            UnsubscribeFromTasksEvents();
            StopTaskIfCan(_unwantedFilesScanTask);
            StopTaskIfCan(_registryProblemsScanTask);
            // The removal tasks are stopped as well, so a reset during cleanup also ends the
            // cleanup.
            StopTaskIfCan(_unwantedFilesRemoveTask);
            StopTaskIfCan(_registryProblemsRemoveTask);
            ClearProblemsInfo();
            // Assigning through the property raises ProgressChanged; _fixProgress on the next line
            // is reset silently.
            ScanProgress = 0;
            _fixProgress = 0;
            ResultsWereReset = false;
            // None marks the card as inactive; the Stopped branches in both state handlers check
            // for it.
            State = ScanTaskState.None;
        }

        public void ResetResults()
        {
            // Only meant to be called while the card shows findings (Warning).
            Guard.Assert(State is ScanTaskState.Warning);
            _tracer.TraceInformation("Reset results");
            // Clears both repositories and detaches from the child tasks, so no later child event
            // can move State away from Success.
            JunkFileRepository.Reset();
            RegistryProblemRepository.ClearRegistryProblems();
            UnsubscribeFromTasksEvents();
            ResultsWereReset = true;
            State = ScanTaskState.Success;
        }

        /// <summary>
        /// Both properties look up the repository on the service at each access rather than caching
        /// it.
        /// </summary>
        private IRegistryProblemRepository RegistryProblemRepository => _problemRepositoryService.RegistryProblemRepository;
        private IJunkFileRepository JunkFileRepository => _problemRepositoryService.JunkFileRepository;

        /// <summary>
        /// Each += adds a handler without checking for duplicates, so calling this twice before
        /// unsubscribing attaches every handler twice.
        /// </summary>
        private void SubscribeToTasksEvents()
        {
            _unwantedFilesScanTask.ProfileStateChanged += OnJunkFilesScanProfileStateChanged;
            _unwantedFilesScanTask.StatisticChanged += OnJunkFilesScanStatisticsChanged;
            _unwantedFilesRemoveTask.ProfileStateChanged += OnJunkFilesRemoveProfileStateChanged;
            _unwantedFilesRemoveTask.StatisticChanged += OnJunkFilesRemoveStatisticsChanged;

            _registryProblemsScanTask.ProfileStateChanged += OnRegistryProblemsScanProfileStateChanged;
            _registryProblemsScanTask.StatisticChanged += OnRegistryProblemsScanStatisticsChanged;
            _registryProblemsRemoveTask.ProfileStateChanged += OnRegistryProblemsRemoveProfileStateChanged;
            _registryProblemsRemoveTask.StatisticChanged += OnRegistryProblemsRemoveStatisticsChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this can run from several
        /// paths in a row.
        /// </summary>
        private void UnsubscribeFromTasksEvents()
        {
            _unwantedFilesScanTask.ProfileStateChanged -= OnJunkFilesScanProfileStateChanged;
            _unwantedFilesScanTask.StatisticChanged -= OnJunkFilesScanStatisticsChanged;
            _unwantedFilesRemoveTask.ProfileStateChanged -= OnJunkFilesRemoveProfileStateChanged;
            _unwantedFilesRemoveTask.StatisticChanged -= OnJunkFilesRemoveStatisticsChanged;

            _registryProblemsScanTask.ProfileStateChanged -= OnRegistryProblemsScanProfileStateChanged;
            _registryProblemsScanTask.StatisticChanged -= OnRegistryProblemsScanStatisticsChanged;
            _registryProblemsRemoveTask.ProfileStateChanged -= OnRegistryProblemsRemoveProfileStateChanged;
            _registryProblemsRemoveTask.StatisticChanged -= OnRegistryProblemsRemoveStatisticsChanged;
        }

        /// <summary>
        /// Event arguments are ignored; the shared handlers re-read the current state of both
        /// tasks.
        /// </summary>
        private void OnJunkFilesScanProfileStateChanged(ProfileState newState) => OnScanTasksStateChanged();
        private void OnJunkFilesScanStatisticsChanged(IScanTaskStatistic statistic) => OnScanTaskStatisticsChanged();

        private void OnRegistryProblemsScanProfileStateChanged(ProfileState newState) => OnScanTasksStateChanged();
        private void OnRegistryProblemsScanStatisticsChanged(IScanTaskStatistic statistic) => OnScanTaskStatisticsChanged();

        private void OnJunkFilesRemoveProfileStateChanged(ProfileState newState) => OnFixTasksStateChanged();
        private void OnJunkFilesRemoveStatisticsChanged(IScanTaskStatistic statistic) => OnFixTaskStatisticsChanged();

        private void OnRegistryProblemsRemoveProfileStateChanged(ProfileState newState) => OnFixTasksStateChanged();
        private void OnRegistryProblemsRemoveStatisticsChanged(IScanTaskStatistic statistic) => OnFixTaskStatisticsChanged();

        /// <summary>
        /// Checks run in a fixed order: either scan running, then both Stopped, then both finished.
        /// Any other mix leaves State unchanged. For example, junk Completed with registry Running
        /// gives InProgress.
        /// </summary>
        private void OnScanTasksStateChanged()
        {
            // Save profile state localy to exclude changes then method works (also improves performance a little)
            ProfileState junkFilesScanProfileState = _unwantedFilesScanTask.ProfileState;
            ProfileState registryProblemsScanProfileState = _registryProblemsScanTask.ProfileState;
            _tracer.TraceInformation($"Scan tasks state changed - junk files scan: {junkFilesScanProfileState}, registry problems scan: {registryProblemsScanProfileState}");

            if (junkFilesScanProfileState.IsRunning() || registryProblemsScanProfileState.IsRunning())
            {
                State = ScanTaskState.InProgress;
                return;
            }

            // Both scans going back to Stopped while this task is active means something
            // outside this class stopped them. When this task is already None, as after
            // ResetState, nothing changes.
            if (junkFilesScanProfileState == ProfileState.Stopped && registryProblemsScanProfileState == ProfileState.Stopped)
            {
                if (State != ScanTaskState.None)
                {
                    // Progress is forced to 1 even when the scans were stopped from outside.
                    ScanProgress = 1;
                    UnsubscribeFromTasksEvents();
                    _tracer.TraceInformation($"Scan tasks stopped externally");
                    State = ScanTaskState.Idle;
                }

                return;
            }

            if (junkFilesScanProfileState.IsFinished() && registryProblemsScanProfileState.IsFinished())
            {
                ScanProgress = 1;

                // Findings are read from the repositories, not from the scan statistics.
                _hasJunkFilesToRemove = HasJunkFilesToRemove();
                _hasRegistryProblemsToResolve = HasRegistryProblemsToResolve();
                _tracer.TraceInformation($"Scan tasks finished, has junk files problems: {_hasJunkFilesToRemove}, has registry problems: {_hasRegistryProblemsToResolve}");

                if (_hasJunkFilesToRemove || _hasRegistryProblemsToResolve)
                {
                    // The card stays subscribed in Warning, so cleanup task events go on updating
                    // _fixProgress and State.
                    State = ScanTaskState.Warning;
                    return;
                }

                // Without findings, the card detaches, so Success holds until the next Start.
                UnsubscribeFromTasksEvents();
                State = ScanTaskState.Success;
            }
        }

        /// <summary>
        /// Returns true only when at least one area has files and those areas' sizes sum to
        /// non-zero. For example, areas (3 files, 0 bytes) and (0 files, 10 bytes) give false,
        /// since only the first is counted and its size is 0.
        /// </summary>
        private bool HasJunkFilesToRemove()
        {
            IList<AreaInfo> junkFileAreas = null;
            // The list starts as null, so the code relies on the repository assigning it through
            // the ref parameter.
            JunkFileRepository.GetJunkFileAreas(ref junkFileAreas);

            var nonEmptyAreas = junkFileAreas.Where(x => x.FileCount != 0).ToList();
            return nonEmptyAreas.Count > 0 && nonEmptyAreas.Sum(a => a.TotalFileSize) != 0;
        }
        
        /// <summary>
        /// Requires both that scan results exist and that at least one registry problem is listed.
        /// </summary>
        private bool HasRegistryProblemsToResolve() => RegistryProblemRepository.HasScanResults() && RegistryProblemRepository.GetRegistryProblems().Any();

        /// <summary>
        /// There is no Running branch here, so State stays Warning while cleanup is in progress.
        /// </summary>
        private void OnFixTasksStateChanged()
        {
            // Save profile state localy to exclude changes then method works (also improves performance a little)
            ProfileState junkFilesRemoveProfileState = _unwantedFilesRemoveTask.ProfileState;
            ProfileState registryProblemsRemoveProfileState = _registryProblemsRemoveTask.ProfileState;
            _tracer.TraceInformation($"Fix tasks state changed - junk files fix task: {junkFilesRemoveProfileState}, registry problems fix task: {registryProblemsRemoveProfileState}");

            // As with the scans, both cleanup tasks going back to Stopped means they were
            // stopped elsewhere; the flags for problems found are cleared so that stale findings
            // do not show.
            if (junkFilesRemoveProfileState == ProfileState.Stopped && registryProblemsRemoveProfileState == ProfileState.Stopped)
            {
                if (State != ScanTaskState.None)
                {
                    // With _fixProgress at 1, IsFixTasksFinished then depends only on the removal
                    // tasks' states.
                    _fixProgress = 1;
                    _tracer.TraceInformation($"Fix tasks stopped externally");
                    UnsubscribeFromTasksEvents();
                    ClearProblemsInfo();
                    State = ScanTaskState.Idle;
                }

                return;
            }

            // Failure of either cleanup still ends in Success, because completed and failed are
            // treated alike.
            if (junkFilesRemoveProfileState.IsCompletedOrFailed() && registryProblemsRemoveProfileState.IsCompletedOrFailed())
            {
                _fixProgress = 1;
                UnsubscribeFromTasksEvents();
                ClearProblemsInfo();
                State = ScanTaskState.Success;
            }
        }

        private void ClearProblemsInfo()
        {
            _hasJunkFilesToRemove = false;
            _hasRegistryProblemsToResolve = false;
        }

        private void OnScanTaskStatisticsChanged()
        {
            // Raises ProgressChanged through the ScanProgress setter on every statistics event
            // from either scan.
            ScanProgress = CalculateProgress("Scan", _unwantedFilesScanTask.TaskStatistic, _registryProblemsScanTask.TaskStatistic);
        }

        private void OnFixTaskStatisticsChanged()
        {
            // Uses the removal tasks' statistics; no event is raised for fix progress.
            _fixProgress = CalculateProgress("Fix", _unwantedFilesRemoveTask.TaskStatistic, _registryProblemsRemoveTask.TaskStatistic);
        }

        /// <summary>
        /// Pools item counts of both tasks instead of averaging percentages. A task with null
        /// statistics or Total 0 contributes nothing. For example, junk 30/100 with registry 50/100
        /// gives 80/200 = 0.4; junk 30/100 with registry total 0 gives 0.3; both excluded gives 0.
        /// </summary>
        private double CalculateProgress<TNativeUnwantedFilesStatistics>(
            string taskTypeStr, PerformanceToolsScanTaskStatisticBase<TNativeUnwantedFilesStatistics>? unwantedFilesStatistics, RegistryProblemTaskStatistics? registryProblemStatistics)
            where TNativeUnwantedFilesStatistics : TaskStatistics, new()
        {
            uint unwantedCurrent = 0;
            uint unwantedTotal = 0;
            uint registryProblemCurrent = 0;
            uint registryProblemTotal = 0;

            uint current = 0;
            uint total = 0;

            if (unwantedFilesStatistics is not null && unwantedFilesStatistics.Total != 0)
            {
                unwantedCurrent = unwantedFilesStatistics!.Current;
                current += unwantedCurrent;
                unwantedTotal = unwantedFilesStatistics.Total;
                total += unwantedTotal;
            }

            if (registryProblemStatistics is not null && registryProblemStatistics.Total != 0)
            {
                registryProblemCurrent = registryProblemStatistics!.Current;
                current += registryProblemCurrent;
                registryProblemTotal = registryProblemStatistics.Total;
                total += registryProblemTotal;
            }

            // For an unsigned total, <= 0 only matches 0, which avoids dividing by zero.
            var progress = total <= 0 ? 0 : (double)current / total;
            // A task that has statistics but Total 0 is logged as [C:0;T:0], because its locals
            // keep their initial zeros.
            _tracer.TraceInformation($"{
                taskTypeStr} statistics changed: Progress - {progress}, Unwanted files - {
                (unwantedFilesStatistics is null ? "null" : $"[C:{unwantedCurrent};T:{unwantedTotal}]")}, Registry problems - {
                (registryProblemStatistics is null ? "null" : $"[C:{registryProblemCurrent};T:{registryProblemTotal}]")}");
            return progress;
        }
    }
}
