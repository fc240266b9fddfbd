// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ABTestEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct AddLicenseByActivationCodeCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct AddLicenseByActivationCodeRequestCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct AggregatedAgreementsEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct BadUsbStateEventsStub
{
    internal long _Object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct BalloonQueueEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct BalloonQueueEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CaptchaRenewalCallback2Root
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CaptchaRenewalCallback2Stub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CaptchaRenewalCallback2Wrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CatalogRequestCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ChallengeResponseFacadeEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord01
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord02
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord06
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord13
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord17
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord19
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord20
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord21
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord22
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord24
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord25
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord26
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord27
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord28
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord29
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord30
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord31
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord32
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord33
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord34
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord35
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord37
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord38
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord39
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord42
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord43
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord44
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord49
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord50
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord53
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord55
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ClrRecord56
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CreateSignInSessionCompletionCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CreateSignUpSessionCompletionCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationByAnonymousIdCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationByAnonymousIdCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct DeanonymizationResultCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ExtendedUpdateStatusEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct FeatureFlagsEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct FeatureFlagsEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GetLicenseByActivationCodeCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GetRegionListCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GetRegionListCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GetRegionListCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GuiRestartControlEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct GuiRestartControlEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct HINSTANCE__
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct HandleRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct HomeDeviceRegistryEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct HomeDeviceSearcherEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct HomeNetworkManagerEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct IgnoredUpdateRegistryEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct InputHandlerRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct IpmNewsEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisAntiBannerStateEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisAntiTrackingStateEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisFacadeConnectionEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisFacadeConnectionEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisLicenseEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KisLicenseEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct KlProductDownloadEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LargeFilesUpdateEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LicenseEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LicenseRequestCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LicenseRequestCallbackStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LocalizedProductNameProviderEventRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LocalizedProductNameProviderEventStub
{
    internal long thisGcptr;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LocalizedProductNameProviderEventWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LocationsEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct LoginByActivationCodeCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MarketplaceContentEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MasterLicenseDowngradedToFreeStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MdrBlobStateEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MonitoringTaskConfigEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MonitoringTaskStateEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct MspInstallFinishedEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeAccessNotifyHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeAlphaState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeAnchorState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBackupHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock039
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock060
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock074
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock084
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock095
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlock115
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBlurState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBorderState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeBrowserHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeCfgEx
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeCryptoHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeDeviceHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeFadeState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeFileHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeFontState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeFooterState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeGlyphState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeIconState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeImageState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeIp
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeIsolationHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeItemPointer
{
    internal delegate* unmanaged[Stdcall]<void*> get;
    internal delegate* unmanaged[Stdcall]<global::cSerializable*, bool, int> assign;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeLicenseHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeMailHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeMarginState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeNetworkHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativePathState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeProfileHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativePulseState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord06
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord07
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord17
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord20
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord21
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord27
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord28
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord64
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRecord71
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRegionState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRibbonState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeRippleState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeScanHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeSessionHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeShadowState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeStartupHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeStorageHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeTaskHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeThreadHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeTrafficHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeUpdateHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeUpdaterHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeUserHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeVulnerabilityHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeWebHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeWindowHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct NativeZOrderState
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct OfferRequestCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct OnDemandTaskConfigEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct OnDemandTaskStateEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct OutdatedProductRegistryEventsStub
{
    internal long __service;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct PersonalCloudStatusEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct PolicyStateEventsStub
{
    internal long _Object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ProductStateChangedEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ProfileCompletionCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ProfileCompletionCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ProfileCompletionCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ProtectionFeaturesEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct PurchaseUrlProviderEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct Record35
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct RemovableDriveEncryptionEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SafeKidsIntegrationDispositionEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SecretCodeRenewalCallback2Root
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SecretCodeRenewalCallback2Stub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SecretCodeRenewalCallback2Wrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SendSecretCodeCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SendSecretCodeCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SendSecretCodeCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ServiceSettingsEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SettingsModifierHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SettingsRecord28
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SettingsRecord31
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SettingsRecord33
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ShowNewsNotificationsEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SimplifiedModeEventsStub
{
    #pragma warning disable 169 // unused private field
    private long vtable;
    #pragma warning restore 169
    // The GCHandle of the managed events object; offset 8 (after the native vtable) is inferred.
    internal long _Object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SsoRequestResultRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SsoRequestResultStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct StartupScenarioManagerEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct SupportInfoCollectorEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TaskConfigurationModifierPragueAdHocHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TaskModifierHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TaskSettingsModifierHandle
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ThreatEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TrafficEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TrialAvailabilityCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountCreationCompletionCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountCreationCompletionCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountCreationCompletionCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountLoginCompletionCallbackRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountLoginCompletionCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct TwoFactorAccountLoginCompletionCallbackWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UINotificationQueueEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UINotificationQueueEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UIViewStateRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UIViewStateStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpAccountInfoChangedEventStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpAccountStatusEventRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpConnectionStatusEventRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpFacadeCallbackStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpOwnerIdChangedEventRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpOwnerIdChangedEventStub
{
    internal long thisGcptr;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpOwnerIdChangedEventWrapper
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UcpRegistrationWithOtherProductCredentialsEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UiStatUpdatableConfigEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UiStatUpdatableConfigEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UisTokenProviderCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct UisTokenProviderCallbackStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnConnectionEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProtocolAvailabilityEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProtocolAvailabilityEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderModeEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderModeEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderModeRequestCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderModeRequestCallbackStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderRegionalSettingsRequestCallbackRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnProviderRegionalSettingsRequestCallbackStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnStatementProviderEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VpnStatementProviderEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WeakSettingsBlockingApplicationsMonitorEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WiFiProtectionStateEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WiFiProtectionStateEventsStub
{
    internal long m_object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WindowNavigatorRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WirelessNetworkInfoEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WirelessNetworkInfoEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WirelessNetworkInfoEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WlanAccessLimitationStatusEventsRef
{
    internal nint pv;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WlanAccessLimitationStatusEventsRoot
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct WlanAccessLimitationStatusEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct XmppClientEventsStub
{
    internal long _Object;
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ZalsalioDownloadEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ZalsalioInstallationDetectionEventsStub
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct _RTL_CRITICAL_SECTION
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct _WIN32_FIND_DATAW
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct aag
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct aji
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct apl
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct axu
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayj
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayk
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayl
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayp
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayt
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ayu
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct aza
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azd
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct aze
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azf
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azj
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azk
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azl
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azm
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azo
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azr
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azu
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azv
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct azw
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bac
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bad
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bae
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bah
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bai
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct baj
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bam
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bao
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bap
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct baq
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bat
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bav
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct baw
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bbk
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bbp
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bbs
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bbu
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bca
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bcc
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bck
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bep
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bew
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bfe
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bff
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bfz
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bh
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bhb
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bhe
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bhs
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bhv
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bic
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bif
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bij
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct bim
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cApplication
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cObject
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cResource
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cSerializable
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cStringObj
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct cTaskManager
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct datetime_t
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct eka_types_ce_vc_std_list_ksde_ProtectionFeature
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct gi
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct kp
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct kq
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ks
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct lb
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct sq
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct sz
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ta
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct tb
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct tc
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct td
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct uv
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct uw
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct uy
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct va
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vb
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vc
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vd
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct ve
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vf
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vr
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct vx
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct we
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct wf
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct wg
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct xj
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct xl
{
}
[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct xt
{
}
