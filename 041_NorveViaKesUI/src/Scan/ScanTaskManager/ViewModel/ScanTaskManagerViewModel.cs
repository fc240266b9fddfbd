/*
 * Builds the task lists for a scan task manager screen: the base scan tasks, custom scan tasks,
 * system integrity monitor (SIM) tasks and integrity check tasks. Each list is filtered by an
 * optional "running only" switch and by the task-control policy in the application settings.
 * Activate subscribes to settings changes and loads the settings, and any change reloads them and
 * queues a full rebuild through InUiAsync. Integrity check and SIM view models are deactivated and
 * recreated on every rebuild. Custom scan view models are instead matched by name against the
 * existing ScanTasks collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using NorveVia.Kes.UI.Scan.ViewModel;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.Eka;

namespace NorveVia.Kes.UI.Scan.ScanTaskManager.ViewModel
{
    public sealed class ScanTaskManagerViewModel : BaseScanTaskManagerViewModel
    {
        public ObservableCollection<IntegrityCheckViewModel> IntegrityCheckTasks {get;}

        public ObservableCollection<SystemIntegrityMonitorViewModelBase> SimTasks {get;}

        /// <summary>
        /// Adding to or clearing the collection does not notify this property, so
        /// UpdateIntegrityCheckTaskList raises it by hand once the rebuild is done.
        /// </summary>
        public bool IsIntegrityCheckTaskListEmpty => 0 == IntegrityCheckTasks.Count;

        public bool ShowOnlyActiveTasks
        {
            get
            {
                return _showOnlyActiveTasks;
            }
            set
            {
                // Only a real change triggers a rebuild. The lists are rebuilt before
                // PropertyChanged fires, so listeners see the updated lists when they are
                // notified.
                if (_showOnlyActiveTasks != value)
                {
                    _showOnlyActiveTasks = value;
                    UpdateTaskList();
                    RaisePropertyChanged(nameof(ShowOnlyActiveTasks));
                    Tracer.TraceInformation($"show only active tasks = {value}");
                }
            }
        }

        /// <summary>
        /// This is read from the feature provider on every access, and no change notification is
        /// raised for it here.
        /// </summary>
        public bool IsSimTasksAvailable => _productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.SystemIntegrityMonitorFeature);

        public override void Activate()
        {
            // _applicationSettings starts as null! and only ReloadApplicationSettings sets it. The
            // policy filters dereference it, so it must be loaded here before any list is built.
            _applicationSettingsController.Changed += ReloadApplicationSettings;
            ReloadApplicationSettings();
            base.Activate();
        }

        public override void Deactivate()
        {
            // Every child view model was activated when it was added, so each one is deactivated
            // here to match.
            _applicationSettingsController.Changed -= ReloadApplicationSettings;
            foreach (var integrityCheckViewModel in IntegrityCheckTasks)
            {
                DeactivateViewModel(integrityCheckViewModel);
            }
            foreach (var simTaskViewModel in SimTasks)
            {
                DeactivateViewModel(simTaskViewModel);
            }
            base.Deactivate();
        }

        protected override void UpdateTaskList()
        {
            // In standalone mode the base, custom and SIM lists keep their current contents. Only
            // the integrity check list is rebuilt.
            if (!_standaloneModeProvider.IsStandalone)
            {
                base.UpdateTaskList();
                UpdateCustomScanTasks();
                UpdateSimTasks();
            }
            UpdateIntegrityCheckTaskList();
        }
        /// <summary>
        /// The running filter runs first and only when the switch is on; the policy filter always
        /// runs. For example, with 5 tasks, 2 of them running and the switch on, 2 tasks reach the
        /// policy filter, which may drop more. The result is always a new list.
        /// </summary>
        protected override System.Collections.Generic.List<T> FilterTasks<T>(System.Collections.Generic.List<T> scanTasks)
        {
            var tasks = scanTasks;
            Tracer.TraceInformation($"Tasks count: {tasks.Count}");
            if (ShowOnlyActiveTasks)
            {
                tasks = tasks.Where(t => t.IsRunning).ToList();
                Tracer.TraceInformation($"ShowOnlyActiveTasks, tasks left: {tasks.Count}");
            }
            tasks = tasks.Where(t => t.IsAllowedByPolicyTask(_applicationSettings.TaskControl)).ToList();
            Tracer.TraceInformation($"Applied IsAllowedByPolicy filter, tasks left: {tasks.Count}");
            return tasks;
        }

        public IntegrityCheckViewModel CreateIntegrityCheckViewModel(IntegrityCheckScanTask integrityCheckScanTask)
        {
            // Precondition: the task must be of type IntegrityCheck. Group tasks also get the
            // settings manager, while local tasks get only the navigator.
            Guard.Argument(integrityCheckScanTask.ScanTaskType == ScanTaskType.IntegrityCheck, "ScanTaskType should be IntegrityCheck");

            return integrityCheckScanTask.IsGroupTask
                ? new GroupIntegrityCheckViewModel(integrityCheckScanTask, _settingsManager, ViewNavigator)
                : new IntegrityCheckViewModel(integrityCheckScanTask, ViewNavigator);
        }

        private void UpdateIntegrityCheckTaskList()
        {
            // The list is rebuilt from scratch on every update. The old view models are
            // deactivated before they are cleared.
            IntegrityCheckTasks.ForEach(vm => DeactivateViewModel(vm));
            // Old view models are deactivated on the line above before they are dropped here.
            IntegrityCheckTasks.Clear();
            var taskList = _kesScanTaskManager.GetAllIntegrityCheckScanTasks();

            Tracer.TraceInformation($"Task Manager return all IntegrityCheck task list: {string.Join(", ", taskList.Select(t => t.CurrentProfileNativeName))}");
            if (ShowOnlyActiveTasks)
            {
                taskList = taskList.Where(t => t.IsRunning).ToList();
            }
            Tracer.TraceInformation($"IC tasks count: {taskList.Count}");

            // The extension is called by its full name because the Kes Common namespace is not
            // among the usings.
            taskList = taskList.Where(t => NorveVia.Kes.UI.Services.Scan.Common.IntegrityCheckScanTaskExtensions.IsAllowedByPolicyTask(t, _applicationSettings.TaskControl)).ToList();
            Tracer.TraceInformation($"IC applied IsAllowedByPolicy filter, tasks left: {taskList.Count}");
            foreach (var task in taskList)
            {
                var viewModel = CreateIntegrityCheckViewModel(task);
                ActivateViewModel(viewModel);
                IntegrityCheckTasks.Add(viewModel);
                Tracer.TraceInformation($"{viewModel.GetType()} was added for task {task.CurrentProfileNativeName}");
            }
            // Raised once after all additions rather than once per task.
            RaisePropertyChanged(nameof(IsIntegrityCheckTaskListEmpty));
        }

        private void UpdateCustomScanTasks()
        {
            Tracer.TraceInformation($"Custom Scan Tasks: [{string.Join(", ", _kesScanTaskManager.CustomScanTasks.Select(t => t.Name))}]");


            // Existing view models are reused when a task of the same name is already in
            // ScanTasks. A new one is created only when FirstOrDefault finds no match.
            var filteredTasks = FilterTasks(_kesScanTaskManager.CustomScanTasks.ToList());
            foreach (var task in filteredTasks)
            {
                var scanTask = ScanTasks.FirstOrDefault(t => t.ScanTask.Name.Equals(task.Name));
                if (ShowOnlyActiveTasks && !task.IsRunning)
                {
                    ScanTasks.Remove(scanTask);
                    Tracer.TraceInformation($"{scanTask.GetType().Name} with Title [{(scanTask as CustomScanTaskViewModel)?.Title}] " +
                                            $"was removed for task {scanTask.ScanTask.Name}");
                }
                else if (scanTask == null)
                {
                    var customScanTaskViewModel = new CustomScanTaskViewModel(task, _kesScanTaskManager, ViewNavigator, _userActionHandler);
                    Tracer.TraceInformation($"[{customScanTaskViewModel.GetType().Name}] was added for task [{task.Name}] with title [{customScanTaskViewModel.Title}]");
                    ScanTasks.Add(customScanTaskViewModel);
                }
            }

            // This is the built-in custom scan profile, which the cleanup below always keeps.
            var nativeProfileName = ProfileNameConverter.NativeNameToString(ProfileName.CustomScan);
            Tracer.TraceInformation($"Custom scan tasks to be removed: [{string.Join(", ", ScanTasks.Where(scanTask => scanTask.ScanTaskType == ScanTaskType.Custom && !scanTask.ScanTask.Name.Equals(nativeProfileName) && !scanTask.ScanTask.IsLocalCustomScanTask() && !filteredTasks.Contains(t => t.Name.Equals(scanTask.ScanTask.Name))).Select(st => st.ScanTask.Name))}]");
            // A Custom entry is removed unless it is the built-in profile, a local custom scan
            // task, or still in filteredTasks. For example, if filtered = {A} and ScanTasks holds
            // custom A, B and the built-in profile, only B is removed. The log line above uses the
            // same predicate.
            ScanTasks.RemoveAll(scanTask => scanTask.ScanTaskType == ScanTaskType.Custom && !scanTask.ScanTask.Name.Equals(nativeProfileName) && !scanTask.ScanTask.IsLocalCustomScanTask() && !filteredTasks.Contains(t => t.Name.Equals(scanTask.ScanTask.Name)));
        }

        /// <summary>
        /// Unlike FilterTasks, the policy check runs first here, as a lazy Where, and the running
        /// check happens inside the loop.
        /// </summary>
        private void UpdateSimTasks()
        {
            SimTasks.ForEach(vm => DeactivateViewModel(vm));
            SimTasks.Clear();
            var taskList = _kesScanTaskManager.GetAllSimTasks()
                                              .Where(t => t.IsAllowedByPolicy(_applicationSettings.TaskControl));
            foreach (var task in taskList)
            {
                if (ShowOnlyActiveTasks && !task.IsRunning)
                {
                    continue;
                }

                var simTaskViewModel = CreateSimTaskViewModel(task);
                ActivateViewModel(simTaskViewModel);
                SimTasks.Add(simTaskViewModel);
            }
        }
        /// <summary>
        /// This is the Changed handler. The settings are reloaded at once, while the rebuild that
        /// touches the observable collections is queued through InUiAsync.
        /// </summary>
        private void ReloadApplicationSettings(object sender, EventArgs e)
        {
            ReloadApplicationSettings();
            InUiAsync(UpdateTaskList);
        }

        private void ReloadApplicationSettings()
        {
            // Each reload replaces the whole settings object. The logged "PolicyApplied" value is
            // the Mandatory flag of AllowLocalTasks.
            _applicationSettings = _applicationSettingsController.GetSettings();
            Tracer.TraceInformation($"ApplicationSettings is: " +
                                    $"PolicyApplied = {_applicationSettings.TaskControl.AllowLocalTasks.Mandatory}, " +
                                    $"AllowLocalTasks = {_applicationSettings.TaskControl.AllowLocalTasks.Value}, " +
                                    $"AllowGroupTasksDisplay = {_applicationSettings.TaskControl.AllowGroupTasksDisplay.Value}, " +
                                    $"AllowGroupTasksControl = {_applicationSettings.TaskControl.AllowGroupTasksControl.Value}");
        }

        private SystemIntegrityMonitorViewModelBase CreateSimTaskViewModel(SystemIntegrityMonitorTaskBase task)
        {
            // The view model is chosen by profile and group flag, giving four combinations.
            // EnsureIsInstanceOfType narrows the task to the concrete type each constructor needs.
            // Any other profile throws UnexpectedValueException.
            return task.ProfileName switch
            {
                ProfileName.SystemIntegrityCheck => task.IsGroupTask
                    ? new GroupSystemIntegrityCheckViewModel(Guard.EnsureIsInstanceOfType<SystemIntegrityCheckTask>(task), ViewNavigator, _settingsManager)
                    : new SystemIntegrityCheckViewModel(Guard.EnsureIsInstanceOfType<SystemIntegrityCheckTask>(task), ViewNavigator),
                ProfileName.UpdateBaselineCheck => task.IsGroupTask
                    ? new GroupBaselineUpdateViewModel(Guard.EnsureIsInstanceOfType<BaselineUpdateTask>(task), ViewNavigator, _settingsManager)
                    : new BaselineUpdateViewModel(Guard.EnsureIsInstanceOfType<BaselineUpdateTask>(task), ViewNavigator),
                _ => throw new NorveVia.UI.Framework.Exceptions.UnexpectedValueException(task.ProfileName)
            };
        }

        /// <summary>
        /// Starts false, so all policy-allowed tasks are shown until the switch is turned on.
        /// </summary>
        private bool _showOnlyActiveTasks = false;

        //Applied settings from KES Application 
        private NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings _applicationSettings = null!;
        /// <summary>
        /// Supplies both the settings snapshot and the Changed event that Activate and Deactivate
        /// subscribe to and unsubscribe from.
        /// </summary>
        private readonly NorveVia.UI.Platform.Services.Settings.ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _applicationSettingsController = null!;
        private readonly IPlatformSettingsManager _settingsManager = null!;

        /// <summary>
        /// Source of the custom scan, integrity check and SIM tasks.
        /// </summary>
        private readonly NorveVia.Kes.UI.Services.Scan.KesScanTaskManager _kesScanTaskManager = null!;
        private readonly NorveVia.Kis.UI.Services.UserActionHandler _userActionHandler = null!;

        private readonly IProductFeatureProvider _productFeatureProvider;

        private readonly NorveVia.Kes.UI.Services.StandaloneMode.StandaloneModeProvider _standaloneModeProvider;
    }
}
