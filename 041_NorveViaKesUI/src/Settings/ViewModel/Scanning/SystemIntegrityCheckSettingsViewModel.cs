using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Shell.Services;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kes.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Schedule page of the system integrity check task, as the integrity scan's page is: the Kes
    /// scan settings factory hands out the integrity monitor's on-demand profile for this task type.
    /// </summary>
    public sealed class SystemIntegrityCheckSettingsViewModel : ScanScheduleSettingsViewModel
    {
        public SystemIntegrityCheckSettingsViewModel(
            ScanSettingsControllerFactory settingsControllerFactory,
            IPlatformSettingsManager settingsManager,
            Func<ScanTaskType, ApplicationSettings.Settings, ScanScheduleViewModel> scanScheduleViewModelFactory)
            : base(ScanTaskType.SystemIntegrityCheckTask, settingsControllerFactory, settingsManager, scanScheduleViewModelFactory)
        {
        }
    }
}
