/*
 * Names integer notification codes in one int-backed enumeration, with every member given an
 * explicit value so that an integer cast to the type lands on a fixed name whatever the
 * declaration order. Members are grouped by name prefix, and most groups sit in their own numeric
 * block. Several members are declared away from their block or out of ascending order, so position
 * in the source is no guide to the number. No two members share a value. Zero is the default, and
 * one member is negative.
 */
namespace NorveVia.Platform.NativeInterop.Notifications
{
/// <summary>
/// No base type is given, so the values are int, and the whole range from -1 up to 4304 fits.
/// Casting an integer that matches no member still succeeds and gives an unnamed value whose
/// ToString is just its digits, so a switch over these codes needs a default branch. Enum.IsDefined
/// separates named codes from the rest. Changing a number changes which name an incoming integer
/// maps to. Renaming a member changes what ToString and Enum.Parse produce.
/// </summary>
public enum KesNotifications
{
/// <summary>
/// Zero is what default(KesNotifications) and an unassigned field hold, so a code that was never
/// set reads as this member rather than as an unnamed value.
/// </summary>
eNotify_None = 0,
/// <summary>
/// This member is alone in the 1xx range; the Product members below start at 201.
/// </summary>
eNotify_Any_InternalError = 101,
/// <summary>
/// Product members span several ranges: 201 through 254 starting here, the two-digit codes 57, 60,
/// 70 and 75 declared further down, and 2000 through 2024 after the MIT members. Before adding a
/// Product code, search for free numbers by value rather than by position.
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
/// <summary>
/// This member is declared among the task members but numbered 252. TaskStopped on the next line
/// takes 222, so continuing the 221, 222 sequence for a new member here would give one value two
/// names.
/// </summary>
eNotify_Product_TaskPaused = 252,
eNotify_Product_TaskStopped = 222,
eNotify_Product_TaskCompleted = 223,
eNotify_Product_ServiceRestartNeeded_Obsolete = 224,
eNotify_Product_ComputerRestartNeeded = 225,
eNotify_Product_LicenceHasNotInstalledFeatures = 226,
eNotify_Product_LicenseHasRelevantFeatures = 227,
/// <summary>
/// LogonFailure is 251 and LogonSuccess is 250, declared in descending order and well above the
/// 222–229 codes around them.
/// </summary>
eNotify_Product_LogonFailure = 251,
eNotify_Product_LogonSuccess = 250,
eNotify_Product_DumpsWereSent = 228,
eNotify_Product_ActivationError = 229,
eNotify_Product_InvalidReservedCode = 230,
eNotify_Product_AdvancedDisinfectionNeeded = 231,
eNotify_Product_AdvancedDisinfectionStarted = 232,
eNotify_Product_AdvancedDisinfectionFinished = 233,
/// <summary>
/// 234 is unused between AdvancedDisinfectionFinished (233) and Started (235), and 241 through 244
/// are unused before SystemSupportLimited (245).
/// </summary>
eNotify_Product_Started = 235,
eNotify_Product_Stopped = 236,
eNotify_Product_LastCrashed = 237,
eNotify_Product_SubscriptionParametersChanged = 238,
eNotify_Product_SubscriptionRenewed = 239,
eNotify_Product_SubscriptionExpiresSoon = 240,
eNotify_Product_SystemSupportLimited = 245,
eNotify_Product_PreviousEntityUninstallationFailed = 246,
/// <summary>
/// These two Product members carry two-digit codes, 60 then 57. With 75 and 70 declared later, a
/// list sorted by value puts all four right after InvalideTaskId (-1) and None (0), ahead of
/// InternalError (101).
/// </summary>
eNotify_Product_IncompatibleWebsiteExcluded = 60,
eNotify_Product_InvalidSslCertificate = 57,
/// <summary>
/// WiFiControlRestrictedByOS (249) and InstallationLogWarning (253) fill gaps near the logon and
/// pause codes, leaving 247 and 248 unused. NetworkSessionBlocked, declared much later, takes 254.
/// </summary>
eNotify_Product_WiFiControlRestrictedByOS = 249,
eNotify_Product_InstallationLogWarning = 253,
/// <summary>
/// AV members use 301 to 355 with many gaps. The quarantine members 343 to 350 are declared after
/// the Sandbox members, and ObjectWasPostponed at 355 leaves 351 through 354 unused.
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
eNotify_AV_ObjectDeletedAccordingToSettings = 342,
eNotify_AV_ObjectWasPostponed = 355,
/// <summary>
/// WAV members take 361 through 364, then jump to 370 for UrlTrustedByKpsn; 365 through 369 are
/// unused.
/// </summary>
eNotify_WAV_LinkProcessed = 361,
eNotify_WAV_DangerousLinkBlocked = 362,
eNotify_WAV_DangerousLinkOpened = 363,
eNotify_WAV_DangerousLinkMissed = 364,
eNotify_WAV_UrlTrustedByKpsn = 370,
/// <summary>
/// Hips members use 401, 402, 403 and 407; 404 through 406 are unused.
/// </summary>
eNotify_Hips_AppPlacedInTrustedGroup = 401,
eNotify_Hips_AppPlacedInLimitedGroup = 402,
eNotify_Hips_AppActivityRuleApplied = 403,
eNotify_Hips_AppActivityRuleDetected = 407,
/// <summary>
/// SW2 members run from 452 to 459 with 454 unused; nothing in this enum uses 451.
/// </summary>
eNotify_SW2_ProcessTerminated = 452,
eNotify_SW2_ProcessCantBeTerminated = 453,
eNotify_SW2_RollbackCompleted = 455,
eNotify_SW2_RollbackWasNotPerformed = 456,
eNotify_SW2_FileRestored = 457,
eNotify_SW2_RegistryValueRestored = 458,
eNotify_SW2_RegistryValueDeleted = 459,
/// <summary>
/// AAC members are contiguous at 501 through 504.
/// </summary>
eNotify_AAC_Blocked = 501,
eNotify_AAC_Skipped = 502,
eNotify_AAC_FakeAK_UserRequest = 503,
eNotify_AAC_UnresolvedUserName = 504,
/// <summary>
/// Firewall takes 601 to 603, and the single Ids member sits at 651 in a block of its own.
/// </summary>
eNotify_Firewall_Allowed = 601,
eNotify_Firewall_Denyed = 602,
eNotify_Firewall_Detected = 603,
eNotify_Ids_NetworkAttackDetected = 651,
/// <summary>
/// EntAppCtl members run 701 to 711 with 705 and 709 unused.
/// </summary>
eNotify_EntAppCtl_Allowed = 701,
eNotify_EntAppCtl_Denyed = 702,
eNotify_EntAppCtl_TestDenyed = 703,
eNotify_EntAppCtl_TestAllowed = 704,
eNotify_EntAppCtl_FakeAK_UserRequest = 706,
eNotify_EntAppCtl_SettingsError = 707,
eNotify_EntAppCtl_SettingsFixed = 708,
eNotify_EntAppCtl_PostponedModule = 710,
eNotify_EntAppCtl_UnresolvedUserName = 711,
/// <summary>
/// WebCtl members fill 751 through 757 with no gaps, so the next free value in the block is 758.
/// </summary>
eNotify_WebCtl_Allowed = 751,
eNotify_WebCtl_Denyed = 752,
eNotify_WebCtl_WarningVerdict = 753,
eNotify_WebCtl_WarningContentAccessed = 754,
eNotify_WebCtl_FakeAK_UserRequest = 755,
eNotify_WebCtl_WebSessionCreated = 756,
eNotify_WebCtl_UnresolvedUserName = 757,
/// <summary>
/// DevCtl members use 801 through 817. WiFiNetworkConnected (812) is declared after 813 and 814,
/// and 815 is unused.
/// </summary>
eNotify_DevCtl_Allowed = 801,
eNotify_DevCtl_Denyed = 802,
eNotify_DevCtl_TemporaryAccessActivated = 803,
eNotify_DevCtl_FakeAK_UserRequest = 804,
eNotify_DevCtl_FakeAK_DevicePlugged = 805,
eNotify_DevCtl_FakeAK_DeviceUnplugged = 806,
eNotify_DevCtl_FakeAK_DevicePlugDenied = 807,
eNotify_DevCtl_FileOperation = 808,
eNotify_DevCtl_NetworkConnectionDenyed = 809,
eNotify_DevCtl_UnresolvedUserName = 810,
eNotify_DevCtl_AllowedUntrusted = 811,
eNotify_DevCtl_WiFiNetworkBlocked = 813,
eNotify_DevCtl_WiFiNetworkBlockedAudit = 814,
eNotify_DevCtl_WiFiNetworkConnected = 812,
eNotify_DevCtl_OfflineDenied = 816,
eNotify_DevCtl_FakeAK_OfflineDevicePlugDenied = 817,
/// <summary>
/// FLE members use the 9xx block in clusters: 901–905, 910–914, 931, 940 and 950–953.
/// </summary>
eNotify_FLE_InitialEncryptionStarted = 901,
eNotify_FLE_InitialEncryptionFinished = 902,
eNotify_FLE_InitialEncryptionInterrupted = 903,
eNotify_FLE_InitialEncryptionFailed = 904,
eNotify_FLE_InitialEncryptionResumed = 905,
eNotify_FLE_FileEncryptionStarted = 910,
eNotify_FLE_FileEncryptionFinished = 911,
eNotify_FLE_FileEncryptionFailed = 912,
eNotify_FLE_FileSkipped = 913,
eNotify_FLE_FileEncryptionInterrupted = 914,
eNotify_FLE_CryptoArchiveCreationFailed = 931,
eNotify_FLE_FileAccessBlocked = 940,
eNotify_FLE_PortableModeActivated = 950,
eNotify_FLE_PortableModeActivationFailed = 951,
eNotify_FLE_PortableModeDeactivated = 952,
eNotify_FLE_PortableModeDeactivationFailed = 953,
/// <summary>
/// Update members fill 1001 through 1023 contiguously in declaration order, so the next free value
/// is 1024.
/// </summary>
eNotify_Update_SourceSelected = 1001,
eNotify_Update_ProxySelected = 1002,
eNotify_Update_DownloadFileStarted = 1003,
eNotify_Update_FileDownloaded = 1004,
eNotify_Update_NewFileInstalled = 1005,
eNotify_Update_FileUpdated = 1006,
eNotify_Update_FileRolledBack = 1007,
eNotify_Update_StartInstallFilesForUpdate = 1008,
eNotify_Update_StartInstallFilesForRetranslation = 1009,
eNotify_Update_StartCopyFilesForRollback = 1010,
eNotify_Update_ComponentIsNotUpdated = 1011,
eNotify_Update_ComponentIsNotRetranslated = 1012,
eNotify_Update_GeneratingFileListToDownload = 1013,
eNotify_Update_ErrorLocalDisk = 1014,
eNotify_Update_ErrorNetworking = 1015,
eNotify_Update_UserCancelled = 1016,
eNotify_Update_CantRunTwoTaskSimultaneously = 1017,
eNotify_Update_ErrorValidation = 1018,
eNotify_Update_ErrorAdminKit = 1019,
eNotify_Update_NothingToUpdate = 1020,
eNotify_Update_NotAllComponentsAreUpdated = 1021,
eNotify_Update_RetranslationSuccessful = 1022,
eNotify_Update_UpdateSuccessRetranslationFail = 1023,
/// <summary>
/// FLDE takes 1301–1312, FDE takes 1330–1346, Bitlocker takes 1370–1372, and MIT takes 1401–1403;
/// each cluster is ascending and gap-free.
/// </summary>
eNotify_FLDE_DiskEncryptionStarted = 1301,
eNotify_FLDE_DiskEncryptionFinished = 1302,
eNotify_FLDE_DiskEncryptionInterrupted = 1303,
eNotify_FLDE_DiskEncryptionContinued = 1304,
eNotify_FLDE_DiskEncryptionError = 1305,
eNotify_FLDE_UserDeclinedPolicy = 1306,
eNotify_FLDE_DiskConversionSkipped = 1307,
eNotify_FLDE_DiskConversionActiveState = 1308,
eNotify_FLDE_DiskConversionPassiveState = 1309,
eNotify_FLDE_EncryptionModuleLoadedSuccessfully = 1310,
eNotify_FLDE_EncryptionModuleLoadFailed = 1311,
eNotify_FLDE_PolicyCantBeApplied = 1312,
eNotify_FDE_AccountAdded = 1330,
eNotify_FDE_AccountDeleted = 1331,
eNotify_FDE_AccountPasswordChanged = 1332,
eNotify_FDE_AuthSucceeded = 1333,
eNotify_FDE_AuthFailed = 1334,
eNotify_FDE_PasswordRecoverySucceeded = 1335,
eNotify_FDE_PasswordRecoveryFailed = 1336,
eNotify_FDE_AccountAddSkipped_Exists = 1337,
eNotify_FDE_AccountReplaceSkipped_DoesntExist = 1338,
eNotify_FDE_AccountDeleteSkipped_DoesntExist = 1339,
eNotify_FDE_AccountTaskFailed = 1340,
eNotify_FDE_UpgradeSucceeded = 1341,
eNotify_FDE_UpgradeFailed = 1342,
eNotify_FDE_UpgradeRollbackSucceeded = 1343,
eNotify_FDE_UpgradeRollbackFailed = 1344,
eNotify_FDE_WindowsRecoveryDriversRenewalFailed = 1345,
eNotify_FDE_WindowsRecoveryDriversUninstallFailed = 1346,
eNotify_Bitlocker_RecoveryUpdated = 1370,
eNotify_Bitlocker_PasswordUpdated = 1371,
eNotify_Bitlocker_RecoveryKeyStoredOnRemovableDrive = 1372,
eNotify_MIT_InstallationError = 1401,
eNotify_MIT_InstallationSuccess = 1402,
eNotify_MIT_RebootRequired = 1403,
/// <summary>
/// This member has the two-digit value 75 and belongs with the other low Product codes despite
/// being declared after the 14xx members.
/// </summary>
eNotify_Product_LegacySslProtocolBlocked = 75,
/// <summary>
/// The 2000 run is declared as 2000, 2004, 2001, 2002, 2003. LocalTokenAccessEvent holds 2004, so
/// the next free value in that run is 2005, not the 2001 the declaration order might suggest.
/// </summary>
eNotify_Product_LocalAuthorizationEvent = 2000,
eNotify_Product_LocalTokenAccessEvent = 2004,
eNotify_Product_SuspiciousNetActivityEvent = 2001,
eNotify_Product_IntegrityCheckWarning = 2002,
eNotify_Product_SslConnectionBrokenEvent = 2003,
/// <summary>
/// The Product Ksn members are contiguous at 2020 through 2024. KbdAuth follows at 2050–2052.
/// </summary>
eNotify_Product_KsnEnabled = 2020,
eNotify_Product_KsnDisabled = 2021,
eNotify_Product_KsnAccessible = 2022,
eNotify_Product_KsnInaccessible = 2023,
eNotify_Product_KsnUseRelevantLaws = 2024,
eNotify_KbdAuth_AuthorizationSucceeded = 2050,
eNotify_KbdAuth_AuthorizationFailed = 2051,
eNotify_KbdAuth_AuthorizationError = 2052,
/// <summary>
/// These Ksn members have no Product prefix and fill 2071 through 2082 in order; 2070 is unused.
/// </summary>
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
/// <summary>
/// AntiAPT members fill 2100 through 2113 with no gaps.
/// </summary>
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
/// <summary>
/// Patch members are contiguous at 2150–2156.
/// </summary>
eNotify_Patch_UpdateProcessStarted = 2150,
eNotify_Patch_Installing = 2151,
eNotify_Patch_Installed = 2152,
eNotify_Patch_InstallationError = 2153,
eNotify_Patch_RollingBack = 2154,
eNotify_Patch_RolledBack = 2155,
eNotify_Patch_RollBackError = 2156,
/// <summary>
/// AMSI uses 2200–2201, CASB uses 2210–2213 and WIPE uses 2251–2253. Each is contiguous, with
/// unused values between the groups.
/// </summary>
eNotify_AMSI_AppBlackListed = 2200,
eNotify_AMSI_Reported = 2201,
eNotify_CASB_Application_Started = 2210,
eNotify_CASB_Network_Service_Connected = 2211,
eNotify_CASB_Application_Network_Activity_Blocked = 2212,
eNotify_CASB_Network_Service_Connection_Blocked = 2213,
eNotify_WIPE_Object_Deleted = 2251,
eNotify_WIPE_Object_Deletion_Failed = 2252,
eNotify_WIPE_Statistics = 2253,
/// <summary>
/// IocScan (2651–2653) is declared before the Sandbox members, although the Sandbox values
/// 2602–2625 are lower.
/// </summary>
eNotify_IocScan_Report = 2651,
eNotify_IocScan_Start = 2652,
eNotify_IocScan_Stop = 2653,
/// <summary>
/// Sandbox members cover 2602 through 2625 with 2619 unused. Three adjacent pairs are declared in
/// swapped order: 2603 before 2602, 2605 before 2604, and 2625 before 2624.
/// </summary>
eNotify_Sandbox_Object_Quarantine_Failed = 2603,
eNotify_Sandbox_Object_Quarantine_Success = 2602,
eNotify_Sandbox_ObjectQuarantineDeleteOnReboot = 2605,
eNotify_Sandbox_ObjectQuarantineDelete = 2604,
eNotify_Sandbox_Request = 2606,
eNotify_Sandbox_InternalError = 2607,
eNotify_Sandbox_ResultByCache = 2608,
eNotify_Sandbox_LocalCachePurged = 2609,
eNotify_Sandbox_TaskSubmitSucceeded = 2610,
eNotify_Sandbox_TaskSubmitFailed = 2611,
eNotify_Sandbox_QueueSizeExceeded = 2612,
eNotify_Sandbox_WrongCertificate = 2613,
eNotify_Sandbox_NodeUnavailable = 2614,
eNotify_Sandbox_ThreatsDetected = 2615,
eNotify_Sandbox_ThreatsNotDetected = 2616,
eNotify_Sandbox_ProcessingError = 2617,
eNotify_Sandbox_SaturationError = 2618,
eNotify_Sandbox_LicenseViolation = 2620,
eNotify_Sandbox_ObjectPreprocessCanceled = 2621,
eNotify_Sandbox_ManualScanTaskSubmitSucceeded = 2622,
eNotify_Sandbox_ManualScanTaskSubmitFailed = 2623,
eNotify_Sandbox_ClientCertificateConversionFailed = 2625,
eNotify_Sandbox_ClientCertificateRejected = 2624,
/// <summary>
/// These quarantine members fall numerically inside the AV block above, between
/// ObjectDeletedAccordingToSettings (342) and ObjectWasPostponed (355). They are declared as 343,
/// 344, 347, 348, 345, 346, 349, 350.
/// </summary>
eNotify_AV_QuarantineStorageFull = 343,
eNotify_AV_QuarantineStorageThreshold = 344,
eNotify_AV_ObjectDeletedFromQuarantine = 347,
eNotify_AV_ObjectNotDeletedFromQuarantine = 348,
eNotify_AV_ObjectRestoredFromQuarantine = 345,
eNotify_AV_ObjectNotRestoredFromQuarantine = 346,
eNotify_AV_ObjectWasDeletedOnReboot = 349,
eNotify_AV_ObjectWasCuredOnReboot = 350,
/// <summary>
/// NetworkIsolation holds 2700 and 2701, and the single TP member holds 2750.
/// </summary>
eNotify_NetworkIsolationStarted = 2700,
eNotify_NetworkIsolationStopped = 2701,
eNotify_TP_ConnectionWasBlocked = 2750,
/// <summary>
/// Prevention members use every value from 2551 to 2563 exactly once, thirteen in all, but the
/// declaration order is scrambled, so the block has no free value inside it.
/// </summary>
eNotify_Prevention_Object_Quarantine_Success = 2555,
eNotify_Prevention_Object_Quarantine_Failed = 2556,
eNotify_Prevention_ObjectQuarantineDeleteOnReboot = 2558,
eNotify_Prevention_ObjectQuarantineDelete = 2557,
eNotify_Prevention_Process_Start_Blocked = 2551,
eNotify_Prevention_Process_Start_Blocked_Audit_Mode = 2552,
eNotify_Prevention_Object_Blocked = 2553,
eNotify_Prevention_Object_Blocked_Audit_Mode = 2554,
eNotify_Prevention_Script_Execution_Blocked = 2559,
eNotify_Prevention_Script_Execution_Blocked_Audit_Mode = 2560,
eNotify_Prevention_Object_Not_Blocked = 2562,
eNotify_Prevention_Script_Execution_Not_Blocked = 2563,
eNotify_Prevention_Process_Start_Not_Blocked = 2561,
/// <summary>
/// LogInspector members are contiguous from 2800 to 2810.
/// </summary>
eNotify_LogInspector_DetectedBruteForce = 2800,
eNotify_LogInspector_DetectedWindowsEventLogAbuse = 2801,
eNotify_LogInspector_DetectedNewServiceInstalled = 2802,
eNotify_LogInspector_DetectedExplicitCredentials = 2803,
eNotify_LogInspector_DetectedPossibleKerberosForged = 2804,
eNotify_LogInspector_DetectedChangesPrivilegedAdmGroup = 2805,
eNotify_LogInspector_DetectedNetworkLogonSession = 2806,
eNotify_LogInspector_DetectedCustom = 2807,
eNotify_LogInspector_DetectedCustomAgregationStart = 2808,
eNotify_LogInspector_DetectedCustomAgregationEnd = 2809,
eNotify_LogInspector_UnresolvedLocalUserReport = 2810,
/// <summary>
/// The connector groups share the 2850–2861 run in blocks of four: KataConnector 2850–2853,
/// EdrTelemetry 2854–2857 and PlatformEdr 2858–2861. PlatformEdr is declared before EdrTelemetry.
/// </summary>
eNotify_KataConnector_ServerConnectionError = 2850,
eNotify_KataConnector_WrongCertificateServer = 2851,
eNotify_KataConnector_WrongCertificateAgent = 2852,
eNotify_KataConnector_SuccessfullyConnected = 2853,
eNotify_PlatformEdr_ServerConnectionError = 2858,
eNotify_PlatformEdr_WrongCertificateServer = 2859,
eNotify_PlatformEdr_WrongCertificateAgent = 2860,
eNotify_PlatformEdr_SuccessfullyConnected = 2861,
eNotify_EdrTelemetry_ServerConnectionError = 2854,
eNotify_EdrTelemetry_WrongCertificateServer = 2855,
eNotify_EdrTelemetry_WrongCertificateAgent = 2856,
eNotify_EdrTelemetry_SuccessfullyConnected = 2857,
/// <summary>
/// SystemIntegrityMonitor members use 2900 through 2916 in mixed order, then 2923 and 2924; 2917
/// through 2922 are unused.
/// </summary>
eNotify_SystemIntegrityMonitor_FileChanged = 2900,
eNotify_SystemIntegrityMonitor_RegistryChanged = 2904,
eNotify_SystemIntegrityMonitor_DeviceChanged = 2905,
eNotify_SystemIntegrityMonitor_NotFoundObjects = 2903,
eNotify_SystemIntegrityMonitor_ProcessingError = 2906,
eNotify_SystemIntegrityMonitor_AggregationStart = 2901,
eNotify_SystemIntegrityMonitor_AggregationEnd = 2902,
eNotify_SystemIntegrityMonitor_SnapshotCreated = 2907,
eNotify_SystemIntegrityMonitor_SnapshotUpdated = 2908,
eNotify_SystemIntegrityMonitor_FileChangeBlocked = 2909,
eNotify_SystemIntegrityMonitor_RegistryChangeBlocked = 2910,
eNotify_SystemIntegrityMonitor_AuditModeOperation = 2911,
eNotify_SystemIntegrityMonitor_TrustedUserOperation = 2912,
eNotify_SystemIntegrityMonitor_AggregationStartedForBlockedOperations = 2913,
eNotify_SystemIntegrityMonitor_UnresolvedUserName = 2914,
eNotify_SystemIntegrityMonitor_KscEventsLimitReached = 2915,
eNotify_SystemIntegrityMonitor_SnapshotDeleted = 2916,
eNotify_SystemIntegrityMonitor_ObjectAppearedInScope = 2923,
eNotify_SystemIntegrityMonitor_ObjectDisappearedFromScope = 2924,
/// <summary>
/// This member has the two-digit value 70, placing it numerically with 57, 60 and 75 in the low
/// Product range.
/// </summary>
eNotify_Product_InvalidCertificateIgnoredByUser = 70,
/// <summary>
/// KicsConnector members are contiguous at 3050 through 3053, following the four-per-connector
/// pattern.
/// </summary>
eNotify_KicsConnector_ServerConnectionError = 3050,
eNotify_KicsConnector_WrongCertificateServer = 3051,
eNotify_KicsConnector_WrongCertificateAgent = 3052,
eNotify_KicsConnector_SuccessfullyConnected = 3053,
/// <summary>
/// PlcChecker members fill 3200 through 3206, all seven values used once, declared in no numeric
/// order.
/// </summary>
eNotify_PlcChecker_CheckConnectionError = 3205,
eNotify_PlcChecker_InvestigateConnectionError = 3204,
eNotify_PlcChecker_InvestigateSuccess = 3201,
eNotify_PlcChecker_CheckSuccess = 3202,
eNotify_PlcChecker_FirmwareMismatch = 3203,
eNotify_PlcChecker_CheckError = 3200,
eNotify_PlcChecker_InvestigateError = 3206,
/// <summary>
/// This is the only negative member. The enum is int-backed, so it is stored as -1, but an
/// unchecked reinterpretation as uint turns it into 4294967295, and it sorts before None.
/// </summary>
eNotify_InvalideTaskId = -1,
/// <summary>
/// SiemTelemetry members are contiguous at 3250–3253, following the four-per-connector pattern.
/// </summary>
eNotify_SiemTelemetry_ServerConnectionError = 3250,
eNotify_SiemTelemetry_WrongCertificateServer = 3251,
eNotify_SiemTelemetry_WrongCertificateAgent = 3252,
eNotify_SiemTelemetry_SuccessfullyConnected = 3253,
/// <summary>
/// KscServerBinding members are contiguous at 3300–3303.
/// </summary>
eNotify_KscServerBinding_ProductBindedToKscServer = 3300,
eNotify_KscServerBinding_ProductHasBeenBlocked = 3301,
eNotify_KscServerBinding_ProductRebindedToKscServer = 3302,
eNotify_KscServerBinding_ProductBindingDisabled = 3303,
/// <summary>
/// NdrConnector members hold 3080 through 3083, declared as 3080, 3083, 3082, 3081. Numerically
/// they fall between KicsConnector (3050s) and the 3101 Ksvla members.
/// </summary>
eNotify_NdrConnector_ServerConnectionError = 3080,
eNotify_NdrConnector_SuccessfullyConnected = 3083,
eNotify_NdrConnector_WrongCertificateAgent = 3082,
eNotify_NdrConnector_WrongCertificateServer = 3081,
/// <summary>
/// The Ksvla groups occupy 3101–3104, 3151–3152, 3181–3182 and 3171. SvmChangeLicense (3171) is
/// declared last, though it is numerically below the VirtualMachine values.
/// </summary>
eNotify_KsvlaViisConnection_UnavailableFirstTimeWarning = 3101,
eNotify_KsvlaViisConnection_UnavailableWarning = 3102,
eNotify_KsvlaViisConnection_UnavailableCritical = 3103,
eNotify_KsvlaViisConnection_ConnectionRestoring = 3104,
eNotify_KsvlaSvmConnection_ConnectionUnavailable = 3151,
eNotify_KsvlaSvmConnection_Connected = 3152,
eNotify_KsvlaVirtualMachine_TemplateNeedsUpdate = 3181,
eNotify_KsvlaVirtualMachine_TemplateNeedsAd = 3182,
eNotify_KsvlaSvmChangeLicense_Standart = 3171,
/// <summary>
/// SystemAudit members are scattered: 2432 here, with 2436 and 2404 declared further down. The
/// KartSystemSupportInfo members at 2437 and 2438 sit in the same 24xx range.
/// </summary>
eNotify_SystemAudit_OsSettingsMayLimitProductFunctionality = 2432,
/// <summary>
/// KartDownloadScan uses 3901 and 3902, numerically after the KartVulnerabilityScan members
/// declared below.
/// </summary>
eNotify_KartDownloadScan_FileIsSafe = 3901,
eNotify_KartDownloadScan_FileIsDangerous = 3902,
/// <summary>
/// CloudXdrConnector (3750–3753) and CloudXdrTelemetry (3754–3757) split one contiguous run of
/// eight.
/// </summary>
eNotify_CloudXdrConnector_ServerConnectionError = 3750,
eNotify_CloudXdrConnector_WrongCertificateServer = 3751,
eNotify_CloudXdrConnector_WrongCertificateAgent = 3752,
eNotify_CloudXdrConnector_SuccessfullyConnected = 3753,
eNotify_CloudXdrTelemetry_ServerConnectionError = 3754,
eNotify_CloudXdrTelemetry_WrongCertificateServer = 3755,
eNotify_CloudXdrTelemetry_WrongCertificateAgent = 3756,
eNotify_CloudXdrTelemetry_SuccessfullyConnected = 3757,
/// <summary>
/// KartMalwareScan holds 3801–3804 and KartVulnerabilityScan holds 3851–3854, each contiguous.
/// </summary>
eNotify_KartMalwareScan_FinishedNoMalware = 3801,
eNotify_KartMalwareScan_FinishedMalwareFound = 3802,
eNotify_KartMalwareScan_MalwareDetected = 3803,
eNotify_KartMalwareScan_ErrorOccured = 3804,
eNotify_KartVulnerabilityScan_FinishedNoVulnerabilities = 3851,
eNotify_KartVulnerabilityScan_FinishedVulnerabilitiesFound = 3852,
eNotify_KartVulnerabilityScan_ErrorOccured = 3853,
eNotify_KartVulnerabilityScan_VulnerabilityDetected = 3854,
/// <summary>
/// KartSw members fill 3951 through 3958 here, and NetworkSessionBlocked, declared further down,
/// continues the run at 3959.
/// </summary>
eNotify_KartSw_FileCopied = 3951,
eNotify_KartSw_FileDeleted = 3952,
eNotify_KartSw_FileRenamed = 3953,
eNotify_KartSw_ExploitBlocked = 3954,
eNotify_KartSw_LocalThreatBlocked = 3955,
eNotify_KartSw_LocalThreatBlockedWithoutLock = 3956,
eNotify_KartSw_LegitimateSoftwareBlocked = 3957,
eNotify_KartSw_LegitimateSoftwareRollbackCompleted = 3958,
eNotify_KartEmail_SendingSuccessful = 4001,
eNotify_KartEmail_SendingFailed = 4002,
eNotify_KartSystemSupportInfo_OsRebootRequest = 2437,
eNotify_KartSystemSupportInfo_ProductRestartRequest = 2438,
/// <summary>
/// This Product member is 254, the top of the 2xx Product run, despite being declared among the
/// Kart members.
/// </summary>
eNotify_Product_NetworkSessionBlocked = 254,
eNotify_SystemAudit_EolActivated = 2436,
eNotify_SystemAudit_TracesIsOnWarning = 2404,
/// <summary>
/// KartKesMigration members use 4050 through 4053, declared as 4052, 4050, 4051, and then 4053
/// after two other members.
/// </summary>
eNotify_KartKesMigration_KesUninstallFailed = 4052,
eNotify_KartKesMigration_KartInstallFailed = 4050,
eNotify_KartKesMigration_KartUninstallFailed = 4051,
eNotify_KartActivityReport_ActivityReportIsReady = 4101,
eNotify_KartSw_NetworkSessionBlocked = 3959,
eNotify_KartKesMigration_KesInstallFailed = 4053,
/// <summary>
/// KartImport (4126) and KartRegistration (4151) are single-member groups, each in its own block.
/// </summary>
eNotify_KartImport_FailedToImportSettings = 4126,
eNotify_KartRegistration_FailedToSendRegistrationData = 4151,
/// <summary>
/// Mxdr members are contiguous at 4250–4254.
/// </summary>
eNotify_Mxdr_ConnectedToEventProvider = 4250,
eNotify_Mxdr_EventProviderTurnedOff = 4251,
eNotify_Mxdr_EventProviderConnectionError = 4252,
eNotify_Mxdr_EventProviderNormalizerConfigurationNotFound = 4253,
eNotify_Mxdr_EventProviderTelemetryGapDetected = 4254,
/// <summary>
/// RA_VPN members take 4300 through 4304, and ConnectionEstablishing (4300) is declared last. 4304
/// is the largest value in the enum.
/// </summary>
eNotify_RA_VPN_ConnectionEstablished = 4301,
eNotify_RA_VPN_ConnectionClosed = 4302,
eNotify_RA_VPN_ConnectionTerminated = 4303,
eNotify_RA_VPN_ConnectionFailed = 4304,
eNotify_RA_VPN_ConnectionEstablishing = 4300,
/// <summary>
/// KumaAgent members fill 4200 through 4207 contiguously, sitting numerically below the Mxdr and
/// RA_VPN members declared before them.
/// </summary>
eNotify_KumaAgent_ServerConnectionError = 4200,
eNotify_KumaAgent_WrongCertificateServer = 4201,
eNotify_KumaAgent_WrongCertificateAgent = 4202,
eNotify_KumaAgent_SuccessfullyConnectedToServer = 4203,
eNotify_KumaAgent_SuccessfullyConnectedToEventProvider = 4204,
eNotify_KumaAgent_EventProviderDisabled = 4205,
eNotify_KumaAgent_EventProviderConnectionError = 4206,
eNotify_KumaAgent_EventProviderTelemetryGap = 4207,
}
}
