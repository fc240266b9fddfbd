using System;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager2 = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using KartBehaviourDetection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection;
using KartExploitPrevention = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ExploitPrevention;
using KartRemediationEngine = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine;
using KartTrustedZone = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using KartNotifications = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications;
using KartApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings;

namespace NorveVia.Kart.UI.Services.Settings
{
    /// <summary>
    /// Kart's settings manager: the shared settings of the base plus one compatibility-layer
    /// settings object per Kart component. Like the base, every read builds a new object.
    /// </summary>
    public sealed class SettingsManager : SettingsManagerBase, ISettingsManager
    {
        public SettingsManager(
            SettingsManagerStatisticsService statistics,
            Func<IApplicationControlSettings> applicationControlSettings,
            Func<ITaskManager> taskManager,
            Func<ITaskManager2> taskManager2,
            Func<ITaskConfigurationEventsSubscription> taskConfigurationEventsSubscription,
            Func<IPragueStructureConverter> pragueStructureConverter,
            Func<TaskModifiersHolder> taskModifiersHolder,
            Func<IProfileProductEvents> productEvents,
            Func<IServiceManager> serviceManager,
            Func<IServiceSettingsEventsSubscription> serviceSettingsEventsSubscription,
            Lazy<IPerformanceMonitorServiceSettingsFacade> performanceMonitorService,
            Func<TrustedApplicationsSettings> trustedApplicationsSettings,
            Lazy<ICompatibilityLayerSettingsManager> compatibilityLayerSettingsManager,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
            IIdentityProvider identityProvider,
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

        /// <summary>
        /// Kart has no firewall (its navigator's ShowFirewallSettings throws as well).
        /// </summary>
        public override PragueProfileSettings<CHipsSettings> FirewallSettings => throw new NotSupportedException();

        /// <summary>
        /// Settings with an Enabled policy value are switched through it, as the base does for its
        /// components; the others cannot be switched. SettingsKind.None: no statistics kind names
        /// Kart's records (the ApplicationSettings kind reads the other product's sub-features).
        /// </summary>
        public ICompatibilityLayerSettings<KartBehaviourDetection.Settings> BehaviourDetectionSettings =>
            Init(CreateEnablableCompatibilityLayerSetting<KartBehaviourDetection.Settings>(SettingsKind.None, Statistics, SettingsId<KartBehaviourDetection.Settings>(), s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

        public ICompatibilityLayerSettings<KartExploitPrevention.Settings> ExploitPreventionSettings =>
            Init(CreateEnablableCompatibilityLayerSetting<KartExploitPrevention.Settings>(SettingsKind.None, Statistics, SettingsId<KartExploitPrevention.Settings>(), s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

        public ICompatibilityLayerSettings<KartRemediationEngine.Settings> RemediationEngineSettings =>
            Init(CreateEnablableCompatibilityLayerSetting<KartRemediationEngine.Settings>(SettingsKind.None, Statistics, SettingsId<KartRemediationEngine.Settings>(), s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

        public ICompatibilityLayerSettings<KartTrustedZone.Settings> TrustedZoneSettings =>
            Init(new UnenablableCompatibilityLayerSettings<KartTrustedZone.Settings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, SettingsId<KartTrustedZone.Settings>(), _settingsSavedNotifier));

        public ICompatibilityLayerSettings<KartNotifications.Settings> NotificationsSettings =>
            Init(new UnenablableCompatibilityLayerSettings<KartNotifications.Settings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, SettingsId<KartNotifications.Settings>(), _settingsSavedNotifier));

        public new ICompatibilityLayerSettings<KartApplicationSettings.Settings> ApplicationSettings =>
            Init(new UnenablableCompatibilityLayerSettings<KartApplicationSettings.Settings>(SettingsKind.None, Statistics, _compatibilityLayerSettingsManager.Value, SettingsId<KartApplicationSettings.Settings>(), _settingsSavedNotifier));

        /// <summary>
        /// The compatibility layer names a settings block by its record's struct id: each
        /// CompatibleSettingsId member whose record the interop holds equals that record's
        /// NativeStructInfo id (FileAv, MailAv, Application, TrafficMonitor, DeviceControl, ...),
        /// and the adapter hands back the record the caller casts to. Kart's records carry ids of
        /// their own, which the enum does not list.
        /// </summary>
        private static CompatibleSettingsId SettingsId<TSettings>()
            where TSettings : EkaStruct =>
            (CompatibleSettingsId)EkaStructId.Get<TSettings>();
    }
}
