namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
	/// <summary>
	/// Values are explicit and must match the native side. Append new actions at the end and never
	/// renumber.
	/// </summary>
	public enum ActionId : uint
	{
    /// <summary>
    /// The first action uses zero, so an uninitialised ActionId reads as ShowLicenseManager.
    /// </summary>
    ShowLicenseManager = 0,
    ShowSupportPage = 1,
    SwitchLicense = 2,
    ActivateLicense = 3,
    /// <summary>
    /// Each per-threat action has a bulk counterpart listed next to it.
    /// </summary>
    ProcessThreat = 4,
    ProcessAllThreats = 5,
    DiscardThreat = 6,
    DiscardAllThreats = 7,
    AddThreatToExclusionList = 8,
    OpenThreatFolder = 9,
    OpenThreatInfo = 10, // 0x0000000A
    ShowAllThreats = 11, // 0x0000000B
    /// <summary>
    /// Two reboot-style actions exist, at 12 and 20.
    /// </summary>
    RebootOS = 12, // 0x0000000C
    ThreatNetworkBlockedLearnMore = 13, // 0x0000000D
    HideThreatNetworkBlocked = 14, // 0x0000000E
    FixAllWeakSettings = 15, // 0x0000000F
    IgnoreAllWeakSettings = 16, // 0x00000010
    ShowWeakSettingsGroup = 17, // 0x00000011
    ShowUpdaterSettings = 18, // 0x00000012
    ShowUpdaterReports = 19, // 0x00000013
    /// <summary>
    /// Separate from RebootOS (12) and RebootSystem (34). Each value has its own native meaning.
    /// </summary>
    Reboot = 20, // 0x00000014
    RestartApplication = 21, // 0x00000015
    UpdateBases = 22, // 0x00000016
    StopUpdate = 23, // 0x00000017
    ShowKnowledgeBase = 24, // 0x00000018
    InstallLastVersion = 25, // 0x00000019
    /// <summary>
    /// The hex comment beside each value is a second copy of the number and must agree with the
    /// decimal.
    /// </summary>
    ShowMalfunctionReport = 26, // 0x0000001A
    UnblockFirewall = 27, // 0x0000001B
    EnableComponent = 28, // 0x0000001C
    IgnoreProblem = 29, // 0x0000001D
    ResumeProtection = 30, // 0x0000001E
    EnableProtection = 31, // 0x0000001F
    EnableSelfProtection = 32, // 0x00000020
    EnableAutorun = 33, // 0x00000021
    RebootSystem = 34, // 0x00000022
    Details = 35, // 0x00000023
    MakeDefaultSecurityApplication = 36, // 0x00000024
    IgnoreAdaptationFailed = 37, // 0x00000025
    ContactSupport = 38, // 0x00000026
    DisableRemoteAccessToolkits = 39, // 0x00000027
    IgnoreRemoteAccessToolkits = 40, // 0x00000028
    ShowSelfDefenceSettings = 41, // 0x00000029
    IgnoreSecureUpdateError = 42, // 0x0000002A
    SecureUpdateErrorLearnMore = 43, // 0x0000002B
    AccountPasswordExpiredLearnMore = 44, // 0x0000002C
    CheckAccountPasswordExpired = 45, // 0x0000002D
    IgnoreAccountPasswordExpired = 46, // 0x0000002E
    AccountPasswordShortLearnMore = 47, // 0x0000002F
    CheckAccountPasswordShort = 48, // 0x00000030
    IgnoreAccountPasswordShort = 49, // 0x00000031
    AccountPasswordProtectionSetup = 50, // 0x00000032
    ShowDebuggingEnabled = 51, // 0x00000033
    NetworkWeakSettingsLearnMore = 52, // 0x00000034
    IgnoreNetworkWeakSettings = 53, // 0x00000035
    FixNetworkWeakSettings = 54, // 0x00000036
    OpenPortsLearnMore = 55, // 0x00000037
    IgnoreOpenPorts = 56, // 0x00000038
    SmartProtectionNoticeLearnMore = 57, // 0x00000039
    IgnoreSmartProtectionNotice = 58, // 0x0000003A
		/// <summary>
		/// DoNotIgnore values fill the 59 to 122 block. Each one mirrors an Ignore action elsewhere
		/// in the enum.
		/// </summary>
		DoNotIgnoreProblem = 59, // 0x0000003B
		DoNotIgnoreKsdeNotInstalledProblem = 60, // 0x0000003C
		ShowIgnoredThirdPartyUpdates = 61, // 0x0000003D
		DoNotIgnoreThirdPartyUpdatesAvailable = 62, // 0x0000003E
		DoNotIgnoreWeakSettings = 63, // 0x0000003F
		FixIgnoredWeakSettings = 64, // 0x00000040
		DoNotIgnoreHypervisorUnavailable = 65, // 0x00000041
		DoNotIgnoreAdaptationFailed = 66, // 0x00000042
		DoNotIgnoreRemoteAccessToolkits = 67, // 0x00000043
		DoNotIgnoreSecureUpdateError = 68, // 0x00000044
		DoNotIgnoreBrowserSslProblem = 69, // 0x00000045
		DoNotIgnoreAccountPasswordExpired = 70, // 0x00000046
		DoNotIgnoreAccountPasswordShort = 71, // 0x00000047
		DoNotIgnoreCompromisedAccount = 72, // 0x00000048
		DoNotIgnoreSafeKidsSettingsProtection = 73, // 0x00000049
		/// <summary>
		/// Reverses IgnoreZalsalioIsNotInstalled, which is 150.
		/// </summary>
		DoNotIgnoreZalsalioIsNotInstalled = 74, // 0x0000004A
		DoNotIgnoreBackupNoTasks = 75, // 0x0000004B
		DoNotIgnoreSafeKidsSessionDetected = 76, // 0x0000004C
		DoNotIgnoreIncompatibleSoftware = 77, // 0x0000004D
		DoNotIgnoreAccountCheckDisabled = 78, // 0x0000004E
		DoNotIgnoreFirefoxPluginIsNotInstalled = 79, // 0x0000004F
		DoNotIgnoreChromePluginIsNotInstalled = 80, // 0x00000050
		DoNotIgnoreDeleteSuspiciousTurnedOff = 81, // 0x00000051
		DoNotIgnoreUpdateNotAuto = 82, // 0x00000052
		DoNotIgnoreNewVersionAvailable = 83, // 0x00000053
		DoNotIgnoreUpgradeNeedReboot = 84, // 0x00000054
		DoNotIgnoreParctlNotRunning = 85, // 0x00000055
		DoNotIgnoreParctlNoPass = 86, // 0x00000056
		DoNotIgnoreKidSafeInstalled = 87, // 0x00000057
		DoNotIgnoreHardDriveHealthDecreased = 88, // 0x00000058
		DoNotIgnoreSwitchedKSNSegment = 89, // 0x00000059
		DoNotIgnoreBrinenoRegistrationIsAbsent = 90, // 0x0000005A
		DoNotIgnoreNeedToAcceptNewKsn = 91, // 0x0000005B
		DoNotIgnoreNeedToAcceptNewMarketing = 92, // 0x0000005C
		DoNotIgnoreNeedToAcceptNewMyDaldario = 93, // 0x0000005D
		/// <summary>
		/// Reverses IgnoreNetworkWeakSettings, which is 53.
		/// </summary>
		DoNotIgnoreNetworkWeakSettings = 94, // 0x0000005E
		DoNotIgnoreCompromisedPhone = 95, // 0x0000005F
		DoNotIgnoreMSEdgePluginIsNotInstalled = 96, // 0x00000060
    DoNotIgnoreYandexPluginIsNotInstalled = 97, // 0x00000061
		DoNotIgnoreOperaPluginIsNotInstalled = 98, // 0x00000062
		DoNotIgnoreStalkerwareDetectionDisabled = 99, // 0x00000063
		DoNotIgnoreDoNotTrackDisabled = 100, // 0x00000064
		DoNotIgnorePuaDetectionDisabled = 101, // 0x00000065
		DoNotIgnoreSafeKidsNotConnected = 102, // 0x00000066
		DoNotIgnoreZalsalioNotConnected = 103, // 0x00000067
		DoNotIgnoreWifiAnalyzerToolAnnounce = 104, // 0x00000068
		DoNotIgnoreAccountCheckAnnounce = 105, // 0x00000069
		DoNotIgnorePrivacyCleanerAnnounce = 106, // 0x0000006A
		DoNotIgnoreFileShredderAnnounce = 107, // 0x0000006B
		DoNotIgnoreSpeedUpStartupAnnounce = 108, // 0x0000006C
		DoNotIgnoreDuplicateFinderAnnounce = 109, // 0x0000006D
		DoNotIgnoreLargeFileFinderAnnounce = 110, // 0x0000006E
		DoNotIgnoreIdentityShieldAnnounce = 111, // 0x0000006F
		/// <summary>
		/// Reverses IgnoreOpenPorts, which is 56.
		/// </summary>
		DoNotIgnoreOpenPorts = 112, // 0x00000070
		DoNotIgnoreMarketplaceAvailable = 113, // 0x00000071
		DoNotIgnoreCustomNotification = 114, // 0x00000072
		DoNotIgnoreSmartProtectionNotice = 115, // 0x00000073
		DoNotIgnoreProtectionScoreNotification = 116, // 0x00000074
    DoNotIgnoreCompromisedBankCard = 117, // 0x00000075
    DoNotIgnoreAntiFingerprintingDisabled = 118, // 0x00000076
    DoNotIgnoreUsePasskeyInZalsalioAvailable = 119, // 0x00000077
    DoNotIgnoreAntiTheftDisabled = 120, // 0x00000078
    DoNotIgnoreZalsalioAnyFileStored = 121, // 0x00000079
    /// <summary>
    /// This is the last value in the DoNotIgnore block. A later entry in that family would go after
    /// the current end, not at 123.
    /// </summary>
    DoNotIgnoreAiAgentsControl = 122, // 0x0000007A
    /// <summary>
    /// Values from 123 up return to show, enable and ignore actions.
    /// </summary>
    EnableAutoUpdate = 123, // 0x0000007B
    UpdaterSettings = 124, // 0x0000007C
    LaunchVersionUpdate = 125, // 0x0000007D
    /// <summary>
    /// Separate from RebootOS (12), Reboot (20) and RebootSystem (34).
    /// </summary>
    RestartOs = 126, // 0x0000007E
    ShowPasswordSettings = 127, // 0x0000007F
    ShowParentalControlSettings = 128, // 0x00000080
    ShowBackupSettings = 129, // 0x00000081
    ZalsalioLearnMore = 130, // 0x00000082
    TurnOffParentalControl = 131, // 0x00000083
    ShowCompatibilitySettings = 132, // 0x00000084
    ShowKsdeInstallationStatus = 133, // 0x00000085
    IgnoreKsdeNotInstalled = 134, // 0x00000086
    TurnOnFullNotifications = 135, // 0x00000087
    TurnOnComponent = 136, // 0x00000088
    IgnoreComponentIsDisabled = 137, // 0x00000089
    IgnoreHypervisorUnavailable = 138, // 0x0000008A
    ShowHypervisorSettings = 139, // 0x0000008B
    ShowHardDriveHealthInfo = 140, // 0x0000008C
    ShowLimitedNotificationsInfo = 141, // 0x0000008D
    ShowCompromisedAccountInfo = 142, // 0x0000008E
    IgnoreBrowserSslProblem = 143, // 0x0000008F
    MozillaReconfigurationLearnMore = 144, // 0x00000090
    MarkAsReadSwitchedKSNSegment = 145, // 0x00000091
    FixSafeKidsSettingsProtection = 146, // 0x00000092
    IgnoreSafeKidsSettingsProtection = 147, // 0x00000093
    ShowBetaDebuggingSettings = 148, // 0x00000094
    RegisterInBrineno = 149, // 0x00000095
    IgnoreZalsalioIsNotInstalled = 150, // 0x00000096
    IgnoreBackupNoTasks = 151, // 0x00000097
    IgnoreSafeKidsSessionDetected = 152, // 0x00000098
    IgnoreIncompatibleSoftware = 153, // 0x00000099
    IgnoreAccountCheckDisabled = 154, // 0x0000009A
    IgnoreFirefoxPluginIsNotInstalled = 155, // 0x0000009B
    IgnoreChromePluginIsNotInstalled = 156, // 0x0000009C
    InstallChromePlugin = 157, // 0x0000009D
    InstallFirefoxPlugin = 158, // 0x0000009E
    ShowNewKsn = 159, // 0x0000009F
    ShowNewMarketing = 160, // 0x000000A0
    ShowIncompatibleSoftware = 161, // 0x000000A1
    ShowNewMyDaldario = 162, // 0x000000A2
    ShowNewMyDaldarioFeatures = 163, // 0x000000A3
    TurnOnDeleteSuspicious = 164, // 0x000000A4
    IgnoreDeleteSuspiciousTurnedOff = 165, // 0x000000A5
		IgnoreUpdateNotAuto = 166, // 0x000000A6
		IgnoreNewVersionAvailable = 167, // 0x000000A7
   	/// <summary>
   	/// This line's indentation mixes a space and a tab, which has no effect on the value.
   	/// </summary>
   	IgnoreUpgradeNeedReboot = 168, // 0x000000A8
		IgnoreParctlNotRunning = 169, // 0x000000A9
		IgnoreParctlNoPass = 170, // 0x000000AA
		IgnoreKidSafeInstalled = 171, // 0x000000AB
		IgnoreHardDriveHealthDecreased = 172, // 0x000000AC
		IgnoreSwitchedKSNSegment = 173, // 0x000000AD
		IgnoreBrinenoRegistrationIsAbsent = 174, // 0x000000AE
		IgnoreNeedToAcceptNewKsn = 175, // 0x000000AF
		IgnoreNeedToAcceptNewMarketing = 176, // 0x000000B0
		IgnoreNeedToAcceptNewMyDaldario = 177, // 0x000000B1
		InstallMSEdgePlugin = 178, // 0x000000B2
    InstallYandexPlugin = 179, // 0x000000B3
		IgnoreMSEdgePluginIsNotInstalled = 180, // 0x000000B4
    IgnoreYandexPluginIsNotInstalled = 181, // 0x000000B5
    IgnoreDoNotTrackDisabled = 182, // 0x000000B6
    IgnorePuaDetectionDisabled = 183, // 0x000000B7
    IgnoreStalkerwareDetectionDisabled = 184, // 0x000000B8
    EnableDoNotTrack = 185, // 0x000000B9
    EnablePuaDetection = 186, // 0x000000BA
    EnableStalkerwareDetection = 187, // 0x000000BB
    IgnoreSafeKidsNotConnected = 188, // 0x000000BC
    DownloadSafeKids = 189, // 0x000000BD
    IgnoreZalsalioNotConnected = 190, // 0x000000BE
    OpenZalsalio = 191, // 0x000000BF
    IgnoreWifiAnalyzerToolAnnounce = 192, // 0x000000C0
    ShowWifiAnalyzerTool = 193, // 0x000000C1
    IgnoreAccountCheckAnnounce = 194, // 0x000000C2
    ShowAccountCheck = 195, // 0x000000C3
    IgnorePrivacyCleanerAnnounce = 196, // 0x000000C4
    ShowPrivacyCleaner = 197, // 0x000000C5
    IgnoreFileShredderAnnounce = 198, // 0x000000C6
    ShowFileShredder = 199, // 0x000000C7
    IgnoreSpeedUpStartupAnnounce = 200, // 0x000000C8
    ShowSpeedUpStartup = 201, // 0x000000C9
    IgnoreDuplicateFinderAnnounce = 202, // 0x000000CA
    ShowDuplicateFinder = 203, // 0x000000CB
    IgnoreLargeFileFinderAnnounce = 204, // 0x000000CC
    ShowLargeFileFinder = 205, // 0x000000CD
		ShowIdentityShield = 206, // 0x000000CE
		IgnoreIdentityShield = 207, // 0x000000CF
		TrialLearnMore = 208, // 0x000000D0
		OpenMarketplace = 209, // 0x000000D1
		IgnoreMarketplaceAvailable = 210, // 0x000000D2
		/// <summary>
		/// Works together with IgnoreCustomNotification (212) and DoNotIgnoreCustomNotification
		/// (114).
		/// </summary>
		CustomNotificationAction = 211, // 0x000000D3
		IgnoreCustomNotification = 212, // 0x000000D4
		IgnoreProtectionScoreNotification = 213, // 0x000000D5
		/// <summary>
		/// The ProtectionScore actions occupy 214 to 217.
		/// </summary>
		ProtectionScoreTurnOn = 214, // 0x000000D6
		ProtectionScoreAddNew = 215, // 0x000000D7
		ProtectionScoreShow = 216, // 0x000000D8
		ProtectionScoreComplete = 217, // 0x000000D9
    InstallOperaPlugin = 218, // 0x000000DA
    IgnoreOperaPluginIsNotInstalled = 219, // 0x000000DB
    EnableAntiFingerprinting = 220, // 0x000000DC
    IgnoreAntiFingerprintingDisabled = 221, // 0x000000DD
    ShowMoreAboutUsePasskeyInZalsalio = 222, // 0x000000DE
    IgnoreUsePasskeyInZalsalioAvailable = 223, // 0x000000DF
    EnableAntiTheft = 224, // 0x000000E0
    IgnoreAntiTheftDisabled = 225, // 0x000000E1
    IgnoreZalsalioAnyFileStored = 226, // 0x000000E2
    ShowZalsalioAnyFileFeatureIntroduction = 227, // 0x000000E3
    TurnOnAiAgentsControl = 228, // 0x000000E4
    IgnoreAiAgentsControl = 229, // 0x000000E5
    NavigateToNews = 230, // 0x000000E6
    ShowThirdPartyUpdates = 231, // 0x000000E7
    InstallAllThirdPartyUpdates = 232, // 0x000000E8
    RemindLaterAboutThirdPartyUpdates = 233, // 0x000000E9
    SkipThirdPartyUpdates = 234, // 0x000000EA
    ShowCompromisedAccountNotificationInfo = 235, // 0x000000EB
    ShowMultipleCompromisedAccountsInfo = 236, // 0x000000EC
    IgnoreCompromisedAccount = 237, // 0x000000ED
    ShowCompromisedPhoneInfo = 238, // 0x000000EE
    ShowMultipleCompromisedPhonesInfo = 239, // 0x000000EF
    IgnoreCompromisedPhone = 240, // 0x000000F0
    ShowCompromisedBankCardInfo = 241, // 0x000000F1
    ShowMultipleCompromisedBankCardsInfo = 242, // 0x000000F2
    /// <summary>
    /// The highest native value; the actions after it take the next free values.
    /// </summary>
    IgnoreCompromisedBankCard = 243, // 0x000000F3
    UnblockProcessActionId = 244,
    UnblockObjectActionId = 245,
    ShowToDiscoverInfoActionId = 246,
    /// <summary>
    /// Named by the notification commands of customized (promo) notifications; the next free values.
    /// </summary>
    PromoOpenPage = 247,
    RestorePopupFactorySettings = 248,
    /// <summary>
    /// Named by the settings commands (exclusions added without confirmation, per threat group); the next free values.
    /// </summary>
    SetDefaultAddExclusionsWithoutConfirmation = 249,
    SetStalkerwareAddExclusionsWithoutConfirmation = 250,
    /// <summary>
    /// Named by the threat notifications' commands (open the reports); no member of the same meaning: the next free value.
    /// </summary>
    ShowReports = 251,
    /// <summary>
    /// Named by the secure-desktop commands (asked through the secure desktop as ReEnableUiFrame); no member of
    /// the same meaning: the next free value.
    /// </summary>
    EnableScreenshotAnalysis = 252,
    /// <summary>
    /// Named by the secure-desktop commands beside EnableScreenshotAnalysis; no member of the same
    /// meaning: the next free value.
    /// </summary>
    ReEnableUiFrame = 253,
    /// <summary>
    /// Named by the web commands (support pages opened in the browser); no member of the same
    /// meaning: the next free values.
    /// </summary>
    ShowProfileError = 254,
    HowToFixMasterPasswordError = 255,
    OpenSafeKidsSessionDetectionSupportPage = 256,
    OpenSettings = 257,
    /// <summary>
    /// Named by the notification center's help commands (no internet connection for the update, location services
    /// turned off); no member of the same meaning: the next free values.
    /// </summary>
    NoInternetConnectionWUA = 258,
    LocationServicesTurnedOff = 259,
  }
}
