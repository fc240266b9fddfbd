using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Amsi.Services;
using NorveVia.Kis.UI.AntiBanner.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.PatchManagement.Services;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;
using NorveVia.Kis.UI.PrivacyProtection.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service;
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Services.Agreements;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser.Services.Warmup;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Support;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The product's one navigator: each request is handed to the launcher that opens that view.
    /// Launchers are held lazily, so each is resolved on the first request for one of its views.
    /// A purchase scenario that a launcher does not take is accepted and not passed on.
    /// The requests of the launchers held by their interfaces are in ViewNavigator.Launchers.cs; the news
    /// and marketplace requests in ViewNavigator.Ipm.cs; the reports requests and those for views this
    /// edition lacks are in ViewNavigator.Reports.cs.
    /// </summary>
    public sealed partial class ViewNavigator :
        ViewNavigatorBase,
        IPrivacyCleanerLauncher,
        ISupportViewLauncher,
        IViewNavigator,
        IBrowserWarmupNavigation
    {
        private readonly Lazy<IScanViewLauncher> _scanViewLauncher;
        private readonly Lazy<SilentUpdateViewLauncher> _silentUpdateViewLauncher;
        private readonly Lazy<SupportViewLauncher> _supportViewLauncher;
        private readonly Lazy<ICompromisedEmailViewLauncher> _compromisedEmailViewLauncher;
        private readonly Lazy<ICompromisedPhoneViewLauncher> _compromisedPhoneViewLauncher;
        private readonly Lazy<PatchManagementViewLauncher> _patchManagementViewLauncher;
        private readonly Lazy<IPrivacyProtectionViewLauncher> _privacyProtectionViewLauncher;
        private readonly Lazy<PrivacyCleanerLauncher> _privacyCleanerLauncher;
        private readonly Lazy<DoNotTrackViewLauncher> _doNotTrackViewLauncher;
        private readonly Lazy<IRemoteControlDetectionViewLauncher> _remoteControlDetectionViewLauncher;
        private readonly Lazy<CryptojackingNotificationViewLauncher> _cryptojackingNotificationViewLauncher;
        private readonly Lazy<IFileAntiVirusViewLauncher> _fileAntiVirusViewLauncher;
        private readonly Lazy<IWebAntiVirusViewLauncher> _webAntiVirusViewLauncher;
        private readonly Lazy<IMailAntiVirusViewLauncher> _mailAntiVirusViewLauncher;
        private readonly Lazy<IAmsiViewLauncher> _amsiViewLauncher;
        private readonly Lazy<IIdentityShieldLauncher> _identityShieldLauncher;
        private readonly Lazy<SafeBankingViewLauncher> _safeBankingViewLauncher;
        private readonly Lazy<ICompromisedBankCardViewLauncher> _compromisedBankCardViewLauncher;
        private readonly Lazy<AgreementsViewLauncher> _agreementsViewLauncher;
        private readonly Lazy<IApplicationControlViewLauncher> _applicationControlViewLauncher;
        private readonly Lazy<IWebcamViewLauncher> _webcamViewLauncher;
        private readonly Lazy<IOtherFeaturesViewLauncher> _otherFeaturesViewLauncher;
        private readonly Lazy<ITurnOnFocusedModeViewLauncher> _turnOnFocusedModeViewLauncher;
        private readonly Lazy<IProtectionScoreViewLauncher> _protectionScoreViewLauncher;

        public ViewNavigator(
            IUnityContainer container,
            Lazy<IScanViewLauncher> scanViewLauncher,
            Lazy<SilentUpdateViewLauncher> silentUpdateViewLauncher,
            Lazy<SupportViewLauncher> supportViewLauncher,
            Lazy<ICompromisedEmailViewLauncher> compromisedEmailViewLauncher,
            Lazy<ICompromisedPhoneViewLauncher> compromisedPhoneViewLauncher,
            Lazy<PatchManagementViewLauncher> patchManagementViewLauncher,
            Lazy<IPrivacyProtectionViewLauncher> privacyProtectionViewLauncher,
            Lazy<PrivacyCleanerLauncher> privacyCleanerLauncher,
            Lazy<DoNotTrackViewLauncher> doNotTrackViewLauncher,
            Lazy<IRemoteControlDetectionViewLauncher> remoteControlDetectionViewLauncher,
            Lazy<CryptojackingNotificationViewLauncher> cryptojackingNotificationViewLauncher,
            Lazy<IFileAntiVirusViewLauncher> fileAntiVirusViewLauncher,
            Lazy<IWebAntiVirusViewLauncher> webAntiVirusViewLauncher,
            Lazy<IMailAntiVirusViewLauncher> mailAntiVirusViewLauncher,
            Lazy<IAmsiViewLauncher> amsiViewLauncher,
            Lazy<IIdentityShieldLauncher> identityShieldLauncher,
            Lazy<SafeBankingViewLauncher> safeBankingViewLauncher,
            Lazy<ICompromisedBankCardViewLauncher> compromisedBankCardViewLauncher,
            Lazy<NorveVia.Kis.UI.Chat.Services.IChatViewLauncher> chatViewLauncher,
            Lazy<AgreementsViewLauncher> agreementsViewLauncher,
            Lazy<IApplicationControlViewLauncher> applicationControlViewLauncher,
            Lazy<IWebcamViewLauncher> webcamViewLauncher,
            Lazy<IOtherFeaturesViewLauncher> otherFeaturesViewLauncher,
            Lazy<ITurnOnFocusedModeViewLauncher> turnOnFocusedModeViewLauncher,
            Lazy<IMainWindowViewLauncher> mainWindowViewLauncher,
            Lazy<ILicensingViewLauncher> licensingViewLauncher,
            Lazy<ILicenseNotificationsViewLauncher> licenseNotificationsViewLauncher,
            Lazy<IVirtualKeyboardViewLauncher> virtualKeyboardViewLauncher,
            Lazy<IHomeDeviceProtectionViewLauncher> homeDeviceProtectionViewLauncher,
            Lazy<IHardDriveHealthMonitorViewLauncher> hardDriveHealthMonitorViewLauncher,
            Lazy<IAntiBannerViewLauncher> antiBannerViewLauncher,
            Lazy<INetworkSettingsViewLauncher> networkSettingsViewLauncher,
            Lazy<NorveVia.Kis.UI.Common.ILicenseActivationLauncher> licenseActivationLauncher,
            Lazy<NorveVia.Kis.UI.Updater.Services.IUpdaterViewLauncher> updaterViewLauncher,
            Lazy<NorveVia.Kis.UI.Settings.Services.ISettingsControlViewLauncher> settingsControlViewLauncher,
            Lazy<IReportsViewLauncher> reportsViewLauncher,
            Lazy<IBetaFeedbackViewLauncher> betaFeedbackViewLauncher,
            Lazy<IPauseProtectionViewLauncher> pauseProtectionViewLauncher,
            Lazy<IIpmViewLauncher> ipmViewLauncher,
            Lazy<NorveVia.Kis.UI.ParentalControl.Service.IParentalControlViewLauncher> parentalControlViewLauncher,
            Lazy<IProtectionScoreViewLauncher> protectionScoreViewLauncher,
            Lazy<NorveVia.Kis.UI.Encryption.Services.IEncryptionViewNavigator> encryptionViewNavigator)
            : base(container)
        {
            _scanViewLauncher = Guard.EnsureArgumentIsNotNull(scanViewLauncher);
            _silentUpdateViewLauncher = Guard.EnsureArgumentIsNotNull(silentUpdateViewLauncher);
            _supportViewLauncher = Guard.EnsureArgumentIsNotNull(supportViewLauncher);
            _compromisedEmailViewLauncher = Guard.EnsureArgumentIsNotNull(compromisedEmailViewLauncher);
            _compromisedPhoneViewLauncher = Guard.EnsureArgumentIsNotNull(compromisedPhoneViewLauncher);
            _patchManagementViewLauncher = Guard.EnsureArgumentIsNotNull(patchManagementViewLauncher);
            _privacyProtectionViewLauncher = Guard.EnsureArgumentIsNotNull(privacyProtectionViewLauncher);
            _privacyCleanerLauncher = Guard.EnsureArgumentIsNotNull(privacyCleanerLauncher);
            _doNotTrackViewLauncher = Guard.EnsureArgumentIsNotNull(doNotTrackViewLauncher);
            _remoteControlDetectionViewLauncher = Guard.EnsureArgumentIsNotNull(remoteControlDetectionViewLauncher);
            _cryptojackingNotificationViewLauncher = Guard.EnsureArgumentIsNotNull(cryptojackingNotificationViewLauncher);
            _fileAntiVirusViewLauncher = Guard.EnsureArgumentIsNotNull(fileAntiVirusViewLauncher);
            _webAntiVirusViewLauncher = Guard.EnsureArgumentIsNotNull(webAntiVirusViewLauncher);
            _mailAntiVirusViewLauncher = Guard.EnsureArgumentIsNotNull(mailAntiVirusViewLauncher);
            _amsiViewLauncher = Guard.EnsureArgumentIsNotNull(amsiViewLauncher);
            _identityShieldLauncher = Guard.EnsureArgumentIsNotNull(identityShieldLauncher);
            _safeBankingViewLauncher = Guard.EnsureArgumentIsNotNull(safeBankingViewLauncher);
            _compromisedBankCardViewLauncher = Guard.EnsureArgumentIsNotNull(compromisedBankCardViewLauncher);
            _chatViewLauncher = Guard.EnsureArgumentIsNotNull(chatViewLauncher);
            _agreementsViewLauncher = Guard.EnsureArgumentIsNotNull(agreementsViewLauncher);
            _applicationControlViewLauncher = Guard.EnsureArgumentIsNotNull(applicationControlViewLauncher);
            _webcamViewLauncher = Guard.EnsureArgumentIsNotNull(webcamViewLauncher);
            _otherFeaturesViewLauncher = Guard.EnsureArgumentIsNotNull(otherFeaturesViewLauncher);
            _turnOnFocusedModeViewLauncher = Guard.EnsureArgumentIsNotNull(turnOnFocusedModeViewLauncher);
            _mainWindowViewLauncher = Guard.EnsureArgumentIsNotNull(mainWindowViewLauncher);
            _licensingViewLauncher = Guard.EnsureArgumentIsNotNull(licensingViewLauncher);
            _licenseNotificationsViewLauncher = Guard.EnsureArgumentIsNotNull(licenseNotificationsViewLauncher);
            _virtualKeyboardViewLauncher = Guard.EnsureArgumentIsNotNull(virtualKeyboardViewLauncher);
            _homeDeviceProtectionViewLauncher = Guard.EnsureArgumentIsNotNull(homeDeviceProtectionViewLauncher);
            _hardDriveHealthMonitorViewLauncher = Guard.EnsureArgumentIsNotNull(hardDriveHealthMonitorViewLauncher);
            _antiBannerViewLauncher = Guard.EnsureArgumentIsNotNull(antiBannerViewLauncher);
            _networkSettingsViewLauncher = Guard.EnsureArgumentIsNotNull(networkSettingsViewLauncher);
            _licenseActivationLauncher = Guard.EnsureArgumentIsNotNull(licenseActivationLauncher);
            _updaterViewLauncher = Guard.EnsureArgumentIsNotNull(updaterViewLauncher);
            _settingsControlViewLauncher = Guard.EnsureArgumentIsNotNull(settingsControlViewLauncher);
            _reportsViewLauncher = Guard.EnsureArgumentIsNotNull(reportsViewLauncher);
            _betaFeedbackViewLauncher = Guard.EnsureArgumentIsNotNull(betaFeedbackViewLauncher);
            _pauseProtectionViewLauncher = Guard.EnsureArgumentIsNotNull(pauseProtectionViewLauncher);
            _ipmViewLauncher = Guard.EnsureArgumentIsNotNull(ipmViewLauncher);
            _parentalControlViewLauncher = Guard.EnsureArgumentIsNotNull(parentalControlViewLauncher);
            _protectionScoreViewLauncher = Guard.EnsureArgumentIsNotNull(protectionScoreViewLauncher);
            _encryptionViewNavigator = Guard.EnsureArgumentIsNotNull(encryptionViewNavigator);
        }

        // Settings pages and features of the other-features launcher

        /// <summary>
        /// With no tab given, settings open on the catalog.
        /// </summary>
        public override void ShowSettings(SettingsTabId? settingsTab = null) =>
            _otherFeaturesViewLauncher.Value.ShowSettings(settingsTab ?? SettingsTabId.Catalog);

        public void ShowPerformanceSettingsPage() => _otherFeaturesViewLauncher.Value.ShowPerformanceSettingsPage();

        public void ShowAdditionalSettingsPage() => _otherFeaturesViewLauncher.Value.ShowAdditionalSettingsPage();

        public void ShowNetworkSettingsPage() => _otherFeaturesViewLauncher.Value.ShowNetworkSettingsPage();

        public void ShowReportsAndQuarantineSettingsPage() => _otherFeaturesViewLauncher.Value.ShowReportsAndQuarantineSettingsPage();

        public void ShowPasswordSettingsOnInterfaceSettings() => _otherFeaturesViewLauncher.Value.ShowPasswordSettingsOnInterfaceSettings();

        public void ShowDeviceProtectionSettingsCatalogPage() => _otherFeaturesViewLauncher.Value.ShowDeviceProtectionSettingsCatalogPage();

        public void ShowInterfaceSettingsPage() => _otherFeaturesViewLauncher.Value.ShowInterfaceSettingsPage();

        /// <summary>
        /// The tile hands its purchase scenario; the launcher's dialog takes none.
        /// </summary>
        public void ShowFileShredderDialog(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowFileShredderDialog();

        public void ShowSettingsControlPage() => _otherFeaturesViewLauncher.Value.ShowSettingsControlPage();

        public void ShowAdditionalProtectionSettings() => _otherFeaturesViewLauncher.Value.ShowAdditionalProtectionSettings();

        public void ShowThreatsAndExclusionsSettings() => _otherFeaturesViewLauncher.Value.ShowThreatsAndExclusionsSettings();

        public void ShowPrincipalSettings(NorveVia.Kis.UI.PasswordProtection.PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel) =>
            _otherFeaturesViewLauncher.Value.ShowPrincipalSettings(principalSettings, defferedChangesViewModel);

        public void ShowFileAdvisor(string pathName) => _otherFeaturesViewLauncher.Value.ShowFileAdvisor(pathName);

        public void ShowDeviceGuardWarning() => _otherFeaturesViewLauncher.Value.ShowDeviceGuardWarning();

        public void ShowLimitedSupportWarning() => _otherFeaturesViewLauncher.Value.ShowLimitedSupportWarning();

        public void ShowWindowsTroubleshootingWizard(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowWindowsTroubleshootingWizard();

        public void ShowSystemWatcherSettings() => _otherFeaturesViewLauncher.Value.ShowSystemWatcherSettings();

        public bool ShowRebootConfirmationView() => _otherFeaturesViewLauncher.Value.ShowRebootConfirmationView();

        public void ShowRebootPage() => _otherFeaturesViewLauncher.Value.ShowRebootPage();

        public void ShowCheckHostsWindow() => _otherFeaturesViewLauncher.Value.ShowCheckHostsWindow();

        public void ShowWeakSettingsList() => _otherFeaturesViewLauncher.Value.ShowWeakSettingsList();

        public void ShowWeakSettingsScanSettings() => _otherFeaturesViewLauncher.Value.ShowWeakSettingsScanSettings();

        public void ShowSelfDefenceSettingsPage() => _otherFeaturesViewLauncher.Value.ShowSelfDefenceSettingsPage();

        public void ShowSecureKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) =>
            _otherFeaturesViewLauncher.Value.ShowSecureKeyboardExclusions(settings, defferedChangesViewModel);

        public void ShowUninstallSurvey() => _otherFeaturesViewLauncher.Value.ShowUninstallSurvey();

        public void ShowNotDefaultSecurityApplicationWarning() => _otherFeaturesViewLauncher.Value.ShowNotDefaultSecurityApplicationWarning();

        public void ShowRemoteControlDetectionList() => _otherFeaturesViewLauncher.Value.ShowRemoteControlDetectionList();

        public void ShowVpn(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowVpn();

        public void ShowVpnAdvancedSettings() => _otherFeaturesViewLauncher.Value.ShowVpnAdvancedSettings();

        public void ShowSafeKids(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowSafeKids();

        public void ShowPasswordManagerIntegrationPage(PurchaseScenario scenario) =>
            _otherFeaturesViewLauncher.Value.ShowPasswordManagerIntegrationPage();

        public void ShowPassKeySetupPage(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowPassKeySetupPage();

        public void ShowWhoCalls(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowWhoCalls();

        public void ShowSpeedUpComputerLaunch(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowSpeedUpComputerLaunch();

        public void ShowSpeedUpComputer(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowSpeedUpComputer(scenario);

        public void ShowSmartHome(PurchaseScenario scenario) => _otherFeaturesViewLauncher.Value.ShowSmartHome();

        public void ShowGamingModeNotification(GamingModeNotification notification) =>
            _otherFeaturesViewLauncher.Value.ShowGamingModeNotification(notification);

        public void ShowInstallZalsalio(Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoScenario zalsalioPromoScenario, string detectedBrowserName) =>
            _otherFeaturesViewLauncher.Value.ShowInstallZalsalio(zalsalioPromoScenario, detectedBrowserName);

        public void ShowTurnOnFocusedModeWindow(ForcedProductMode mode) => _turnOnFocusedModeViewLauncher.Value.ShowTurnOnFocusedModeWindow(mode);

        // Settings pages

        public void ShowMailAntiVirusSettings() => _mailAntiVirusViewLauncher.Value.ShowMailAntiVirusSettings();

        public void ShowFileAntiVirusSettings() => _fileAntiVirusViewLauncher.Value.ShowFileAntiVirusSettings();

        public void ShowWebAntiVirusSettings() => _webAntiVirusViewLauncher.Value.ShowWebAntiVirusSettings();

        public void ShowAmsiSettings() => _amsiViewLauncher.Value.ShowAmsiSettings();

        public void ShowDoNotTrackSettings() => _doNotTrackViewLauncher.Value.ShowDoNotTrackSettings();

        public void ShowRemoteControlDetectionSettings() => _remoteControlDetectionViewLauncher.Value.ShowRemoteControlDetectionSettings();

        public void ShowThirdPartyUpdateSettings() => _patchManagementViewLauncher.Value.ShowThirdPartyUpdateSettings();

        public void ShowWebcamAndMicrophoneControlSettings() => _webcamViewLauncher.Value.ShowWebcamAndMicrophoneControlSettings();

        // Application control

        public void ShowApplicationControlSettings() => _applicationControlViewLauncher.Value.ShowApplicationControlSettings();

        public bool TryShowApplicationRulesEdit(ulong applicationId) => _applicationControlViewLauncher.Value.TryShowApplicationRulesEdit(applicationId);

        public void ShowApplicationManagerWindow() => _applicationControlViewLauncher.Value.ShowApplicationManagerWindow();

        public void ShowApplicationManagerWindow(NorveVia.Platform.UI.Shell.ApplicationControl.ApplicationManagerDisplayMode displayMode) =>
            _applicationControlViewLauncher.Value.ShowApplicationManagerWindow(displayMode);

        public void ShowResourcesManagerWindow() => _applicationControlViewLauncher.Value.ShowResourcesManagerWindow();

        public void ShowResourcesManagerWindow(uint selectedResourceId) => _applicationControlViewLauncher.Value.ShowResourcesManagerWindow(selectedResourceId);

        public void ShowEditApplicationNetworkRule(NorveVia.Kis.UI.Alerts.ViewModel.FirewallAlertData data, Action onSettingsAppliedAction) =>
            _applicationControlViewLauncher.Value.ShowEditApplicationNetworkRule(data, onSettingsAppliedAction);

        public void ShowFirewallApplicationRules() => _applicationControlViewLauncher.Value.ShowFirewallApplicationRules();

        public void ShowFirewallApplicationRules(ulong applicationId) => _applicationControlViewLauncher.Value.ShowFirewallApplicationRules(applicationId);

        public bool TryShowFirewallApplicationRules(ulong applicationId) => _applicationControlViewLauncher.Value.TryShowFirewallApplicationRules(applicationId);

        public void ShowFirewallPaсketRules() => _applicationControlViewLauncher.Value.ShowFirewallPaсketRules();

        public void ShowManageNetworks() => _applicationControlViewLauncher.Value.ShowManageNetworks();

        public void ShowSystemMonitor(PurchaseScenario purchaseScenario) => _applicationControlViewLauncher.Value.ShowSystemMonitor();

        // Webcam and microphone notices

        public void ShowWebcamWidget(AudioVideoDeviceNotificationData notification) => _webcamViewLauncher.Value.ShowWebcamWidget(notification);

        public void ShowMicrophoneWidget(AudioVideoDeviceNotificationData notification) => _webcamViewLauncher.Value.ShowMicrophoneWidget(notification);

        public void ShowWebcamAndMicrophoneWidget(AudioVideoDeviceNotificationData notification) =>
            _webcamViewLauncher.Value.ShowWebcamAndMicrophoneWidget(notification);

        // Scan

        public void ShowScan(PurchaseScenario scenario) => _scanViewLauncher.Value.ShowScan();

        public void ShowTotalScan(bool startScan = false) => _scanViewLauncher.Value.ShowTotalScan(startScan);

        public void ShowQuarantinePanel(PurchaseScenario scenario) => _scanViewLauncher.Value.ShowQuarantinePanel();

        public void ShowApplicationVulnerability() => _scanViewLauncher.Value.ShowApplicationVulnerability();

        public void ShowBaselineUpdateSettings() => _scanViewLauncher.Value.ShowBaselineUpdateSettings();

        public void ShowSystemIntegrityCheckSettings() => _scanViewLauncher.Value.ShowSystemIntegrityCheckSettings();

        public void ShowContextScanSettings() => _scanViewLauncher.Value.ShowContextScanSettings();

        public void ShowCriticalAreaScanSettings() => _scanViewLauncher.Value.ShowCriticalAreaScanSettings();

        public void ShowCustomScanSettings() => _scanViewLauncher.Value.ShowCustomScanSettings();

        public void ShowFullScanSettings() => _scanViewLauncher.Value.ShowFullScanSettings();

        public void ShowIdleScanSettings() => _scanViewLauncher.Value.ShowIdleScanSettings();

        public void ShowIntegrityScanSettings() => _scanViewLauncher.Value.ShowIntegrityScanSettings();

        public void ShowRemovableScanSettings() => _scanViewLauncher.Value.ShowRemovableScanSettings();

        public void ShowVulnerabilityScanSettings() => _scanViewLauncher.Value.ShowVulnerabilityScanSettings();

        public bool ShowEditThreatExclusion(string objectName = "", string threatName = "") =>
            _scanViewLauncher.Value.ShowEditThreatExclusion(objectName, threatName);

        // Features

        public void ShowIdentityShieldPage() => _identityShieldLauncher.Value.ShowIdentityShield();

        public void ShowPrivacyProtection(PurchaseScenario scenario) => _privacyProtectionViewLauncher.Value.ShowPrivacyProtection();

        public void ShowThirdPartyUpdates() => _patchManagementViewLauncher.Value.ShowThirdPartyUpdates();

        public void ShowCryptojackingNotification() => _cryptojackingNotificationViewLauncher.Value.ShowCryptojackingNotification();

        public void ShowNewApplicationDetectedNotification(NewApplicationDetectedDto notification) =>
            _remoteControlDetectionViewLauncher.Value.ShowNewApplicationDetectedNotification(notification);

        // Compromised accounts

        /// <summary>
        /// The invitation source only tells where the request came from; the welcome page does not
        /// take it.
        /// </summary>
        public void ShowCompromisedAccountsWelcomePage(PurchaseScenario scenario, string invitationSource = "", bool shouldEnableRegularCheck = false) =>
            _compromisedEmailViewLauncher.Value.ShowCompromisedEmailWelcomePage(scenario);

        public void ShowCompromisedAccountsWelcomePage() => ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance);

        public void ShowCompromisedAccountsManualCheckWelcomePage(PurchaseScenario scenario) =>
            _compromisedEmailViewLauncher.Value.ShowCompromisedEmailManualCheckWelcomePage(scenario);

        public void ShowCompromisedAccountsCheckView(PurchaseScenario scenario, string account, bool shouldEnableRegularCheck) =>
            _compromisedEmailViewLauncher.Value.ShowCompromisedEmailCheckView(account, shouldEnableRegularCheck, scenario);

        public void ShowCompromisedAccountsOverview(NorveVia.Kis.UI.CompromisedAccounts.ViewModel.AccountOverview accountOverview, PurchaseScenario scenario) =>
            _compromisedEmailViewLauncher.Value.ShowCompromisedEmailOverview(accountOverview, scenario);

        public void ShowEmailBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification) =>
            _compromisedEmailViewLauncher.Value.ShowEmailBreachesFoundNotification(notification);

        public void ShowEmailSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification) =>
            _compromisedEmailViewLauncher.Value.ShowEmailSingleBreachFoundNotification(notification);

        public void ShowMultipleUserEmailsCompromisedNotification(MultipleUserAccountsCompromisedNotification notification) =>
            _compromisedEmailViewLauncher.Value.ShowMultipleUserEmailsCompromisedNotification(notification);

        public void ShowNoBreachFoundNotification(NoBreachesDetectedNotification notification) =>
            _compromisedEmailViewLauncher.Value.ShowNoBreachFoundNotification(notification);

        public void ShowUserAccountCompromisedPromoNotification(UserAccountCompromisedPromoNotification notification) =>
            _compromisedEmailViewLauncher.Value.ShowUserEmailCompromisedPromoNotification(notification);

        public void ShowCompromisedPhoneNumberWelcome(PurchaseScenario scenario) =>
            _compromisedPhoneViewLauncher.Value.ShowCompromisedPhoneNumberWelcome(scenario);

        public void ShowCompromisedBankCardWelcome(PurchaseScenario scenario) =>
            _compromisedBankCardViewLauncher.Value.ShowCompromisedBankCardWelcome(scenario);

        public void ShowCompromisedBankCardCheck(PurchaseScenario scenario, string bankCardNumber, bool shouldEnableRegularCheck) =>
            _compromisedBankCardViewLauncher.Value.ShowCompromisedBankCardCheck(scenario, bankCardNumber, shouldEnableRegularCheck);

        public void ShowBankCardBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification) =>
            _compromisedBankCardViewLauncher.Value.ShowBankCardBreachesFoundNotification(notification);

        public void ShowBankCardSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification) =>
            _compromisedBankCardViewLauncher.Value.ShowBankCardSingleBreachFoundNotification(notification);

        public void ShowMultipleBankCardsCompromisedNotification(MultipleUserAccountsCompromisedNotification notification) =>
            _compromisedBankCardViewLauncher.Value.ShowMultipleBankCardsCompromisedNotification(notification);

        public void ShowCompromisedBankCardCheck(string bankCardNumber, bool shouldEnableRegularCheck) =>
            ShowCompromisedBankCardCheck(EmptyPurchaseScenario.Instance, bankCardNumber, shouldEnableRegularCheck);

        /// <summary>
        /// A card's check result: the result page of the card's overview.
        /// </summary>
        public void ShowCompromisedBankCardCheck(BankCardOverview overview) =>
            _compromisedBankCardViewLauncher.Value.ShowCompromisedBankCardResult(EmptyPurchaseScenario.Instance, overview);

        public void ShowPhoneBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification) =>
            _compromisedPhoneViewLauncher.Value.ShowPhoneBreachesFoundNotification(notification);

        public void ShowPhoneSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification) =>
            _compromisedPhoneViewLauncher.Value.ShowSingleBreachFoundNotification(notification);

        public void ShowMultipleUserPhonesCompromisedNotification(MultipleUserAccountsCompromisedNotification notification) =>
            _compromisedPhoneViewLauncher.Value.ShowMultipleUserPhonesCompromisedNotification(notification);

        public void ShowMultipleUserAccountsCompromisedOnOneSiteNotification(MultipleUserAccountsCompromisedOnOneSiteNotification notification) =>
            _compromisedPhoneViewLauncher.Value.ShowMultipleUserAccountsCompromisedOnOneSiteNotification(notification);

        public void ShowMultipleUserAccountsCompromisedOnMultipleSitesNotification(MultipleUserAccountsCompromisedOnMultipleSitesNotification notification) =>
            _compromisedPhoneViewLauncher.Value.ShowMultipleUserAccountsCompromisedOnMultipleSitesNotification(notification);

        // Agreements

        public Task<bool> ShowAcceptAgreement(AgreementType agreementType) => _agreementsViewLauncher.Value.ShowAcceptAgreement(agreementType);

        public void ShowKsnFeedbackConfirmation() => _agreementsViewLauncher.Value.ShowKsnFeedbackConfirmation();

        public void ShowKsnFeedbackConfirmation(Action callback) => _agreementsViewLauncher.Value.ShowKsnFeedbackConfirmation(callback);

        public void ShowAgreementForRead(AgreementType agreementType) => _agreementsViewLauncher.Value.ShowAgreementForRead(agreementType);

        public void ShowCloudDescription() => _agreementsViewLauncher.Value.ShowCloudDescription();

        // News and marketplace

        public void ShowTfuTroubleshootWindow(ReportType reportType, string traceFolder) =>
            _silentUpdateViewLauncher.Value.ShowTfuTroubleshootWindow(reportType, traceFolder);

        // Support

        public void ShowAbout() => _supportViewLauncher.Value.ShowAbout();

        public void ShowSupport() => _supportViewLauncher.Value.ShowSupport();

        public void ShowSupportTools() => _supportViewLauncher.Value.ShowSupportTools();

        public void ShowSupportPrivacyPolicy() => _supportViewLauncher.Value.ShowSupportPrivacyPolicy();

        public void ShowSupportSendReport() => _supportViewLauncher.Value.ShowSupportSendReport();

        public void ShowSupportFilesList() => _supportViewLauncher.Value.ShowSupportFilesList();

        public void ShowSendTroubles() => _supportViewLauncher.Value.ShowSendTroubles();

        public void ShowSendTroublesPrivacyPolicy() => _supportViewLauncher.Value.ShowSendTroublesPrivacyPolicy();

        // Privacy cleaner

        public void ShowPrivacyCleaner() => _privacyCleanerLauncher.Value.ShowPrivacyCleaner();

        public void ShowPrivacyCleanerRestore() => _privacyCleanerLauncher.Value.ShowPrivacyCleanerRestore();

        public void ShowPreviewPrivacyCleaner(PurchaseScenario scenario) => _privacyCleanerLauncher.Value.ShowPreviewPrivacyCleaner(scenario);

        public void ShowPreviewPrivacyCleanerRestore() => _privacyCleanerLauncher.Value.ShowPreviewPrivacyCleanerRestore();

        public void ShowCleaningPrivacyCleaner() => _privacyCleanerLauncher.Value.ShowCleaningPrivacyCleaner();

        public void ShowRestoringPrivacyCleaner() => _privacyCleanerLauncher.Value.ShowRestoringPrivacyCleaner();

        public void ShowFinishPrivacyCleaner() => _privacyCleanerLauncher.Value.ShowFinishPrivacyCleaner();

        public void ShowFinishPrivacyCleanerRestore() => _privacyCleanerLauncher.Value.ShowFinishPrivacyCleanerRestore();

        // Safe banking

        public void ShowSafeBanking(PurchaseScenario scenario) => _safeBankingViewLauncher.Value.ShowSafeBanking();

        public void ShowSafeMoneySettings() => _safeBankingViewLauncher.Value.ShowSafeMoneySettings();

        public void ShowSafeBankingBrowserLaunchFailedMessageBox() => _safeBankingViewLauncher.Value.ShowSafeBankingBrowserLaunchFailedMessageBox();

        public void ShowSafeBankingAddUrlPage() => _safeBankingViewLauncher.Value.ShowAddUrlPage();

        public void ShowSafeBankingEditUrlPage(NorveVia.Kis.UI.SafeBanking.UrlList.Model.UrlInfo urlInfo) => _safeBankingViewLauncher.Value.ShowEditUrlPage(urlInfo);

        public void ShowFeedbackTechnicalInformation(string url, AdditionalSentInfo additionalSentInfo) =>
            _safeBankingViewLauncher.Value.ShowFeedbackTechnicalInformation(url, additionalSentInfo);

        public void ShowHypervisorUnavailableNotification(HypervisorUnavailableUiNotification notification) =>
            _safeBankingViewLauncher.Value.ShowHypervisorUnavailableNotification(notification);
    }
}
