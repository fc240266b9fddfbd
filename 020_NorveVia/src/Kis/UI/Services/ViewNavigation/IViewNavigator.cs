/*
 * Opens the product's pages, windows, wizards and dialogs. Most members are void calls that return
 * at once to the caller. Four members return bool: ShowEditThreatExclusion,
 * ShowRebootConfirmationView and the two Try-prefixed ones. The agreement, activation-wizard,
 * TfuChat and UCP-disconnect flows return a Task, so callers can await them. Generic members
 * navigate to a FrameworkElement page and then to an element or a mark on it. Callers can watch
 * NavigatedToView to follow navigation, and can use FindVisibleView or TryFindVisibleView to look
 * up a view that is currently shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.Platform.BL.Contracts.WebLogic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using TrafficMonitorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Autotests;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public interface IViewNavigator
    {
        /// <summary>
        /// Both type parameters must be FrameworkElement: TPage is the page and TElement is the
        /// element inside it. The action, predicate and parameters all default to null, so a caller
        /// can navigate without naming or acting on an element. Because the predicate takes a
        /// TElement, it can choose one element among several of the same type.
        /// </summary>
        void NavigateToElementOnPageAndDoAction<TPage, TElement>(Action<TElement> action = null, Func<TElement, bool> predicate = null, Dictionary<string, object> parameters = null)
            where TPage : FrameworkElement
            where TElement : FrameworkElement;

        /// <summary>
        /// Identifies the target on the page by a string mark id instead of by element type.
        /// </summary>
        void NavigateToMarkOnPage<TPage>(string markId)
            where TPage : FrameworkElement;

        /// <summary>
        /// This form also takes an IUnityContainer, a parameters dictionary and an argument of type
        /// TArg. Only TPage is constrained; TViewModel and TArg can be any type.
        /// </summary>
        void NavigateToMarkOnPage<TPage, TViewModel, TArg>(
            string markId,
            IUnityContainer container,
            Dictionary<string, object> parameters,
            TArg arg
        ) where TPage : FrameworkElement;
        
        void ShowMainWindow();
        void ShowAccountPage(PurchaseScenario scenario);
        void ShowAbout();
        /// <summary>
        /// The tab is nullable and defaults to null, so a bare call leaves the tab choice to the
        /// implementation.
        /// </summary>
        void ShowSettings(SettingsTabId? settingsTab = null);
        void ShowDeviceProtectionSettingsCatalogPage();
        void ShowPerformanceSettingsPage();
        void ShowAdditionalSettingsPage();
        void ShowInterfaceSettingsPage();
        void ShowNetworkSettingsPage();
        void ShowReportsAndQuarantineSettingsPage();
        void ShowSettingsControlPage();
        void ShowCloudDescription();

        void ShowFileAdvisor(string pathName);
        void ShowSearch();
        void ShowAdditionalProtectionSettings();
        void ShowActivationScenarioWizardForSubscriptionStatusUpdate(bool isPrimary, string slotId);
        void ShowActivationScenarioWizardInUserMode();
        void ShowSupportTools();
        void ShowSupport();
        void ShowScan(PurchaseScenario scenario);
        /// <summary>
        /// startScan defaults to false, so ShowTotalScan() is the same as ShowTotalScan(false).
        /// </summary>
        void ShowTotalScan(bool startScan = false);
        void ShowUpdater(PurchaseScenario scenario);
        void ShowEncryptionMonitor(PurchaseScenario scenario);
        void ShowReports(PurchaseScenario scenario);
        void ShowQuarantinePanel(PurchaseScenario scenario);
        void ShowTechnologies(PurchaseScenario scenario);
        /// <summary>
        /// Only the pane type is required; the period defaults to ReportPeriod.Month and the report
        /// to null. For example, ShowDetailedReports(pane) is the same as ShowDetailedReports(pane,
        /// ReportPeriod.Month, null).
        /// </summary>
        void ShowDetailedReports(EventsPaneType update, ReportPeriod month = ReportPeriod.Month, ReportId selectedReport = null);
        void ShowTaskReports(EventsPaneType paneType, ReportPeriod reportPeriod, PurchaseScenario scenario);
        /// <summary>
        /// groupId is nullable and optional, so callers can open the list without passing a group.
        /// </summary>
        void ShowProblemList(GroupId? groupId = null);
        void ShowThreats(uint groupId);
        void ShowNetworkMonitor();
        void ShowNetworkMonitor(PurchaseScenario scenario);
        void ShowDashboard();
        void ShowDashboard(ShowViewMode showViewMode);
        void ShowDashboard(Action actionAfterNavigate);
        void ShowLicenseAdditionalInfo();
        void ShowDeviceGuardWarning();
        void ShowBetaFeedbackWindow();
        void ShowUpdaterSettings();
        void ShowThreatsAndExclusionsSettings();
        /// <summary>
        /// Both names are optional, and the call returns a bool that the caller can branch on.
        /// </summary>
        bool ShowEditThreatExclusion(string objectName = "", string threatName = "");
        void ShowFileAntiVirusSettings();
        void ShowWebAntiVirusSettings();
        void ShowMailAntiVirusSettings();

        void ShowNetworkAttackBlockerSettings();
        void ShowAmsiSettings();
        void ShowApplicationVulnerability();
        void ShowIntegrityScanSettings();
        void ShowBaselineUpdateSettings();
        void ShowSystemIntegrityCheckSettings();
        void ShowManageNetworks();
        void ShowWeakSettingsList();
        void ShowMitmWebsiteIncompatibleList();
        void ShowKesPatchUpdates();
        void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState);
        void ShowAiAgentControlFeatureSettings();
        void ShowAiAgentSettings(ulong applicationId);
        void ShowAiAgentsList();
        void ShowApplicationManagerWindow();
        /// <summary>
        /// This overload takes an explicit display mode; the parameterless form chooses its own.
        /// </summary>
        void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode);
        void ShowResourcesManagerWindow();
        /// <summary>
        /// This overload also receives a resource id, as a uint.
        /// </summary>
        void ShowResourcesManagerWindow(uint selectedResourceId);
        bool TryShowApplicationRulesEdit(ulong applicationId);
        /// <summary>
        /// Besides the alert data, the caller supplies a callback, whose name ties it to the moment
        /// the rule's settings are applied.
        /// </summary>
        void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction);
        void ShowApplicationControlSettings();
        void ShowRemoteControlDetectionList();
        void ShowFirewallApplicationRules();
        void ShowFirewallApplicationRules(ulong applicationId);
        /// <summary>
        /// Takes the same argument as the void overload above, but returns a bool that the caller
        /// can branch on.
        /// </summary>
        bool TryShowFirewallApplicationRules(ulong applicationId);
        void ShowFirewallPaсketRules();
        void ShowFirewallSettings();
        void ShowDeviceControlRequestAccessWindow();
        void ShowClaimWindow(Message message);
        void ShowChallengeResponseWindow();
        void ShowPauseProtectionWindow();
        void ShowSystemMonitor(PurchaseScenario purchaseScenario);
        void ShowProtectionPage();
        void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest);
        void ShowContextScanSettings();
        void ShowCriticalAreaScanSettings();
        void ShowCustomScanSettings();
        void ShowFullScanSettings();
        void ShowIdleScanSettings();
        /// <summary>
        /// Passes the principal's view model together with an IDefferedChangesViewModel, so the
        /// page works against an object the caller can Commit or Discard.
        /// </summary>
        void ShowPrincipalSettings(PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowRemovableScanSettings();
        void ShowVulnerabilityScanSettings();
        /// <summary>
        /// This method and the two ShowNetworkMonitored pages below take the same committable
        /// TrafficMonitorSettings value type, which the caller supplies.
        /// </summary>
        void ShowNetworkDomainExcludes(ICommitableConfigurableValue<TrafficMonitorSettings> settings);
        void ShowNetworkSpecialWebsitesList();
        void ShowNetworkMonitoredApplications(ICommitableConfigurableValue<TrafficMonitorSettings> settings);
        void ShowNetworkMonitoredPorts(ICommitableConfigurableValue<TrafficMonitorSettings> settings);
        /// <summary>
        /// Unlike ShowRebootPage, this returns a bool, so the caller gets the outcome of the
        /// confirmation view.
        /// </summary>
        bool ShowRebootConfirmationView();
        void ShowRebootPage();
        void ShowCheckHostsWindow();
        void ShowResetSettingsWizard();
        /// <summary>
        /// The import and export error dialogs both take the ResultCode that the caller received
        /// from the failed operation.
        /// </summary>
        void ShowImportSettingsErrorDialog(ResultCode result);
        void ShowExportSettingsErrorDialog(ResultCode result);
        void ShowParametersImportKsvlaWarningDialog();

        void ShowMigrationToKartWindow();
        /// <summary>
        /// Handlers receive ViewNavigationEventArgs for each navigation the implementation reports.
        /// </summary>
        event EventHandler<ViewNavigationEventArgs> NavigatedToView;

        /// <summary>
        /// Both lookups take the view type as a string and return object, so callers must cast the
        /// result to the view they expect.
        /// </summary>
        object FindVisibleView(string viewType);
        object TryFindVisibleView(string viewType);

        void ShowRaVpnSettings();

        /// <summary>
        /// Opens the window that asks to accept the product agreements; the task yields true when
        /// they were accepted.
        /// </summary>
        Task<bool> ShowAcceptAgreementsWindow();

        /// <summary>
        /// Opens a news item; autoOpen defaults to false.
        /// </summary>
        void ShowNewsItem(GenericNewsItem news, PurchaseScenario scenario, bool autoOpen = false);

        /// <summary>
        /// Opens the activation wizard for the given scenario; the task ends with the wizard.
        /// </summary>
        Task ShowActivationScenarioWizard(NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType scenarioType, PurchaseScenario scenario,
            NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags flags = NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags.None);

        /// <summary>
        /// Opens the activation wizard with the scenario the product chooses.
        /// </summary>
        Task ShowActivationScenarioWizard(PurchaseScenario scenario);

        void ShowUninstallSurvey();

        /// <summary>
        /// Opens the chat that asks to accept the updated agreements; the task ends with the chat.
        /// </summary>
        Task ShowTfuChat();

        void ShowMasterLicenseDowngradedToFreePage();

        void ShowLimitedSupportWarning();

        void ShowWindowsTroubleshootingWizard(PurchaseScenario scenario);

        void ShowSaasTierComparision(PurchaseScenario scenario);

        /// <summary>
        /// feature is nullable and optional, so callers can open the promo without naming a
        /// FeatureId.
        /// </summary>
        void ShowExtendProtectionPromo(PurchaseScenario scenario, NorveVia.Platform.UI.Shell.Services.FeatureId? feature = null);

        /// <summary>
        /// onUnregister is a callback that is passed into the wizard; the Task lets the caller
        /// await the wizard.
        /// </summary>
        Task ShowScenarioWizardForDisconnectUcp(Action onUnregister);

        void ShowTrialOrFreeSaasActivationWizard();

        /// <summary>
        /// The callback is handed to the confirmation, and the implementation decides when to
        /// invoke it.
        /// </summary>
        void ShowKsnFeedbackConfirmation(Action callback);

        /// <summary>
        /// Returns an awaitable yes/no for a single AgreementType.
        /// </summary>
        Task<bool> ShowAcceptAgreement(NorveVia.UI.Core.Agreements.AgreementType agreementType);

        void ShowStatisticsPage();
    }
}
