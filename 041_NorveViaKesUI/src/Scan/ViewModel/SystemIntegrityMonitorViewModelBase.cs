/*
 * Abstract base view model for a system integrity monitor task, offering start, stop, settings and
 * reports commands plus visibility flags. Activate subscribes to the task's StateChanged and
 * Modified events, and Deactivate removes both, so the two calls must be paired. A state change
 * refreshes both commands' can-execute state and then every property. A modification copies the
 * task description into the group title, but only for group tasks. Subclasses must supply
 * ShowSettings and may override the can-execute checks, the reports target and the modification
 * handler.
 */
using NorveVia.Kile.UI.Services;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Reports;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public abstract class SystemIntegrityMonitorViewModelBase : BaseViewModel, IActivationAware
    {
        protected SystemIntegrityMonitorViewModelBase(SystemIntegrityMonitorTaskBase task, IViewNavigator viewNavigator)
        {
            // The guard both rejects null and returns the argument, so the check and the
            // assignment happen in one step.
            Task = task.EnsureArgumentIsNotNull();
            ViewNavigator = viewNavigator.EnsureArgumentIsNotNull();

            _startTaskCommand = new DelegateCommand(() => Task.Start(), CanStart);
            _stopTaskCommand = new DelegateCommand(() => Task.Stop(), CanStop);
            ShowSettingsCommand = new DelegateCommand(ShowSettings, CanShowSettings);
            // Reports have no can-execute predicate, so that command is always enabled.
            ShowReportsCommand = new DelegateCommand(ShowReports);

            // A derived constructor or an object initializer may set this init-only flag after
            // this line, so it is only the default.
            this.IsGroupTask = false;
        }

        public ICommand ShowSettingsCommand { get; }
        public ICommand ShowReportsCommand { get; }
        public ICommand StartTaskCommand => _startTaskCommand;
        public ICommand StopTaskCommand => _stopTaskCommand;
        public bool IsGroupTask { get; protected init; }
        public string GroupTaskTitle { get; protected set; }
        public bool IsRunning => Task.IsRunning;
        public bool IsStartVisible => CanStart() || Task.ProfileState == ProfileState.StartCancel;
        public bool IsStopVisible => CanStop() || Task.ProfileState == ProfileState.StopCancel;

        public virtual void Activate()
        {
            Task.StateChanged += OnTaskStateChanged;
            Task.Modified += OnTaskModified;
        }

        public virtual void Deactivate()
        {
            Task.StateChanged -= OnTaskStateChanged;
            Task.Modified -= OnTaskModified;
        }

        protected SystemIntegrityMonitorTaskBase Task { get; }
        protected IViewNavigator ViewNavigator { get; }
        protected virtual bool CanShowSettings() => true;

        protected virtual bool CanStart() => Task.CanStart;

        protected virtual bool CanStop() => Task.CanStop;

        protected abstract void ShowSettings();

        /// <summary>
        /// Reports for this monitor always open at the twelve-month period, unlike the
        /// stop-time-based period the integrity check view model picks.
        /// </summary>
        protected virtual void ShowReports() => this.ViewNavigator.ShowTaskReports(EventsPaneType.SystemIntegrityMonitor, ReportPeriod.LastTwelveMonth, EmptyPurchaseScenario.Instance);

        protected virtual void OnTaskModified()
        {
            // For tasks that are not group tasks, a modification changes nothing here.
            if (this.IsGroupTask)
            {
                this.GroupTaskTitle = Task.TaskDescription;
            }
        }

        /// <summary>
        /// Unlike the integrity check view model, this handler is subscribed directly and runs in
        /// whatever call raises StateChanged, without posting to the UI first.
        /// </summary>
        protected void OnTaskStateChanged()
        {
            _startTaskCommand.RaiseCanExecuteChanged();
            _stopTaskCommand.RaiseCanExecuteChanged();

            RaiseAllPropertiesChanged();
        }

        private readonly DelegateCommand _startTaskCommand;
        private readonly DelegateCommand _stopTaskCommand;
    }
}
