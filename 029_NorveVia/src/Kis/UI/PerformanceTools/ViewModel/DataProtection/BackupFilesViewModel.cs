/*
 * Drives the backup tile by tracking backup and restore tasks and storages, and exposes task
 * counts, average progress, a tile state and three navigation commands to the view. Between
 * ActivateCore and DeactivateCore it listens for storage, backup-task and draft list changes and
 * runs a UI timer. Task-list events and timer ticks request an update through one
 * ExecutionThrottle whose action is UpdateTaskList. UpdateTaskList recomputes the derived
 * properties from the providers and asks a BackupRestoreTaskCompletionWatcher whether a completion
 * notice is due; after each notice it replaces the watcher, so the next notice is judged against a
 * fresh baseline. Each command marks the tile busy while its navigation action runs, and its
 * can-execute check tests that flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Visuals;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.DataProtection
{
    [UiEventStatistics(Send = Send.OnDirectInvoke)]
    public sealed class BackupFilesViewModel
        : TileViewModelBase
        , IRegionMemberHistoryLifetime
    {
        /// <summary>
        /// Feature passed to the base class as the tile's own feature; creating a backup is gated
        /// separately by _featureCreateNew.
        /// </summary>
        [PublicAPI]public const FeatureId TileFeatureId = FeatureId.MmsMonitor;

        [PublicAPI]public const FeatureCardTileType TileType = FeatureCardTileType.BackupFiles;

        private readonly RestoreTaskProvider _restoreTaskProvider;
        private readonly BackupTaskProvider _backupTaskProvider;
        private readonly BackupDraftTaskProvider _backupDraftTaskProvider;
        private readonly BackupStorageProvider _backupStorageProvider;
        private readonly ITimesProvider _timesProvider;
        /// <summary>
        /// Looked up for FeatureId.MmsBackup; outside promo state it decides
        /// IsCreateBackupAvailable.
        /// </summary>
        private readonly IProductFeature _featureCreateNew;

        private readonly ITimer _updateTimer;
        private readonly ExecutionThrottle _updateThrottler;
        private readonly Func<BackupRestoreTaskCompletionWatcher> _completionWatcherFactory;

        /// <summary>
        /// Null until the first ActivateCore; replaced on each activation and after each shown
        /// notice.
        /// </summary>
        private BackupRestoreTaskCompletionWatcher _completionWatcher;
        private TileState _tileState;
        /// <summary>
        /// Cached count of storages, refreshed at construction, on activation and on storage-list
        /// changes, and read by UpdateTaskList.
        /// </summary>
        private int _storagesCount;
        private bool _isTileBusy;
        private bool _isNotificationDisplayed;
        /// <summary>
        /// Incremented for each shown notice so a delayed hide can tell whether it is still the
        /// latest one.
        /// </summary>
        private int _notificationVersion;

        public BackupFilesViewModel(
            RestoreTaskProvider restoreTaskProvider,
            BackupTaskProvider backupTaskProvider,
            BackupDraftTaskProvider backupDraftTaskProvider,
            BackupStorageProvider backupStorageProvider,
            Func<BackupRestoreTaskCompletionWatcher> completionWatcherFactory,
            ViewNavigator viewNavigator,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            ProductType productType,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            BackupTaskWizardDataFactory backupTaskWizardDataFactory,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ITimesProvider timesProvider,
            ProductUrlProvider urlProvider)
            : base(TileFeatureId, TileType, "Backup", tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
        {
            _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider);
            _backupDraftTaskProvider = Guard.EnsureArgumentIsNotNull(backupDraftTaskProvider);
            _backupStorageProvider = Guard.EnsureArgumentIsNotNull(backupStorageProvider);
            _completionWatcherFactory = Guard.EnsureArgumentIsNotNull(completionWatcherFactory);
            _restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider);
            _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(backupTaskWizardDataFactory);

            IsZennonix = productType.In(ProductType.Kav, ProductType.KavTrial);
            // The action is chosen once here from IsInPromoState: the purchase promo in promo
            // state, otherwise the file-selection wizard for a new task. In both cases the command
            // is disabled while the tile is busy or creating a backup is unavailable.
            ChooseFilesCommand = IsInPromoState
                ? new ObservableCommand(() => RunActionAsync(() => viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand())), () => !IsTileBusy && IsCreateBackupAvailable)
                : new ObservableCommand(() => RunActionAsync(() => viewNavigator.ShowSelectFiles(backupTaskWizardDataFactory.FromNewTask())), () => !IsTileBusy && IsCreateBackupAvailable);
            ShowStorageListCommand = new ObservableCommand(() => RunActionAsync(viewNavigator.ShowStoragesList), () => !IsTileBusy);
            // HasAnyStoragesOrTasks starts false and is set only by UpdateTaskList, so this
            // command stays disabled until the first update has run.
            ShowBackupListCommand = new ObservableCommand(() => RunActionAsync(viewNavigator.ShowBackup), () => HasAnyStoragesOrTasks && !IsTileBusy);
            _featureCreateNew = featuresProvider.GetFeatureById(FeatureId.MmsBackup);

            // Changes to either feature re-raise the three availability properties that depend on
            // them.
            Feature.AddWeakHandled(OnFeatureChanged);
            _featureCreateNew.AddWeakHandled(OnFeatureChanged);

            _storagesCount = _backupStorageProvider.GetStorages().Count();
            _updateThrottler = new ExecutionThrottle(UpdateTaskList);
            // The tick period comes from the times provider, and ticks only request an update, so
            // they go through the same throttle as the list events.
            _updateTimer = TimerFactory.CreateOnUi(OnProgressBarTick, _timesProvider.GetTimeSpan(TimeId.BackupRestoreFilesTileUpdate));
        }

        public override void ModifyCommandTechnicalId([NotNull] CommandInfo command, [NotNull] TechnicalIdBuilder builder)
        {
            // Only ChooseFilesCommand gets the promo flag, because only its action depends on
            // promo state.
            if (ReferenceEquals(command.Command, ChooseFilesCommand))
            {
                builder.AppendFlag("IsInPromoState", IsInPromoState);
            }
        }

        public bool IsTileBusy
        {
            get => _isTileBusy;
            private set => SetProperty(ref _isTileBusy, value);
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.BackupLink();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // A fresh watcher snapshots the tasks as they are now, so tasks that completed while
            // the tile was inactive count as already completed and raise no notice.
            _completionWatcher = _completionWatcherFactory();
            _storagesCount = _backupStorageProvider.GetStorages().Count();
            // Requested right away so the properties are filled before the first timer tick.
            _updateThrottler.RequestExecution();
            _backupStorageProvider.StoragesListChanged += OnStoragesListChanged;
            _backupTaskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
            _backupDraftTaskProvider.DraftListChanged += OnDraftListChanged;
            _updateTimer.Start(true);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            // Removes the same three handlers added in ActivateCore and stops the timer, so no
            // updates run while the tile is inactive; the feature handlers stay attached.
            _backupStorageProvider.StoragesListChanged -= OnStoragesListChanged;
            _backupDraftTaskProvider.DraftListChanged -= OnDraftListChanged;
            _backupTaskProvider.BackupTaskListChanged -= OnBackupTaskListChanged;
            _updateTimer.Stop();
        }

        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "An explicitly implemented interface property" )]
        bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => false;

        public TileState TileState
        {
            get => _tileState;
            set => SetProperty(ref _tileState, value);
        }

        public bool IsNotificationDisplayed
        {
            get => _isNotificationDisplayed;
            set => SetProperty(ref _isNotificationDisplayed, value);
        }

        /// <summary>
        /// These setters raise no change notification; UpdateTaskList sets all of them first and
        /// then raises PropertyChanged for each.
        /// </summary>
        public double ProgressPercent { get; private set; }
        public bool BackingupInProgess { get; private set; }
        public bool AnyNotification { get; private set; }
        public int ActiveTasksCount { get; private set; }
        public bool HasAnyStoragesOrTasks { get; private set; }

        public bool IsFeatureAvailable => Feature.IsAvailableAndNotBlocked();
        /// <summary>
        /// True in promo state whatever the feature says, so the promo command stays enabled.
        /// </summary>
        public bool IsCreateBackupAvailable => IsInPromoState || _featureCreateNew.IsAvailableAndNotBlocked();
        public bool IsFeatureUnavailable => !IsFeatureAvailable;

        public ICommand ChooseFilesCommand { get; private set; }
        public ICommand ShowStorageListCommand { get; private set; }
        public ICommand ShowBackupListCommand { get; private set; }

        public bool IsZennonix { get; }

        private void OnStoragesListChanged([NotNull] object source, [NotNull] EventArgs args)
        {
            // Only the count is refreshed here; HasAnyStoragesOrTasks reflects it at the next
            // update.
            _storagesCount = _backupStorageProvider.GetStorages().Count();
        }

        /// <summary>
        /// Backup-list changes, draft-list changes and timer ticks all funnel into the same
        /// throttled request.
        /// </summary>
        private void OnBackupTaskListChanged(object source, EventArgs args) => UpdateTaskListAsync();
        private void OnDraftListChanged(object sender, EventArgs e) => UpdateTaskListAsync();
        private void OnProgressBarTick() => UpdateTaskListAsync();

        private void OnFeatureChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsFeatureAvailable));
            RaisePropertyChanged(nameof(IsFeatureUnavailable));
            RaisePropertyChanged(nameof(IsCreateBackupAvailable));
        }

        private void UpdateTaskListAsync()
        {
            Tracer.TraceInformation("Request update task list");
            _updateThrottler.RequestExecution();
        }

        private void UpdateTaskList()
        {
            // The concatenation is not materialized, so the Any and Where below each enumerate
            // both providers' results.
            var tasks = _backupTaskProvider.Filters.AvailableTasks().Concat<TaskBase>(_restoreTaskProvider.GetTasks());
            var anyTasksFailed = tasks.Any(t => t.IsFailed);
            var activeTasks = tasks.Where(t => t.IsActive).ToList();
            var prevActiveTasksCount = ActiveTasksCount;
            var prevAnyTasksFailed = AnyNotification;
            var prevProgressPersent = ProgressPercent;

            ActiveTasksCount = activeTasks.Count;
            AnyNotification = anyTasksFailed;
            BackingupInProgess = activeTasks.Any();
            // Completion is scaled by 0.01 and averaged over active tasks, so tasks at 40 and 80
            // give 0.6. With no active task the value is 0, which also keeps Average off an empty
            // sequence.
            ProgressPercent = BackingupInProgess
                ? activeTasks.Average(item => item.Completion * 0.01)
                : 0;
            // A failure outranks running work: one failed task plus one active task gives Warning,
            // not Busy.
            TileState = anyTasksFailed
                ? TileState.Warning
                : BackingupInProgess
                    ? TileState.Busy
                    : TileState.Normal;
            // Always false in promo state. Drafts are counted here even though they are not part
            // of the task list above.
            HasAnyStoragesOrTasks = !IsInPromoState && (_storagesCount > 0 || _backupTaskProvider.Filters.AvailableTasks().Count > 0 || _backupDraftTaskProvider.Filters.AvailableDrafts().Count > 0);

            // Traces only when a reported value changed, so steady timer ticks add no log lines.
            if (prevActiveTasksCount != ActiveTasksCount || prevAnyTasksFailed != AnyNotification || prevProgressPersent != ProgressPercent)
            {
                Tracer.TraceInformation($"Task list updated. active tasks count: {ActiveTasksCount}, has failed: {AnyNotification}, progress: {ProgressPercent}");
            }

            ShowNotificationIfNeeded();
            RaisePropertyChanged(nameof(ActiveTasksCount));
            RaisePropertyChanged(nameof(AnyNotification));
            RaisePropertyChanged(nameof(BackingupInProgess));
            RaisePropertyChanged(nameof(ProgressPercent));
            RaisePropertyChanged(nameof(HasAnyStoragesOrTasks));
        }

        private void ShowNotificationIfNeeded()
        {
            // Returns without a check when no watcher exists yet, which is the case before the
            // first ActivateCore.
            if (_completionWatcher == null)
            {
                Tracer.TraceError("Check notification prior to initialize completion watcher");
                return;
            }

            if (_completionWatcher.UpdateState())
            {
                // Replacing the watcher moves its baseline to now, so the same completed task
                // cannot raise the notice again.
                _completionWatcher = _completionWatcherFactory();
                IsNotificationDisplayed = true;
                // A delay's continuation hides the notice only if no newer notice has started
                // since that delay began.
                var notificationVersion = ++_notificationVersion;
                // Example: notice one takes version 1 and notice two starts before its delay ends,
                // taking version 2; the first continuation sees 2, not 1, and leaves the notice
                // shown for the second delay to hide.
                Task.Delay(_timesProvider.GetTimeSpan(TimeId.BackupRestoreFilesNotificationDisplay))
                    .ContinueOnUi(() => { if (notificationVersion == _notificationVersion) IsNotificationDisplayed = false; });
            }
        }

        private void RunActionAsync(Action action)
        {
            // Set before the action starts so the commands' can-execute checks see a busy tile; it
            // is cleared on the UI thread once InUiAsync's task finishes.
            IsTileBusy = true;

            InUiAsync(action).ContinueOnUi(() => IsTileBusy = false);
        }
    }
}
