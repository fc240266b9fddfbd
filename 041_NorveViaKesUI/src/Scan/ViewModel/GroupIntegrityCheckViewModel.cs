/*
 * View model for a group integrity check scan task. It adds a check for whether group tasks may be
 * controlled locally on top of the base start and stop rules. The settings snapshot is taken in
 * the constructor and refreshed on Activate and on every Changed event until Deactivate
 * unsubscribes. Each refresh triggers OnTaskStateChanged, so command availability follows the
 * settings.
 */
using System;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public sealed partial class GroupIntegrityCheckViewModel
        : IntegrityCheckViewModel
    {
        public GroupIntegrityCheckViewModel(
            IntegrityCheckScanTask integrityCheckTask,
            IPlatformSettingsManager settingsManager,
            IViewNavigator viewNavigator
        ) : base(integrityCheckTask, viewNavigator)
        {
            // Rejects a task that is not a group task.
            Guard.Argument(integrityCheckTask.IsGroupTask, "Should be Group Integrity Check task");

            _applicationSettingsController = settingsManager.ApplicationSettings;
            _applicationSettings = _applicationSettingsController.GetSettings();

            IsGroupTask = true;
            GroupTaskTitle = integrityCheckTask.TaskDescription;
        }

        /// <summary>
        /// The base rule and the AllowGroupTasksControl setting must both be true. The setting is
        /// read from the last cached snapshot.
        /// </summary>
        protected override bool CanStart() => base.CanStart() && _applicationSettings.TaskControl.AllowGroupTasksControl.Value;

        protected override bool CanStop() => base.CanStop() && _applicationSettings.TaskControl.AllowGroupTasksControl.Value;

        public override void Activate()
        {
            base.Activate();

            _applicationSettingsController.Changed += OnSettingsChanged;
            // Calls the handler directly after subscribing, so a settings change made while
            // inactive is applied at once.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        public override void Deactivate()
        {
            // Unsubscribes before the base deactivation so no settings event reaches this view
            // model once it is inactive.
            _applicationSettingsController.Changed -= OnSettingsChanged;
            base.Deactivate();
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            _applicationSettings = _applicationSettingsController.GetSettings();
            // Re-raising task state is what makes the UI re-query CanStart and CanStop.
            OnTaskStateChanged();
        }

        protected override bool CanShowSettings()
        {
            // Settings are never shown for a group task.
            return false;
        }
    }
}
