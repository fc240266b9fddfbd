using System;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Services.Updater;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.SafeMoney.Settings;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;
using ICompatibilityLayerSettingsManager = NorveVia.UI.Platform.Services.Settings.CompatibilityLayer.ICompatibilityLayerSettingsManager;
using ITaskManager2 = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using KscAdaptiveAnomaliesControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using KscKeyboardAuthorization = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization;
using KscBehaviourDetection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using KscDeviceControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using KscEnterpriseApplicationControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using KscExploitPrevention = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention;
using KscKsn = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
using KscRemediationEngine = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine;
using KscLogInspector = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using KscSystemIntegrityMonitor = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using KscRaVpn = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn;

namespace NorveVia.Kes.UI.Services;

/// <summary>
/// The product's settings manager: the platform settings of the base and one settings object per
/// protection component. Like the base, every read builds a new settings object through Init.
/// The component settings are not tracked by the settings statistics (SettingsKind.None), as no
/// settings kind names them; the updater and KSVLA settings take their own kinds.
/// </summary>
public sealed class KesSettingsManager : SettingsManagerBase, IKesSettingsManager
{
    public KesSettingsManager(
        SettingsManagerStatisticsService statistics,
        Func<IApplicationControlSettings> applicationControlSettings,
        IIdentityProvider identityProvider,
        Func<ITaskManager> taskManager,
        Func<ITaskManager2> taskManager2,
        Func<ITaskConfigurationEventsSubscription> taskConfigurationEventsSubscription,
        Func<TaskModifiersHolder> taskModifiersHolder,
        Func<IPragueStructureConverter> pragueStructureConverter,
        Func<IProfileProductEvents> productEvents,
        Func<IServiceManager> serviceManager,
        Func<IServiceSettingsEventsSubscription> serviceSettingsEventsSubscription,
        Func<TrustedApplicationsSettings> trustedApplicationsSettings,
        Lazy<IPerformanceMonitorServiceSettingsFacade> performanceMonitorService,
        Lazy<ICompatibilityLayerSettingsManager> compatibilityLayerSettingsManager,
        Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
        ProductType productType)
        : base(
            statistics,
            applicationControlSettings,
            taskManager,
            taskManager2,
            taskConfigurationEventsSubscription,
            pragueStructureConverter,
            taskModifiersHolder,
            productEvents,
            serviceManager,
            serviceSettingsEventsSubscription,
            performanceMonitorService,
            trustedApplicationsSettings,
            compatibilityLayerSettingsManager,
            settingsSavedNotifier,
            identityProvider,
            productType)
    {
    }

    public override PragueProfileSettings<CHipsSettings> FirewallSettings =>
        Init(new PragueProfileSettings<CHipsSettings>(SettingsKind.FirewallSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.Firewall));

    public ICompatibilityLayerSettings<KscAdaptiveAnomaliesControl.Settings> AdaptiveAnomaliesControlSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscAdaptiveAnomaliesControl.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.AdaptiveAnomaliesControl, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscKeyboardAuthorization.Settings> BadUsbSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscKeyboardAuthorization.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.KeyboardAuthorization, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscBehaviourDetection.Settings> BehaviourDetectionControlSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscBehaviourDetection.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.BehaviorDetection, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscDeviceControl.Settings> DeviceControlSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscDeviceControl.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.DeviceControl, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscEnterpriseApplicationControl.Settings> EnterpriseApplicationControlSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscEnterpriseApplicationControl.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.EnterpriseApplicationControl, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscExploitPrevention.Settings> ExploitPreventionSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscExploitPrevention.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.ExploitPrevention, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscRemediationEngine.Settings> RemediationEngineSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscRemediationEngine.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.RemediationEngine, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscLogInspector.Settings> LogInspectorSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscLogInspector.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.LogInspectorSettings, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscSystemIntegrityMonitor.Settings> SystemIntegrityMonitorSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscSystemIntegrityMonitor.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.SystemIntegrityMonitorSettings, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscRaVpn.Settings> RaVpnTaskSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscRaVpn.Settings>(SettingsKind.None, Statistics, CompatibleSettingsId.RaVpnSettings, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscKsn.Settings> KesKsnSettings =>
        Init(new UnenablableCompatibilityLayerSettings<KscKsn.Settings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, CompatibleSettingsId.Ksn, _settingsSavedNotifier));

    public ICompatibilityLayerSettings<CreateSnapshotTaskSettings> SystemIntegrityCreateSnapshotSettings =>
        Init(new UnenablableCompatibilityLayerSettings<CreateSnapshotTaskSettings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, CompatibleSettingsId.SystemIntegrityCreateSnapshotSettings, _settingsSavedNotifier));

    public ICompatibilityLayerSettings<OnDemandTaskSettings> SystemIntegrityMonitorOnDemandSettings =>
        Init(new UnenablableCompatibilityLayerSettings<OnDemandTaskSettings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, CompatibleSettingsId.SystemIntegrityMonitorOnDemandSettings, _settingsSavedNotifier));

    public PragueProfileSettings<OnDemandSettings> IntegrityScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.None, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.IntegrityCheck));

    public PragueProfileSettings<OnDemandSettings> SystemIntegrityMonitorOnDemandPragueProfileSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.None, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.SystemIntegrityMonitorOnDemandTask));

    public PragueProfileSettings<OnDemandSettings> PlcIntegrityCheckOnDemandTaskSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.None, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.PlcCheckTask));

    public PragueProfileSettings<KeyboardAuthorizationTaskSettings> KeyboardAuthorizationTaskSettings =>
        Init(new PragueProfileSettings<KeyboardAuthorizationTaskSettings>(SettingsKind.None, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.BadUsb));

    public KesUpdaterSettings KesUpdaterSettings =>
        Init(new KesUpdaterSettings(SettingsKind.UpdaterSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier));

    public KsvlaSettings KSVLASettings =>
        Init(new KsvlaSettings(Statistics, _compatibilityLayerSettingsManager.Value, _settingsSavedNotifier));
}
