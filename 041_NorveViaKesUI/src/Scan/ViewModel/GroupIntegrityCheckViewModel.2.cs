/*
 * Group-task variant of the integrity check view. Start and stop additionally require the
 * application settings to allow local control of group tasks, and showing settings is turned off.
 * The settings object is captured in the constructor, re-read on every Changed event between
 * Activate and Deactivate, and re-read once on Activate itself.
 */
using System;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kes.UI.Services.Scan.Entities;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public sealed partial class GroupIntegrityCheckViewModel : IntegrityCheckViewModel
    {
        public GroupIntegrityCheckViewModel(IntegrityCheckScanTask integrityCheckTask, IPlatformSettingsManager settingsManager, IViewNavigator viewNavigator)
            : base(integrityCheckTask, viewNavigator)
        {
            // Rejects a task that is not a group task, through Guard.Argument.
            Guard.Argument(integrityCheckTask.IsGroupTask, "Should be Group Integrity Check task");

            _applicationSettingsController = settingsManager.ApplicationSettings;
            // Gives CanStart and CanStop a settings snapshot even before Activate runs.
            _applicationSettings = _applicationSettingsController.GetSettings();

            IsGroupTask = true;
            GroupTaskTitle = integrityCheckTask.TaskDescription;
        }

        protected override bool CanStart()
        {
            // Both checks must pass; with AllowGroupTasksControl false, start stays unavailable
            // whatever the base allows.
            return base.CanStart() && _applicationSettings.TaskControl.AllowGroupTasksControl.Value;
        }

        protected override bool CanStop()
        {
            return base.CanStop() && _applicationSettings.TaskControl.AllowGroupTasksControl.Value;
        }

        public override void Activate()
        {
            base.Activate();

            _applicationSettingsController.Changed += OnSettingsChanged;
            // Refreshes immediately, because changes made while inactive raised no handler here.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        public override void Deactivate()
        {
            // Must mirror the subscription in Activate, or the controller keeps calling this view
            // after deactivation.
            _applicationSettingsController.Changed -= OnSettingsChanged;

            base.Deactivate();
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            _applicationSettings = _applicationSettingsController.GetSettings();
            // The snapshot is updated first, so the state-change handling sees the new
            // AllowGroupTasksControl value.
            OnTaskStateChanged();
        }

        protected override bool CanShowSettings()
        {
            return false;
        }

        private AppSettings _applicationSettings;
        private readonly ICompatibilityLayerSettings<AppSettings> _applicationSettingsController;
    }
}
