/*
 * Backs the main backup page: it keeps two observable lists, one of backup-task view models and
 * one of draft view models, and rebuilds both on activation and whenever the task or draft
 * provider reports a change. A refresh runs the provider queries and the view-model factories
 * inside a started task. It then compares the results with the current lists on the UI thread,
 * subscribing and activating each added child and unsubscribing and deactivating each removed one.
 * Restore progress is tracked separately through RestoreProgress, and the busy and restore flags
 * combine into State. Activate subscribes everything and starts the first load; Deactivate undoes
 * this and empties both lists.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using Prism.Regions;

    using NorveVia.Kis.UI.Backup.Models.Tasks;
    using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
    using NorveVia.Kis.UI.Backup.Services;
    using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
    using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
    using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
    using NorveVia.Kis.UI.Backup.ViewModel.Restore;
    using NorveVia.Kis.UI.Backup.ViewModel.Tasks;
    using NorveVia.Kis.UI.Services;

    using NorveVia.UI.Common;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Threading;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Extensions;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;

    /// <summary>
    /// <para>
    /// <see cref="BackupViewModel"/> - модель представления главной страницы.
    /// </para>
    /// <para>
    /// Ответственна за инициализацию и хранение моделей представления задач резервного копирования: <seealso cref="BackupTaskInfoViewModel"/>.
    /// </para>
    /// <para>
    /// Предоставляет команды в виде свойств для открытия страницы создании новой задачи резервного копирования
    /// и страницы восстановления: <see cref="CreateNewBackupTaskCommand"/>, <see cref="ConnectStorageAndRestoreCommand"/>.
    /// </para>
    /// <para>
    /// Загрузку списка задач резервного копирования инициирует в <see cref="IActivationAware.Activate"/>,
    /// эта модель представления реагирует на событие изменения коллекции через
    /// <see cref="BackupTaskProvider"/> и обновляет их
    /// в <see cref="_updateBackupTaskListThrottler"/> таск-обертке <see cref="UpdateBackupTaskListAsync"/>.
    /// </para>
    /// </summary>
    [UiEventStatistics]
    public sealed class BackupViewModel : BaseViewModel,
        IActivationAware,
        IRegionMemberLifetime,
        INavigationAware
    {
        /// <summary>
        /// Key read from the region context in OnNavigatedTo; when it holds true, navigating to
        /// this page opens the new-task wizard at once.
        /// </summary>
        public const string ShouldStartNewBackupParameter = "StartTask";

        /// <summary>
        /// Seeded from the repository in the constructor and in Activate. After each refresh and
        /// each collection change it is recomputed from the counts of both lists, so drafts count
        /// too. ThereAreNoTasks reads it.
        /// </summary>
        private bool _isAnyBackupTaskExists;

        /// <summary>
        /// True from Activate until the first list load has been applied on the UI thread; while
        /// set, State is IsBusy.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Copy of RestoreProgress.IsTaskRunning, written by UpdateRestoreProgress and
        /// OnRestoreTaskStateChanged.
        /// </summary>
        private bool _isRestoreTaskRunning;

        /// <summary>
        /// Set first in Activate and cleared first in Deactivate. The UI continuation of a refresh
        /// checks it, so results arriving after deactivation are dropped.
        /// </summary>
        private bool _isActive;

        private readonly BackupTaskProvider _backupTaskProvider;

        private readonly BackupDraftTaskProvider _draftProvider;

        private readonly RestoreTaskProvider _restoreTaskProvider;

        private readonly IBackupViewNavigator _backupNavigator;

        private readonly IProtectionLevelProvider _protectionLevelProvider;

        /// <summary>
        /// Built around UpdateBackupTaskListAsync with a 50 ms interval; provider change events
        /// reach it only through OnTaskListChanged.
        /// </summary>
        private readonly UiEventThrottle _updateBackupTaskListThrottler;

        private readonly RegionContextParametersRetriever _retriever;

        private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;

        private readonly BackupTaskRepository _backupTaskRepository;

        private readonly IIdentityProvider _identityProvider;

        /// <summary>
        /// Called inside the refresh task, so each refresh builds new view-model instances. The
        /// diff in SetBackupTaskList uses the view models' own equality to match them against
        /// existing rows.
        /// </summary>
        private readonly Func<BackupTask, BackupTaskInfoViewModel> _backupTaskInfoViewModelFactory;

        private readonly Func<BackupDraftTask, DraftTaskViewModel> _draftTaskViewModelFactory;

        /// <summary>
        /// Every item here has passed through DoBeforeAddingTask, and each is passed through
        /// DoBeforeDeletingTask when it leaves, whether by diff, deletion or Deactivate.
        /// </summary>
        public ObservableCollection<BackupTaskInfoViewModel> BackupTasks { get; } = new ObservableCollection<BackupTaskInfoViewModel>();

        public ObservableCollection<DraftTaskViewModel> DraftTasks { get; } = new ObservableCollection<DraftTaskViewModel>();

        /// <summary>
        /// Rejects a null dependency through the guard extensions. backupLinkProvider is only
        /// checked and captured by the LearnMoreCommand closure; it is not stored in a field.
        /// </summary>
        public BackupViewModel(
            IBackupViewNavigator backupNavigator,
            BackupTaskProvider backupTaskProvider,
            BackupDraftTaskProvider draftProvider,
            RestoreTaskProvider restoreTaskProvider,
            RegionContextParametersRetriever retriever,
            RestoreProgressViewModel restoreProgressViewModel,
            IProtectionLevelProvider protectionLevelProvider,
            IBackupLinkProvider backupLinkProvider,
            IIdentityProvider identityProvider,
            BackupTaskWizardDataFactory backupTaskWizardDataFactory,
            BackupTaskRepository backupTaskRepository,
            Func<BackupTask, BackupTaskInfoViewModel> backupTaskInfoViewModelFactory,
            Func<BackupDraftTask, DraftTaskViewModel> draftTaskViewModelFactory) : base("Backup")
        {

            this._backupNavigator = backupNavigator.EnsureArgumentIsNotNull(null, nameof(backupNavigator));
            this._backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull(null, nameof(backupTaskProvider));
            this._draftProvider = draftProvider.EnsureArgumentIsNotNull(null, nameof(draftProvider));
            this._restoreTaskProvider = restoreTaskProvider.EnsureArgumentIsNotNull(null, nameof(restoreTaskProvider));
            this._protectionLevelProvider =
                protectionLevelProvider.EnsureArgumentIsNotNull(null, nameof(protectionLevelProvider));
            this._retriever = retriever.EnsureArgumentIsNotNull(null, nameof(retriever));
            this._backupTaskWizardDataFactory =
                backupTaskWizardDataFactory.EnsureArgumentIsNotNull(null, nameof(backupTaskWizardDataFactory));
            this._backupTaskRepository =
                backupTaskRepository.EnsureArgumentIsNotNull(null, nameof(backupTaskRepository));
            this._identityProvider =
                identityProvider.EnsureArgumentIsNotNull(null, nameof(identityProvider));
            this.RestoreProgress =
                restoreProgressViewModel.EnsureArgumentIsNotNull(null, nameof(restoreProgressViewModel));
            this._backupTaskInfoViewModelFactory = backupTaskInfoViewModelFactory
                .EnsureArgumentIsNotNull(null, nameof(backupTaskInfoViewModelFactory));
            this._draftTaskViewModelFactory =
                draftTaskViewModelFactory.EnsureArgumentIsNotNull(null, nameof(draftTaskViewModelFactory));

            backupLinkProvider.ArgumentIsNotNull(null, nameof(backupLinkProvider));

            // Gives ThereAreNoTasks a value before the first activation has loaded any list.
            this._isAnyBackupTaskExists = this._backupTaskRepository.IsAnyBackupTaskExists();

            this._updateBackupTaskListThrottler =
                new UiEventThrottle(this.UpdateBackupTaskListAsync, TimeSpan.FromMilliseconds(50));

#pragma warning disable 4014
            // The link is requested from backupLinkProvider each time the command runs, not once
            // at construction.
            this.LearnMoreCommand = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(backupLinkProvider.BackupLink()));
#pragma warning restore 4014

            // IsProductFullFunctionality is the command's can-execute condition.
            this.CreateNewBackupTaskCommand = new ObservableCommand(
                this.ShowBackupTaskWizard, () => this.IsProductFullFunctionality);

            this.ShowStoragesListCommand = new DelegateCommand(this._backupNavigator.ShowStoragesList);
            this.ConnectStorageAndRestoreCommand = new DelegateCommand(this._backupNavigator.ShowConnectExistingBackupCopy);
        }

        /// <summary>
        /// Requires both conditions, for example full functionality on a SaaS free level gives
        /// false. OnProtectionLevelChanged announces changes to it.
        /// </summary>
        public bool IsProductFullFunctionality => this._protectionLevelProvider.IsFullFunctionality
                                              && !this._protectionLevelProvider.IsSaasFree;

        public ICommand ShowStoragesListCommand { get; }

        public ICommand CreateNewBackupTaskCommand { get; }

        public ICommand ConnectStorageAndRestoreCommand { get; }

        public ICommand LearnMoreCommand { get; }

        /// <summary>
        /// Computed on each read with no backing field; RefreshState announces changes. Busy takes
        /// priority over restore: with IsBusy and a running restore both true, the result is
        /// IsBusy.
        /// </summary>
        public BackupMainWindowState State
        {
            get
            {
                var state = this.IsBusy
                    ? BackupMainWindowState.IsBusy
                    : this.IsRestoreTaskRunning
                        ? BackupMainWindowState.RestoreTaskRunning
                        : BackupMainWindowState.IsIdle;
                this.Tracer.TraceInformation($"Get state. State = {state}, IsBusy = {this.IsBusy}, restore = {this.IsRestoreTaskRunning}");
                return state;
            }
        }

        /// <summary>
        /// False while loading or while a restore runs, even with empty lists; true only when idle
        /// with no tasks and no drafts.
        /// </summary>
        public bool ThereAreNoTasks => this.State == BackupMainWindowState.IsIdle && !this._isAnyBackupTaskExists;

        public RestoreProgressViewModel RestoreProgress { get; }

        /// <summary>
        /// Read live from the identity provider; nothing in this class raises a change notification
        /// for it.
        /// </summary>
        public bool IsAdmin => this._identityProvider.IsCurrentUserLocalAdministrator;

        /// <summary>
        /// Order matters: _isActive is set before the load, so the load's continuation accepts its
        /// results. The collection handlers are attached before items arrive, so additions update
        /// _isAnyBackupTaskExists.
        /// </summary>
        void IActivationAware.Activate()
        {
            this.Tracer.TraceInformation("Activate");
            this._isActive = true;
            this._isAnyBackupTaskExists = this._backupTaskRepository.IsAnyBackupTaskExists();
            this.BackupTasks.CollectionChanged += this.OnTaskCollectionChanged;
            this.DraftTasks.CollectionChanged += this.OnDraftCollectionChanged;
            this._protectionLevelProvider.ProtectionLevelChanged += this.OnProtectionLevelChanged;
            this._backupTaskProvider.BackupTaskListChanged += this.OnBackupTaskListChanged;
            this._restoreTaskProvider.RestoreTaskAdded += this.OnRestoreTaskAdded;
            this._restoreTaskProvider.RestoreTaskDeleted += this.OnRestoreTaskDeleted;
            this._draftProvider.DraftListChanged += this.OnDraftListChanged;
            this.RestoreProgress.TaskStateChanged += this.OnRestoreTaskStateChanged;

            // Keeps ThereAreNoTasks false during the first load, so an empty state is not shown
            // before the lists arrive.
            this.IsBusy = true;
            this.Tracer.TraceInformation("Start init backup task list");
            // Called directly rather than through the throttler, so the first load starts
            // immediately. Restore progress is read only after that load has been applied.
            this.UpdateBackupTaskListAsync().ContinueOnUi(() =>
            {
                this.IsBusy = false;
                this.UpdateRestoreProgress();
                this.Tracer.TraceInformation("Finish init backup task list");
            });

            // Raises the change for IsProductFullFunctionality once, so bindings pick up the
            // protection level current at activation.
            this.OnProtectionLevelChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Clearing _isActive first makes any refresh still running discard its results instead of
        /// refilling the lists.
        /// </summary>
        void IActivationAware.Deactivate()
        {
            this.Tracer.TraceInformation("Deactivate");
            this._isActive = false;
            this._protectionLevelProvider.ProtectionLevelChanged -= this.OnProtectionLevelChanged;
            this._backupTaskProvider.BackupTaskListChanged -= this.OnBackupTaskListChanged;
            this._restoreTaskProvider.RestoreTaskAdded -= this.OnRestoreTaskAdded;
            this._restoreTaskProvider.RestoreTaskDeleted -= this.OnRestoreTaskDeleted;
            this._draftProvider.DraftListChanged -= this.OnDraftListChanged;
            this.RestoreProgress.TaskStateChanged -= this.OnRestoreTaskStateChanged;

            // Each handler is detached before its list is cleared, so clearing does not recompute
            // _isAnyBackupTaskExists or raise State changes. Each child is unsubscribed and
            // deactivated before removal.
            this.BackupTasks.CollectionChanged -= this.OnTaskCollectionChanged;
            this.BackupTasks.ForEach(this.DoBeforeDeletingTask);
            this.BackupTasks.Clear();

            this.DraftTasks.CollectionChanged -= this.OnDraftCollectionChanged;
            this.DraftTasks.ForEach(this.DoBeforeDeletingDraft);
            this.DraftTasks.Clear();

            // The task is abandoned only if it is running and being watched; RestoreProgress.Clear
            // runs in every case.
            if (this.IsRestoreTaskRunning && this.RestoreProgress.IsWatchingProgress)
            {
                this.RestoreProgress.AbandonTask();
            }

            this.RestoreProgress.Clear();
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            var region = navigationContext.NavigationService.Region;
            // A missing or false parameter leaves the page as is. For true, the region context is
            // set to null and the new-task wizard opens.
            if (this._retriever.TryExtractParameter(ShouldStartNewBackupParameter, out bool newTask, region.Name) && newTask)
            {
                region.Context = null;
                this.ShowBackupTaskWizard();
            }
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for every navigation request to this
            // view.
            return true;
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// False tells Prism to remove this view from the region once it is navigated away from.
        /// </summary>
        bool IRegionMemberLifetime.KeepAlive => false;

        private void OnProtectionLevelChanged(object sender, EventArgs args)
        {
            this.RaisePropertyChanged(nameof(this.IsProductFullFunctionality));
        }

        /// <summary>
        /// Backup-list and draft-list changes both end here, and one refresh rebuilds both lists.
        /// </summary>
        private void OnTaskListChanged()
        {
            this._updateBackupTaskListThrottler.Update();
        }

        /// <summary>
        /// Traces the current rows, then returns a task that finishes only after the UI
        /// continuation has applied the diff; Activate chains its busy reset onto it.
        /// </summary>
        private Task UpdateBackupTaskListAsync()
        {
            this.Tracer.TraceInformation($"Updating task list. Tasks before update {this.BackupTasks.Count}, drafts before update {this.DraftTasks.Count}");

            this.BackupTasks.ForEach(taskInfo => this.Tracer.TraceInformation($"    {taskInfo.BackupTask}"));

            this.DraftTasks.ForEach(draft => this.Tracer.TraceInformation($"    {draft.DraftTask}"));

            // ToList forces the provider queries and factory calls to finish inside this task, not
            // lazily later on the UI thread.
            return Task.Factory.StartNew(() =>
                {
                    return new
                    {
                        Tasks = this._backupTaskProvider.Filters.AvailableTasks().Select(task => this._backupTaskInfoViewModelFactory(task)).ToList(),
                        Drafts = this._draftProvider.Filters.AvailableDrafts().Select(draft => this._draftTaskViewModelFactory(draft)).ToList()
                    };
                })
                .ContinueOnUi(result =>
                {
                    // A refresh that finishes after the page has deactivated leaves the lists empty.
                    if (!this._isActive)
                    {
                        return;
                    }

                    // Tasks are applied first, then drafts, then the flag, and the last call is
                    // needed even without changes. For example, if the repository reported tasks
                    // but the filtered lists come back empty, no CollectionChanged fires, and only
                    // this call sets the flag to false.
                    this.SetBackupTaskList(result.Tasks);
                    this.SetDraftList(result.Drafts);
                    this.UpdateIsAnyBackupTaskExists();
                });
        }

        /// <summary>
        /// Diffs by equality: current {A, B} and received {B, C} remove A and add C. B stays
        /// untouched and keeps its subscription. Except yields distinct items, so a duplicate in
        /// actualTasks is added once.
        /// </summary>
        private void SetBackupTaskList(IList<BackupTaskInfoViewModel> actualTasks)
        {
            this.Tracer.TraceInformation($"Updating task list. {actualTasks.Count} task(s) were recieved");
            var tasksToRemove = this.BackupTasks.Except(actualTasks).ToList();
            var tasksToAdd = actualTasks.Except(this.BackupTasks).ToList();
            var tasksChanged = (tasksToAdd.Count > 0) || (tasksToRemove.Count > 0);
            if (tasksChanged)
            {
                this.Tracer.TraceInformation($"Total tasks before changing: {this.BackupTasks.Count}");
                this.Tracer.TraceInformation($"Added {tasksToAdd.Count} tasks, removed {tasksToRemove.Count} tasks");
            }

            // Hooks run before the collection is edited, so added rows are already subscribed and
            // activated when they appear. Added rows go in before removed rows leave.
            tasksToAdd.ForEach(this.DoBeforeAddingTask);
            tasksToRemove.ForEach(this.DoBeforeDeletingTask);
            this.BackupTasks.AddRange(tasksToAdd);
            this.BackupTasks.RemoveRange(tasksToRemove);

            if (tasksChanged)
            {
                this.Tracer.TraceInformation($"Total tasks after changing: {this.BackupTasks.Count}");
            }
        }

        /// <summary>
        /// Same diff as SetBackupTaskList, applied to drafts with the draft hooks.
        /// </summary>
        private void SetDraftList(IList<DraftTaskViewModel> actualDrafts)
        {
            this.Tracer.TraceInformation($"Updating draft list. {actualDrafts.Count} draft(s) were recieved");
            var draftsToRemove = this.DraftTasks.Except(actualDrafts).ToArray();
            var draftsToAdd = actualDrafts.Except(this.DraftTasks).ToArray();
            var draftChanged = (draftsToAdd.Length > 0) || (draftsToRemove.Length > 0);
            if (draftChanged)
            {
                this.Tracer.TraceInformation($"Total drafts before changing: {this.DraftTasks.Count}");
                this.Tracer.TraceInformation($"Added {draftsToAdd.Length} drafts, removed {draftsToRemove.Length} drafts");
            }

            draftsToAdd.ForEach(this.DoBeforeAddingDraft);
            draftsToRemove.ForEach(this.DoBeforeDeletingDraft);
            this.DraftTasks.AddRange(draftsToAdd);
            this.DraftTasks.RemoveRange(draftsToRemove);

            if (draftChanged)
            {
                this.Tracer.TraceInformation($"Total drafts after changing: {this.DraftTasks.Count}");
            }
        }

        /// <summary>
        /// Must stay paired with DoBeforeDeletingTask; running it twice for one view model would
        /// subscribe OnBackupDeleting twice.
        /// </summary>
        private void DoBeforeAddingTask(BackupTaskInfoViewModel viewModel)
        {
            viewModel.TaskDeletionConfirmed += this.OnBackupDeleting;
            ((IActivationAware)viewModel).Activate();
        }

        private void DoBeforeDeletingTask(BackupTaskInfoViewModel viewModel)
        {
            viewModel.TaskDeletionConfirmed -= this.OnBackupDeleting;
            ((IActivationAware)viewModel).Deactivate();
        }

        /// <summary>
        /// Pairs with DoBeforeDeletingDraft in the same way as the task hooks.
        /// </summary>
        private void DoBeforeAddingDraft(DraftTaskViewModel viewModel)
        {
            viewModel.DraftDeletionConfirmed += this.OnDraftDeleting;
            ((IActivationAware)viewModel).Activate();
        }

        private void DoBeforeDeletingDraft(DraftTaskViewModel viewModel)
        {
            viewModel.DraftDeletionConfirmed -= this.OnDraftDeleting;
            ((IActivationAware)viewModel).Deactivate();
        }

        private bool IsRestoreTaskRunning
        {
            get
            {
                return this._isRestoreTaskRunning;
            }

            set
            {
                this.Tracer.TraceInformation($"Try set {nameof(this.IsRestoreTaskRunning)}. Current = {this._isRestoreTaskRunning}, new value = {value}");
                // RefreshState is passed to SetProperty, so State and ThereAreNoTasks are
                // re-announced along with this flag.
                this.SetProperty(ref this._isRestoreTaskRunning, value, this.RefreshState, nameof(this.IsRestoreTaskRunning));
            }
        }

        private bool IsBusy
        {
            get
            {
                return this._isBusy;
            }

            set
            {
                // Uses the same RefreshState callback as IsRestoreTaskRunning, which is how the
                // end of the first load moves State away from IsBusy.
                this.SetProperty(ref this._isBusy, value, this.RefreshState, nameof(this.IsBusy));
            }
        }

        private void OnRestoreTaskAdded(object sender, RestoreTask restoreTask)
        {
            // Both restore events go through Executers.InUiSync to UpdateRestoreProgress, which
            // updates RestoreProgress and raises property changes.
            Executers.InUiSync(this.UpdateRestoreProgress);
        }

        private void OnRestoreTaskDeleted(object sender, EventArgs args)
        {
            Executers.InUiSync(this.UpdateRestoreProgress);
        }

        private void UpdateRestoreProgress()
        {
            this.Tracer.TraceInformation("Start updating restore progress");
            // Takes the first running restore task the provider lists; any other running tasks are
            // ignored.
            var progress = this._restoreTaskProvider.GetTasks().FirstOrDefault(t => t.IsRunning);
            if (progress != null)
            {
                this.Tracer.TraceInformation(
                    $"Found running restore task {progress.ProfileName}; current task is running - {this.RestoreProgress.IsTaskRunning}, is abandoned - {this.RestoreProgress.IsTaskAbandoned}");
                this.RestoreProgress.RestoreTask = progress;
                // A running task that was abandoned earlier still sets the flag and State shows
                // RestoreTaskRunning, but WatchProgress is skipped for it.
                this.IsRestoreTaskRunning = this.RestoreProgress.IsTaskRunning;
                if (this.IsRestoreTaskRunning && !this.RestoreProgress.IsTaskAbandoned)
                {
                    this.RestoreProgress.WatchProgress();
                }
            }
            else
            {
                this.Tracer.TraceInformation("Not found any running restore tasks");
                // With no running task, the flag is cleared and the current task in
                // RestoreProgress is abandoned.
                this.IsRestoreTaskRunning = false;
                this.RestoreProgress.AbandonTask();
            }

            // Raised here whether or not the flag changed, so bindings re-read State after every
            // progress update.
            this.RefreshState();
            this.Tracer.TraceInformation("Finish updating restore progress");
        }

        private void OnBackupTaskListChanged(object sender, EventArgs args)
        {
            this.OnTaskListChanged();
        }

        private void OnDraftListChanged(object sender, EventArgs args)
        {
            this.OnTaskListChanged();
        }

        private void OnRestoreTaskStateChanged(object sender, EventArgs args)
        {
            this.OnRestoreTaskStateChanged();
        }

        private void OnRestoreTaskStateChanged()
        {
            // Copies the state RestoreProgress already holds; the provider is not queried again
            // here.
            var isRestoreTaskRunning = this.RestoreProgress.IsTaskRunning;
            this.Tracer.TraceInformation($"Change restore task running. Old = {this.IsRestoreTaskRunning}, new = {isRestoreTaskRunning}");
            this.IsRestoreTaskRunning = isRestoreTaskRunning;
        }

        private void ShowBackupTaskWizard()
        {
            // Opens the file-selection step with wizard data for a new task; both
            // CreateNewBackupTaskCommand and OnNavigatedTo end here.
            this._backupNavigator.ShowSelectFiles(this._backupTaskWizardDataFactory.FromNewTask());
        }

        private void OnTaskCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Tracer.TraceInformation("Collection of tasks was changed");
            this.UpdateIsAnyBackupTaskExists();
        }

        private void OnDraftCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Tracer.TraceInformation("Collection of draft tasks was changed");
            this.UpdateIsAnyBackupTaskExists();
        }

        private void UpdateIsAnyBackupTaskExists()
        {
            // Drafts count as tasks here: 0 tasks and 1 draft give true, so ThereAreNoTasks is
            // false.
            this._isAnyBackupTaskExists = (this.BackupTasks.Count > 0) || (this.DraftTasks.Count > 0);
            this.RefreshState();
        }

        private void RefreshState()
        {
            // Both properties are derived with no backing fields, so each must be announced
            // explicitly.
            this.RaisePropertyChanged(nameof(this.State));
            this.RaisePropertyChanged(nameof(this.ThereAreNoTasks));
        }

        private void OnBackupDeleting(object sender, DeleteTaskEventArgs args)
        {
            var task = args.BackupTask;
            // Matches rows by reference to the underlying BackupTask; index is -1 when no row
            // holds it.
            var index = this.BackupTasks.IndexOf(t => t.BackupTask == task);
            this.Tracer.TraceInformation($"DeleteTask: {task} index={index}");
            if (index >= 0)
            {
                // The row is unsubscribed, deactivated and removed before deletion starts, so it
                // leaves the list before DeleteAsync completes.
                this.DoBeforeDeletingTask(this.BackupTasks[index]);
                this.BackupTasks.RemoveAt(index);
            }

            // Runs whether or not a row was found, with the RemoveBackupData choice taken from the
            // event arguments.
            task.DeleteAsync(args.RemoveBackupData);
        }

        private void OnDraftDeleting(object sender, DeleteDraftEventArgs args)
        {
            // DraftTasks is not edited here. The draft's view model leaves the list on a later
            // refresh, once the draft is no longer among AvailableDrafts.
            this._backupTaskRepository.RemoveDraft(args.Draft.DraftId);
        }
    }
}
