/*
 * Drives the updater page by keeping an ordered, observable list of view models for the update
 * tasks the user may see, along with the bases state, the bases release date and a warning flag.
 * Activate subscribes to settings, bases and task add and delete events, then rebuilds everything;
 * Deactivate detaches those handlers and deactivates each task view model. The settings and bases
 * handlers hand their work to the UI thread through InUiAsync, while the task add and delete
 * handlers change Tasks directly. Filtering, task view model creation and the warning flag all
 * read one cached settings facade, so it must be reloaded before the list is rebuilt.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Updater.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Updater.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Environment;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.DataTransport;
using NorveVia.UI.Platform.Services.Settings;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kes.UI.Updater.ViewModel
{
    public sealed partial class KesUpdaterViewModel : BaseViewModel, IActivationAware
    {
        #region private fields

        private readonly IUpdaterService _updaterService;
        private readonly BasesInfoProvider _basesInfoProvider;
        private readonly BasesStateToSeverityMapper _basesStateToSeverityMapper;
        private readonly ICompatibilityLayerSettings<ApplicationSettings>
            _applicationSettingsController;
        private readonly IProductInformation _productInformation;
        private readonly UpdaterTaskAvailabilityService _updaterTaskAvailabilityService;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly KesOpenUrlService _openUrlService;
        private readonly OptionalService<IKsvlaService> _ksvlaService;

        /// <summary>
        /// Snapshot of the application settings. It is replaced, not edited, whenever
        /// ReloadApplicationSettings runs, so anything built from the old snapshot keeps the values
        /// it was created with.
        /// </summary>
        private ApplicationSettingsFacade _applicationSettings;

        #endregion

        #region ctor
        public KesUpdaterViewModel(
            IProductInformation productInformation
            , IUpdaterService updaterService
            , BasesInfoProvider basesInfoProvider
            , BasesStateToSeverityMapper basesStateToSeverityMapper
            , IPlatformSettingsManager settingsManager
            , UpdaterTaskAvailabilityService updaterTaskAvailabilityService
            , IViewNavigator viewNavigator
            , ProductUrlProvider productUrlProvider
            , KesOpenUrlService openUrlService
            , Lazy<SystemLifecycleOperations> systemLifecycleOperations
            , OptionalService<IKsvlaService> ksvlaService
            )
            : base("Updater")
        {
            Tasks = new ObservableCollection<UpdaterTaskViewModel>();

            _updaterService = Guard.EnsureArgumentIsNotNull(updaterService);
            _basesInfoProvider = Guard.EnsureArgumentIsNotNull(basesInfoProvider);
            _basesStateToSeverityMapper = Guard.EnsureArgumentIsNotNull(basesStateToSeverityMapper);
            _applicationSettingsController = Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings;
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _productInformation = Guard.EnsureArgumentIsNotNull(productInformation);
            _updaterTaskAvailabilityService = Guard.EnsureArgumentIsNotNull(updaterTaskAvailabilityService);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
            // The Lazy is only checked for null and never stored; its Value is forced just below,
            // while the constructor builds the reboot and restart commands.
            Guard.ArgumentIsNotNull(systemLifecycleOperations);
            _ksvlaService = Guard.EnsureArgumentIsNotNull(ksvlaService);

            // Loaded here so the facade is never null, even if a task view model is built before
            // Activate runs.
            _applicationSettings = GetApplicationSettings();

            UpdateBasesCommand = new DelegateCommand(() =>
            {
                // Runs the first task in list order that is an updater task and can run now, or
                // does nothing if there is none. Non-group updater tasks are inserted at index 0,
                // so the most recently added one is tried first.
                Tasks.FirstOrDefault(t => t.IsUpdaterTask && t.CanRunUpdate())?.RunUpdate();
            });

            RebootCommand = new DelegateCommand(systemLifecycleOperations.Value.RebootOperationSystemWithConfirm);

            RestartCommand = new DelegateCommand(systemLifecycleOperations.Value.RestartApplication);
        }
        #endregion

        private void ApplicationSettingsChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation("Application settings changed");
            // Settings are reloaded before the rebuild because CanUserViewTask and
            // CreateUpdaterTaskViewModel both read _applicationSettings.
            InUiAsync(() =>
            {
                ReloadApplicationSettings();
                RefreshTaskList();
            });
        }

        private void RefreshTaskList()
        {
            Tracer.TraceInformation("Refreshing task list");
            // Each old view model receives Deactivate, matching the Activate it got in
            // AddTaskOrdered, before the list is emptied.
            Tasks.ForEach(DeactivateAndUnsubscribe);
            Tasks.Clear();
            var all = _updaterService.GetAllTasks();
            Tracer.TraceInformation($"Updater service return all task list: {all.Select(t => t.ProfileNativeName).Dump()}");
            // The final order comes from AddTaskOrdered and not from the order the service
            // returns.
            all.Where(CanUserViewTask)
                .ForEach(task =>
                {
                    AddTaskOrdered(task);
                });
            // A single notification covers the whole rebuild, not one per added task.
            RaiseAllPropertiesChanged();
            Tracer.TraceInformation($"Filtered task list:\n {Tasks.Select(t => t).Dump(verbose:true)}");
        }

        private bool CanUserViewTask(KesUpdaterTask kesUpdaterTask)
        {
            return _updaterTaskAvailabilityService.CanUserViewTask(kesUpdaterTask, _applicationSettings);
        }
        /// <summary>
        /// Group tasks are appended at the end, and the group check comes first, so a group task
        /// with the updater flag still goes last. Non-group updater tasks go to index 0. For
        /// example, arrivals U1, G, U2 give [U1], then [U1, G], then [U2, U1, G].
        /// </summary>
        private UpdaterTaskViewModel AddTaskOrdered([NotNull] KesUpdaterTask kesUpdaterTask)
        {
            var updaterTaskViewModel = CreateUpdaterTaskViewModel(kesUpdaterTask);

            if (kesUpdaterTask.IsGroupTask)
            {
                Tasks.Add(updaterTaskViewModel);
            }
            else if (kesUpdaterTask.IsUpdaterTask)
            {
                Tasks.Insert(0, updaterTaskViewModel);
            }
            else if (kesUpdaterTask.IsRollbackTask)
            {
                // Goes after all non-group updater tasks and before group tasks (which may carry the
                // updater flag too), e.g. [U, G] plus R gives [U, R, G]. If R arrives before U, U is
                // later inserted at 0 and the result is the same.
                Tasks.Insert(Tasks.Count(t => t.IsUpdaterTask && !t.IsGroupTask), updaterTaskViewModel);
            }
            else
            {
                // The view model has already been created but is never activated or added. Inside
                // RefreshTaskList's loop, this exception stops the rest of the rebuild.
                throw new ArgumentException("Unknown task " + kesUpdaterTask.ProfileNativeName);
            }
            ActivateAndSubscribe(updaterTaskViewModel);
            return updaterTaskViewModel;
        }

        private void OnUpdaterTaskAdded(KesUpdaterTask kesUpdaterTask)
        {
            Tracer.TraceInformation($"Asked to add task {kesUpdaterTask.ProfileNativeName}");
            // A hidden task is dropped here; it can only appear later through a full
            // RefreshTaskList after a settings change.
            if (!CanUserViewTask(kesUpdaterTask))
            {
                return;
            }

            var updaterTaskViewModel = AddTaskOrdered(kesUpdaterTask);

            RaiseAllPropertiesChanged();
            Tracer.TraceInformation($"Task added: {updaterTaskViewModel}");
        }

        private void OnUpdaterTaskDeleted(KesUpdaterTask kesUpdaterTask)
        {
            Tracer.TraceInformation($"Asked to delete task {kesUpdaterTask.ProfileNativeName}");
            // Matches on ProfileNativeName with a case-sensitive ordinal comparison and removes
            // only the first match. An unknown name only logs a warning.
            var task = Tasks.FirstOrDefault(task => task.ProfileNativeName.Equals(kesUpdaterTask.ProfileNativeName, StringComparison.Ordinal));
            if (task != null)
            {
                DeactivateAndUnsubscribe(task);
                Tasks.Remove(task);
                RaiseAllPropertiesChanged();
                Tracer.TraceInformation($"Task deleted: {task}");
            }
            else
            {
                Tracer.TraceWarning($"Task name = {kesUpdaterTask.ProfileNativeName} not deleted (not found)");
            }
        }

        /// <summary>
        /// Despite the name, this only calls Activate on the task view model.
        /// </summary>
        private void ActivateAndSubscribe([NotNull] UpdaterTaskViewModel taskViewModel)
        {
            taskViewModel.Activate();
        }

        private void DeactivateAndUnsubscribe([NotNull] UpdaterTaskViewModel taskViewModel)
        {
            taskViewModel.Deactivate();
        }

        private void OnBasesChanged(object sender, EventArgs e)
        {
            Tracer.TraceMethodInfo("Handling event [BasesInfoProvider.Changed]");
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Handling event [BasesInfoProvider.Changed], updating UI properties");
                // BasesState and BasesStatus are computed from the provider on every read, so
                // raising the notifications is enough to refresh them; the release date, in
                // contrast, has to be fetched again.
                RaisePropertyChanged(() => ShouldShowWarningNotification);
                RaisePropertyChanged(() => BasesState);
                RaisePropertyChanged(() => BasesStatus);
                RefreshBasesReleaseDate();
            });
        }

        private void ReloadApplicationSettings()
        {
            _applicationSettings = GetApplicationSettings();
            // Only the warning flag is raised here. Visibility and per-task flags depend on the
            // settings too, but they change only when the caller rebuilds the task list.
            RaisePropertyChanged(() => ShouldShowWarningNotification);
        }

        private ApplicationSettingsFacade GetApplicationSettings()
        {
            return new ApplicationSettingsFacade(_applicationSettingsController.GetSettings());
        }

        private UpdaterTaskViewModel CreateUpdaterTaskViewModel([NotNull] KesUpdaterTask kesUpdaterTask)
        {
            // The third argument is true for non-group tasks, and true for group tasks only when
            // IsAllowGroupTasksControl is set. The fourth argument is always false for group
            // tasks. For a non-group rollback task it is IsOnlyManualScheduleAllowed; for any
            // other non-group task it is also forced to false when the KSVLA service is available.
            return kesUpdaterTask.IsRollbackTask ?
                new UpdaterRollbackViewModel(kesUpdaterTask,
                    _viewNavigator,
                    !kesUpdaterTask.IsGroupTask || _applicationSettings.IsAllowGroupTasksControl,
                    !kesUpdaterTask.IsGroupTask && _applicationSettings.IsOnlyManualScheduleAllowed,
                    _productUrlProvider,
                    _openUrlService,
                    _ksvlaService)
                :
                new UpdaterTaskViewModel(kesUpdaterTask,
                    _viewNavigator,
                    !kesUpdaterTask.IsGroupTask || _applicationSettings.IsAllowGroupTasksControl,
                    !kesUpdaterTask.IsGroupTask && _applicationSettings.IsOnlyManualScheduleAllowed && !_ksvlaService.IsAvailable,
                    _ksvlaService);
        }

        private void RefreshBasesReleaseDate()
        {
            var productInformation = new ProductInformation();
            // A nonzero result code stores default(DateTime), which HasBasesRelease reads as no
            // release. For example, a result of 1 gives BasesRelease = default and HasBasesRelease
            // = false. Otherwise the native value is converted to local time.
            var resultCode = _productInformation.Get(ref productInformation);
            BasesRelease = resultCode != 0 ? default : productInformation.BasesRelease.ToLocalTimeSafe();

            RaisePropertyChanged(() => BasesRelease);
            RaisePropertyChanged(() => HasBasesRelease);
        }

        #region public properties and commands
        public DelegateCommand UpdateBasesCommand { [UsedImplicitly] get; }

        public DelegateCommand RebootCommand { [UsedImplicitly] get; }

        public DelegateCommand RestartCommand { [UsedImplicitly] get; }

        public ObservableCollection<UpdaterTaskViewModel> Tasks { get; }

        /// <summary>
        /// Counts a task as running whenever its IsIdle is not false.
        /// </summary>
        public bool IsRollbackRunning =>
            Tasks.Any(t => t.IsRollbackTask && t.IsIdle == false);

        public bool IsUpdateRunning =>
            Tasks.Any(t => t.IsUpdaterTask && t.IsIdle == false);

        /// <summary>
        /// Also true when Tasks is empty, since neither Any call can then match.
        /// </summary>
        public bool IsIdleAllTasks => !IsRollbackRunning && !IsUpdateRunning;

        public DateTime BasesRelease { get; private set; }

        /// <summary>
        /// default(DateTime) serves as the marker for an unknown release date.
        /// </summary>
        public bool HasBasesRelease => BasesRelease != default(DateTime);

        public BasesState BasesState => _basesInfoProvider.BasesState;

        public Severity BasesStatus => _basesStateToSeverityMapper.ConvertBasesStateToSeverity(_basesInfoProvider.BasesState);

        /// <summary>
        /// All five conditions must hold. For example, bases that are not OK while an update is
        /// running give false, and so does a list where no updater task allows updates. The value
        /// is computed on every read, which is why the settings, bases and task handlers each raise
        /// it.
        /// </summary>
        public bool ShouldShowWarningNotification => _applicationSettings.ShowBasesWarnings &&
                                                     BasesState != BasesState.OK &&
                                                     IsIdleAllTasks &&
                                                     _applicationSettings.IsAllowLocalTasks &&
                                                     Tasks.Any(t => t.IsUpdaterTask && t.IsUpdateAllowed)
                                                     ;
        /// <summary>
        /// True whenever the KSVLA service is unavailable; only when it is available is the
        /// instance consulted.
        /// </summary>
        public bool IsKsvlaPersistentVm => !_ksvlaService.IsAvailable || _ksvlaService.ServiceInstance.IsPersistentVm;
        #endregion


        #region ActivationAware
        public void Activate()
        {
            Tracer.TraceInformation("Activating");

            // The handlers are attached before the initial load. ReloadApplicationSettings must
            // run before RefreshTaskList, because the filtering reads the fresh settings.
            _applicationSettingsController.Changed += ApplicationSettingsChanged;
            _basesInfoProvider.Changed += OnBasesChanged;
            _updaterService.UpdaterTaskAdded += OnUpdaterTaskAdded;
            _updaterService.UpdaterTaskDeleted += OnUpdaterTaskDeleted;

            ReloadApplicationSettings();
            RefreshTaskList();
            RefreshBasesReleaseDate();
        }

        public void Deactivate()
        {
            _applicationSettingsController.Changed -= ApplicationSettingsChanged;
            _basesInfoProvider.Changed -= OnBasesChanged;
            _updaterService.UpdaterTaskAdded -= OnUpdaterTaskAdded;
            _updaterService.UpdaterTaskDeleted -= OnUpdaterTaskDeleted;
            // Tasks is left filled; the next Activate's RefreshTaskList deactivates and clears
            // these items before rebuilding.
            Tasks.ForEach(DeactivateAndUnsubscribe);
            Tracer.TraceInformation("Deactivated");
        }
        #endregion
    }
}
