using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Settings page of a scan task that offers only its schedule. The schedule edits its task's
    /// profile settings; both those and the application settings stay pending until Commit or
    /// Discard, as on the full scan settings page.
    /// </summary>
    public abstract class ScanScheduleSettingsViewModel : BaseViewModel, ICommitableSettingsViewModel
    {
        private readonly ICompatibilityLayerSettings<ApplicationSettings.Settings> _applicationSettingsController;
        private readonly IPragueProfileSettings<OnDemandSettings> _settingsController;

        protected ScanScheduleSettingsViewModel(
            ScanTaskType scanTaskType,
            ScanSettingsControllerFactory settingsControllerFactory,
            IPlatformSettingsManager settingsManager,
            Func<ScanTaskType, ApplicationSettings.Settings, ScanScheduleViewModel> scanScheduleViewModelFactory)
        {
            Guard.ArgumentIsNotNull(settingsControllerFactory, null, nameof(settingsControllerFactory));
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(scanScheduleViewModelFactory, null, nameof(scanScheduleViewModelFactory));

            ScanTaskType = scanTaskType;
            _applicationSettingsController = settingsManager.ApplicationSettings;
            _settingsController = settingsControllerFactory.GetSettingsController(scanTaskType);

            // The page opens on the saved values, not on edits left pending in the controller.
            _settingsController.RevertChanges();

            ScanScheduleViewModel = scanScheduleViewModelFactory(scanTaskType, _applicationSettingsController.GetSettings());
        }

        public ScanTaskType ScanTaskType { get; }

        public ScanScheduleViewModel ScanScheduleViewModel { get; }

        public bool HasUncommitedChanges => _settingsController.HasChanges || _applicationSettingsController.HasChanges;

        public bool SaveInProgress => _settingsController.SaveInProgress || _applicationSettingsController.SaveInProgress;

        public void Commit()
        {
            _settingsController.ApplyChanges();
            _applicationSettingsController.ApplyChanges();
        }

        public void Discard()
        {
            _settingsController.RevertChanges();
            _applicationSettingsController.RevertChanges();
        }
    }
}
