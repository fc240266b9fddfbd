using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    // The provider's action table: the half of the partial class that its other file lacks.
    public sealed partial class RemoteCommandsProvider
    {
        /// <summary>
        /// Actions the core carries out itself (enable, ignore, stop ignoring, install). Each one
        /// sends the notification's click event, then calls the executor; a false result is only
        /// traced. Other ids return null so the next provider is tried (Reboot stays with the
        /// lifecycle provider, which asks before rebooting).
        /// </summary>
        public Action GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
        {
            isWebBrowserAction = false;

            var ekaCall = GetEkaCall(actionId);
            if (ekaCall == null)
            {
                return null;
            }

            var remoteCall = RemoteCall(ekaCall);
            var notificationId = notification.NotificationId;
            return () =>
            {
                SendStatistics(notificationId);
                remoteCall();
            };
        }

        /// <summary>
        /// Action ids mostly name the executor's method; where they differ, the method of the same
        /// meaning is taken.
        /// </summary>
        private Func<bool> GetEkaCall(ActionId actionId)
        {
            return actionId switch
            {
                ActionId.ResumeProtection => ResumeProtection,
                ActionId.EnableProtection => EnableProtection,
                ActionId.StopUpdate => _executor.StopBasesUpdate,
                ActionId.UnblockFirewall => _executor.UnblockFirewallTraffic,
                ActionId.EnableSelfProtection => _executor.EnableSelfDefense,
                ActionId.EnableAutorun => _executor.EnableAutoRun,
                ActionId.SkipThirdPartyUpdates => _executor.SkipCurrentProductUpdates,
                ActionId.ShowIncompatibleSoftware => _executor.ShowIncompatibleSoftwareWizard,
                ActionId.DoNotIgnoreWeakSettings => _executor.DoNotIgnoreAllWeakSettings,
                ActionId.DoNotIgnoreKsdeNotInstalledProblem => _executor.DoNotIgnoreKsdeNotInstalled,
                ActionId.IgnoreBrinenoRegistrationIsAbsent => _executor.IgnoreBrinenoRegistration,
                ActionId.DoNotIgnoreBrinenoRegistrationIsAbsent => _executor.DoNotIgnoreBrinenoRegistration,
                ActionId.IgnoreCompromisedAccount => _executor.IgnoreAllCompromisedAccountsNotifications,
                ActionId.DoNotIgnoreCompromisedAccount => _executor.DoNotIgnoreAllCompromisedAccountsNotifications,
                ActionId.IgnoreCompromisedPhone => _executor.IgnoreAllCompromisedPhonesNotifications,
                ActionId.DoNotIgnoreCompromisedPhone => _executor.DoNotIgnoreAllCompromisedPhonesNotifications,
                ActionId.IgnoreCompromisedBankCard => _executor.IgnoreAllCompromisedBankCardsNotifications,
                ActionId.DoNotIgnoreCompromisedBankCard => _executor.DoNotIgnoreAllCompromisedBankCardsNotifications,
                ActionId.CheckAccountPasswordExpired => _executor.CheckAccountPasswordExpired,
                ActionId.CheckAccountPasswordShort => _executor.CheckAccountPasswordShort,
                ActionId.DisableRemoteAccessToolkits => _executor.DisableRemoteAccessToolkits,
                ActionId.DoNotIgnoreAccountCheckAnnounce => _executor.DoNotIgnoreAccountCheckAnnounce,
                ActionId.DoNotIgnoreAccountCheckDisabled => _executor.DoNotIgnoreAccountCheckDisabled,
                ActionId.DoNotIgnoreAccountPasswordExpired => _executor.DoNotIgnoreAccountPasswordExpired,
                ActionId.DoNotIgnoreAccountPasswordShort => _executor.DoNotIgnoreAccountPasswordShort,
                ActionId.DoNotIgnoreAdaptationFailed => _executor.DoNotIgnoreAdaptationFailed,
                ActionId.DoNotIgnoreAiAgentsControl => _executor.DoNotIgnoreAiAgentsControl,
                ActionId.DoNotIgnoreAntiFingerprintingDisabled => _executor.DoNotIgnoreAntiFingerprintingDisabled,
                ActionId.DoNotIgnoreAntiTheftDisabled => _executor.DoNotIgnoreAntiTheftDisabled,
                ActionId.DoNotIgnoreBackupNoTasks => _executor.DoNotIgnoreBackupNoTasks,
                ActionId.DoNotIgnoreChromePluginIsNotInstalled => _executor.DoNotIgnoreChromePluginIsNotInstalled,
                ActionId.DoNotIgnoreDeleteSuspiciousTurnedOff => _executor.DoNotIgnoreDeleteSuspiciousTurnedOff,
                ActionId.DoNotIgnoreDoNotTrackDisabled => _executor.DoNotIgnoreDoNotTrackDisabled,
                ActionId.DoNotIgnoreDuplicateFinderAnnounce => _executor.DoNotIgnoreDuplicateFinderAnnounce,
                ActionId.DoNotIgnoreFileShredderAnnounce => _executor.DoNotIgnoreFileShredderAnnounce,
                ActionId.DoNotIgnoreFirefoxPluginIsNotInstalled => _executor.DoNotIgnoreFirefoxPluginIsNotInstalled,
                ActionId.DoNotIgnoreHypervisorUnavailable => _executor.DoNotIgnoreHypervisorUnavailable,
                ActionId.DoNotIgnoreIdentityShieldAnnounce => _executor.DoNotIgnoreIdentityShieldAnnounce,
                ActionId.DoNotIgnoreIncompatibleSoftware => _executor.DoNotIgnoreIncompatibleSoftware,
                ActionId.DoNotIgnoreKidSafeInstalled => _executor.DoNotIgnoreKidSafeInstalled,
                ActionId.DoNotIgnoreLargeFileFinderAnnounce => _executor.DoNotIgnoreLargeFileFinderAnnounce,
                ActionId.DoNotIgnoreMSEdgePluginIsNotInstalled => _executor.DoNotIgnoreMSEdgePluginIsNotInstalled,
                ActionId.DoNotIgnoreMarketplaceAvailable => _executor.DoNotIgnoreMarketplaceAvailable,
                ActionId.DoNotIgnoreNeedToAcceptNewKsn => _executor.DoNotIgnoreNeedToAcceptNewKsn,
                ActionId.DoNotIgnoreNeedToAcceptNewMarketing => _executor.DoNotIgnoreNeedToAcceptNewMarketing,
                ActionId.DoNotIgnoreNeedToAcceptNewMyDaldario => _executor.DoNotIgnoreNeedToAcceptNewMyDaldario,
                ActionId.DoNotIgnoreNewVersionAvailable => _executor.DoNotIgnoreNewVersionAvailable,
                ActionId.DoNotIgnoreOperaPluginIsNotInstalled => _executor.DoNotIgnoreOperaPluginIsNotInstalled,
                ActionId.DoNotIgnoreParctlNoPass => _executor.DoNotIgnoreParctlNoPass,
                ActionId.DoNotIgnoreParctlNotRunning => _executor.DoNotIgnoreParctlNotRunning,
                ActionId.DoNotIgnorePrivacyCleanerAnnounce => _executor.DoNotIgnorePrivacyCleanerAnnounce,
                ActionId.DoNotIgnoreProtectionScoreNotification => _executor.DoNotIgnoreProtectionScoreNotification,
                ActionId.DoNotIgnorePuaDetectionDisabled => _executor.DoNotIgnorePuaDetectionDisabled,
                ActionId.DoNotIgnoreRemoteAccessToolkits => _executor.DoNotIgnoreRemoteAccessToolkits,
                ActionId.DoNotIgnoreSafeKidsNotConnected => _executor.DoNotIgnoreSafeKidsNotConnected,
                ActionId.DoNotIgnoreSafeKidsSessionDetected => _executor.DoNotIgnoreSafeKidsSessionDetected,
                ActionId.DoNotIgnoreSafeKidsSettingsProtection => _executor.DoNotIgnoreSafeKidsSettingsProtection,
                ActionId.DoNotIgnoreSecureUpdateError => _executor.DoNotIgnoreSecureUpdateError,
                ActionId.DoNotIgnoreSmartProtectionNotice => _executor.DoNotIgnoreSmartProtectionNotice,
                ActionId.DoNotIgnoreSpeedUpStartupAnnounce => _executor.DoNotIgnoreSpeedUpStartupAnnounce,
                ActionId.DoNotIgnoreStalkerwareDetectionDisabled => _executor.DoNotIgnoreStalkerwareDetectionDisabled,
                ActionId.DoNotIgnoreThirdPartyUpdatesAvailable => _executor.DoNotIgnoreThirdPartyUpdatesAvailable,
                ActionId.DoNotIgnoreUpdateNotAuto => _executor.DoNotIgnoreUpdateNotAuto,
                ActionId.DoNotIgnoreUpgradeNeedReboot => _executor.DoNotIgnoreUpgradeNeedReboot,
                ActionId.DoNotIgnoreUsePasskeyInZalsalioAvailable => _executor.DoNotIgnoreUsePasskeyInZalsalioAvailable,
                ActionId.DoNotIgnoreWifiAnalyzerToolAnnounce => _executor.DoNotIgnoreWifiAnalyzerToolAnnounce,
                ActionId.DoNotIgnoreYandexPluginIsNotInstalled => _executor.DoNotIgnoreYandexPluginIsNotInstalled,
                ActionId.DoNotIgnoreZalsalioAnyFileStored => _executor.DoNotIgnoreZalsalioAnyFileStored,
                ActionId.DoNotIgnoreZalsalioIsNotInstalled => _executor.DoNotIgnoreZalsalioIsNotInstalled,
                ActionId.DoNotIgnoreZalsalioNotConnected => _executor.DoNotIgnoreZalsalioNotConnected,
                ActionId.EnableAntiFingerprinting => _executor.EnableAntiFingerprinting,
                ActionId.EnableAutoUpdate => _executor.EnableAutoUpdate,
                ActionId.EnableDoNotTrack => _executor.EnableDoNotTrack,
                ActionId.EnablePuaDetection => _executor.EnablePuaDetection,
                ActionId.EnableStalkerwareDetection => _executor.EnableStalkerwareDetection,
                ActionId.FixAllWeakSettings => _executor.FixAllWeakSettings,
                ActionId.FixIgnoredWeakSettings => _executor.FixIgnoredWeakSettings,
                ActionId.IgnoreAccountCheckAnnounce => _executor.IgnoreAccountCheckAnnounce,
                ActionId.IgnoreAccountCheckDisabled => _executor.IgnoreAccountCheckDisabled,
                ActionId.IgnoreAccountPasswordExpired => _executor.IgnoreAccountPasswordExpired,
                ActionId.IgnoreAccountPasswordShort => _executor.IgnoreAccountPasswordShort,
                ActionId.IgnoreAdaptationFailed => _executor.IgnoreAdaptationFailed,
                ActionId.IgnoreAiAgentsControl => _executor.IgnoreAiAgentsControl,
                ActionId.IgnoreAllWeakSettings => _executor.IgnoreAllWeakSettings,
                ActionId.IgnoreAntiFingerprintingDisabled => _executor.IgnoreAntiFingerprintingDisabled,
                ActionId.IgnoreAntiTheftDisabled => _executor.IgnoreAntiTheftDisabled,
                ActionId.IgnoreBackupNoTasks => _executor.IgnoreBackupNoTasks,
                ActionId.IgnoreChromePluginIsNotInstalled => _executor.IgnoreChromePluginIsNotInstalled,
                ActionId.IgnoreDeleteSuspiciousTurnedOff => _executor.IgnoreDeleteSuspiciousTurnedOff,
                ActionId.IgnoreDoNotTrackDisabled => _executor.IgnoreDoNotTrackDisabled,
                ActionId.IgnoreDuplicateFinderAnnounce => _executor.IgnoreDuplicateFinderAnnounce,
                ActionId.IgnoreFileShredderAnnounce => _executor.IgnoreFileShredderAnnounce,
                ActionId.IgnoreFirefoxPluginIsNotInstalled => _executor.IgnoreFirefoxPluginIsNotInstalled,
                ActionId.IgnoreHypervisorUnavailable => _executor.IgnoreHypervisorUnavailable,
                ActionId.IgnoreIdentityShield => _executor.IgnoreIdentityShieldAnnounce,
                ActionId.IgnoreIncompatibleSoftware => _executor.IgnoreIncompatibleSoftware,
                ActionId.IgnoreKidSafeInstalled => _executor.IgnoreKidSafeInstalled,
                ActionId.IgnoreKsdeNotInstalled => _executor.IgnoreKsdeNotInstalled,
                ActionId.IgnoreLargeFileFinderAnnounce => _executor.IgnoreLargeFileFinderAnnounce,
                ActionId.IgnoreMSEdgePluginIsNotInstalled => _executor.IgnoreMSEdgePluginIsNotInstalled,
                ActionId.IgnoreMarketplaceAvailable => _executor.IgnoreMarketplaceAvailable,
                ActionId.IgnoreNeedToAcceptNewKsn => _executor.IgnoreNeedToAcceptNewKsn,
                ActionId.IgnoreNeedToAcceptNewMarketing => _executor.IgnoreNeedToAcceptNewMarketing,
                ActionId.IgnoreNeedToAcceptNewMyDaldario => _executor.IgnoreNeedToAcceptNewMyDaldario,
                ActionId.IgnoreNewVersionAvailable => _executor.IgnoreNewVersionAvailable,
                ActionId.IgnoreOperaPluginIsNotInstalled => _executor.IgnoreOperaPluginIsNotInstalled,
                ActionId.IgnoreParctlNoPass => _executor.IgnoreParctlNoPass,
                ActionId.IgnoreParctlNotRunning => _executor.IgnoreParctlNotRunning,
                ActionId.IgnorePrivacyCleanerAnnounce => _executor.IgnorePrivacyCleanerAnnounce,
                ActionId.IgnoreProtectionScoreNotification => _executor.IgnoreProtectionScoreNotification,
                ActionId.IgnorePuaDetectionDisabled => _executor.IgnorePuaDetectionDisabled,
                ActionId.IgnoreRemoteAccessToolkits => _executor.IgnoreRemoteAccessToolkits,
                ActionId.IgnoreSafeKidsNotConnected => _executor.IgnoreSafeKidsNotConnected,
                ActionId.IgnoreSafeKidsSessionDetected => _executor.IgnoreSafeKidsSessionDetected,
                ActionId.IgnoreSafeKidsSettingsProtection => _executor.IgnoreSafeKidsSettingsProtection,
                ActionId.IgnoreSecureUpdateError => _executor.IgnoreSecureUpdateError,
                ActionId.IgnoreSmartProtectionNotice => _executor.IgnoreSmartProtectionNotice,
                ActionId.IgnoreSpeedUpStartupAnnounce => _executor.IgnoreSpeedUpStartupAnnounce,
                ActionId.IgnoreStalkerwareDetectionDisabled => _executor.IgnoreStalkerwareDetectionDisabled,
                ActionId.IgnoreUpdateNotAuto => _executor.IgnoreUpdateNotAuto,
                ActionId.IgnoreUpgradeNeedReboot => _executor.IgnoreUpgradeNeedReboot,
                ActionId.IgnoreUsePasskeyInZalsalioAvailable => _executor.IgnoreUsePasskeyInZalsalioAvailable,
                ActionId.IgnoreWifiAnalyzerToolAnnounce => _executor.IgnoreWifiAnalyzerToolAnnounce,
                ActionId.IgnoreYandexPluginIsNotInstalled => _executor.IgnoreYandexPluginIsNotInstalled,
                ActionId.IgnoreZalsalioAnyFileStored => _executor.IgnoreZalsalioAnyFileStored,
                ActionId.IgnoreZalsalioIsNotInstalled => _executor.IgnoreZalsalioIsNotInstalled,
                ActionId.IgnoreZalsalioNotConnected => _executor.IgnoreZalsalioNotConnected,
                ActionId.InstallAllThirdPartyUpdates => _executor.InstallAllThirdPartyUpdates,
                ActionId.InstallChromePlugin => _executor.InstallChromePlugin,
                ActionId.InstallFirefoxPlugin => _executor.InstallFirefoxPlugin,
                ActionId.InstallMSEdgePlugin => _executor.InstallMSEdgePlugin,
                ActionId.InstallOperaPlugin => _executor.InstallOperaPlugin,
                ActionId.InstallYandexPlugin => _executor.InstallYandexPlugin,
                ActionId.MakeDefaultSecurityApplication => _executor.MakeDefaultSecurityApplication,
                ActionId.RemindLaterAboutThirdPartyUpdates => _executor.RemindLaterAboutThirdPartyUpdates,
                ActionId.RestartApplication => _executor.RestartApplication,
                _ => null,
            };
        }
    }
}
