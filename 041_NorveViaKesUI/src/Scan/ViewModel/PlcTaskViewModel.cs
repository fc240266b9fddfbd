/*
 * Exposes a scan task to the UI as commands and read-through properties, and lets settings and
 * start run only under an active license. Derived classes fix TaskType and supply the settings and
 * reports navigation. Task and license events are observed only between Activate and Deactivate.
 * Each of these events raises property and command change notifications, so bindings re-read the
 * live task values.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public abstract class PlcTaskViewModel : BaseViewModel, IActivationAware
    {
        private readonly IScanTask _plcTask;
        private readonly DelegateCommand _startTaskCommand;
        private readonly DelegateCommand _stopTaskCommand;
        private readonly KesLicenseStateProvider _licenseStateProvider;

        public PlcTaskViewModel(IScanTask plcTask, KesLicenseStateProvider licenseStateProvider)
        {
            _plcTask = Guard.EnsureArgumentIsNotNull(plcTask);
            _licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider);

            // The license state is read before the commands are created. Later changes arrive
            // through OnLicenseStateChanged, and only while the view model is activated.
            UpdateLicenseState();

            ShowSettingsCommand = new ObservableCommand(ShowSettings, () => HasActiveLicense);
            ShowReportsCommand = new DelegateCommand(ShowReports);
            // Start needs both an active license and the task's own CanStart. Stop depends only on
            // CanStop, so a running task can be stopped without a license.
            _startTaskCommand = new DelegateCommand(() => _plcTask.Start(), () => HasActiveLicense && _plcTask.CanStart);
            _stopTaskCommand = new DelegateCommand(() => _plcTask.Stop(), () => _plcTask.CanStop);
        }

        public ICommand ShowSettingsCommand { get; }

        public ICommand ShowReportsCommand { get; }

        public ICommand StartTaskCommand => _startTaskCommand;

        public ICommand StopTaskCommand => _stopTaskCommand;

        /// <summary>
        /// Settable only during construction, by the derived constructors.
        /// </summary>
        public PlcTaskType TaskType { get; protected init; }
        
        public double CompletionPercent => _plcTask.Statistic.CompletionPercent;

        public bool IsRunning => _plcTask.IsRunning;
        
        public bool HasActiveLicense { get; private set; }

        /// <summary>
        /// Collapses the native profile state into the UI states. Starting and RunningMalfunction
        /// count as Running, Stopping counts as Stopped, and any value not listed here maps to
        /// NeverRun.
        /// </summary>
        public PlcTaskState PlcTaskState => _plcTask.ProfileState switch
        {
            Platform.NativeInterop.Enums.TaskManager.ProfileState.Running
                or Platform.NativeInterop.Enums.TaskManager.ProfileState.RunningMalfunction
                or Platform.NativeInterop.Enums.TaskManager.ProfileState.Starting => PlcTaskState.Running,
            Platform.NativeInterop.Enums.TaskManager.ProfileState.Completed => PlcTaskState.Completed,
            Platform.NativeInterop.Enums.TaskManager.ProfileState.Stopped
                or Platform.NativeInterop.Enums.TaskManager.ProfileState.Stopping => PlcTaskState.Stopped,
            Platform.NativeInterop.Enums.TaskManager.ProfileState.Failed => PlcTaskState.Failed,
            _ => PlcTaskState.NeverRun
        };

        protected abstract void ShowSettings();

        protected abstract void ShowReports();

        /// <summary>
        /// Each call adds the handlers again, so Activate and Deactivate must be paired or every
        /// event fires more than once.
        /// </summary>
        public void Activate()
        {
            _plcTask.StateChanged += OnTaskStateChanged;
            _plcTask.StatisticChanged += OnTaskStatisticChanged;
            _licenseStateProvider.Changed += OnLicenseStateChanged;
        }

        public void Deactivate()
        {
            _plcTask.StateChanged -= OnTaskStateChanged;
            _plcTask.StatisticChanged -= OnTaskStatisticChanged;
            _licenseStateProvider.Changed -= OnLicenseStateChanged;
        }

        private void OnTaskStateChanged()
        {
            // CanStart and CanStop follow the task state, so both commands are re-queried before
            // all properties are raised.
            _startTaskCommand.RaiseCanExecuteChanged();
            _stopTaskCommand.RaiseCanExecuteChanged();
            RaiseAllPropertiesChanged();
        }
        private void OnTaskStatisticChanged(IScanTaskStatistic statistic) => RaiseAllPropertiesChanged();
        
        private void UpdateLicenseState()
        {
            Executers.InUiSync(() =>
            {
                HasActiveLicense = _licenseStateProvider.GetLicenseState().HasActiveLicense();
                RaisePropertyChanged(nameof(HasActiveLicense));
            }, DispatcherPriority.Normal);
        }

        private void OnLicenseStateChanged(object sender, EventArgs e) => UpdateLicenseState();
    }
}
