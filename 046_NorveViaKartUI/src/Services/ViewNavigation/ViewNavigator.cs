using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NorveVia.Kart.UI.Ipm.News.View;
using NorveVia.Kart.UI.Ipm.News.ViewModel;
using NorveVia.Kart.UI.Protection.View;
using NorveVia.Kart.UI.Registration.View;
using NorveVia.Kart.UI.Reports;
using NorveVia.Kart.UI.Reports.Services;
using NorveVia.Kart.UI.Scan.View;
using NorveVia.Kart.UI.Settings.Services;
using NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.Kart.UI.Support.Services;
using NorveVia.Kart.UI.Trial.View;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.UI.Protection;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kart.UI.Statistics.View;
using TrafficMonitorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

namespace NorveVia.Kart.UI.Services.ViewNavigation
{
    /// <summary>
    /// Kart's navigator: each request is handed to the Kart launcher or the shell service that opens
    /// that view. Launchers are held lazily, so each is resolved on the first request for one of its
    /// views. A purchase scenario is accepted and not passed on (no Kart launcher takes one). Views
    /// that Kart does not have throw NotSupportedException, as the Kes navigator does for its own.
    /// </summary>
    [UsedImplicitly]
    public sealed class ViewNavigator :
        ViewNavigatorBase,
        IViewNavigator,
        IProtectionViewLauncher,
        IRebootConfirmationViewLauncher,
        IPlatformViewNavigator
    {
        private readonly Lazy<MainWindowViewLauncher> _mainWindowViewLauncher;
        private readonly Lazy<SettingsViewLauncher> _settingsViewLauncher;
        private readonly Lazy<SupportViewLauncher> _supportViewLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<ReportsViewLauncher> _reportsViewLauncher;

        public ViewNavigator(
            IUnityContainer container,
            Lazy<MainWindowViewLauncher> mainWindowViewLauncher,
            Lazy<SettingsViewLauncher> settingsViewLauncher,
            Lazy<SupportViewLauncher> supportViewLauncher,
            Lazy<NavigationInMainWindow> navigationInMainWindow,
            Lazy<WindowLauncher> windowLauncher,
            Lazy<ReportsViewLauncher> reportsViewLauncher)
            : base(container)
        {
            _mainWindowViewLauncher = Guard.EnsureArgumentIsNotNull(mainWindowViewLauncher);
            _settingsViewLauncher = Guard.EnsureArgumentIsNotNull(settingsViewLauncher);
            _supportViewLauncher = Guard.EnsureArgumentIsNotNull(supportViewLauncher);
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
            _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
            _reportsViewLauncher = Guard.EnsureArgumentIsNotNull(reportsViewLauncher);
        }

        /// <summary>
        /// Kart's settings page has no tabs: every tab opens the settings page.
        /// </summary>
        public override void ShowSettings(SettingsTabId? settingsTab = null) =>
            _settingsViewLauncher.Value.ShowSettingsPage();

        public void ShowProtection() => ShowProtectionPage();

        public void ShowBackgroundRegistrationWindow() =>
            _windowLauncher.Value.ShowWindow<RegistrationBackgroundWindow>();

        public void ShowTypeObjectsSettingsPage() => _settingsViewLauncher.Value.ShowTypeObjectsSettingsPage();

        public void ShowSharedFoldersSettingsPage() => _settingsViewLauncher.Value.ShowSharedFoldersSettingsPage();

        public void ShowExploitPreventionSettingsPage() => _settingsViewLauncher.Value.ShowExploitPreventionSettingsPage();

        public void ShowRemediationEngineSettingsPage() => _settingsViewLauncher.Value.ShowRemediationSettingsPage();

        public void ShowPasswordSettings() => _settingsViewLauncher.Value.ShowPasswordProtectionSettingsPage();

        public void ShowProxySettings() => _settingsViewLauncher.Value.ShowProxySettingsPage();

        public void ShowExclusionsSettings() => _settingsViewLauncher.Value.ShowExclusionsSettingsPage();

        /// <summary>
        /// The blocked items page opens on its first tab, the blocked applications.
        /// </summary>
        public void ShowBlockedItemsSettings() =>
            _settingsViewLauncher.Value.ShowBlockedItemsSettingsPage(BlockedItemsSettingsViewModel.SelectedTab.BlockedApps);

        public void ShowNotificationsSettings() => _settingsViewLauncher.Value.ShowNotificationsSettingsPage();

        public void ShowStatisticsPage() => _navigationInMainWindow.Value.ShowInMainWindow<StatisticsPage>();

        public void ShowMainWindow() =>
            _mainWindowViewLauncher.Value.ShowMainWindow();

        public void ShowAccountPage(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowAbout() => _windowLauncher.Value.ShowWindow<AboutWindowView>();

        public void ShowTotalScan(bool startScan = false) => throw new NotSupportedException();

        public void ShowDeviceProtectionSettingsCatalogPage() => throw new NotSupportedException();

        public void ShowPerformanceSettingsPage() => throw new NotSupportedException();

        public void ShowAdditionalSettingsPage() => throw new NotSupportedException();

        public void ShowInterfaceSettingsPage() => throw new NotSupportedException();

        public void ShowNetworkSettingsPage() => throw new NotSupportedException();

        public void ShowReportsAndQuarantineSettingsPage() => throw new NotSupportedException();

        public void ShowSettingsControlPage() =>
            _settingsViewLauncher.Value.ShowSettingsControlPage();

        public void ShowCloudDescription() => throw new NotSupportedException();

        public void ShowFileAdvisor(string pathName) => throw new NotSupportedException();

        public void ShowSearch() => throw new NotSupportedException();

        public void ShowAdditionalProtectionSettings() => throw new NotSupportedException();

        public void ShowActivationScenarioWizardForSubscriptionStatusUpdate(bool isPrimary, string slotId) => throw new NotSupportedException();

        public void ShowActivationScenarioWizardInUserMode() => throw new NotSupportedException();

        public void ShowSupportTools() => throw new NotSupportedException();

        public void ShowSupport() =>
            _supportViewLauncher.Value.ShowSupport();

        public void ShowScan(PurchaseScenario scenario) => _navigationInMainWindow.Value.ShowInMainWindow<ScanTaskManagerView>();

        public void ShowUpdater(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowEncryptionMonitor(PurchaseScenario scenario) => throw new NotSupportedException();

        /// <summary>
        /// The Kart reports window opens on its first section.
        /// </summary>
        public void ShowReports(PurchaseScenario scenario) =>
            _reportsViewLauncher.Value.ShowReports(new ReportsShowParameters());

        public void ShowQuarantinePanel(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowTechnologies(PurchaseScenario scenario) => throw new NotSupportedException();

        /// <summary>
        /// The Kart reports window selects its section by pane type only; it has no period or report choice.
        /// </summary>
        public void ShowDetailedReports(EventsPaneType paneType, ReportPeriod reportPeriod = ReportPeriod.Month, ReportId selectedReport = null) =>
            _reportsViewLauncher.Value.ShowReports(new ReportsShowParameters(paneType));

        public void ShowTaskReports(EventsPaneType paneType, ReportPeriod reportPeriod, PurchaseScenario scenario) =>
            _reportsViewLauncher.Value.ShowReports(new ReportsShowParameters(paneType));

        public void ShowProblemList(GroupId? groupId = null) => throw new NotSupportedException();

        public void ShowThreats(uint groupId) =>
            _mainWindowViewLauncher.Value.ShowThreats(groupId);

        public void ShowNetworkMonitor() => throw new NotSupportedException();

        public void ShowNetworkMonitor(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowDashboard() =>
            _mainWindowViewLauncher.Value.ShowDashboard();

        public void ShowDashboard(ShowViewMode showViewMode) =>
            _mainWindowViewLauncher.Value.ShowDashboard(showViewMode);

        public void ShowDashboard(Action actionAfterNavigate) =>
            _mainWindowViewLauncher.Value.ShowDashboard(actionAfterNavigate);

        public void ShowLicenseAdditionalInfo() => throw new NotSupportedException();

        public void ShowDeviceGuardWarning() => throw new NotSupportedException();

        public void ShowBetaFeedbackWindow() => throw new NotSupportedException();

        public void ShowUpdaterSettings() => throw new NotSupportedException();

        public void ShowThreatsAndExclusionsSettings() => throw new NotSupportedException();

        public bool ShowEditThreatExclusion(string objectName = "", string threatName = "") => throw new NotSupportedException();

        public void ShowFileAntiVirusSettings() => throw new NotSupportedException();

        public void ShowWebAntiVirusSettings() => throw new NotSupportedException();

        public void ShowMailAntiVirusSettings() => throw new NotSupportedException();

        public void ShowNetworkAttackBlockerSettings() => throw new NotSupportedException();

        public void ShowAmsiSettings() => throw new NotSupportedException();

        public void ShowApplicationVulnerability() => throw new NotSupportedException();

        public void ShowIntegrityScanSettings() => throw new NotSupportedException();

        public void ShowBaselineUpdateSettings() => throw new NotSupportedException();

        public void ShowSystemIntegrityCheckSettings() => throw new NotSupportedException();

        public void ShowManageNetworks() => throw new NotSupportedException();

        public void ShowWeakSettingsList() => throw new NotSupportedException();

        public void ShowMitmWebsiteIncompatibleList() => throw new NotSupportedException();

        public void ShowKesPatchUpdates() => throw new NotSupportedException();

        public void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState) => throw new NotSupportedException();

        public void ShowAiAgentControlFeatureSettings() => throw new NotSupportedException();

        public void ShowAiAgentSettings(ulong applicationId) => throw new NotSupportedException();

        public void ShowAiAgentsList() => throw new NotSupportedException();

        public void ShowApplicationManagerWindow() => throw new NotSupportedException();

        public void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode) => throw new NotSupportedException();

        public void ShowResourcesManagerWindow() => throw new NotSupportedException();

        public void ShowResourcesManagerWindow(uint selectedResourceId) => throw new NotSupportedException();

        public bool TryShowApplicationRulesEdit(ulong applicationId) => throw new NotSupportedException();

        public void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction) => throw new NotSupportedException();

        public void ShowApplicationControlSettings() => throw new NotSupportedException();

        public void ShowRemoteControlDetectionList() => throw new NotSupportedException();

        public void ShowFirewallApplicationRules() => throw new NotSupportedException();

        public void ShowFirewallApplicationRules(ulong applicationId) => throw new NotSupportedException();

        public bool TryShowFirewallApplicationRules(ulong applicationId) => throw new NotSupportedException();

        public void ShowApplicationRunSequence(ulong processId, NorveVia.Kis.UI.ApplicationControl.Model.ProcessTree processTree) => throw new NotSupportedException();

        public void ShowEditApplicationNetworkRule(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.IApplicationControlSession appControlSession, NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.ApplicationFirewallRuleOverFacade rule) => throw new NotSupportedException();

        public void ShowSetStartAllowPermissionErrorDialog(NorveVia.Kis.UI.ApplicationControl.Model.SetStartAllowPermissionResult setStartAllowPermissionResult) => throw new NotSupportedException();

        public void ShowThreatExclusions(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> settings) => throw new NotSupportedException();

        public void ShowTrustedApplicationsSettings(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> settings) => throw new NotSupportedException();

        public void ShowScanDialog(NorveVia.Kis.UI.Services.Scan.LiveScanTask scanTask) => throw new NotSupportedException();

        public void ShowResetSettingsWizard(NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel.ResetSettingsWizardOptions resetSettingsWizardOptions) => throw new NotSupportedException();

        public void ShowFirewallPaсketRules() => throw new NotSupportedException();

        public void ShowFirewallSettings() => throw new NotSupportedException();

        public void ShowDeviceControlRequestAccessWindow() => throw new NotSupportedException();

        public void ShowClaimWindow(Message message) => throw new NotSupportedException();

        public void ShowChallengeResponseWindow() => throw new NotSupportedException();

        public void ShowPauseProtectionWindow() => throw new NotSupportedException();

        public void ShowSystemMonitor(PurchaseScenario purchaseScenario) => throw new NotSupportedException();

        public void ShowProtectionPage() =>
            _navigationInMainWindow.Value.ShowInMainWindow<ProtectionPage>();

        public void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest) => throw new NotSupportedException();

        public void ShowContextScanSettings() => throw new NotSupportedException();

        public void ShowCriticalAreaScanSettings() => throw new NotSupportedException();

        public void ShowCustomScanSettings() => throw new NotSupportedException();

        public void ShowFullScanSettings() => throw new NotSupportedException();

        public void ShowIdleScanSettings() => throw new NotSupportedException();

        public void ShowPrincipalSettings(PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel) => throw new NotSupportedException();

        public void ShowRemovableScanSettings() => throw new NotSupportedException();

        public void ShowVulnerabilityScanSettings() => throw new NotSupportedException();

        public void ShowNetworkDomainExcludes(ICommitableConfigurableValue<TrafficMonitorSettings> settings) => throw new NotSupportedException();

        public void ShowNetworkSpecialWebsitesList() => throw new NotSupportedException();

        public void ShowNetworkMonitoredApplications(ICommitableConfigurableValue<TrafficMonitorSettings> settings) => throw new NotSupportedException();

        public void ShowNetworkMonitoredPorts(ICommitableConfigurableValue<TrafficMonitorSettings> settings) => throw new NotSupportedException();

        public bool ShowRebootConfirmationView() => throw new NotSupportedException();

        public void ShowRebootPage() => throw new NotSupportedException();

        public void ShowCheckHostsWindow() => throw new NotSupportedException();

        public void ShowResetSettingsWizard() => throw new NotSupportedException();

        public void ShowImportSettingsErrorDialog(ResultCode result) => throw new NotSupportedException();

        public void ShowExportSettingsErrorDialog(ResultCode result) => throw new NotSupportedException();

        public void ShowParametersImportKsvlaWarningDialog() => throw new NotSupportedException();

        public void ShowMigrationToKartWindow() =>
            _windowLauncher.Value.ShowWindow<TrialMigrationWindow>();

        public void ShowRaVpnSettings() => throw new NotSupportedException();

        public Task ShowActivationScenarioWizard(NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType scenarioType, PurchaseScenario scenario,
            NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags flags) => throw new NotSupportedException();

        public Task ShowActivationScenarioWizard(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowUninstallSurvey() => throw new NotSupportedException();

        public Task ShowTfuChat() => throw new NotSupportedException();

        public void ShowMasterLicenseDowngradedToFreePage() => throw new NotSupportedException();

        public void ShowLimitedSupportWarning() => throw new NotSupportedException();

        public void ShowWindowsTroubleshootingWizard(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowSaasTierComparision(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowExtendProtectionPromo(PurchaseScenario scenario, NorveVia.Platform.UI.Shell.Services.FeatureId? feature = null) =>
            throw new NotSupportedException();

        public Task ShowScenarioWizardForDisconnectUcp(Action onUnregister) => throw new NotSupportedException();

        public void ShowTrialOrFreeSaasActivationWizard() => throw new NotSupportedException();

        public void ShowKsnFeedbackConfirmation(Action callback) => throw new NotSupportedException();

        public Task<bool> ShowAcceptAgreement(NorveVia.UI.Core.Agreements.AgreementType agreementType) => throw new NotSupportedException();

        /// <summary>
        /// Kart has no news list page.
        /// </summary>
        public void ShowNewsList(PurchaseScenario scenario) => throw new NotSupportedException();

        /// <summary>
        /// The news article page Kart registers; with no item it shows the latest unread one.
        /// </summary>
        public override void ShowNewsItem(GenericNewsItem news, PurchaseScenario scenario, bool autoOpen = false) =>
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<NewsArticlePage>(scenario, navigationContextParameters: new Dictionary<string, object>
            {
                { NewsArticleViewModel.NewsItemParameter, news },
                { NewsArticleViewModel.AutoOpenParameter, autoOpen }
            });

    }
}
