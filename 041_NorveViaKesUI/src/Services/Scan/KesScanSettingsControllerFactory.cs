using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services.Scan;

/// <summary>
///     Factory for create controller which provides access to settings of profile with settings of scan task.
/// </summary>
public sealed class KesScanSettingsControllerFactory : ScanSettingsControllerFactory
{
    private readonly PragueProfileSettings<OnDemandSettings> _integrityScanSettings;
    private readonly PragueProfileSettings<OnDemandSettings> _simScanSettings;

    /// <summary>
    ///     Initializes a new instance of the <see cref="KesScanSettingsControllerFactory" /> class.
    /// </summary>
    /// <param name="settingsManager">Product UI settings manager.</param>
    /// <param name="compatibilityContextScanSettings">Settings of context scan.</param>
    public KesScanSettingsControllerFactory(IKesSettingsManager settingsManager, ContextScanSettings compatibilityContextScanSettings)
        : base(settingsManager, compatibilityContextScanSettings)
    {
        // Both controllers are made bulk-apply once here, and the same instances are returned on
        // every call.
        _integrityScanSettings = settingsManager.IntegrityScanSettings;
        _integrityScanSettings.IsBulkApply = true;

        _simScanSettings = settingsManager.SystemIntegrityMonitorOnDemandPragueProfileSettings;
        _simScanSettings.IsBulkApply = true;
    }

    /// <inheritdoc />
    public override PragueProfileSettings<OnDemandSettings> GetSettingsController(ScanTaskType scanTaskType)
    {
        // Integrity check and system integrity monitor tasks get their own settings controllers;
        // every other task type goes to the base factory.
        return scanTaskType switch
        {
            ScanTaskType.IntegrityCheck => _integrityScanSettings,
            ScanTaskType.SystemIntegrityCheckTask => _simScanSettings,
            _ => base.GetSettingsController(scanTaskType)
        };
    }
}
