using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.AntiTheft;
using NorveVia.Platform.NativeInterop.Eka.Bl.Common.ListMultiselectionInfo;
using NorveVia.Platform.NativeInterop.Eka.Bl.Common.ListSelectionInfo;
using NorveVia.Platform.NativeInterop.Eka.Bl.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.Bl.FirewallLearningMode;
using NorveVia.Platform.NativeInterop.Eka.Bl.MonitoringInfo;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.Pema;
using NorveVia.Platform.NativeInterop.Eka.Bl.Pwma;
using NorveVia.Platform.NativeInterop.Eka.Bl.RealTimeProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.SafeKids;
using NorveVia.Platform.NativeInterop.Eka.Bl.ScjMonitoring;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sosq;
using NorveVia.Platform.NativeInterop.Eka.Bl.Ssq;
using NorveVia.Platform.NativeInterop.Eka.Bl.Upc;
using NorveVia.Platform.NativeInterop.Eka.Bl.Wpm;
using NorveVia.Platform.NativeInterop.Eka.ContentBlocker;
using NorveVia.Platform.NativeInterop.Eka.LicenseManager;
using NorveVia.Platform.NativeInterop.Eka.Mt;
using NorveVia.Platform.NativeInterop.Eka.Nagent.InstallationRecords;
using NorveVia.Platform.NativeInterop.Eka.SaasLoadBalancer;
using NorveVia.Platform.NativeInterop.Eka.SchedulerInfo;
using NorveVia.Platform.NativeInterop.Eka.Wfm;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.Neutral;
using NorveVia.Platform.NativeInterop.Eka.PasswordManager;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Ssn.ServerCommon.Eka.LkClient.Interaction.Criterion;
using ProtectionComponentId = NorveVia.Platform.NativeInterop.Eka.ProtectionComponentId;
using ThreatProcessingContext = NorveVia.Platform.NativeInterop.Eka.Bl.ThreatProcessingContext;
using UpgradeErrorId = NorveVia.Platform.NativeInterop.Eka.UpgradeErrorId;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter {
  /// <summary>
  /// The Id is the key the native side uses to match this interface. Changing it, or the members'
  /// signatures, breaks the binding with the native core even though the C# still compiles.
  /// </summary>
  [Interface(Id = 3470337412)]
  public interface IActionsExecuter : IUnknownInterface, IDisposable {
    // ============================================================================================================//
    //                                                                                                             //
    //                                             General Methods                                                 //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool RunBasesUpdate();

    /// <summary>
    /// Every member's return is marshaled as one byte (I1) rather than the default four-byte Win32
    /// BOOL. Without the attribute the caller would read three extra bytes and could see true where
    /// the core returned false. Keep it on every new member.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool StopBasesUpdate();

    /// <summary>
    /// A false return means the core did not carry out the action. Callers should check it rather
    /// than assume the notice has changed state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSecureUpdateError();

    /// <summary>
    /// The same ProtectionComponentId is passed to IgnoreComponentProblem and
    /// DoNotIgnoreComponentProblem. A component value used here should also be one those two
    /// accept.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableProtectionComponent(ProtectionComponentId protectionComponent);

    /// <summary>
    /// This is a separate entry point from EnableProtection below. Keep the two distinct, because
    /// each maps to its own native action.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool ResumeProtection();

    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableProtection();

    // ============================================================================================================//
    //                                                                                                             //
    //                                            Action by content                                                //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool UnblockFirewallTraffic();

    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableSelfDefense();

    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableAutoRun();

    /// <summary>
    /// It pairs with DoNotIgnoreComponentProblem. Restoring a notice takes the same component value
    /// that was used to ignore it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreComponentProblem(ProtectionComponentId protectionComponent);

    [return: MarshalAs(UnmanagedType.I1)]
    bool MakeDefaultSecurityApplication();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAdaptationFailed();

    // ============================================================================================================//
    //                                                                                                             //
    //                                             Passwords Management                                             //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool CheckAccountPasswordExpired();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAccountPasswordExpired();

    [return: MarshalAs(UnmanagedType.I1)]
    bool CheckAccountPasswordShort();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAccountPasswordShort();

    /// <summary>
    /// A single network notice is keyed by the triple of adapterId, ssid and securityFlaw.
    /// DoNotIgnoreNetworkWeakSetting needs the identical triple to undo this call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreNetworkWeakSetting(string adapterId, string ssid, SecurityFlaw securityFlaw);

    /// <summary>
    /// It takes no SecurityFlaw, so it covers every flaw reported for this adapterId and ssid pair.
    /// It has no matching restore-all member in this interface.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAllNetworkWeakSettings(string adapterId, string ssid);
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSmartProtectionNotice();

    // ============================================================================================================//
    //                                                                                                             //
    //                                           Privacy and Security                                              //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool FixWeakSetting(uint ruleId);

    /// <summary>
    /// The ruleId takes the same value as in FixWeakSetting. Ignore, DoNotIgnore and Fix all
    /// address one rule through this unsigned id.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreWeakSetting(uint ruleId);

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreWeakSetting(uint ruleId);

    [return: MarshalAs(UnmanagedType.I1)]
    bool FixAllWeakSettings();

    /// <summary>
    /// This acts on the weak settings that are currently ignored. It is not the same as
    /// FixAllWeakSettings above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool FixIgnoredWeakSettings();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAllWeakSettings();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAllWeakSettings();

    // ============================================================================================================//
    //                                                                                                             //
    //                                          3rd party software updates                                         //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallAllThirdPartyUpdates();

    /// <summary>
    /// This is one of three separate answers to the third-party updates notice: install all, skip,
    /// or remind later.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool SkipCurrentProductUpdates();

    [return: MarshalAs(UnmanagedType.I1)]
    bool RemindLaterAboutThirdPartyUpdates();

    // ============================================================================================================//
    //                                                                                                             //
    //                                            DO NOT Ignore Action                                             //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreComponentProblem(ProtectionComponentId protectionComponent);

    /// <summary>
    /// The members in this section undo their Ignore counterparts in the "Ignore, Mark As Read"
    /// section. Any argument must match the one given when ignoring.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreKsdeNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreThirdPartyUpdatesAvailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreHypervisorUnavailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAdaptationFailed();

    /// <summary>
    /// It pairs with IgnoreBrowserSslProblem through the same uint problemId.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreBrowserSslProblem(uint problemId);

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreRemoteAccessToolkits();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSecureUpdateError();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAccountPasswordExpired();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAccountPasswordShort();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAllCompromisedAccountsNotifications();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSafeKidsSettingsProtection();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreZalsalioIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreZalsalioAnyFileStored();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAiAgentsControl();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreIncompatibleSoftware();

    /// <summary>
    /// This member opens a wizard rather than restoring a notice, although it sits among the
    /// DoNotIgnore members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool ShowIncompatibleSoftwareWizard();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreFirefoxPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreChromePluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreYandexPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreMSEdgePluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreOperaPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreDeleteSuspiciousTurnedOff();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreNewVersionAvailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreUpgradeNeedReboot();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreParctlNotRunning();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreParctlNoPass();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreKidSafeInstalled();

    /// <summary>
    /// It takes the same HardDriveHealthData value as IgnoreHardDriveHealthDecreased.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreHardDriveHealthDecreased(HardDriveHealthData data);

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreNeedToAcceptNewKsn();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreNeedToAcceptNewMarketing();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreNeedToAcceptNewMyDaldario();

    /// <summary>
    /// A switched-segment notice is keyed by both the KsnSegment value and its name. The same pair
    /// goes to MarkAsReadSwitchedKSNSegment and IgnoreSwitchedKSNSegment.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName);

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreBrinenoRegistration();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreBackupNoTasks();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSafeKidsSessionDetected();

    /// <summary>
    /// This must receive the same adapterId, ssid and securityFlaw that were passed to
    /// IgnoreNetworkWeakSetting.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreNetworkWeakSetting(string adapterId, string ssid, SecurityFlaw securityFlaw);

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSmartProtectionNotice();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAllCompromisedPhonesNotifications();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAllCompromisedBankCardsNotifications();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreDoNotTrackDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnorePuaDetectionDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreStalkerwareDetectionDisabled();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSafeKidsNotConnected();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreZalsalioNotConnected();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreWifiAnalyzerToolAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAccountCheckAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnorePrivacyCleanerAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreFileShredderAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreSpeedUpStartupAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreDuplicateFinderAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreLargeFileFinderAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreIdentityShieldAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreMarketplaceAvailable();

    /// <summary>
    /// Custom notices are addressed only by this string id. The same id has to be given to
    /// IgnoreCustomNotification.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreCustomNotification(string notificationId);
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreProtectionScoreNotification();

    // ============================================================================================================//
    //                                                                                                             //
    //                                              Ignore, Mark As Read                                           //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableAutoUpdate();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreKsdeNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreHypervisorUnavailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreBrowserSslProblem(uint problemId);

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAllCompromisedAccountsNotifications();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAllCompromisedPhonesNotifications();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAllCompromisedBankCardsNotifications();

    /// <summary>
    /// Disable acts on the toolkits themselves, while IgnoreRemoteAccessToolkits below only
    /// dismisses the notice. They are different outcomes, not aliases.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DisableRemoteAccessToolkits();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreRemoteAccessToolkits();

    /// <summary>
    /// This restore member sits in the Ignore section beside its counterpart, not in the
    /// DoNotIgnore section above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreUpdateNotAuto();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreUpdateNotAuto();

    /// <summary>
    /// Marking as read is a third state, separate from ignoring. It takes the same segment and name
    /// pair as the ignore and restore calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName);

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSwitchedKSNSegment(KsnSegment ksnSegment, string ksnSegmentName);

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSafeKidsSettingsProtection();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreZalsalioIsNotInstalled();

    /// <summary>
    /// Some notices offer both MarkAsRead and Ignore. Pick the one that matches the user's choice,
    /// because they are separate native actions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadZalsalioAnyFileStored();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreZalsalioAnyFileStored();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAiAgentsControl();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreBackupNoTasks();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSafeKidsSessionDetected();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreIncompatibleSoftware();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAccountCheckDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAccountCheckDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadAccountCheckDisabled();

    /// <summary>
    /// Each browser has its own install and ignore pair. Adding a browser means adding both members
    /// here and the matching DoNotIgnore member above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallFirefoxPlugin();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreFirefoxPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallChromePlugin();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreChromePluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallYandexPlugin();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreYandexPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallMSEdgePlugin();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreMSEdgePluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool InstallOperaPlugin();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreOperaPluginIsNotInstalled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreDeleteSuspiciousTurnedOff();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreNewVersionAvailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreUpgradeNeedReboot();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreParctlNotRunning();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreParctlNoPass();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreKidSafeInstalled();

    /// <summary>
    /// The data must match what DoNotIgnoreHardDriveHealthDecreased will later receive for the same
    /// notice.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreHardDriveHealthDecreased(HardDriveHealthData data);

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreNeedToAcceptNewKsn();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreNeedToAcceptNewMarketing();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreNeedToAcceptNewMyDaldario();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreBrinenoRegistration();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreDoNotTrackDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnorePuaDetectionDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreStalkerwareDetectionDisabled();
    
    /// <summary>
    /// These Enable members fix the condition itself. The Ignore and DoNotIgnore members for the
    /// same conditions only change whether the notice is shown.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableDoNotTrack();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool EnablePuaDetection();

    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableStalkerwareDetection();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSafeKidsNotConnected();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadSafeKidsNotConnected();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreZalsalioNotConnected();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreWifiAnalyzerToolAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadWifiAnalyzerToolAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAccountCheckAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadAccountCheckAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnorePrivacyCleanerAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadPrivacyCleanerAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreFileShredderAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadFileShredderAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreSpeedUpStartupAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadSpeedUpStartupAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreDuplicateFinderAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadDuplicateFinderAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreLargeFileFinderAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadLargeFileFinderAnnounce();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreIdentityShieldAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool MarkAsReadIdentityShieldAnnounce();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreMarketplaceAvailable();

    /// <summary>
    /// It pairs with DoNotIgnoreCustomNotification by notificationId.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreCustomNotification(string notificationId);
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreProtectionScoreNotification();

    // ============================================================================================================//
    //                                                                                                             //
    //                                               Miscellaneous                                                 //
    //                                                                                                             //
    // ============================================================================================================//

    [return: MarshalAs(UnmanagedType.I1)]
    bool Reboot();

    [return: MarshalAs(UnmanagedType.I1)]
    bool RestartApplication();

    /// <summary>
    /// A single threat is addressed by a 64-bit ulong id, while a threat group uses a 32-bit uint
    /// id. Passing one where the other is expected either fails to compile or silently narrows the
    /// value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool ProcessThreat(ulong threatID);

    /// <summary>
    /// The uint here is a group id, not a threat id. It acts on every threat in that group in one
    /// call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool ProcessThreats(uint threatGroupID);

    /// <summary>
    /// This does the same as ProcessThreat but also passes a ThreatProcessingContext to the core.
    /// The context versions exist only for processing, not for DiscardThreat or DiscardThreats.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool ProcessThreatWithContext(ulong threatID, ThreatProcessingContext context);

    [return: MarshalAs(UnmanagedType.I1)]
    bool ProcessThreatsWithContext(uint threatGroupID, ThreatProcessingContext context);

    /// <summary>
    /// Discarding is separate from processing. It takes the same 64-bit threat id as ProcessThreat.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DiscardThreat(ulong threatID);

    /// <summary>
    /// It uses the same 32-bit group id as ProcessThreats.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool DiscardThreats(uint threatGroupID);

    [return: MarshalAs(UnmanagedType.I1)]
    bool HideNetworkBlocked();

    /// <summary>
    /// Enabling is separate from the Ignore and DoNotIgnore pair that follows, which only controls
    /// the notice.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool EnableAntiFingerprinting();

    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAntiFingerprintingDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAntiFingerprintingDisabled();
    
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreUsePasskeyInZalsalioAvailable();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreUsePasskeyInZalsalioAvailable();

    /// <summary>
    /// It pairs with DoNotIgnoreAntiTheftDisabled below, and neither takes an argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.I1)]
    bool IgnoreAntiTheftDisabled();

    [return: MarshalAs(UnmanagedType.I1)]
    bool DoNotIgnoreAntiTheftDisabled();
  }
}
