/*
 * Reads the current report database path once from the report state provider, then eagerly builds
 * one localized, cached event feed per report category and exposes each as a read-only property.
 * Every feed is a LocalizedReportEventProvider that pairs a raw event type with its localized
 * counterpart and wraps a category-specific raw provider opened on that path. The threat feed is
 * the exception: it wraps the ThreatEventProvider passed in by the caller. The only state the
 * feeds share is the path string kept in DbLocation. That string must be assigned before any feed
 * is constructed.
 */
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.Service.Common.Data.FileAv.Model;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.AdaptiveAnomalyControl;
using NorveVia.UI.Platform.Reports.Model.AntiFingerprinting;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;
using NorveVia.UI.Platform.Reports.Model.Backup;
using NorveVia.UI.Platform.Reports.Model.BadUsb;
using NorveVia.UI.Platform.Reports.Model.CloudControl;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.DataEncryption;
using NorveVia.UI.Platform.Reports.Model.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.DoNotTrack;
using NorveVia.UI.Platform.Reports.Model.EAC;
using NorveVia.UI.Platform.Reports.Model.Edr;
using NorveVia.UI.Platform.Reports.Model.EDR;
using NorveVia.UI.Platform.Reports.Model.EDR.KATA;
using NorveVia.UI.Platform.Reports.Model.FileAv;
using NorveVia.UI.Platform.Reports.Model.Firewall;
using NorveVia.UI.Platform.Reports.Model.HDHM;
using NorveVia.UI.Platform.Reports.Model.IDS;
using NorveVia.UI.Platform.Reports.Model.IntegrityCheck;
using NorveVia.UI.Platform.Reports.Model.Kes;
using NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr;
using NorveVia.UI.Platform.Reports.Model.Kes.FileAv;
using NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding;
using NorveVia.UI.Platform.Reports.Model.Kes.KSVLA;
using NorveVia.UI.Platform.Reports.Model.Kes.NDR;
using NorveVia.UI.Platform.Reports.Model.Kes.OVAL;
using NorveVia.UI.Platform.Reports.Model.Kes.RaVpnProtection;
using NorveVia.UI.Platform.Reports.Model.Kes.SecurityAudit;
using NorveVia.UI.Platform.Reports.Model.Kes.SecurityAudit.Wipe;
using NorveVia.UI.Platform.Reports.Model.Kes.Siem;
using NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit.Kes;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.FileAv;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.MailAv;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.NonStructured;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.BasAv;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.BasFw;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Ports.KASParam.OSCommon;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.SandBox;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.Soc.CloudXdr;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.WebAv;
using NorveVia.UI.Platform.Reports.Model.Kes.Wmi.WebControl;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.Entities;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.ProductRelatedFactory;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector.KCSCommon;
using NorveVia.UI.Platform.Reports.Model.Kes.WmiEventDistr.protector.KUI;
using NorveVia.UI.Platform.Reports.Model.Kito;
using NorveVia.UI.Platform.Reports.Model.Kito.entities;
using NorveVia.UI.Platform.Reports.Model.Kitp;
using NorveVia.UI.Platform.Reports.Model.KSN;
using NorveVia.UI.Platform.Reports.Model.KICS;
using NorveVia.UI.Platform.Reports.Model.LogInspector;
using NorveVia.UI.Platform.Reports.Model.MailAv;
using NorveVia.UI.Platform.Reports.Model.OVAL;
using NorveVia.UI.Platform.Reports.Model.PatchManagement;
using NorveVia.UI.Platform.Reports.Model.Performance;
using NorveVia.UI.Platform.Reports.Model.PrivacyCleaner;
using NorveVia.UI.Platform.Reports.Model.Sandbox;
using NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;
using NorveVia.UI.Platform.Reports.Model.SystemWatcher;
using NorveVia.UI.Platform.Reports.Model.Wipe;
using NorveVia.UI.Platform.Reports.Model.Kart;
using NorveVia.UI.Platform.Reports.Model.Kart.Malware;
using NorveVia.UI.Platform.Reports.Model.Kart.Protection;
using NorveVia.UI.Platform.Reports.Model.Kart.Vulnerability;
using NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Siem;
using NorveVia.UI.Platform.Reports.Model.Threats;
using NorveVia.UI.Platform.Reports.Model.WebControl;
using NorveVia.UI.Platform.Reports.Model.Wmi.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Wmi;
using NorveVia.UI.Platform.Reports.Model.Wmi.Ess;
using NorveVia.UI.Platform.Reports.Model.Wmi.FileAv;
using NorveVia.UI.Platform.Reports.Model.Wmi.MailAv;
using NorveVia.UI.Platform.Reports.Model.Wmi.Ports;
using NorveVia.UI.Platform.Reports.Model.Wmi.WebAv;

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    ///     Provides data for reporting
    ///     Datas are presented as external providers
    /// </summary>
    public sealed class ReportsDataSource
    {
        /// <summary>
        /// One static tracer in the "Reporting" category is shared by all instances. The
        /// constructor uses it only to log the acquired database path.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Reporting");

        /// <summary>
        /// Both provider arguments go through Guard before anything else runs. productType affects
        /// only the WebAv feed; every other feed is built the same way for any product type.
        /// </summary>
        public ReportsDataSource(IReportStateProvider reportStateProvider,
            ThreatEventProvider threatEventProvider, ProductType productType)
        {
            // Both checks come first, so a null provider is caught before the path is requested or
            // any feed is created.
            Guard.ArgumentIsNotNull(reportStateProvider);
            Guard.ArgumentIsNotNull(threatEventProvider);

            // The path starts out as an empty string and is filled in through the out argument. If
            // the provider leaves it untouched, every feed below is built with an empty path
            // rather than null.
            string databasePath = string.Empty;
            // Only the out value is used. Nothing here inspects the outcome of the call, so
            // whatever string it leaves behind becomes DbLocation unchanged.
            reportStateProvider.GetCurrentDatabasePath(out databasePath);

            // This must run before the feeds are built, because each raw provider below reads
            // DbLocation. A getter-only auto-property holds null until it is assigned, so building
            // a feed first would pass it null rather than the acquired path.
            DbLocation = databasePath;
            // The path is logged as received, which makes an empty result visible in the trace.
            Tracer.TraceInformation($"{nameof(ReportsDataSource)} acquired db path = {DbLocation}");

            // Each feed below follows one pattern. A raw provider is opened on DbLocation and
            // wrapped in a LocalizedReportEventProvider whose second type argument is the
            // localized event type. That type must match the type argument of the target property,
            // because the wrapper is assigned to an IItemsCachedProvider of it.
            PatchManagementEventsProvider =
                     new LocalizedReportEventProvider<PatchManagementEvent, LocalizedPatchManagementEvent>(
                             new PatchManagementProvider(DbLocation));

            // The raw type here is a union of file antivirus report events, and it is localized
            // into LocalizedKesFileAv.
            FileAvEventsProvider =
                     new LocalizedReportEventProvider<FileAvReportEventUnion, LocalizedKesFileAv>(
                             new FileAvProvider(DbLocation));

            FirewallProvider =
                     new LocalizedReportEventProvider<FirewallEvent, LocalizedFirewallEvent>(
                             new FirewallProvider(DbLocation));

            ApplicationControlProvider =
                     new LocalizedReportEventProvider<ApplicationControlEvent, LocalizedApplicationControlEvent>(
                             new ApplicationControlProvider(DbLocation));

            DoNotTrackEventsProvider =
                     new LocalizedReportEventProvider<DoNotTrackEvent, LocalizedDoNotTrackEvent>(
                             new DoNotTrackProvider(DbLocation));

            // This feed also reads a union raw type, AfpEventUnion, rather than a single event
            // class.
            AfpEventsProvider =
                     new LocalizedReportEventProvider<AfpEventUnion, LocalizedAfpEvent>(
                             new AfpProvider(DbLocation));

            PrivacyCleanerProvider =
                    new LocalizedReportEventProvider<AvzPrivacyCleanerEvent, LocalizedAvzPrivacyCleanerEvent>(
                        new AvzPrivacyCleanerProvider(DbLocation));

            // This is the only raw provider that takes a second argument. It gets true only when
            // productType equals ProductType.Av: for example, ProductType.Av passes true and any
            // other value passes false.
            WebAvProvider =
                    new LocalizedReportEventProvider<WebAvReportUnion, LocalizedWebAvEvent>(
                        new WebAvProvider(DbLocation, productType == ProductType.Av));

            MailAvProvider =
                     new LocalizedReportEventProvider<MailAvReportEventUnion, LocalizedMailAvEvent>(
                             new MailAvProvider(DbLocation));

            // this.DbLocation is the same property that the other feeds read without the
            // qualifier.
            ScanProvider =
                     new LocalizedReportEventProvider<ScanTaskReportUnion, LocalizedScanEvent>(
                         new ScanProvider(this.DbLocation));

            BackupProvider =
                     new LocalizedReportEventProvider<BackupEvent, LocalizedBackupEvent>(
                             new BackupProvider(DbLocation));

            // This feed and the next two share the SwEvent and LocalizedSwEvent types but wrap
            // three distinct raw providers. Each of the three is a separate instance assigned to
            // its own property.
            SwBehaviourDetectionProvider =
                    new LocalizedReportEventProvider<SwEvent, LocalizedSwEvent>(
                        new SwBehaviourDetectionProvider(DbLocation));

            SwProviderExploitPrevention =
                    new LocalizedReportEventProvider<SwEvent, LocalizedSwEvent>(
                        new SwProviderExploitPrevention(DbLocation));

            AnticryptorProvider =
                    new LocalizedReportEventProvider<SwEvent, LocalizedSwEvent>(
                        new AnticryptorProvider(DbLocation));

            // This is the only feed that does not read DbLocation. It wraps the caller's
            // threatEventProvider directly, so threat events come from wherever that provider
            // reads them.
            ThreatEventProvider =
                     new LocalizedReportEventProvider<ThreatEvent, LocalizedThreatEvent>(
                             threatEventProvider);

            IdsProvider =
                     new LocalizedReportEventProvider<IdsEvent, LocalizedIdsEvent>(
                             new IdsProvider(DbLocation));

            // The raw type for drive health is the DriveHealth_raw_View class. It is localized
            // into LocalizedDriveHealthEvent and exposed as HdhmProvider.
            HdhmProvider =
                     new LocalizedReportEventProvider<DriveHealth_raw_View, LocalizedDriveHealthEvent>(
                             new DriveHealthProvider(DbLocation));

            // AMSI events use a union raw type, AmsiEventUnion, which is localized into
            // LocalizedAmsi.
            AmsiProvider =
                     new LocalizedReportEventProvider<AmsiEventUnion, LocalizedAmsi>(
                         new AmsiProvider(DbLocation));

            AdaptiveAnomalyProvider =
                    new LocalizedReportEventProvider<AdaptiveAnomalyUnion, LocalizedAdaptiveAnomalyControl>(
                            new AdaptiveAnomalyProvider(DbLocation));

            BadUsbProvider =
                    new LocalizedReportEventProvider<BadUsbUnion, LocalizedBadUsb>(
                            new BadUsbProvider(DbLocation));

            IntegrityCheckProvider =
                    new LocalizedReportEventProvider<IntegrityCheckEvent, LocalizedIntegrityCheck>(
                            new IntegrityCheckProvider(DbLocation));

            WebControlProvider =
                    new LocalizedReportEventProvider<WebControlEvent, LocalizedWebControl>(
                            new WebControlProvider(DbLocation));

            // The raw and localized system audit types both carry the Kes suffix, matching the
            // SystemAuditProviderKes property.
            SystemAuditProviderKes =
                    new LocalizedReportEventProvider<SystemAuditReportKes, LocalizedSystemAuditKes>(
                            new SystemAuditProviderKes(DbLocation));

            DeviceControlProvider =
                    new LocalizedReportEventProvider<DeviceControlEvent, LocalizedDeviceControl>(
                            new DeviceControlProvider(DbLocation));

            DataEncryptionProvider =
                    new LocalizedReportEventProvider<DataEncryptionEvent, LocalizedDataEncryption>(
                       new DataEncryptionProvider(DbLocation));

            // EAC events are read as a merged type, EacMergedEvent. The EDR and sandbox feeds
            // below also read merged types.
            EacProvider =
                    new LocalizedReportEventProvider<EacMergedEvent, LocalizedEacEvent>(
                            new EacProvider(DbLocation));

            CloudControlProvider =
                    new LocalizedReportEventProvider<CloudControlEvent, LocalizedCloudControl>(
                            new CloudControlProvider(DbLocation));

            WipeProvider =
                     new LocalizedReportEventProvider<WipeEvent, LocalizedWipeEvent>(
                         new WipeProvider(DbLocation));

            EdrProvider =
                    new LocalizedReportEventProvider<EdrMergedEvent, LocalizedEdr>(
                            new EdrProvider(DbLocation));

            // The KATA variant of EDR gets its own raw provider and localized type, separate from
            // the merged EDR feed above.
            EdrKataProvider =
                    new LocalizedReportEventProvider<EdrKataEvent, LocalizedEdrKata>(
                            new EdrKataProvider(DbLocation));

            SandboxProvider =
                    new LocalizedReportEventProvider<SandboxMergedEvent, LocalizedSandbox>(
                            new SandboxProvider(DbLocation));

            LogInspectorProvider =
                    new LocalizedReportEventProvider<LogInspectorEvent, LocalizedLogInspector>(
                            new LogInspectorProvider(DbLocation));

            // The system integrity monitor feed uses the SimEvent and LocalizedSimEvent types and
            // is exposed as SystemIntegrityMonitorProvider.
            SystemIntegrityMonitorProvider =
                    new LocalizedReportEventProvider<SimEvent, LocalizedSimEvent>(
                            new SimProvider(DbLocation));

            // The two performance feeds share PerformanceEvent and LocalizedPerformanceEvent. They
            // differ only in the raw provider they wrap, one for do-not-disturb mode and one for
            // game mode.
            PerformanceDndModeProvider =
                    new LocalizedReportEventProvider<PerformanceEvent, LocalizedPerformanceEvent>(
                            new PerformanceDnDModeEventProvider(DbLocation));

            PerformanceGameModeProvider =
                    new LocalizedReportEventProvider<PerformanceEvent, LocalizedPerformanceEvent>(
                            new PerformanceGameModeEventProvider(DbLocation));

            KicsForNetworksProvider =
                    new LocalizedReportEventProvider<KicsForNetworksEvent, LocalizedKicsForNetworksEvent>(
                            new KicsForNetworksEventProvider(DbLocation));

            SiemProvider =
                    new LocalizedReportEventProvider<SiemEvent, LocalizedSiemEvent>(
                            new SiemProvider(DbLocation));

            // The server binding feed reads KscServerBindingEvent through its own event provider
            // on the same path.
            KscServerBindingProvider =
                    new LocalizedReportEventProvider<KscServerBindingEvent, LocalizedKscServerBindingEvent>(
                            new KscServerBindingEventProvider(DbLocation));

            OvalProvider =
                    new LocalizedReportEventProvider<OvalEvent, LocalizedOvalEvent>(
                            new OvalProvider(DbLocation));

            NdrEventsProvider =
                    new LocalizedReportEventProvider<NdrEvent, LocalizedNdrEvent>(
                            new NdrEventProvider(DbLocation));

            KsvlaEventProvider =
                    new LocalizedReportEventProvider<KsvlaEvent, LocalizedKsvlaEvent>(
                            new KsvlaEventProvider(DbLocation));

            CloudXdrEventProvider =
                    new LocalizedReportEventProvider<CloudXdrEvent, LocalizedCloudXdrEvent>(
                            new CloudXdrEventProvider(DbLocation));

            // The property name RaVpnProtection has no Provider suffix, unlike most of its
            // neighbours. Code that reads it has to use that exact name.
            RaVpnProtection =
                    new LocalizedReportEventProvider<RaVpnEvent, LocalizedRaVpnEvent>(
                           new RaVpnEventProvider(DbLocation));

            // These last three feeds are built in the order malware, protection, vulnerability,
            // while their properties are declared in a different order. Each assignment stands
            // alone, so the order makes no difference.
            MalwareProvider =
                    new LocalizedReportEventProvider<MalwareEvent, LocalizedMalwareEvent>(
                            new MalwareEventProvider(DbLocation));

            ProtectionEventsProvider =
                    new LocalizedReportEventProvider<ProtectionEvent, LocalizedProtectionEvent>(
                            new ProtectionEventProvider(DbLocation));

            VulnerabilityProvider =
                    new LocalizedReportEventProvider<VulnerabilityEvent, LocalizedVulnerabilityEvent>(
                            new VulnerabilityEventProvider(DbLocation));
        }

        /// <summary>
        /// Properties declared with only a getter can be assigned solely in the constructor, so
        /// each of them holds the one feed built there for the lifetime of the instance.
        /// </summary>
        public IItemsCachedProvider<LocalizedPatchManagementEvent> PatchManagementEventsProvider { get; }
        public IItemsCachedProvider<LocalizedKesFileAv> FileAvEventsProvider { get; }
        public IItemsCachedProvider<LocalizedFirewallEvent> FirewallProvider { get; }
        public IItemsCachedProvider<LocalizedApplicationControlEvent> ApplicationControlProvider { get; }
        public IItemsCachedProvider<LocalizedDoNotTrackEvent> DoNotTrackEventsProvider { get; }
        public IItemsCachedProvider<LocalizedAfpEvent> AfpEventsProvider { get; }
        public IItemsCachedProvider<LocalizedSwEvent> SwBehaviourDetectionProvider { get; }
        public IItemsCachedProvider<LocalizedSwEvent> SwProviderExploitPrevention { get; }
        public IItemsCachedProvider<LocalizedSwEvent> AnticryptorProvider { get; }
        public IItemsCachedProvider<LocalizedIntegrityCheck> IntegrityCheckProvider { get; }
        public IItemsCachedProvider<LocalizedThreatEvent> ThreatEventProvider { get; }
        /// <summary>
        /// This property and the four others with a private setter (PrivacyCleaner, MailAv, Backup,
        /// Ids) could be reassigned inside the class. In the code shown, only the constructor
        /// assigns them.
        /// </summary>
        public IItemsCachedProvider<LocalizedWebAvEvent> WebAvProvider { get; private set; }
        public IItemsCachedProvider<LocalizedAvzPrivacyCleanerEvent> PrivacyCleanerProvider { get; private set; }
        public IItemsCachedProvider<LocalizedMailAvEvent> MailAvProvider { get; private set; }
        public IItemsCachedProvider<LocalizedScanEvent> ScanProvider { get; }
        public IItemsCachedProvider<LocalizedBackupEvent> BackupProvider { get; private set; }
        public IItemsCachedProvider<LocalizedIdsEvent> IdsProvider { get; private set; }
        /// <summary>
        /// The localized drive health feed is exposed under the name HdhmProvider.
        /// </summary>
        public IItemsCachedProvider<LocalizedDriveHealthEvent> HdhmProvider { get; }
        public IItemsCachedProvider<LocalizedAmsi> AmsiProvider { get; }
        public IItemsCachedProvider<LocalizedAdaptiveAnomalyControl> AdaptiveAnomalyProvider { get; }
        public IItemsCachedProvider<LocalizedBadUsb> BadUsbProvider { get; }
        public IItemsCachedProvider<LocalizedWebControl> WebControlProvider { get; }
        public IItemsCachedProvider<LocalizedSystemAuditKes> SystemAuditProviderKes { get; }
        public IItemsCachedProvider<LocalizedDeviceControl> DeviceControlProvider { get; }
        public IItemsCachedProvider<LocalizedDataEncryption> DataEncryptionProvider { get; }
        public IItemsCachedProvider<LocalizedEacEvent> EacProvider { get; }
        public IItemsCachedProvider<LocalizedCloudControl> CloudControlProvider { get; }
        public IItemsCachedProvider<LocalizedWipeEvent> WipeProvider { get; }
        public IItemsCachedProvider<LocalizedSandbox> SandboxProvider { get; }
        public IItemsCachedProvider<LocalizedEdr> EdrProvider { get; }
        public IItemsCachedProvider<LocalizedEdrKata> EdrKataProvider { get; }
        public IItemsCachedProvider<LocalizedLogInspector> LogInspectorProvider { get; }
        public IItemsCachedProvider<LocalizedSimEvent> SystemIntegrityMonitorProvider { get; }
        public IItemsCachedProvider<LocalizedPerformanceEvent> PerformanceDndModeProvider { get; }
        /// <summary>
        /// Both performance properties have the same type, so the compiler cannot tell them apart.
        /// Choosing the wrong one yields the other mode's events.
        /// </summary>
        public IItemsCachedProvider<LocalizedPerformanceEvent> PerformanceGameModeProvider { get; }
        public IItemsCachedProvider<LocalizedKicsForNetworksEvent> KicsForNetworksProvider { get; }
        public IItemsCachedProvider<LocalizedSiemEvent> SiemProvider { get; }
        public IItemsCachedProvider<LocalizedKscServerBindingEvent> KscServerBindingProvider { get; }
        public IItemsCachedProvider<LocalizedOvalEvent> OvalProvider { get; }
        public IItemsCachedProvider<LocalizedNdrEvent> NdrEventsProvider { get; }
        public IItemsCachedProvider<LocalizedKsvlaEvent> KsvlaEventProvider { get; }
        public IItemsCachedProvider<LocalizedCloudXdrEvent> CloudXdrEventProvider { get; }
        public IItemsCachedProvider<LocalizedRaVpnEvent> RaVpnProtection { get; }
        public IItemsCachedProvider<LocalizedVulnerabilityEvent> VulnerabilityProvider { get; }
        public IItemsCachedProvider<LocalizedMalwareEvent> MalwareProvider { get; }
        public IItemsCachedProvider<LocalizedProtectionEvent> ProtectionEventsProvider { get; }
        /// <summary>
        /// This holds the path exactly as acquired in the constructor, which may be an empty
        /// string. It is also the path every database-backed feed above was opened on.
        /// </summary>
        public string DbLocation { get; }
    }
}
