// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountProfileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptationFailedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgreementIdAcceptance
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgreementInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AntiTheftSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AreaEnabled
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AskExtendLicenseDevicesRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AskNetworkWeakSettingsRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AskSwitchedKSNSegmentRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BaseProductInfo
    {
        internal long m_RegistryRoot;
        internal long m_ProductGuid;
        internal long m_InstallPath;
        internal long m_Localization;
        internal long m_ProductType;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BasesInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BlockedLicenseBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BrowserSslProblemInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CertificatePinRequestParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CertificateSelectParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DowngradedToFreeTierNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveType
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EndOfLicenseNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EndOfLicensePageFeature
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExcludedFeature
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExecutionInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FaviconDescription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FaviconSize
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GamingModeNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GeoLocation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HypervisorUnavailableUiNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActiveLicenseRemover
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IDeanonymizationByAnonymousIdCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IDeanonymizationResultCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IExecutionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFaviconDownloadListener
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFilteredTaskEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IIncompatibleSoftwareControllerHandler
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IInteractiveIncompatibleSoftwareScannerScenario
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILoginByActivationCodeCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILoginByCodeContext
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IPurchaseAction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequestTierHandler
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRequestTierStateChangedCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISecureInputCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISilentModeGuard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISsoRequestResult
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IStartupScenarioStateHolder
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUcpFacadeCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IUserUrlReservationGuard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IXmppClientEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IXmppReply
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncompatibleSoftwareItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncompatibleWebsiteExcludedBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IncompatibleWebsiteRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmBriefState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmUserPersistentSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseCheckData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductOfferMessageBox
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSetting
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordGeneratorConfig
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductStateDifference
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PurchaseActionParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RebootProductRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RebrandingConfiguration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RequestedLicenseExpiration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeKidsIntegrationDisposition
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowAntibannerBlockUrlDialogRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SkippedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SsoProviderOption
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StartSessionOutcomeInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TasksDisabledBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatProcessingContext
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpConnectedProductInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpFacadeSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpRegistrationParameters
    {
        internal uint type;
        internal uint flags;
        internal uint brineno_agreement_type;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiProductIconSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsFilterItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsMapItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingsFixCompletedBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WeakSettingsProcessBlocksOperationBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WiFiProtectionState
    {
        // State, then the reason it was set (two 4-byte enums; Eka.Bl.WiFiProtectionState reads them).
        internal uint State;
        internal uint Reason;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ZalsalioNotUsedPromoInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ZalsalioNotUsedPromoInfos
    {
    }
}
