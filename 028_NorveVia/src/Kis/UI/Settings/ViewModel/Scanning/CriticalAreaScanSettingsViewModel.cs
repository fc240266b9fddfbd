/*
 * Binds the shared scan-settings view model to the critical area scan task. The task type is fixed
 * to ScanTaskType.CriticalAreaScan, and the product type, launcher, controller factory, settings
 * manager and three view-model factories pass through untouched. It declares no fields or
 * overrides, so everything else the view model does lives in ScanSettingsViewModel.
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
/// Sealed, so the CriticalAreaScan task type cannot be swapped out by deriving from this class.
/// </summary>
public sealed class CriticalAreaScanSettingsViewModel : ScanSettingsViewModel
{
    /// <summary>
    /// The body is empty because all setup happens in the base constructor. Only the first base
    /// argument differs from the sibling scan settings view models.
    /// </summary>
    public CriticalAreaScanSettingsViewModel(
        ProductType productType,
        IScanViewLauncher viewLauncher,
        ScanSettingsControllerFactory settingsControllerFactory,
        IPlatformSettingsManager settingsManager,
        Func<ScanTaskType, ICommitableConfigurableValue<OnDemandSettings>, ScanScopeViewModel> scanScopeViewModelFactory,
        Func<ScanTaskType, Settings, ScanScheduleViewModel> scanScheduleViewModelFactory,
        Func<ScanTaskType, Func<ScanScheduleViewModel>, ScanExtendedSettingsViewModel> scanExtendedSettingsViewModelFactory)
        : base(
            ScanTaskType.CriticalAreaScan,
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
