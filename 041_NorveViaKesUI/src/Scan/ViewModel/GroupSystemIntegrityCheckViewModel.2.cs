/*
 * Group-task variant of the system integrity check view. Start and stop are allowed only when the
 * base allows them and the application settings permit local control of group tasks; the settings
 * view is never offered. Settings come from the platform settings manager, cached at construction
 * and refreshed on every change while active.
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
    public sealed class GroupSystemIntegrityCheckViewModel : SystemIntegrityCheckViewModel
    {
        public GroupSystemIntegrityCheckViewModel(SystemIntegrityCheckTask systemIntegrityCheckTask, IViewNavigator viewNavigator, IPlatformSettingsManager settingsManager)
            : base(systemIntegrityCheckTask, viewNavigator)
        {
            // Asserts that the task is a group task.
            Guard.Assert(systemIntegrityCheckTask.IsGroupTask, "should be IsGroupTask");

            // A null settings manager is rejected here before ApplicationSettings is read.
            _applicationSettingsController = Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings;

            _applicationSettings = _applicationSettingsController.GetSettings();

            IsGroupTask = true;
            GroupTaskTitle = systemIntegrityCheckTask.TaskDescription;
        }

        public override void Activate()
        {
            base.Activate();

            _applicationSettingsController.Changed += OnSettingsChanged;
            // The handler is attached, then run once so a change made while inactive is applied at
            // once.
            OnSettingsChanged(this, EventArgs.Empty);
        }

        public override void Deactivate()
        {
            // Detaches the handler attached in Activate, so no settings change reaches this view
            // once it is inactive.
            _applicationSettingsController.Changed -= OnSettingsChanged;

            base.Deactivate();
        }

        protected override bool CanStart()
        {
            return base.CanStart() && CanLocallyControl();
        }

        protected override bool CanStop()
        {
            return base.CanStop() && CanLocallyControl();
        }

        protected override bool CanShowSettings()
        {
            return false;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            _applicationSettings = _applicationSettingsController.GetSettings();
            // Refreshes the cached settings, then calls OnTaskStateChanged so the start and stop
            // checks read the new value.
            OnTaskStateChanged();
        }

        private bool CanLocallyControl()
        {
            // Reads the cached snapshot, not the controller, so the answer changes only after
            // OnSettingsChanged runs.
            return this._applicationSettings.TaskControl.AllowGroupTasksControl.Value;
        }
        private AppSettings _applicationSettings;
        private readonly ICompatibilityLayerSettings<AppSettings> _applicationSettingsController;
    }
}
