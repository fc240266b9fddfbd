/*
 * View model for a group system integrity check task. Start and stop are allowed only when the
 * base rules pass and the cached application settings allow local control of group tasks. The
 * cache is filled in the constructor and reloaded on Activate and on every Changed event, and each
 * reload re-raises task state so commands are re-evaluated. Activate subscribes to settings
 * changes and Deactivate unsubscribes.
 */
using System;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public sealed partial class GroupSystemIntegrityCheckViewModel
        : SystemIntegrityCheckViewModel
    {
        public GroupSystemIntegrityCheckViewModel(
            SystemIntegrityCheckTask systemIntegrityCheckTask,
            IViewNavigator viewNavigator,
            IPlatformSettingsManager settingsManager
        ) : base(systemIntegrityCheckTask, viewNavigator)
        {
            // Asserts that the task is a group task. The properties below then mark the view model
            // as a group view.
            Guard.Assert(systemIntegrityCheckTask.IsGroupTask, "should be IsGroupTask");

            // Throws at once on a null settings manager, before the controller is dereferenced.
            _applicationSettingsController = Guard
                .EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager))
                .ApplicationSettings;

            _applicationSettings = _applicationSettingsController.GetSettings();

            IsGroupTask = true;
            GroupTaskTitle = systemIntegrityCheckTask.TaskDescription;
        }

        public override void Activate()
        {
            base.Activate();

            _applicationSettingsController.Changed += OnSettingsChanged;
            // Subscribes first and then refreshes once, so both earlier and later settings changes
            // are reflected.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        public override void Deactivate()
        {
            _applicationSettingsController.Changed -= OnSettingsChanged;
            base.Deactivate();
        }

        /// <summary>
        /// Stop follows the same rule, so while local control is disallowed the task can be neither
        /// started nor stopped from here.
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
            OnTaskStateChanged();
        }

        /// <summary>
        /// Reads the cached snapshot, which is only as fresh as the last constructor, Activate or
        /// Changed reload.
        /// </summary>
        private bool CanLocallyControl()
            => _applicationSettings.TaskControl.AllowGroupTasksControl.Value;
    }
}
