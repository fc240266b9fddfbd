/*
 * Feeds update and definition-base status to the progress task bar by combining the updater task,
 * rollback task and bases provider into read-only properties. Any change in those sources raises
 * TaskStateChanged and then ProgressStateChanged. Updater and bases events are queued to the UI
 * dispatcher, while rollback events raise both events directly on the thread that reported them.
 * Whether the Update feature is blocked is read once, in the constructor.
 */
using System;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Tasks.Updater;

namespace NorveVia.Kis.UI.ProgressTaskBar
{
    public sealed class UpdateInfoProviderService : IUpdateInfoProviderService
    {
        /// <summary>
        /// Captured at construction only, so a later change to the feature's blocked state is not
        /// reflected here.
        /// </summary>
        private readonly bool _unavailable;

        private readonly BasesInfoProvider _baseProvider;

        private readonly UpdaterTask _updaterTask;

        private readonly RollbackTask _rollbackTask;

        private readonly BasesStateToSeverityMapper _basesStateToSeverityMapper;

        public event EventHandler TaskStateChanged = Handler.Empty;

        public event EventHandler ProgressStateChanged = Handler.Empty;

        public UpdateInfoProviderService(
            IProductFeaturesProvider productFeatures,
            BasesInfoProvider baseProvider,
            UpdaterTask updaterTask,
            RollbackTask rollbackTask,
            BasesStateToSeverityMapper basesStateToSeverityMapper)
        {
            Guard.ArgumentIsNotNull(productFeatures, null, "productFeatures");
            Guard.ArgumentIsNotNull(baseProvider, null, "baseProvider");
            Guard.ArgumentIsNotNull(updaterTask, null, "updaterTask");
            Guard.ArgumentIsNotNull(rollbackTask, null, "rollbackTask");
            Guard.ArgumentIsNotNull(basesStateToSeverityMapper, null, "basesStateToSeverityMapper");

            _unavailable = productFeatures.GetFeatureById(FeatureId.Update).IsBlocked;
            _updaterTask = updaterTask;
            _baseProvider = baseProvider;
            _basesStateToSeverityMapper = basesStateToSeverityMapper;
            _rollbackTask = rollbackTask;

            updaterTask.StatisticsChanged += delegate
            {
                Executers.InUiAsync(UpdateState, DispatcherPriority.Normal);
            };

            updaterTask.StateChanged += delegate
            {
                Executers.InUiAsync(UpdateState, DispatcherPriority.Normal);
            };

            baseProvider.Changed += delegate
            {
                Executers.InUiAsync(UpdateState, DispatcherPriority.Normal);
            };

            // No dispatching happens here: UpdateState runs in the context of whoever raises the
            // rollback event.
            rollbackTask.StateChanged += delegate
            {
                UpdateState();
            };

            rollbackTask.StatisticsChanged += delegate
            {
                UpdateState();
            };
        }

        /// <summary>
        /// For example, bases are hidden while an update or a rollback runs, when the feature is
        /// blocked, or when the bases state is None.
        /// </summary>
        public bool ShouldShowBasesStatus =>
            !_unavailable
            && !IsUpdaterRunning()
            && _baseProvider.BasesState != BasesState.None;

        public BasesState BasesState => _baseProvider.BasesState;

        /// <summary>
        /// A running rollback also counts as active.
        /// </summary>
        public bool IsActive => IsUpdaterRunning();

        /// <summary>
        /// Rollback progress takes precedence while a rollback runs; otherwise the updater's
        /// percentage is returned even when it is idle.
        /// </summary>
        public double CompletionPercent => _rollbackTask.IsRunning
            ? _rollbackTask.ProcessPercentCompleted
            : _updaterTask.ProcessPercentCompleted;

        /// <summary>
        /// While an update or rollback runs, Severity is always Info, whatever the definitions state.
        /// </summary>
        public Severity Severity => IsUpdaterRunning()
            ? Severity.Info
            : _basesStateToSeverityMapper.ConvertBasesStateToSeverity(_baseProvider.BasesState);

        public DateTime? LastSuccessfulUpdateDateTime => _updaterTask.LastSuccessfulUpdateDateTime;

        private bool IsUpdaterRunning()
        {
            return _updaterTask.IsUpdateRunning || _rollbackTask.IsRunning;
        }

        /// <summary>
        /// TaskStateChanged is always raised before ProgressStateChanged.
        /// </summary>
        private void UpdateState()
        {
            // Both events start with an empty handler, so they can be invoked without a null
            // check.
            TaskStateChanged(this, EventArgs.Empty);
            ProgressStateChanged(this, EventArgs.Empty);
        }
    }
}
