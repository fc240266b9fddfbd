using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Amsi.Services;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.PatchManagement.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.AntiBanner.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;
using NorveVia.Kis.UI.PrivacyProtection.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.Service;
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services.Agreements;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Support;
using NorveVia.UI.Platform.Services.ViewNavigation;
using IContent = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The requests of the launchers held by their interfaces (main window, licensing, virtual
    /// keyboard, home devices, hard drives, banners, network); they are assigned in the constructor
    /// in ViewNavigator.cs.
    /// </summary>
    public sealed partial class ViewNavigator :
        IDravezaViewNavigator,
        IProxyCredentialsViewLauncher,
        IRebootConfirmationViewLauncher
    {
        private readonly Lazy<IMainWindowViewLauncher> _mainWindowViewLauncher;
        private readonly Lazy<ILicensingViewLauncher> _licensingViewLauncher;
        private readonly Lazy<ILicenseNotificationsViewLauncher> _licenseNotificationsViewLauncher;
        private readonly Lazy<IVirtualKeyboardViewLauncher> _virtualKeyboardViewLauncher;
        private readonly Lazy<IHomeDeviceProtectionViewLauncher> _homeDeviceProtectionViewLauncher;
        private readonly Lazy<IHardDriveHealthMonitorViewLauncher> _hardDriveHealthMonitorViewLauncher;
        private readonly Lazy<IAntiBannerViewLauncher> _antiBannerViewLauncher;
        private readonly Lazy<INetworkSettingsViewLauncher> _networkSettingsViewLauncher;
        private readonly Lazy<NorveVia.Kis.UI.Common.ILicenseActivationLauncher> _licenseActivationLauncher;
        private readonly Lazy<NorveVia.Kis.UI.Updater.Services.IUpdaterViewLauncher> _updaterViewLauncher;
        private readonly Lazy<NorveVia.Kis.UI.Settings.Services.ISettingsControlViewLauncher> _settingsControlViewLauncher;

        // Main window

        public void ShowMainWindow() => _mainWindowViewLauncher.Value.ShowMainWindow();

        public void ShowMainWindowOnlyIfNotVisible() => _mainWindowViewLauncher.Value.ShowMainWindowOnlyIfNotVisible();

        public void ShowDashboard() => _mainWindowViewLauncher.Value.ShowDashboard();

        public void ShowDashboard(ShowViewMode showViewMode) => _mainWindowViewLauncher.Value.ShowDashboard(showViewMode);

        public void ShowDashboard(Action actionAfterNavigate) => _mainWindowViewLauncher.Value.ShowDashboard(actionAfterNavigate);

        public void ShowProblemList(GroupId? groupId = null) => _mainWindowViewLauncher.Value.ShowProblemList(groupId);

        public void ShowProtectionPage() => _mainWindowViewLauncher.Value.ShowProtectionPage();

        public void ShowThreats(uint groupId) => _mainWindowViewLauncher.Value.ShowThreats(groupId);

        public void ShowSaasTierComparision(PurchaseScenario scenario) => _mainWindowViewLauncher.Value.ShowSaasTierComparision(scenario);

        public void ShowTipsAndRecommendations() => _mainWindowViewLauncher.Value.ShowTipsAndRecommendations();

        public void ShowTipsAndRecommendationsWithOpenedIgnoredNotifications() =>
            _mainWindowViewLauncher.Value.ShowTipsAndRecommendationsWithOpenedIgnoredNotifications();

        public void ShowExtendProtectionPromo(PurchaseScenario purchaseScenario, FeatureId? featureId = null) =>
            _mainWindowViewLauncher.Value.ShowExtendProtectionPromo(purchaseScenario, featureId);

        // Settings pages

        public void ShowNetworkAttackBlockerSettings() => _networkSettingsViewLauncher.Value.ShowNetworkAttackBlockerSettings();

        public void ShowMitmWebsiteIncompatibleList() => _networkSettingsViewLauncher.Value.ShowMitmWebsiteIncompatibleList();

        public void ShowNetworkSpecialWebsitesList() => _networkSettingsViewLauncher.Value.ShowNetworkSpecialWebsitesList();

        public void ShowNetworkDomainExcludes(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkDomainExcludes(settings);

        public void ShowNetworkMonitoredApplications(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkMonitoredApplications(settings);

        public void ShowNetworkMonitoredPorts(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkMonitoredPorts(settings);

        // Updater and settings control

        public void ShowUpdater(PurchaseScenario scenario) => _updaterViewLauncher.Value.ShowUpdater();

        public void ShowUpdaterSettings() => _updaterViewLauncher.Value.ShowUpdaterSettings();

        public void ShowResetSettingsWizard() => _settingsControlViewLauncher.Value.ShowResetSettingsWizard();

        public void ShowImportSettingsErrorDialog(NorveVia.Platform.NativeInterop.Eka.ResultCode result) =>
            _settingsControlViewLauncher.Value.ShowImportSettingsErrorDialog(result);

        public void ShowExportSettingsErrorDialog(NorveVia.Platform.NativeInterop.Eka.ResultCode result) =>
            _settingsControlViewLauncher.Value.ShowExportSettingsErrorDialog(result);

        public void ShowNetworkMonitor() => _networkSettingsViewLauncher.Value.ShowNetworkMonitor();

        public void ShowNetworkMonitor(PurchaseScenario scenario) => ShowNetworkMonitor();

        public void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest) =>
            _networkSettingsViewLauncher.Value.ShowCredentialsDialog(proxyCredentialsRequest);

        public void ShowAntiBannerSettings() => _antiBannerViewLauncher.Value.ShowAntiBannerSettings();

        public void ShowAntiBannerBlockUrlDialog(string url) => _antiBannerViewLauncher.Value.ShowAntiBannerBlockUrlDialog(url);

        // Features

        public void ShowVirtualKeyboard(PurchaseScenario scenario) => _virtualKeyboardViewLauncher.Value.ShowVirtualKeyboard();

        public void ShowVirtualKeyboardErrorDialog() => _virtualKeyboardViewLauncher.Value.ShowVirtualKeyboardErrorDialog();

        public void ShowVirtualKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) =>
            _virtualKeyboardViewLauncher.Value.ShowVirtualKeyboardExclusions(settings, defferedChangesViewModel);

        public void ShowHomeDeviceProtection(PurchaseScenario scenario) => _homeDeviceProtectionViewLauncher.Value.ShowHomeDeviceProtection();

        public void ShowHomeDeviceProtection(PurchaseScenario scenario, string meshId) =>
            _homeDeviceProtectionViewLauncher.Value.ShowHomeDeviceProtection(meshId);

        // Hard drive health monitor

        public void ShowHardDriveHealthMonitorSelectedItem(string driveId) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorSelectedItem(driveId);

        public void ShowHardDriveHealthMonitorDetailedReport(string driveId) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorDetailedReport(driveId);

        public void ShowHardDriveHealthMonitorHistory(string driveId) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorHistory(driveId);

        public void ShowHardDriveHealthMonitorBackupWizard(string driveId) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorBackupWizard(driveId);

        public void ShowHardDriveHealthMonitorBackupSuccess(string path) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorBackupSuccess(path);

        public void ShowHardDriveHealthMonitorBackupFailure(string path) => _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorBackupFailure(path);

        public void ShowHardDriveHealthMonitorCloudBackupFailedItems(IBackupTaskController controller) =>
            _hardDriveHealthMonitorViewLauncher.Value.ShowHardDriveHealthMonitorCloudBackupFailedItems(controller);

        // Licensing and agreements

        public void ShowAccountPage(PurchaseScenario scenario) => _licensingViewLauncher.Value.ShowAccountPage(scenario);

        public void ShowLicenseDetails() => _licensingViewLauncher.Value.ShowLicenseDetails();

        public void ShowBetaEolPage() => _licensingViewLauncher.Value.ShowBetaEolPage();

        public void ShowLicenseAdditionalInfo() => _licensingViewLauncher.Value.ShowLicenseAdditionalInfo();

        public void ShowMasterLicenseDowngradedToFreePage() => _licensingViewLauncher.Value.ShowMasterLicenseDowngradedToFreePage();

        public void ShowLicenseParametersChangedNotification(LicenseParametersChangedEvent eventType) =>
            _licenseNotificationsViewLauncher.Value.ShowLicenseParametersChangedNotification(eventType);

        public void ShowLicenseActivatedFromInfraNotification() => _licenseNotificationsViewLauncher.Value.ShowLicenseActivatedFromInfraNotification();

        public void ShowReservedLicenseActivationSuccessNotification() => _licenseNotificationsViewLauncher.Value.ShowReservedLicenseActivationSuccessNotification();

        public void ShowReservedLicenseNotActivatedNotification() => _licenseNotificationsViewLauncher.Value.ShowReservedLicenseNotActivatedNotification();

        public void ShowReservedLicenseActivationFailureNotification() => _licenseNotificationsViewLauncher.Value.ShowReservedLicenseActivationFailureNotification();

        public void ShowReservedLicenseCannotBeAutoActivatedNotification() =>
            _licenseNotificationsViewLauncher.Value.ShowReservedLicenseCannotBeAutoActivatedNotification();

        public void ShowTrialOrFreeSaasActivationWizard() => _licensingViewLauncher.Value.ShowTrialOrFreeSaasActivationWizard();

        /// <summary>
        /// The activation launcher starts the scenario and opens its wizard.
        /// </summary>
        public Task ShowActivationScenarioWizard(ActivationScenarioType scenarioType, PurchaseScenario scenario,
            NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags flags = NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags.None) =>
            _licenseActivationLauncher.Value.ActivateLicense(scenario, scenarioType, flags);

        /// <summary>
        /// The activation launcher starts the disconnect scenario; the task is done once it is started
        /// or refused.
        /// </summary>
        public Task ShowScenarioWizardForDisconnectUcp(Action onUnregister) =>
            Task.FromResult(_licenseActivationLauncher.Value.DisconnectUcp(onUnregister));

        public void ShowStatisticsPage() => throw new NotSupportedException();
    }
}
