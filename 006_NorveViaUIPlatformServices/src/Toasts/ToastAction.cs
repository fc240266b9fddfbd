namespace NorveVia.UI.Platform.Services.Toasts
{

/// <summary>
/// Values after None are implicit and depend on order, so append new actions only before
/// IPM_LicenseManager. IPM actions start at 256, which keeps them apart from the implicit range.
/// </summary>
public enum ToastAction
{
    None,
    OpenSupport,
    OpenReports,
    OpenBrinenoLoginReport,
    OpenWebAvReport,
    OpenWebControlReport,
    OpenScanReport,
    OpenInsecurePublicNetworkKb, //Open website with help description for select public network as a home
    OpenInsecureHomeNetworkKb, //Open website with help description for select home networkl as public
    OpenParentalControlReport,
    OpenParentalControlUserAccounts,
    OpenBrinenoLoginFailedKb,
    OpenHipsReport,
    OpenSwReport,
    OpenMailAvReport,
    OpenIdsReport,
    OpenAacReport,
    OpenCloudControlReport,
    OpenExploitPreventionReport,
    OpenFileAvReport,
    StartUpdater,
    OpenUpdaterReport,
    OpenBackupReport,
    OpenAntiBannerReport,
    OpenAmsiReport,
    OpenAntiSpamReport,
    OpenDoNotTrackReport,
    OpenPrivacyCleanerReport,
    OpenFirewallReport,
    OpenSystemWatcherReport,
    OpenSystemAuditReport,
    OpenDataEncryptionReport,
    RestartComputer,
    OpenSilentInstallFailedKb,
    OpenSilentInstallIncompatibleSoftwareKb,
    OpenZalsalio,
    OpenSafeKids,
    OpenPupsExclusions, //PUPs and Warning notifications settings
    OpenReducedBasesKb, //The limited protection in KSN-off mode
    UpdateBasesAndShowUpdater, //Execute update task and show Updater module
    OpenLicenseManager,
    OpenUpdater,
    OpenProblemList,
    OpenRecommendationList,
    OpenProtectionSettings,
    OpenNetworkMonitor,
    OpenActivationWizardNewLicense,
    OpenNewsList,
    OpenNewsContent,
    OpenVpn,
    LaunchVpn,
    OpenEncryption,
    OpenMainWindow,
    OpenNetworks,
    OpenPatchManagement, //Show the patch management tab
    OpenWeakSettings,
    MakeDefaultSecurityApplication,
    NotDefaultSecurityApplicationLearnMore,
    OpenMyDaldario,
    OpenMitmExcludeWebsiteList,
    LearnMoreAboutGamingMode,
    LearnMoreAboutAdaptationFailed,
    ShowCompromisedAccountsCheck,
    ShowCompromisedPhoneNumbersCheck,
    NavigateToVpnSubscriptionPurchase,
    OpenVpnAdvancedSettings,
    OpenNotificationsSettings,
    DisableThisNotification,
    AddWifiSkipList,
    OpenMozillaCertificatesLearnMore,
    FixFirefoxPlugin,
    FixChromePlugin,
    FixMSEdgePlugin,
    FixYandexPlugin,
    FixOperaPlugin,
    DevControlAskForAccess,
    RequestAccess,
    EnableAutoRun,
    EnableAutoUpdate,
    EnableSelfDefence,
    OpenProblemListSkippedGroup,
    OpenIpmAlias,
    /// <summary>
    /// OpenUrl is the last implicit member.
    /// </summary>
    OpenUrl,
    IPM_LicenseManager = 256, // platform/applications/platformrdm/product/common/protocols/endpointsyncprotocol/sync_common/procedures_structures/ipmreports.h
    IPM_SubscriptionProvider,
    IPM_CloudProtection,
    IPM_SettingsProtection,
    IPM_SettingsScan,
    IPM_SettingsUpdate,
    IPM_SettingsAdvanced,
    IPM_SettingsKsn,
    IPM_SettingsNotifications,
    IPM_ReportThreats,
    IPM_Buy,
    IPM_TryKis,
    IPM_UpgradeToKis,
    IPM_Debug
}

} // NorveVia.UI.Platform.Services.Toasts
