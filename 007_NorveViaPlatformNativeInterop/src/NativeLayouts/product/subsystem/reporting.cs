// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AACProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AACReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AACUnresolvedUserNameReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AVZScanProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddressInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AggregatedActivity
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AmsiProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AmsiReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBannerUrlDetectReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBridgingConnection
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiBridgingReport
    {
        internal long activeConnection;
        internal long blockedConnection;
        internal long result;
        internal long device;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntibannerObjectBlockReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntibannerReportGroupEvent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Application
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationDetectObjectInfoReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BadUsbProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BadUsbReport
    {
        internal long user;
        internal long device;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BaseRecord
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BehaviourDetectionProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BehaviourDetectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BrowserSslProblemReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BusAccessReport
    {
        internal long result;
        internal long user;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Certificate
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudControlApplicationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudControlNetworkReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudControlProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ComponentNotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DetectObjectInfoReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Device
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceAccessReport
    {
        internal long file;
        internal long result;
        internal long user;
        internal long device;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceControlProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceControlUnresolvedUserNameReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceEmergencyAccessReport
    {
        internal long grantedTime;
        internal long result;
        internal long user;
        internal long device;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DownloadScanReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveHealth
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveHealthMonitoringFinished
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EACProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EACReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EACSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRObjectQuarantineDeleteOnRebootReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRObjectQuarantineDeleteReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRObjectQuarantineFailReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRObjectQuarantineSuccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EDRProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EdrKataProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EmailReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EncryptionBaseReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExploitPreventionProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExploitPreventionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FDEReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FLEReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileAvProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileAvProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileAvReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileDC
    {
        internal global::product.subsystem.reporting.FileDC.FileId_t FileId;
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct FileId_t
        {
            internal global::product.subsystem.reporting.FileDC.FileId_t.id_t id;
            [StructLayout(LayoutKind.Sequential)]
            public unsafe partial struct id_t
            {
                internal long rand;
                internal long link;
            }
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallDetectReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HTTPScanSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsDetectReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsRcDetectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsReportByDetectName
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsReportByScan
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HipsWebCamAccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HttpConnectionBreakingReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IdsProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IdsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IdsReportBase
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncompatibleWebsiteExcludedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InstallationLogWarningReport
    {
        internal long Description;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntegrityCheckProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IntegrityCheckReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InvalidCertificateIgnoredByUserReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IocScannerProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IocScannerReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpAddress
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Ipv6
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KLCategory
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KartImportFailedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KartInstallFailedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KesInstallFailedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Keyboard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LegacySslProtocolBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LimitCheck
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MDRProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MacAddress
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MacSpoofingReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailAvProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailAvProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailAvReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MailScanSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Malware
    {
        internal ulong DetectionDate;
        internal long FilePath;
        internal long FileName;
        internal long ObjectName;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MalwareScanCompletedReport
    {
        internal long Detects;
        internal long SkippedObjects;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MalwareScanDetectReport
    {
        internal long Detect;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceAvailable
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ModifyInstallationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ModifyInstallationResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Module
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MpmProductInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkIsolationProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkIsolationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkIsolationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OASSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Object
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectEAC
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineDeleteFailReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineDeleteSuccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineRestoreFailReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineRestoreSuccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectQuarantineSuccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OdsScanTaskFinishedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OsMayLimitProductFunctionalityReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PatchManagementDownloadStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PatchManagementInstallationStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PatchManagementProductIgnored
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PatchManagementScanTaskStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PatchManagementUpdateTaskStatusReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PerformanceBaseReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PerformanceDnDMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PerformanceGamingMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionAccessBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionObjectBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionProcessStartBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionScriptExecutionBlockedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreventionSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PreviousProductUninstallationFailedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrivacyCleanerScheduledFixReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProcessInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Protocol
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct QuarantineStorageFullReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct QuarantineStorageThresholdReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RaVpnConnectionReport
    {
        internal byte User;
        internal long ServerAddress;
        internal long ServerTitle;
        internal long Reason;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RemoteDetectInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportQueryResultSetRecord
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportQueueSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportRecord
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportServiceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportSize
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Result
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResultDC
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Rule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleWC
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxInternalErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxLicenseViolationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxLocalCachePurgedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxManualScanTaskSubmitFailedReport
    {
        internal long Description;
        internal byte User;
        internal long MultitaskId;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxManualScanTaskSubmitSucceededReport
    {
        internal global::product.subsystem.reporting.ObjectInfo ObjectInfo;
        internal byte User;
        internal long MultitaskId;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxNodeUnavailableReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxObjectPreprocessCanceledReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxObjectQuarantineDeleteOnRebootReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxObjectQuarantineDeleteReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxObjectQuarantineFailReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxObjectQuarantineSuccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxProcessingErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxQueueSizeExceededReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxRequestReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxResultByCacheReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxSaturationErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxTaskSubmitFailedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxTaskSubmitSucceededReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxThreatsDetectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxThreatsNotDetectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SandboxWrongCertificateReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanTaskFinishedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanTaskProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanTaskProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanTaskReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SslInvalidCertificateReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SwReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditAdaptiveScenarioProhibitedLocationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditAdaptiveScenarioRedirectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditAdaptiveScenarioReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditAuthorizationReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditBaseReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditBrinenoConnectionFailed
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditBrinenoLogin
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditBrinenoLoginFromOtherProduct
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditConnectionBrokenReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditGamingMode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditKsnAccessibilityReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicenseParametersChangedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingDaysExpReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingDaysGraceExpReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingDaysRemReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingProdStateReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingSubsExpDateReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditLicensingVerdictReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditNetActivityReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditProductState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditProtectionComponentChangedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditProtectionPausedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditRestoringFromBackupReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditSelfDefenceReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditSwitchedKSNSegment
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditTaskCantBeExecuted
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditTokenAccessReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditTracesWarning
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemAuditUpdateFailed
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpdateStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpdateTaskFinishedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpdaterTaskProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpdaterTaskReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct User
    {
        internal long isRemovable;
        internal long m_Count;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserEAC
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VerdictInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VulnScanCompletedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VulnScanDetectReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Vulnerability
    {
        internal long VulnCount;
        internal ulong DetectionDate;
        internal long FilePath;
        internal long FileName;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebAvProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebAvProfileSettingsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebAvReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebControlProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WebControlReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WipeObjectDeletionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WipeProfileReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WipeStatisticsReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WirelessAccessReport
    {
        internal long result;
        internal long device;
    }
}
