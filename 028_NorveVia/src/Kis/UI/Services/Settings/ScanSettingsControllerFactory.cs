using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings
{
    /// <summary>
    /// Gives the settings controller of a scan task's profile. The controllers are made bulk-apply
    /// once here, and the same instances are returned on every call.
    /// </summary>
    public class ScanSettingsControllerFactory
    {
        private readonly PragueProfileSettings<OnDemandSettings> _fullScanSettings;
        private readonly PragueProfileSettings<OnDemandSettings> _criticalAreaScanSettings;
        private readonly PragueProfileSettings<OnDemandSettings> _customAreaScanSettings;
        private readonly PragueProfileSettings<OnDemandSettings> _contextScanSettings;
        private readonly PragueProfileSettings<OnDemandSettings> _vulnerabilityScanSettings;

        public ScanSettingsControllerFactory(IPlatformSettingsManager settingsManager, ContextScanSettings compatibilityContextScanSettings)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(compatibilityContextScanSettings, nameof(compatibilityContextScanSettings));

            CompatibilityContextScanSettings = compatibilityContextScanSettings;
            _fullScanSettings = BulkApply(settingsManager.FullScanSettings);
            _criticalAreaScanSettings = BulkApply(settingsManager.CriticalAreaScanSettings);
            _customAreaScanSettings = BulkApply(settingsManager.CustomAreaScanSettings);
            _contextScanSettings = BulkApply(settingsManager.ContextScanSettings);
            _vulnerabilityScanSettings = BulkApply(settingsManager.VulnerabilityScanSettings);
        }

        /// <summary>
        /// The compatibility-layer settings of the context scan, which its settings page shows beside
        /// the profile's.
        /// </summary>
        public ContextScanSettings CompatibilityContextScanSettings { get; }

        /// <summary>
        /// A scan task type without a profile of its own throws.
        /// </summary>
        public virtual PragueProfileSettings<OnDemandSettings> GetSettingsController(ScanTaskType scanTaskType)
        {
            switch (scanTaskType)
            {
                case ScanTaskType.FullScan:
                    return _fullScanSettings;
                case ScanTaskType.CriticalAreaScan:
                    return _criticalAreaScanSettings;
                case ScanTaskType.CustomAreaScan:
                    return _customAreaScanSettings;
                case ScanTaskType.ContextScan:
                    return _contextScanSettings;
                case ScanTaskType.VulnerabilityScan:
                    return _vulnerabilityScanSettings;
                default:
                    throw new UnexpectedValueException(scanTaskType, null, nameof(scanTaskType));
            }
        }

        private static PragueProfileSettings<OnDemandSettings> BulkApply(PragueProfileSettings<OnDemandSettings> settings)
        {
            settings.IsBulkApply = true;
            return settings;
        }
    }
}
