// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace protection_statistics.feature_usage
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdaptiveOnDoubleVpnStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentAlertActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentAlertShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentDefaultFolderRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentResourceAccessRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentSettingsActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentSettingsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AgentsListData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AlertActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AlertShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackupTaskNameWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonIpmActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChatClickData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChatClosedData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ChatMessageShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClickChatErrorData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClickChatScenarioData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClickChatWithImpData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClickData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ClickOnboardingFeaturePromoData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompromisedFeatureResultShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CompromisedFeatureWelcomeShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConfirmRemoveBackupTaskData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CopyRestoreUtilityWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DoubleVpnStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EditScheduleWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EnterSecretCodeChatData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FeatureStatusData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpDetailedDeviceStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpDetailedNetworkStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpDeviceStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpDeviceUndefinedParameters
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpNetworkFoundAlertData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpNetworkStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HdpUncontrolledNetworkStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HtmlContentActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MainWindowAdvicesShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceBundleOfferActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceBundleOfferData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceMessageBoxActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceMessageBoxShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceOfferData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceOffersData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageBoxActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageBoxShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationGroupTabChangedData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationImportanceFilterChangedData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OfferIpmData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptimalVpnStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductOfferCategoryData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductWindowShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductWindowShownDataWithErrorInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductWindowShownDataWithNotificationTypeData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductWindowShownDataWithTrackingId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PromoCustomizableRecommendationsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionSwitchedData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionSwitchedOffData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProtectionSwitchedOnData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RedefinedByPromoIpmData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaasPromoAlertShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaasPromoAlertTutorialShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScamProtectionPageShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScanScheduleSetData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ScreenSizeChangedData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SearchResultActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectBackupDataWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectBackupFolderWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectRegionChatClickData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectRestoreDataWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectRestoreFolderWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectStorageWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectedItemData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelectedOfferItemData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLinkMessageShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowChatErrorData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowChatScenarioData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowCustomizedButtonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShowOnboardingFeaturePromoData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StorageSettingsWindowNextData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ToastActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ToastShownData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TotalScanTaskData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialUiStatisticsIpmData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsDataWithId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsDataWithScenario
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsDataWithTrackingId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsIpmData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsIpmDataWithTrackingId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WindowElementActionData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WindowSize
    {
    }
}
