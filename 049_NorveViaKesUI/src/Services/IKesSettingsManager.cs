namespace NorveVia.Kes.UI.Services
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.Kes.UI.Services.KSVLA;

    /// <summary>
    /// Product settings manager: extends the platform settings manager with one accessor per
    /// protection component. The container maps it and IPlatformSettingsManager to the same
    /// transient implementation.
    /// </summary>
    public interface IKesSettingsManager : IPlatformSettingsManager
    {
        /// <summary>
        /// Represents Anomalous Network Activity (AdaptiveAnomaliesControl) Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Settings> AdaptiveAnomaliesControlSettings { get; }
        /// <summary>
        /// Represents BadUSB protection (KeyboardAuthorization) Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization.Settings> BadUsbSettings { get; }
        /// <summary>
        /// Represents BehaviourDetection control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> BehaviourDetectionControlSettings { get; }
        /// <summary>
        /// Represents device control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> DeviceControlSettings { get; }
        /// <summary>
        /// Represents enterprise app control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings> EnterpriseApplicationControlSettings { get; }
        /// <summary>
        /// Represents Exploit Prevention Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention.Settings> ExploitPreventionSettings { get; }
        /// <summary>
        /// Represents integrity scan task Eka settings Compatibility Layer.
        /// </summary>
        PragueProfileSettings<OnDemandSettings> IntegrityScanSettings { get; }
        /// <summary>
        /// Represents KSN ksn agent settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings> KesKsnSettings { get; }
        /// <summary>
        /// Represents KES updater settings.
        /// </summary>
        KesUpdaterSettings KesUpdaterSettings { get; }
        /// <summary>
        /// Represents RemediationEngine Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine.Settings> RemediationEngineSettings { get; }
        /// <summary>
        /// Represents BadUsb protection task Eka settings Compatibility Layer.
        /// </summary>
        PragueProfileSettings<KeyboardAuthorizationTaskSettings> KeyboardAuthorizationTaskSettings { get; }
        /// <summary>
        /// Represents log inspector service control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> LogInspectorSettings { get; }
        /// <summary>
        /// Represents system integrity monitor service control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings> SystemIntegrityMonitorSettings { get; }
        /// <summary>
        /// Represents pragme of on demand task of system integrity monitor control Eka settings Compatibility Layer.
        /// </summary>
        PragueProfileSettings<OnDemandSettings> SystemIntegrityMonitorOnDemandPragueProfileSettings { get; }
        /// <summary>
        /// Represents pragme of Plc(integrity scan) on demand task of Plc control Eka settings Compatibility Layer.
        /// </summary>
        PragueProfileSettings<OnDemandSettings> PlcIntegrityCheckOnDemandTaskSettings { get; }
        /// <summary>
        /// Represents create snapshot task of system integrity monitor control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<CreateSnapshotTaskSettings> SystemIntegrityCreateSnapshotSettings { get; }
        /// <summary>
        /// Represents on demand task of system integrity monitor control Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<OnDemandTaskSettings> SystemIntegrityMonitorOnDemandSettings { get; }
        /// <summary>
        /// Represents RaVPN (remote access) Eka settings Compatibility Layer.
        /// </summary>
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Settings> RaVpnTaskSettings { get; }
        /// <summary>
        /// Represents KSVLA settings.
        /// </summary>
        KsvlaSettings KSVLASettings { get; }
    }
}
