/*
 * Base for total-scan cards driven by one FilesScanTask. Start subscribes to the task's events and
 * starts it. State events map the task's profile state onto the card's State, and statistics
 * events copy its completion percent into Progress. When the task completes or fails, Progress is
 * set to 1 and the subclass's UpdateFinishedStateAccordingToFilesInfo picks the final state.
 * ResetState and ResetResults detach first, so later task events leave the card unchanged.
 */
namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
    using System;
    using NorveVia.Kis.UI.Services.Scan;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.Platform.UI.Shell.TotalScan;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    public abstract class TotalScanFilesTaskBase : TotalScanTaskBase
    {
        private double _progress;

        /// <summary>
        /// The same task instance serves every Start, Stop and reset for this card's lifetime.
        /// </summary>
        private readonly FilesScanTask _filesScanTask;

        public event Action ProgressChanged = () => { };

        public TotalScanFilesTaskBase(
            FilesScanTask filesScanTask,
            TotalScanTaskType taskType, FeatureId featureId, FeatureCardTileType featureCardTileType,
            IProductFeaturesProvider productFeaturesProvider, ITileVisibilityProviderFactory tileVisibilityProviderFactory)
            : base(taskType, featureId, featureCardTileType, productFeaturesProvider, tileVisibilityProviderFactory)
        {
            _filesScanTask = Guard.EnsureIsNotNull(filesScanTask);
        }

        public double Progress
        {
            get
            {
                return _progress;
            }

            // Raises ProgressChanged on every assignment; reset sets 0 and completion sets 1.
            private set
            {
                _tracer.TraceDebug($"Scan progress changed to {value}");

                _progress = value;
                ProgressChanged();
            }
        }

        public abstract bool AllFilesIgnored { get; set; }
        /// <summary>
        /// Set by subclasses; ResetState returns it to false.
        /// </summary>
        public bool HadFilesToProcess { get; protected set; }
        public bool ResultsWereReset { get; protected set; }

        public override void Start()
        {
            _tracer.TraceInformation($"Start scan");
            // Handlers are attached before the task starts so that its first state change is seen.
            SubscribeToTaskEvents();
            _filesScanTask.Start();
        }

        public override void Stop()
        {
            _tracer.TraceInformation($"Stop scan");

            ResetState();
        }

        public override void ResetState()
        {
            _tracer.TraceInformation($"Reset scan info");
            // Unsubscribing before the stop means the Idle transition in OnStateChanged does
            // not run during a reset.
            UnsubscribeFromTaskEvents();
            StopTaskIfCan(_filesScanTask);

            HadFilesToProcess = false;
            ResultsWereReset = false;
            Progress = 0;
            State = ScanTaskState.None;
        }

        public void ResetResults()
        {
            // Only meant to be called from Warning; it ends event tracking and leaves the card in
            // Success.
            Guard.Assert(State is ScanTaskState.Warning);
            _tracer.TraceInformation($"Reset results");
            UnsubscribeFromTaskEvents();
            ResultsWereReset = true;
            State = ScanTaskState.Success;
        }

        private void OnStateChanged()
        {
            ProfileState taskProfileState = _filesScanTask.ProfileState;
            _tracer.TraceInformation($"Task profile state changed to {taskProfileState}");

            if (taskProfileState.IsRunning())
            {
                State = ScanTaskState.InProgress;
                return;
            }
            
            // A task back in Stopped (the interop's name for the callers' NotStarted) while this card is active was stopped from outside. After
            // a reset, this card is already None and ignores it.
            if (taskProfileState == ProfileState.Stopped && State != ScanTaskState.None)
            {
                UnsubscribeFromTaskEvents();
                State = ScanTaskState.Idle;
                return;
            }

            // Completed and Failed end the same way. Detaching comes first, so the subclass
            // decides the final state with no further events arriving.
            if (taskProfileState.In(ProfileState.Completed, ProfileState.Failed))
            {
                UnsubscribeFromTaskEvents();

                Progress = 1;
                UpdateFinishedStateAccordingToFilesInfo();
            }
        }

        /// <summary>
        /// Called after a completed or failed scan with Progress already 1; implementations set the
        /// finished State.
        /// </summary>
        public abstract void UpdateFinishedStateAccordingToFilesInfo();

        private void OnStatisticsChanged(BigFilesScanStatistics newStatistics)
        {
            // The percent is stored as given, with no scaling.
            Progress = newStatistics.CompletionPercent;
        }

        private void SubscribeToTaskEvents()
        {
            _tracer.TraceInformation($"Subscribe to events");

            // Repeated += without an unsubscribe attaches duplicate handlers.
            _filesScanTask.StateChanged += OnStateChanged;
            _filesScanTask.StatisticsChanged += OnStatisticsChanged;
        }

        private void UnsubscribeFromTaskEvents()
        {
            _tracer.TraceInformation($"Unsubscribe from events");

            _filesScanTask.StateChanged -= OnStateChanged;
            _filesScanTask.StatisticsChanged -= OnStatisticsChanged;
        }
    }
}
