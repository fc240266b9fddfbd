/*
 * View models for the baseline update task. The base class exposes the task's completed and failed
 * state and opens the baseline update settings. The group subclass wraps a group task and allows
 * start and stop only while the application settings permit local control of group tasks. It
 * re-reads those settings on every change notification while the view is active. Activate
 * subscribes and then refreshes once, and Deactivate unsubscribes, so the pair must be called in
 * matching order.
 */
using System;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public class BaselineUpdateViewModel : SystemIntegrityMonitorViewModelBase
    {
        public BaselineUpdateViewModel(
            BaselineUpdateTask baselineUpdateTask,
            IViewNavigator viewNavigator)
            : base(
                baselineUpdateTask,
                viewNavigator)
        {
        }

        /// <summary>
        /// Passes straight through to the task, so it is only as current as the task's own state.
        /// </summary>
        public bool IsCompleted
        {
            get => Task.IsCompleted;
        }

        public bool IsFailed
        {
            get => Task.IsFailed;
        }

        protected override void ShowSettings() => ViewNavigator.ShowBaselineUpdateSettings();
    }

    public sealed partial class GroupBaselineUpdateViewModel
        : BaselineUpdateViewModel
    {
        public GroupBaselineUpdateViewModel(
            BaselineUpdateTask baselineUpdateTask,
            IViewNavigator viewNavigator,
            IPlatformSettingsManager settingsManager)
            : base(
                baselineUpdateTask,
                viewNavigator)
        {
            // The constructor expects a group task. Only the flag and title below mark this view
            // model as group-specific.
            Guard.Assert(baselineUpdateTask.IsGroupTask, "should be IsGroupTask");

            _applicationSettingsController = settingsManager.ApplicationSettings;
            // This snapshot is used until Activate refreshes it. CanStart and CanStop read this
            // field and never query the controller directly.
            _applicationSettings = _applicationSettingsController.GetSettings();

            IsGroupTask = true;
            GroupTaskTitle = baselineUpdateTask.TaskDescription;
        }

        public override void Activate()
        {
            base.Activate();

            _applicationSettingsController.Changed += OnSettingsChanged;
            // Refreshes at once so that changes made while the view was inactive are picked up. It
            // also re-raises the task state so the command availability is recalculated.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        public override void Deactivate()
        {
            _applicationSettingsController.Changed -= OnSettingsChanged;
            base.Deactivate();
        }

        /// <summary>
        /// Both the base condition and the group-control setting must allow it. With
        /// AllowGroupTasksControl false, the user cannot start or stop the task here.
        /// </summary>
        protected override bool CanStart() => base.CanStart() && CanLocallyControl();

        protected override bool CanStop() => base.CanStop() && CanLocallyControl();

        /// <summary>
        /// Group tasks never open their settings from this view.
        /// </summary>
        protected override bool CanShowSettings() => false;

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            _applicationSettings = _applicationSettingsController.GetSettings();
            // Re-evaluates CanStart and CanStop through the task state path after each settings
            // reload.
            OnTaskStateChanged();
        }

        private bool CanLocallyControl()
            => _applicationSettings.TaskControl.AllowGroupTasksControl.Value;
    }
}
