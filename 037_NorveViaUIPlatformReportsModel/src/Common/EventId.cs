/*
 * Gives each notification a fixed integer code, grouped into numeric blocks that the in-file
 * comments and name prefixes label: general notifications from 0, an extended range from 100 to
 * 199, per-component events from 201, and products, KSN, audit and parental events from 2000 up.
 * Most blocks set an explicit value on their first member and let the members after it count up by
 * one. Because of this, moving a line inside a block can change the numbers after it, while moving
 * a member that has its own value changes nothing. The declaration order is not numeric, and the
 * gaps between blocks are left unnamed.
 */
namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// The underlying type is the default int, so the int from IBaseEvent.EventId casts to this
    /// enum. A number that matches no member still casts without error, and ToString then returns
    /// its digits instead of a name, so Enum.IsDefined is the way to tell the two cases apart.
    /// </summary>
    public enum EventId
    {
        /// <summary>
        /// The first member gets 0, so default(EventId) and an unset field of this type both read
        /// as eNotifyNone.
        /// </summary>
        eNotifyNone,
        eNotifyThreats,
        eNotifySuspicious,
        eNotifyThreatNotCured,
        eNotifyThreatDeleted,
        eNotifyThreatQuarantined,
        eNotifyLicensing,
        eNotifyProduct,
        eNotifyUpdater,
        eNotifyBases,
        eNotifyAttackBlocked,
        eNotifyPswdArchive,
        eNotifyRuleTriggered,
        /// <summary>
        /// Counting from eNotifyNone puts eNotifyRuleTriggered at 12, so 13 has no name. Counting
        /// restarts here, giving eNotifySelfProtection 15 through eNotifyThreatsUntreated 18.
        /// </summary>
        eNotifyProtocoller = 14,
        eNotifySelfProtection,
        eNotifyBan,
        eNotifySSL,
        eNotifyThreatsUntreated,
        /// <summary>
        /// The value 19 is skipped. The three members after this one become 21, 22 and 23.
        /// </summary>
        eNotifyUpdateNeedReboot = 20,
        eNotifyParCtl,
        eNotifyAppGroupChanged,
        eNotifyAppGroupChanged2Trusted,
        /// <summary>
        /// The values 24 and 25 have no name. Counting continues to 27, 28 and 29 for the next
        /// three members.
        /// </summary>
        eNotifyHiddenObject = 26,
        eNotifyBlockedBySelfProtection,
        eNotifyProductNotAutoRun,
        eNotifyUpdateNotAuto,
        /// <summary>
        /// The values 30 and 31 have no name, and 33 is skipped by the next member.
        /// </summary>
        eNotifyNewsUnread = 32,
        /// <summary>
        /// The implicit values go on to eNotifyNoProtection 35, eNotifyMalwareThreatsUntreated 36
        /// and eNotifyIpm 37.
        /// </summary>
        eNotifySomeBasesNeedUpdate = 34,
        eNotifyNoProtection,
        eNotifyMalwareThreatsUntreated,
        eNotifyIpm,
        /// <summary>
        /// The 28 members from here down to eNotifyConnectToRealAccountByXmpp are numbered 40
        /// through 67 with no gaps, so inserting a line anywhere among them shifts every later one
        /// up by one.
        /// </summary>
        eNotifyNewVersionInstallResult = 40,
        eNotifyOpenVideoCamSource,
        eNotifyConnectedToNetwork,
        eNotifyRTPTask,
        eNotifyPupware,
        eNotifyBasesReduced,
        eNotifyAdaptationDoneAfterOsVerChanged,
        eNotifyPatchManagement,
        eNotifyRecommendInstallVPN,
        eNotifyRecommendUseVPN,
        eNotifyCannotStartVPN,
        eNotifyVPNAdaptiveScenarioBankSite,
        eNotifyVPNAdaptiveScenarioPaymentSite,
        eNotifyVPNAdaptiveScenarioOnlineShopSite,
        eNotifyVPNAdaptiveScenarioSocialNetwork,
        eNotifyVPNAdaptiveScenarioCustom,
        eNotifyBlockedLicense,
        eNotifyInvalidSslCertificate,
        eNotifyActivationCompleted,
        eNotifyParentalControlTimeZoneChanged,
        eNotifyIncompatibleWebsiteExcluded,
        eNotifyVPNLocationProhibitedByLicense,
        eNotifyBrowserSslProblemDetected,
        eNotifySwitchedKSNSegment,
        eNotifyRequestAccess,
        eNotifySafeKidsInstalled,
        eNotifySafeKidsProtectedByPassword,
        /// <summary>
        /// A member added after this one without a value would get 68, which is still below the
        /// extended block at 100.
        /// </summary>
        eNotifyConnectToRealAccountByXmpp,

        //Extended
        eNotifyExtendedIdFirst = 100,

        /// <summary>
        /// Each member from here to eNotifyExtendedIdLast sets its value explicitly, so the fact
        /// that 143 is declared before 132 changes nothing.
        /// </summary>
        ProcSnapshotSent = 115,

        eNotifyTrackingMessageProcessed = 119,

        eNotifyTrackingMessageProcessedDnt = 143,

        eNotifyBannerUrlDetected = 132,

        /// <summary>
        /// ProcSnapshotSent 115, the two tracking members 119 and 143, and eNotifyBannerUrlDetected
        /// 132 all lie within eNotifyExtendedIdFirst 100 and this bound of 199.
        /// </summary>
        eNotifyExtendedIdLast = 199,

        /// <summary>
        /// 0xFFFF is 65535, the largest unsigned 16-bit value. Every other member, the highest
        /// being 2503, is below it. Even so, the int underlying type does not stop a cast from
        /// producing larger numbers.
        /// </summary>
        eNotifyIdMaxValue =0XFFFF, // Max WORD



        /// <summary>
        /// The product block runs from 201 to 252. The values 202, 205, 224, 234, 241 to 244 and
        /// 246 to 251 have no name.
        /// </summary>
        eNotify_Product_LicenceAgreementViolated = 201,
        eNotify_Product_LicenceAlmostExpired = 203,
        eNotify_Product_LicenceExpiresSoon = 204,
        eNotify_Product_BasesAbsentOrInvalid = 206,
        eNotify_Product_BasesVeryOld = 207,
        eNotify_Product_BasesOld = 208,
        eNotify_Product_AutorunOff = 209,
        eNotify_Product_AutoUpdateOff = 210,
        eNotify_Product_SelfDefenceOff = 211,
        eNotify_Product_TaskCantBeExecuted = 212,
        eNotify_Product_ActionBlockedBySelfDefence = 213,
        eNotify_Product_ProtectionComponentsOff = 214,
        eNotify_Product_ComputerInSafeMode = 215,
        eNotify_Product_ThreatsUntreated = 216,
        eNotify_Product_ReportCleaned = 217,
        eNotify_Product_SettingsChanged = 218,
        eNotify_Product_GroupPolicyApplied = 219,
        eNotify_Product_GroupPolicyDeactivated = 220,
        eNotify_Product_TaskStarted = 221,
        eNotify_Product_TaskStopped = 222,
        eNotify_Product_TaskCompleted = 223,
        eNotify_Product_ComputerRestartNeeded = 225,
        eNotify_Product_LicenceHasNotInstalledFeatures = 226,
        eNotify_Product_LicenseHasRelevantFeatures = 227,
        eNotify_Product_DumpsWereSent = 228,
        eNotify_Product_ActivationError = 229,
        /// <summary>
        /// This member has no value of its own, so it follows 229 as 230 and exactly fills the slot
        /// before 231. If a new member were inserted above it, it would become 231 and share that
        /// number with eNotify_Product_AdvancedDisinfectionNeeded, and C# allows such duplicates
        /// without warning.
        /// </summary>
        eNotify_Product_InvalidReservedCode,
        eNotify_Product_AdvancedDisinfectionNeeded = 231,
        eNotify_Product_AdvancedDisinfectionStarted = 232,
        eNotify_Product_AdvancedDisinfectionFinished = 233,
        eNotify_Product_Started = 235,
        eNotify_Product_Stopped = 236,
        eNotify_Product_LastCrashed = 237,
        eNotify_Product_SubscriptionParametersChanged = 238,
        eNotify_Product_SubscriptionRenewed = 239,
        eNotify_Product_SubscriptionExpiresSoon = 240,        
        eNotify_Product_SystemSupportLimited = 245,
        eNotify_Product_TaskPaused = 252,
        /// <summary>
        /// The AV block uses values from 301 to 355 and leaves gaps, for example 304, 305, 309, 311
        /// and 316.
        /// </summary>
        eNotify_AV_ObjectProcessed = 301,
        eNotify_AV_MalwareDetected = 302,
        eNotify_AV_RiskwareDetected = 303,        
        eNotify_AV_ObjectCured = 306,
        eNotify_AV_ObjectDeleted = 307,
        eNotify_AV_ObjectBackuped = 308,        
        eNotify_AV_ObjectNotBackupped = 310,        
        eNotify_AV_NotDisinfected = 312,        
        eNotify_AV_CantBeDeleted = 313,
        eNotify_AV_ObjectNotProcessed = 314,
        eNotify_AV_ObjectSkipped = 315,        
        eNotify_AV_ProcessingError = 317,
        eNotify_AV_ArchiveDetected = 318,
        eNotify_AV_PackedObjectDetected = 319,
        eNotify_AV_ObjectEncrypted = 320,
        eNotify_AV_ObjectDamaged = 321,
        eNotify_AV_ArchiveWithPasswordDetected = 322,
        eNotify_AV_ObjectWillBeDeletedOnReboot = 323,
        eNotify_AV_ObjectWillBeCuredOnReboot = 324,
        eNotify_AV_ObjectOvewrittenByCured = 327,
        eNotify_AV_ObjectRenamed = 329,
        eNotify_AV_Allowed = 330,
        eNotify_AV_Denied = 331,
        eNotify_AV_PossibleThreat = 332,
        eNotify_AV_ObjectRestoredFromBackup = 335,
        eNotify_AV_ObjectNotRestoredFromBackup = 336,
        eNotify_AV_ObjectTrustedByKpsn = 340,
        eNotify_AV_ObjectLoadDenied = 341,
        eNotify_AV_ObjectCantBeProcessed = 351,
        eNotify_AV_ObjectWillBeProcessedOnReboot = 352,
        eNotify_AV_ObjectOvewrittenByProcessed = 353,
        eNotify_AV_ObjectWasProcessedOnReboot = 354,
        eNotify_AV_ObjectWasPostponed = 355,
        /// <summary>
        /// The web link events use 361 to 376, and 369 is unnamed.
        /// </summary>
        eNotify_WAV_LinkProcessed = 361,
        eNotify_WAV_DangerousLinkBlocked = 362,
        eNotify_WAV_DangerousLinkOpened = 363,
        eNotify_WAV_DangerousLinkMissed = 364,
        eNotify_WAV_HarmfulLinkBlocked = 365,
        eNotify_WAV_HarmfulLinkOpened = 366,
        eNotify_WAV_HarmfulLinkMissed = 367,
        eNotify_WAV_BrowserSslProblem = 368,
        eNotify_WAV_UrlTrustedByKpsn = 370,
        eNotify_WAV_CryptoFraudLinkBlocked = 371,
        eNotify_WAV_CryptoFraudLinkOpened = 372,
        eNotify_WAV_CryptoFraudLinkMissed = 373,
        eNotify_WAV_FakeShopsLinkBlocked = 374,
        eNotify_WAV_FakeShopsLinkOpened = 375,
        eNotify_WAV_FakeShopsLinkMissed = 376,
        /// <summary>
        /// In this block, 404 and 405 have no name.
        /// </summary>
        eNotify_Hips_AppPlacedInTrustedGroup = 401,
        eNotify_Hips_AppPlacedInLimitedGroup = 402,
        eNotify_Hips_AppActivityRuleApplied = 403,
        eNotify_Hips_RemoteControlDetected = 406,
        /// <summary>
        /// The value 454 is unnamed between eNotify_SW2_ProcessCantBeTerminated and
        /// eNotify_SW2_RollbackCompleted.
        /// </summary>
        eNotify_SW2_ProcessTerminated = 452,
        eNotify_SW2_ProcessCantBeTerminated = 453,
        eNotify_SW2_RollbackCompleted = 455,
        eNotify_SW2_RollbackWasNotPerformed = 456,
        eNotify_SW2_FileRestored = 457,
        eNotify_SW2_RegistryValueRestored = 458,
        eNotify_SW2_RegistryValueDeleted = 459,
        eNotify_AAC_Blocked = 501,
        eNotify_AAC_Skipped = 502,
        eNotify_AAC_FakeAK_UserRequest = 503,
        eNotify_Firewall_Allowed = 601,
        eNotify_Firewall_Denyed = 602,
        eNotify_Ids_NetworkAttackDetected = 651,

        // AMSI
        eNotify_AMSI_AppBlackListed = 2200,
        /// <summary>
        /// The AMSI pair at 2200 and 2201 is declared between 651 and 101, which again shows that
        /// the source order does not follow the numbers.
        /// </summary>
        eNotify_AMSI_Reported = 2201,

        /// <summary>
        /// Although it is declared here, 101 falls inside the 100 to 199 span bounded by
        /// eNotifyExtendedIdFirst and eNotifyExtendedIdLast.
        /// </summary>
        eNotify_Any_InternalError = 101,

        // AppCtrl
        eNotify_EntAppCtl_Allowed = 701,
        eNotify_EntAppCtl_Denyed = 702,
        eNotify_EntAppCtl_TestDenyed = 703,
        eNotify_EntAppCtl_TestAllowed = 704,
        eNotify_EntAppCtl_FakeAK_UserRequest = 706,
        /// <summary>
        /// This member follows 706 as 707, and the next one is 708. The value 709 stays unnamed
        /// before eNotify_EntAppCtl_PostponedModule at 710.
        /// </summary>
        eNotify_EntAppCtl_SettingsError,
        eNotify_EntAppCtl_SettingsFixed,
        eNotify_EntAppCtl_PostponedModule = 710,

        // URLFilter
        eNotify_WebCtl_Allowed = 751,
        eNotify_WebCtl_Denyed = 752,
        /// <summary>
        /// The four implicit members after eNotify_WebCtl_Denyed become 753, 754, 755 and 756.
        /// </summary>
        eNotify_WebCtl_WarningVerdict,
        eNotify_WebCtl_WarningContentAccessed,
        eNotify_WebCtl_FakeAK_UserRequest,
        eNotify_WebCtl_WebSessionCreated,

        // DevCtrl
        eNotify_DevCtl_Allowed = 801,
        eNotify_DevCtl_Denyed = 802,
        eNotify_DevCtl_TemporaryAccessActivated = 803,
        eNotify_DevCtl_FakeAK_UserRequest = 804,
        eNotify_DevCtl_FakeAK_DevicePlugged = 805,
        eNotify_DevCtl_FakeAK_DeviceUnplugged = 806,
        eNotify_DevCtl_FakeAK_DevicePlugDenied = 807,
        eNotify_DevCtl_FileOperation = 808,
        eNotify_DevCtl_NetworkConnectionDenyed = 809,

        // FLE
        eNotify_FLE_InitialEncryptionStarted = 901,
        eNotify_FLE_InitialEncryptionFinished = 902,        
        eNotify_FLE_InitialEncryptionInterrupted = 903,
        eNotify_FLE_InitialEncryptionFailed = 904,
        eNotify_FLE_InitialEncryptionResumed = 905,
        eNotify_FLE_FileEncryptionStarted = 910,
        eNotify_FLE_FileEncryptionFinished = 911,
        eNotify_FLE_FileEncryptionFailed = 912,
        eNotify_FLE_FileSkipped = 913,
        /// <summary>
        /// This member takes 914, the value right after eNotify_FLE_FileSkipped at 913.
        /// </summary>
        eNotify_FLE_FileEncryptionInterrupted,        
        eNotify_FLE_CryptoArchiveCreationFailed = 931,
        eNotify_FLE_FileAccessBlocked = 940,
        eNotify_FLE_PortableModeActivated = 950,
        /// <summary>
        /// These follow 950 as 951, 952 and 953.
        /// </summary>
        eNotify_FLE_PortableModeActivationFailed,
        eNotify_FLE_PortableModeDeactivated,
        eNotify_FLE_PortableModeDeactivationFailed,

        // Updater
        eNotifyUpdateSourceSelected = 1001,
        eNotifyUpdateProxySelected = 1002,
        eNotifyUpdateDownloadFileStarted = 1003,
        eNotifyUpdateFileDownloaded = 1004,
        eNotifyUpdateNewFileInstalled = 1005,
        eNotifyUpdateFileUpdated = 1006,
        eNotifyUpdateFileRolledBack = 1007,

        // FDLE
        eNotify_FLDE_DiskEncryptionStarted = 1301,
        /// <summary>
        /// The eleven implicit members here count from 1302 up to eNotify_FLDE_PolicyCantBeApplied
        /// at 1312. The values 1313 to 1329 stay free below the FDE block.
        /// </summary>
        eNotify_FLDE_DiskEncryptionFinished,
        eNotify_FLDE_DiskEncryptionInterrupted,
        eNotify_FLDE_DiskEncryptionContinued,
        eNotify_FLDE_DiskEncryptionError,
        eNotify_FLDE_UserDeclinedPolicy,
        eNotify_FLDE_DiskConversionSkipped,
        eNotify_FLDE_DiskConversionActiveState,
        eNotify_FLDE_DiskConversionPassiveState,
        eNotify_FLDE_EncryptionModuleLoadedSuccessfully,
        eNotify_FLDE_EncryptionModuleLoadFailed,
        eNotify_FLDE_PolicyCantBeApplied,

        // FDE
        eNotify_FDE_AccountAdded = 1330,
        /// <summary>
        /// Counting from eNotify_FDE_AccountAdded at 1330 gives 1331 here and ends with
        /// eNotify_FDE_UpgradeRollbackFailed at 1344.
        /// </summary>
        eNotify_FDE_AccountDeleted,
        eNotify_FDE_AccountPasswordChanged,
        eNotify_FDE_AuthSucceeded,
        eNotify_FDE_AuthFailed,
        eNotify_FDE_PasswordRecoverySucceeded,
        eNotify_FDE_PasswordRecoveryFailed,
        eNotify_FDE_AccountAddSkipped_Exists,
        eNotify_FDE_AccountReplaceSkipped_DoesntExist,
        eNotify_FDE_AccountDeleteSkipped_DoesntExist,
        eNotify_FDE_AccountTaskFailed,
        eNotify_FDE_UpgradeSucceeded,
        eNotify_FDE_UpgradeFailed,
        eNotify_FDE_UpgradeRollbackSucceeded,
        eNotify_FDE_UpgradeRollbackFailed,

        // Migration Tool
        eNotify_MIT_InstallationError = 1401,
        /// <summary>
        /// These two members take 1402 and 1403.
        /// </summary>
        eNotify_MIT_InstallationSuccess,
        eNotify_MIT_RebootRequired,

        eNotify_Product_LocalAuthorizationEvent = 2000,
        eNotify_Product_SuspiciousNetActivityEvent = 2001,
        eNotify_Product_IntegrityCheckWarning = 2002,
        eNotify_Product_SslConnectionBrokenEvent = 2003,

        /// <summary>
        /// The KSN state events use 2020 to 2024. They are separate from the KSN notification block
        /// further down at 2071 to 2082.
        /// </summary>
        eNotify_Product_KsnEnabled = 2020,
        eNotify_Product_KsnDisabled = 2021,
        eNotify_Product_KsnAccessible = 2022,
        eNotify_Product_KsnInaccessible = 2023,
        eNotify_Product_KsnUseRelevantLaws = 2024,

        eNotify_KbdAuth_AuthorizationSucceeded = 2050,
        /// <summary>
        /// These take 2051 and 2052 after eNotify_KbdAuth_AuthorizationSucceeded at 2050.
        /// </summary>
        eNotify_KbdAuth_AuthorizationFailed,
        eNotify_KbdAuth_AuthorizationError,

        // KSN notifications
        eNotify_KsnInfoEnabled = 2071,
        eNotify_KsnInfoDisabled = 2072,
        eNotify_KsnEnabledByPolicy = 2073,
        eNotify_KsnDisabledByPolicy = 2074,
        eNotify_KsnEnabledByUser = 2075,
        eNotify_KsnDisabledByUser = 2076,
        eNotify_KsnAgreementChanged_KsnEnabled = 2077,
        eNotify_KsnAgreementChanged_KsnDisabled = 2078,
        eNotify_KsnAgreementIsNotSupportedByPolicy_KsnEnabled = 2079,
        eNotify_KsnAgreementIsNotSupportedByPolicy_KsnDisabled = 2080,
        eNotify_KsnAgreementIsNotSupportedByLicense_KsnEnabled = 2081,
        eNotify_KsnAgreementIsNotSupportedByLicense_KsnDisabled = 2082,

        // AntiAPT
        eNotify_AntiAPT_KATAServerAnavailable = 2100,
        eNotify_AntiAPT_KATAServerConnected = 2101,
        eNotify_AntiAPT_KATAServerConnectionRestored = 2102,
        eNotify_AntiAPT_KATATasksDoesntWork = 2103,
        eNotify_AntiAPT_KATATasksWorks = 2104,
        eNotify_AntiAPT_KATAAppLaunchBlocked = 2105,
        eNotify_AntiAPT_KATADocumentOpenBlocked = 2106,
        eNotify_AntiAPT_KATANetworkIsolationActivated = 2107,
        eNotify_AntiAPT_KATANetworkIsolationDeactivated = 2108,
        eNotify_AntiAPT_KATAFileQuarantined = 2109,
        eNotify_AntiAPT_KATAFileRestoredFromQuarantine = 2110,
        eNotify_AntiAPT_KATAFileDeleted = 2111,
        eNotify_AntiAPT_KATAProcessTerminated = 2112,
        eNotify_AntiAPT_KATAProgramExecuted = 2113,

        // PatchManagement
        eNotify_Patch_UpdateProcessStarted = 2150,
        eNotify_Patch_Installing = 2151,
        eNotify_Patch_Installed = 2152,
        eNotify_Patch_InstallationError = 2153,
        eNotify_Patch_RollingBack = 2154,
        eNotify_Patch_RolledBack = 2155,
        eNotify_Patch_RollBackError = 2156,

        // CASB
        eNotify_CASB_Application_Started = 2210,
        /// <summary>
        /// The CASB events use 2210 to 2213, right after the AMSI pair at 2200 and 2201.
        /// </summary>
        eNotify_CASB_Network_Service_Connected = 2211,
        eNotify_CASB_Application_Network_Activity_Blocked = 2212,
        eNotify_CASB_Network_Service_Connection_Blocked = 2213,

        // WIPE
        eNotify_WIPE_Object_Deleted = 2251,
        eNotify_WIPE_Object_Deletion_Failed = 2252,
        eNotify_WIPE_Statistics = 2253,

        // WiFi
        eNotify_WiFi_ConnectInsecureNetwork = 2300,
        eNotify_WiFi_UnsecurePasswordTransfer = 2301,

        // System Audit
        eNotify_SystemAudit_BrinenoLogin = 2400,
        eNotify_SystemAudit_BrinenoLoginFromOtherProduct = 2402,
        eNotify_SystemAudit_GamingMode = 2403,
        eNotify_SystemAudit_TracesIsOnWarning = 2404,
        eNotify_SystemAudit_UpdateError = 2405,
        eNotify_SystemAudit_SwitchedKSNSegment = 2406,
        eNotify_SystemAudit_TaskCantBeExecuted = 2407,
        eNotify_SystemAudit_ProductState = 2408,
        eNotify_SystemAudit_OsSettingsMayLimitProductFunctionality = 2432,

        // Parental control state and subscription events (LocalizeToEventName gives them the
        // subscription-term flag). The code names no native values for them: these sit in a
        // block no other member uses.
        RTP_EVENT_PCT_CONTROL_ON = 2500,
        RTP_EVENT_PCT_CONTROL_OFF = 2501,
        RTP_EVENT_PCT_SUBSCRIPTION_ON = 2502,
        RTP_EVENT_PCT_SUBSCRIPTION_OFF = 2503,
    }
}
