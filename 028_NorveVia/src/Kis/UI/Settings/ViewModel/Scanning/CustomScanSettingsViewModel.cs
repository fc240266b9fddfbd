/*
 * Binds the shared scan-settings view model to the custom scan task. It passes
 * ScanTaskType.CustomAreaScan as the task type and forwards all other constructor arguments to
 * ScanSettingsViewModel in the same order. It keeps no state of its own, so the base class
 * supplies all other behavior.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using System;

/// <summary>
/// Sealed, so the task type chosen in the constructor is final for every instance.
/// </summary>
public sealed class CustomScanSettingsViewModel : ScanSettingsViewModel
{
    /// <summary>
    /// The enum member passed is CustomAreaScan, not a member named after this class. The
    /// constructor body is empty because the base constructor performs all initialization.
    /// </summary>
    public CustomScanSettingsViewModel(
        ProductType productType,
        IScanViewLauncher viewLauncher,
        ScanSettingsControllerFactory settingsControllerFactory,
        IPlatformSettingsManager settingsManager,
        Func<ScanTaskType, ICommitableConfigurableValue<OnDemandSettings>, ScanScopeViewModel> scanScopeViewModelFactory,
        Func<ScanTaskType, Settings, ScanScheduleViewModel> scanScheduleViewModelFactory,
        Func<ScanTaskType, Func<ScanScheduleViewModel>, ScanExtendedSettingsViewModel> scanExtendedSettingsViewModelFactory)
        : base(
            ScanTaskType.CustomAreaScan,
            productType,
            viewLauncher,
            settingsControllerFactory,
            settingsManager,
            scanScopeViewModelFactory,
            scanScheduleViewModelFactory,
            scanExtendedSettingsViewModelFactory)
    {
    }
}
