using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kes.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Integrity scan settings ViewModel.
    /// </summary>
    public sealed class IntegrityScanSettingsViewModel : ScanScheduleSettingsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrityScanSettingsViewModel"/> class.
        /// </summary>
        /// <param name="settingsControllerFactory">Settings controller factory.</param>
        /// <param name="settingsManager">Settings manager.</param>
        /// <param name="scanScheduleViewModelFactory">Scan schedule ViewModel factory.</param>
        public IntegrityScanSettingsViewModel(
            ScanSettingsControllerFactory settingsControllerFactory,
            IPlatformSettingsManager settingsManager,
            Func<ScanTaskType, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings, ScanScheduleViewModel> scanScheduleViewModelFactory)
            : base(ScanTaskType.IntegrityCheck, settingsControllerFactory, settingsManager, scanScheduleViewModelFactory)
        {
        }
    }
}
