/*
 * Routes the KES edition's named view requests to per-feature launchers, to pages inside the main
 * window chosen by view type, or to standalone windows chosen by view type. Most requests consult
 * the interface display mode first. Through ShowIfAllowed they run only while the interface is not
 * hidden. Requests with no view in this edition throw NotSupportedException while visible and do
 * nothing while hidden. A smaller set opens its view in either mode. Dependencies arrive as Lazy
 * values, so each launcher is first created by the request that needs it. The report requests also
 * wait on an asynchronous password allowance check and open the reports view only when that check
 * yields true.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.ExploitPrevention.Service;
using NorveVia.Kes.UI.Settings.ViewModel.Update;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kes.UI.Settings.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.PathBrowsing.View;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using System.Windows.Controls;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Views.Quarantine.View;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Kes.UI.BehaviourDetection.Service;
using NorveVia.Kes.UI.Claim.View;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Migration.View;
using NorveVia.Kes.UI.RaVpn.View;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.Support;
using NorveVia.Kes.UI.SystemIntegrityMonitor.Services;
using NorveVia.Kes.UI.Technologies;
using NorveVia.Kes.UI.Updater.View;
using NorveVia.Kes.UI.WebControl.Service;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.Amsi.Services;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Reporting.ViewModel.NewReports;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.Services;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Action = System.Action;
using NetworkSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;
using KsnSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;
using KesExclusions = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;
using LogInspectorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings;

namespace NorveVia.Kes.UI.Services.ViewNavigation
{
    /// <summary>
    /// This is the edition-specific navigator. Most requests are routed through ShowIfAllowed so
    /// that hidden-interface mode suppresses them. Every launcher is held lazily, so it is resolved
    /// only when its first view is requested.
    /// The encryption, other-features and application-control requests stand in
    /// KesViewNavigator.Waiting.cs, with the navigator interfaces.
    /// </summary>
    public sealed partial class KesViewNavigator :
        ViewNavigatorBase
    {
        /// <summary>
        /// Source of the hide-interface flag that IsShowUserInterface negates. ShowIfAllowed,
        /// ThrowNotSupportedIfShowAllowed, ShowEditThreatExclusion and
        /// ShowDeviceControlRequestAccessWindow all read it through that property, while
        /// ShowDashboard(ShowViewMode) reads IsHideUserInterface directly.
        /// </summary>
        private readonly Lazy<InterfaceDisplayModeService>
            _interfaceDisplayModeService;

        /// <summary>
        /// Opens pages inside the main window by view type: quarantine, technologies, updater and
        /// several settings pages. ShowPrincipalSettings also passes a parameter dictionary this
        /// way. Some of its callers are gated and others, such as the KSVLA and RaVpn pages, are
        /// not.
        /// </summary>
        private readonly Lazy<NavigationInMainWindow>
            _navigationInMainWindow;

        private readonly Lazy<IFileAntiVirusViewLauncher>
            _fileAntiVirusViewLauncher;

        private readonly Lazy<IMailAntiVirusViewLauncher>
            _mailAntiVirusViewLauncher;

        /// <summary>
        /// Serves gated requests (monitor, attack blocker, incompatible websites list) and ungated
        /// ones. The ungated ones are the credentials dialog, the special websites list, and the
        /// domain excludes, monitored applications and monitored ports views, which receive a
        /// settings value from the caller.
        /// </summary>
        private readonly Lazy<INetworkSettingsViewLauncher>
            _networkSettingsViewLauncher;

        private readonly Lazy<ExploitPreventionViewLauncher>
            _exploitPreventionViewLauncher;

        private readonly Lazy<BehaviourDetectionViewLauncher>
            _behaviourDetectionViewLauncher;

        private readonly Lazy<IWebControlViewLauncher>
            _webControlViewLauncher;

        private readonly Lazy<IAdaptiveAnomaliesControlViewLauncher>
            _adaptiveAnomaliesControlViewLauncher;

        private readonly Lazy<RemediationEngine.Service.RemediationEngineViewLauncher>
            _remediationEngineViewLauncher;

        private readonly Lazy<IAmsiViewLauncher>
            _amsiViewLauncher;

        private readonly Lazy<IEnterpriseApplicationControlViewLauncher>
            _enterpriseApplicationControlViewLauncher;

        private readonly Lazy<IWebAntiVirusViewLauncher>
            _webAntiVirusViewLauncher;

        private readonly Lazy<IUpdateSettingsViewLauncher>
            _updateSettingsViewLauncher;

        /// <summary>
        /// Used gated for the scan view and every per-scan settings page. Used ungated for the live
        /// scan dialog and the two exclusions views that take a settings value. Its boolean
        /// ShowEditThreatExclusion result is returned to the caller.
        /// </summary>
        private readonly Lazy<IScanViewLauncher>
            _scanViewLauncher;

        /// <summary>
        /// Opens standalone windows by view type: About, the claim window, the KSVLA import warning
        /// dialog and the migration window. Of these, only About goes through ShowIfAllowed.
        /// </summary>
        private readonly Lazy<WindowLauncher>
            _windowLauncher;

        /// <summary>
        /// Reached only from the continuations of the password checks in ShowReports,
        /// ShowTaskReports and ShowDetailedReports, so no reports view opens without a true check
        /// result.
        /// </summary>
        private readonly Lazy<ReportsViewLauncher>
            _reportsViewLauncher;

        private readonly Lazy<KesLicensingViewLauncher>
            _licensingViewLauncher;

        private readonly Lazy<KesActivationViewLauncher>
            _activationViewLauncher;

        private readonly Lazy<PatchUpdates.PatchUpdatesViewLauncher>
            _patchUpdatesViewLauncher;

        private readonly Lazy<Agreements.Eula.EulaViewLauncher>
            _eulaViewLauncher;

        private readonly Lazy<IPauseProtectionViewLauncher>
            _pauseProtectionViewLauncher;

        /// <summary>
        /// Provides the general settings page that ShowSettings falls back to. It also provides the
        /// tab pages that ShowSettings calls without a second display check.
        /// </summary>
        private readonly Lazy<SettingsViewLauncher>
            _settingsViewLauncher;

        private readonly Lazy<ISystemIntegrityMonitorViewLauncher>
            _systemIntegrityMonitorSettingsViewLauncher;

        /// <summary>
        /// Unlike the other launchers, this one is not injected as a Lazy. The constructor builds
        /// it from an injected factory, and its three requests skip the display check.
        /// </summary>
        private readonly Lazy<SupportViewLauncher>
            _supportViewLauncher;

        private readonly Lazy<Agreements.Ksn.IKsnViewLauncher>
            _ksnViewLauncher;

        /// <summary>
        /// Gates the three report requests. Its asynchronous check is started with the
        /// report-access reason and mode, and its boolean result decides whether a reports view
        /// opens.
        /// </summary>
        private readonly Lazy<PasswordAllowanceChecker>
            _passwordAllowanceChecker;

        private readonly Lazy<IRebrandingParameters>
            _rebrandingParameters;

        private readonly Lazy<ISettingsControlViewLauncher>
            _settingsControlViewLauncher;

        /// <summary>
        /// Main window launcher behind the dashboard overloads, the main window, the problem list,
        /// the protection page and the threats view.
        /// </summary>
        private readonly Lazy<KesMainWindowViewLauncher>
            _kesMainWindowLauncher;

        private readonly Lazy<DeviceControlViewLauncher>
            _deviceControlViewLauncher;

        private readonly Lazy<BadUsb.Service.BadUsbViewLauncher>
            _badUsbViewLauncher;

        /// <summary>
        /// The Lazy's Value is read on every request, so the mode at the moment of the call decides
        /// each request. Nothing is captured at construction, and the display-mode service itself
        /// is first created by the first request that checks it.
        /// </summary>
        private bool IsShowUserInterface => !_interfaceDisplayModeService.Value.IsHideUserInterface;

        /// <summary>
        /// Only stores dependencies and never reads a Value, so building the navigator creates no
        /// launcher and no display-mode service. The container goes to ViewNavigatorBase. Parameter
        /// order differs from field order, so match by name when adding one.
        /// </summary>
        public KesViewNavigator(
            Lazy<KesMainWindowViewLauncher> kesMainWindowLauncherFunc,
            Lazy<NavigationInMainWindow> navigationInMainWindowFunc,
            Lazy<IFileAntiVirusViewLauncher> fileAntiVirusViewLauncher,
            Lazy<IMailAntiVirusViewLauncher> mailAntiVirusViewLauncher,
            Lazy<IUpdateSettingsViewLauncher> updateSettingsViewLauncher,
            Lazy<WindowLauncher> windowLauncher,
            Lazy<ExploitPreventionViewLauncher> exploitPreventionViewLauncher,
            Lazy<BehaviourDetectionViewLauncher> behaviourDetectionViewLauncher,
            Lazy<IWebControlViewLauncher> webControlViewLauncher,
            Lazy<DeviceControlViewLauncher> deviceControlViewLauncher,
            Lazy<IAdaptiveAnomaliesControlViewLauncher> adaptiveAnomaliesControlViewLauncher,
            Lazy<BadUsb.Service.BadUsbViewLauncher> badUsbViewLauncher,
            Lazy<RemediationEngine.Service.RemediationEngineViewLauncher> remediationEngineViewLauncher,
            Lazy<IWebAntiVirusViewLauncher> webAntiVirusViewLauncher,
            Lazy<IAmsiViewLauncher> amsiViewLauncher,
            Lazy<IEnterpriseApplicationControlViewLauncher> enterpriseApplicationControlViewLauncher,
            Lazy<EncryptionViewLauncher> encryptionViewLauncher,
            Lazy<INetworkSettingsViewLauncher> networkSettingsViewLauncher,
            Lazy<ReportsViewLauncher> reportsViewLauncher,
            Lazy<KesOtherFeaturesViewLauncher> otherFeaturesViewLauncher,
            Lazy<IScanViewLauncher> scanViewLauncher,
            Lazy<Agreements.Ksn.IKsnViewLauncher> ksnViewLauncher,
            IUnityContainer container,
            Lazy<KesLicensingViewLauncher> licensingViewLauncher,
            Lazy<KesActivationViewLauncher> activationViewLauncher,
            Func<SupportViewLauncher> supportViewLauncher,
            Lazy<ApplicationControlViewLauncher> applicationControlViewLauncher,
            Lazy<PasswordAllowanceChecker> passwordAllowanceChecker,
            Lazy<PatchUpdates.PatchUpdatesViewLauncher> patchUpdatesViewLauncher,
            Lazy<Agreements.Eula.EulaViewLauncher> eulaViewLauncher,
            Lazy<IPauseProtectionViewLauncher> pauseProtectionViewLauncher,
            Lazy<SettingsViewLauncher> settingsViewLauncher,
            Lazy<ISystemIntegrityMonitorViewLauncher> systemIntegrityMonitorSettingsViewLauncher,
            Lazy<InterfaceDisplayModeService> interfaceDisplayModeService,
            Lazy<IRebrandingParameters> rebrandingParameters,
            Lazy<ISettingsControlViewLauncher> settingsControlViewLauncher) : base(container)
        {
            _kesMainWindowLauncher =
                Guard.EnsureArgumentIsNotNull(kesMainWindowLauncherFunc);
            _navigationInMainWindow =
                Guard.EnsureArgumentIsNotNull(navigationInMainWindowFunc);
            _fileAntiVirusViewLauncher =
                Guard.EnsureArgumentIsNotNull(fileAntiVirusViewLauncher);
            _mailAntiVirusViewLauncher =
                Guard.EnsureArgumentIsNotNull(mailAntiVirusViewLauncher);
            _exploitPreventionViewLauncher =
                Guard.EnsureArgumentIsNotNull(exploitPreventionViewLauncher);
            _behaviourDetectionViewLauncher =
                Guard.EnsureArgumentIsNotNull(behaviourDetectionViewLauncher);
            _webControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(webControlViewLauncher);
            _deviceControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(deviceControlViewLauncher);
            _adaptiveAnomaliesControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(adaptiveAnomaliesControlViewLauncher);
            _badUsbViewLauncher = Guard.EnsureArgumentIsNotNull(badUsbViewLauncher);
            _remediationEngineViewLauncher =
                Guard.EnsureArgumentIsNotNull(remediationEngineViewLauncher);
            _networkSettingsViewLauncher =
                Guard.EnsureArgumentIsNotNull(networkSettingsViewLauncher);
            _webAntiVirusViewLauncher =
                Guard.EnsureArgumentIsNotNull(webAntiVirusViewLauncher);
            _amsiViewLauncher = Guard.EnsureArgumentIsNotNull(amsiViewLauncher);
            _enterpriseApplicationControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(enterpriseApplicationControlViewLauncher);
            _encryptionViewLauncher = Guard.EnsureArgumentIsNotNull(encryptionViewLauncher);
            _updateSettingsViewLauncher =
                Guard.EnsureArgumentIsNotNull(updateSettingsViewLauncher);
            _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
            _otherFeaturesViewLauncher =
                Guard.EnsureArgumentIsNotNull(otherFeaturesViewLauncher);
            _reportsViewLauncher = Guard.EnsureArgumentIsNotNull(reportsViewLauncher);
            _ksnViewLauncher = Guard.EnsureArgumentIsNotNull(ksnViewLauncher);
            _licensingViewLauncher = Guard.EnsureArgumentIsNotNull(licensingViewLauncher);
            _activationViewLauncher =
                Guard.EnsureArgumentIsNotNull(activationViewLauncher);
            // Wrapping the factory in a Lazy means the factory is invoked by the first of
            // ShowSupport, ShowSupportTools or ShowCloudXdrSettings. Its result is then reused by
            // later calls.
            _supportViewLauncher = new Lazy<SupportViewLauncher>(Guard.EnsureArgumentIsNotNull(supportViewLauncher));
            _applicationControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(applicationControlViewLauncher);
            _passwordAllowanceChecker =
                Guard.EnsureArgumentIsNotNull(passwordAllowanceChecker);
            _patchUpdatesViewLauncher =
                Guard.EnsureArgumentIsNotNull(patchUpdatesViewLauncher);
            _eulaViewLauncher = Guard.EnsureArgumentIsNotNull(eulaViewLauncher);
            _pauseProtectionViewLauncher =
                Guard.EnsureArgumentIsNotNull(pauseProtectionViewLauncher);
            _settingsViewLauncher = Guard.EnsureArgumentIsNotNull(settingsViewLauncher);
            _interfaceDisplayModeService =
                Guard.EnsureArgumentIsNotNull(interfaceDisplayModeService);
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _systemIntegrityMonitorSettingsViewLauncher =
                Guard.EnsureArgumentIsNotNull(systemIntegrityMonitorSettingsViewLauncher);
            _scanViewLauncher = Guard.EnsureArgumentIsNotNull(scanViewLauncher);
            _settingsControlViewLauncher =
                Guard.EnsureArgumentIsNotNull(settingsControlViewLauncher);
        }

        /// <summary>
        /// About opens through the generic window launcher by view type and, like most requests
        /// here, is silently dropped while the interface is hidden.
        /// </summary>
        public void ShowAbout() =>
            ShowIfAllowed(
                () => _windowLauncher.Value.ShowWindow<AboutWindowView>());

        /// <summary>
        /// isPrimary and slotId go to the activation launcher unchanged. In hidden mode the
        /// launcher is never called.
        /// </summary>
        public void ShowActivationScenarioWizardForSubscriptionStatusUpdate(bool isPrimary, string slotId)
        {
            ShowIfAllowed(() =>
                _activationViewLauncher.Value.ShowLicenseActivationWizardForSubscriptionStatusUpdate(isPrimary, slotId));
        }

        /// <summary>
        /// The user-mode wizard is the same launcher entry that the subscription overload does not
        /// use, called with false.
        /// </summary>
        public void ShowActivationScenarioWizardInUserMode() =>
            ShowIfAllowed(() =>
                _activationViewLauncher.Value.ShowLicenseActivationWizard(false));

        /// <summary>
        /// No beta feedback view exists here. The request throws NotSupportedException while the
        /// interface is visible and returns quietly while hidden.
        /// </summary>
        public void ShowBetaFeedbackWindow() => ThrowNotSupportedIfShowAllowed();

        public void ShowLicenseAdditionalInfo() => ThrowNotSupportedIfShowAllowed();

        /// <summary>
        /// The credentials request bypasses ShowIfAllowed, so the dialog is requested in either
        /// display mode.
        /// </summary>
        public void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest) =>
            _networkSettingsViewLauncher.Value.ShowCredentialsDialog(proxyCredentialsRequest);

        /// <summary>
        /// The caller's committable settings value is passed to the launcher as it is, with no
        /// display check. The monitored applications and ports requests below behave the same way.
        /// </summary>
        public void ShowNetworkDomainExcludes(ICommitableConfigurableValue<NetworkSettings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkDomainExcludes(settings);

        public void ShowNetworkSpecialWebsitesList() =>
            _networkSettingsViewLauncher.Value.ShowNetworkSpecialWebsitesList();

        public void ShowNetworkMonitoredApplications(
            ICommitableConfigurableValue<NetworkSettings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkMonitoredApplications(settings);

        public void ShowNetworkMonitoredPorts(
            ICommitableConfigurableValue<NetworkSettings> settings) =>
            _networkSettingsViewLauncher.Value.ShowNetworkMonitoredPorts(settings);

        public void ShowNetworkMonitor()
        {
            // Wraps the scenario overload with EmptyPurchaseScenario.Instance, so the display flag
            // is read twice on this path: once here and once inside the overload.
            ShowIfAllowed(() => ShowNetworkMonitor(EmptyPurchaseScenario.Instance));
        }

        public void ShowNetworkMonitor(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
                _networkSettingsViewLauncher.Value.ShowNetworkMonitor());

        /// <summary>
        /// Quarantine, like technologies below it, opens as a page of the main window chosen by
        /// view type rather than through a feature launcher.
        /// </summary>
        public void ShowQuarantinePanel(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<QuarantineView>());

        public void ShowTechnologies(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<TechnologiesPage>());

        /// <summary>
        /// The password check is asynchronous, so this method returns before any reports view
        /// appears. The view opens from the continuation only when the check's result is true, and
        /// a false result leaves nothing on screen. The display mode is checked once, before the
        /// password check starts.
        /// </summary>
        public void ShowReports(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
            {
                // The same reason and mode pair, access to current statistics, is used by all
                // three report requests, so they share one password prompt behaviour.
                _passwordAllowanceChecker.Value.CheckActionAllowedAsync(
                        SecureDesktopRequestReason.RequestReasonReportAccess,
                        SecureDesktopRequestMode.RequestModeReportAccessToCurrentStatistics)
                    .ContinueWith(t =>
                    {
                        if (t.Result)
                        {
                            // Parameterless ReportsShowParameters here, whereas ShowTaskReports
                            // and ShowDetailedReports build them from a pane and a converted
                            // period.
                            _reportsViewLauncher.Value.ShowNewReports(new ReportsShowParameters());
                        }
                    });
            });

        public void ShowScan(PurchaseScenario scenario) =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowScan());

        /// <summary>
        /// The dialog for a live scan task is requested in any display mode, unlike the gated
        /// ShowScan above.
        /// </summary>
        public void ShowScanDialog(LiveScanTask scanTask) => _scanViewLauncher.Value.ShowScanDialog(scanTask);

        /// <summary>
        /// Each per-scan settings page below is gated the same way and maps one-to-one onto its own
        /// scan launcher method.
        /// </summary>
        public void ShowFullScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowFullScanSettings());

        public void ShowCriticalAreaScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowCriticalAreaScanSettings());

        public void ShowCustomScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowCustomScanSettings());

        public void ShowIdleScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowIdleScanSettings());

        public void ShowRemovableScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowRemovableScanSettings());

        public void ShowVulnerabilityScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowVulnerabilityScanSettings());

        public void ShowIntegrityScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowIntegrityScanSettings());

        public void ShowBaselineUpdateSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowBaselineUpdateSettings());

        public void ShowSystemIntegrityCheckSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowSystemIntegrityCheckSettings());

        public void ShowContextScanSettings() =>
            ShowIfAllowed(() => _scanViewLauncher.Value.ShowContextScanSettings());

        public void ShowWeakSettingsList() => ThrowNotSupportedIfShowAllowed();

        /// <summary>
        /// The incompatible-websites list is gated, unlike the special websites list, which goes to
        /// the same launcher ungated.
        /// </summary>
        public void ShowMitmWebsiteIncompatibleList() =>
            ShowIfAllowed(() =>
                _networkSettingsViewLauncher.Value.ShowMitmWebsiteIncompatibleList());

        /// <summary>
        /// A null tab, or any tab with no case below, ends in the general settings page.
        /// SettingsTabId.Catalog, sent by ShowDeviceProtectionSettingsCatalogPage, is one such tab.
        /// Each listed case returns so the general page is not opened after it.
        /// </summary>
        public override void ShowSettings(SettingsTabId? settingsTab) =>
            ShowIfAllowed(() =>
            {
                // Performance, Network, SettingsControl and Reports go straight to the settings
                // launcher and rely on the check already made here. Additional, Exclusions and
                // Interface go through methods that check the display mode again.
                switch (settingsTab)
                {
                    case SettingsTabId.Performance:
                        ShowPerformanceSettingsPage();
                        return;
                    case SettingsTabId.Network:
                        ShowNetworkSettingsPage();
                        return;
                    case SettingsTabId.Additional:
                        // The Additional tab is served by the KSN launcher's settings page, not by
                        // the settings launcher.
                        ShowAdditionalProtectionSettings();
                        return;
                    case SettingsTabId.Exclusions:
                        // The Exclusions tab opens the scan launcher's threats and exclusions
                        // page.
                        ShowThreatsAndExclusionsSettings();
                        return;
                    case SettingsTabId.SettingsControl:
                        ShowSettingsControlPage();
                        return;
                    case SettingsTabId.Interface:
                        ShowInterfaceSettingsPage();
                        return;
                    case SettingsTabId.Reports:
                        ShowReportsAndQuarantineSettingsPage();
                        return;
                }
                _settingsViewLauncher.Value.ShowSettingsPage();
            });

        /// <summary>
        /// Catalog has no case in ShowSettings, so this request opens the general settings page.
        /// </summary>
        public void ShowDeviceProtectionSettingsCatalogPage() =>
            ShowSettings(SettingsTabId.Catalog);

        /// <summary>
        /// The method group is bound when the delegate is created, so _settingsViewLauncher.Value
        /// is resolved before the display check, even in hidden mode; only the call is skipped.
        /// ShowBehaviourDetectionSettings, ShowAnticryptorSettings and ShowKesPatchUpdates share
        /// this behaviour.
        /// </summary>
        public void ShowInterfaceSettingsPage() =>
            ShowIfAllowed(_settingsViewLauncher.Value.ShowInterfaceSettingsPage);

        /// <summary>
        /// Ungated. When reached from ShowSettings, the outer check has already run. The three
        /// requests after it behave the same way.
        /// </summary>
        public void ShowNetworkSettingsPage() => _settingsViewLauncher.Value.ShowNetworkSettingsPage();

        public void ShowReportsAndQuarantineSettingsPage() => _settingsViewLauncher.Value.ShowReportsAndQuarantineSettingsPage();

        public void ShowSettingsControlPage() => _settingsViewLauncher.Value.ShowSettingsControlPage();

        public void ShowPerformanceSettingsPage() => _settingsViewLauncher.Value.ShowPerformanceSettingsPage();

        /// <summary>
        /// Goes through ShowSettings, which sends the Additional tab to the KSN settings page.
        /// </summary>
        public void ShowAdditionalSettingsPage() => ShowSettings(SettingsTabId.Additional);

        /// <summary>
        /// Same password-gated flow as ShowReports. The pane type and period are captured by the
        /// continuation, and the period is converted with ToNewReportPeriod only after the check
        /// succeeds.
        /// </summary>
        public void ShowTaskReports(EventsPaneType paneType, ReportPeriod reportPeriod, PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
            {
                _passwordAllowanceChecker.Value.CheckActionAllowedAsync(
                        SecureDesktopRequestReason.RequestReasonReportAccess,
                        SecureDesktopRequestMode.RequestModeReportAccessToCurrentStatistics)
                    .ContinueWith(t =>
                    {
                        if (t.Result)
                        {
                            var parameters = new ReportsShowParameters(paneType, reportPeriod.ToNewReportPeriod());
                            _reportsViewLauncher.Value.ShowNewReports(parameters);
                        }
                    });
            });

        /// <summary>
        /// Support opens in any display mode. The first call to any of the three support requests
        /// runs the injected factory.
        /// </summary>
        public void ShowSupport() =>
            _supportViewLauncher.Value.ShowSupport();

        /// <summary>
        /// The updater page lives in the main window, while its settings below come from a separate
        /// launcher.
        /// </summary>
        public void ShowUpdater(PurchaseScenario scenario) =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<UpdaterView>());

        public void ShowUpdaterSettings() =>
            ShowIfAllowed(() =>
                _updateSettingsViewLauncher.Value.ShowUpdateSettings());

        /// <summary>
        /// Defaults to LatestReports and no preselected report. selectedReportId is forwarded as
        /// given, null included, into the parameters built after a successful password check.
        /// </summary>
        public void ShowDetailedReports(EventsPaneType eventsPaneType, ReportPeriod reportPeriod =
                ReportPeriod.LatestReports, ReportId selectedReportId = null) =>
            ShowIfAllowed(() =>
            {
                _passwordAllowanceChecker.Value.CheckActionAllowedAsync(
                        SecureDesktopRequestReason.RequestReasonReportAccess,
                        SecureDesktopRequestMode.RequestModeReportAccessToCurrentStatistics)
                    .ContinueWith(t =>
                    {
                        if (t.Result)
                        {
                            var parameters = new ReportsShowParameters(eventsPaneType, reportPeriod.ToNewReportPeriod(), selectedReportId);
                            _reportsViewLauncher.Value.ShowNewReports(parameters);
                        }
                    });
            });

        /// <summary>
        /// Gated here, yet also reached from ShowSettings for the Exclusions tab, where the display
        /// flag is then read twice.
        /// </summary>
        public void ShowThreatsAndExclusionsSettings() =>
            ShowIfAllowed(() =>
                _scanViewLauncher.Value.ShowThreatsAndExclusionsSettings());

        /// <summary>
        /// While the interface is hidden this returns false without touching the scan launcher,
        /// because &amp;&amp; short-circuits. Otherwise it returns the launcher's own result. Both
        /// names are forwarded unchanged.
        /// </summary>
        public bool ShowEditThreatExclusion(string objectName = "", string threatName = "") =>
            IsShowUserInterface &&
            _scanViewLauncher.Value.ShowEditThreatExclusion(objectName, threatName);

        public void ShowFileAntiVirusSettings() =>
            ShowIfAllowed(() =>
                _fileAntiVirusViewLauncher.Value.ShowFileAntiVirusSettings());

        public void ShowWebAntiVirusSettings() =>
            ShowIfAllowed(() =>
                _webAntiVirusViewLauncher.Value.ShowWebAntiVirusSettings());

        public void ShowMailAntiVirusSettings() =>
            ShowIfAllowed(() =>
                _mailAntiVirusViewLauncher.Value.ShowMailAntiVirusSettings());

        public void ShowExploitPreventionSettings() =>
            ShowIfAllowed(() =>
                _exploitPreventionViewLauncher.Value.ShowSettingsPage());

        /// <summary>
        /// Behaviour detection and anticryptor pages come from the same launcher. Both are bound as
        /// method groups, so the launcher is created even when the request is dropped.
        /// </summary>
        public void ShowBehaviourDetectionSettings() =>
            ShowIfAllowed(_behaviourDetectionViewLauncher.Value.ShowBehaviourDetectionSettingsPage);

        public void ShowAnticryptorSettings() =>
            ShowIfAllowed(_behaviourDetectionViewLauncher.Value.ShowAnticryptorSettingsPage);

        public void ShowWebControlSettings() =>
            ShowIfAllowed(() =>
                _webControlViewLauncher.Value.ShowSettingsPage());

        /// <summary>
        /// defferedChangesViewModel, spelled as in the code, may be left null and is passed on as
        /// given.
        /// </summary>
        public void ShowWebResourcesAccessDiagnosticPage(IDefferedChangesViewModel defferedChangesViewModel = null) => 
            ShowIfAllowed(() =>
                _webControlViewLauncher.Value.ShowWebResourcesAccessDiagnosticPage(defferedChangesViewModel));

        /// <summary>
        /// The three adaptive anomalies requests share one launcher. The heuristic and exclusion
        /// arguments reach it unchanged and only while the interface is visible.
        /// </summary>
        public void ShowAdaptiveAnomaliesControlSettings() =>
            ShowIfAllowed(
                () => _adaptiveAnomaliesControlViewLauncher.Value.ShowAdaptiveAnomaliesSettings());

        public void ShowAdaptiveAnomaliesHeuristicEditing(IConfigurableValue<HeuristicInfoViewModel> heuristic) =>
            ShowIfAllowed(
                () => _adaptiveAnomaliesControlViewLauncher.Value.ShowAdaptiveAnomaliesHeuristicEditing(heuristic));

        public void ShowAdaptiveAnomaliesHeuristicExclusion(HeuristicExclusion exclusion) =>
            ShowIfAllowed(() =>
                _adaptiveAnomaliesControlViewLauncher.Value.ShowAdaptiveAnomaliesHeuristicExclusion(exclusion));

        public void ShowRemediationEngineSettings()=>
            ShowIfAllowed(
                () => _remediationEngineViewLauncher.Value.ShowRemediationEngineSettings());

        public void ShowNetworkAttackBlockerSettings() =>
            ShowIfAllowed(
                () => _networkSettingsViewLauncher.Value.ShowNetworkAttackBlockerSettings());

        public void ShowAmsiSettings() =>
            ShowIfAllowed(() =>
                _amsiViewLauncher.Value.ShowAmsiSettings());

        public void ShowEnterpriseApplicationControlSettings() =>
            ShowIfAllowed(() =>
                _enterpriseApplicationControlViewLauncher.Value.ShowSettingsPage());

        public void ShowRegistryApplicationsPage() =>
            ShowIfAllowed(() =>
                _enterpriseApplicationControlViewLauncher.Value.ShowRegistryApplicationsPage());

        /// <summary>
        /// Cloud description and search have no view here. They follow the throw-when-visible,
        /// ignore-when-hidden rule.
        /// </summary>
        public void ShowCloudDescription() => ThrowNotSupportedIfShowAllowed();

        public void ShowSearch() => ThrowNotSupportedIfShowAllowed();

        /// <summary>
        /// KSN regulations and the agreement form that takes compatibility-layer settings open in
        /// any display mode. The startup-info overload below is gated.
        /// </summary>
        public void ShowKesKsnRegulations() =>
            _ksnViewLauncher.Value.ShowKesKsnRegulations();

        public void ShowKesKsnAgreements(ICompatibilityLayerSettings<KsnSettings> settings) => 
            _ksnViewLauncher.Value.ShowKesKsnAgreements(settings);

        public void ShowKesKsnAgreements(KsnAgreementStartupInfo startupInfo) => 
            ShowIfAllowed(() => _ksnViewLauncher.Value.ShowKesKsnAgreements(startupInfo));

        /// <summary>
        /// Additional protection settings are the KSN launcher's settings page, which ShowSettings
        /// also reaches for its Additional tab.
        /// </summary>
        public void ShowAdditionalProtectionSettings() =>
            ShowIfAllowed(() =>
                _ksnViewLauncher.Value.ShowKesKsnSettings());

        /// <summary>
        /// Support tools and the XDR settings both use the lazily built support launcher and skip
        /// the display check.
        /// </summary>
        public void ShowSupportTools() =>
            _supportViewLauncher.Value.ShowSupportTools();

        public void ShowCloudXdrSettings() => 
            _supportViewLauncher.Value.ShowCloudXdrSettings();

        /// <summary>
        /// Both exclusions views take the committable settings value from the caller and open
        /// regardless of display mode.
        /// </summary>
        public void ShowThreatExclusions(ICommitableConfigurableValue<KesExclusions> settings) => 
            _scanViewLauncher.Value.ShowThreatExclusions(settings);

        public void ShowTrustedApplicationsSettings(ICommitableConfigurableValue<KesExclusions> settings) =>
            _scanViewLauncher.Value.ShowTrustedApplicationsSettings(settings);

        /// <summary>
        /// The firewall page is addressed by its fully qualified page type inside the main window,
        /// as the log inspector and KSVLA pages are further down.
        /// </summary>
        public void ShowFirewallSettings() =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.Firewall.KesFirewallSettingsPage>());

        /// <summary>
        /// The four AI agent requests, including the overload taking an application id, have no
        /// view in this edition.
        /// </summary>
        public void ShowAiAgentControlFeatureSettings() => ThrowNotSupportedIfShowAllowed();

        public void ShowAiAgentSettings() => ThrowNotSupportedIfShowAllowed();

        public void ShowAiAgentSettings(ulong applicationId) => ThrowNotSupportedIfShowAllowed();

        public void ShowAiAgentsList() => ThrowNotSupportedIfShowAllowed();

        public void ShowPrincipalSettings(PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            ShowIfAllowed(() =>
            {
                // The two values reach the page in a dictionary keyed by name. These strings are
                // the names under which the page receives the principal settings and the deferred
                // changes view model.
                var dictionary = new Dictionary<string, object>
                {
                    { "PrincipalSettings", principalSettings },
                    { "NavigationContextDeferredChangesViewModel", defferedChangesViewModel }
                };
                _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Additional.PasswordControl.KesMainPrincipalSettingsPage>(dictionary);
            });
        }

        /// <summary>
        /// Bound as a method group, so the patch updates launcher is resolved before the display
        /// check.
        /// </summary>
        public void ShowKesPatchUpdates() => ShowIfAllowed(_patchUpdatesViewLauncher.Value.ShowPatchUpdates);

        public void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState)
        {
            ShowIfAllowed(() =>
            {
                // Only the two "need approval" states are valid here. Approval after a patch update
                // opens the screen in OnRestartAfterPatchUpdate mode, and everything else, meaning
                // the initial install, in FromStartup mode.
                Guard.Assert(ksnApprovalState.In(KsnApprovalState.NeedApprovalAfterInitialInstall,
                    KsnApprovalState.NeedApprovalAfterPatchUpdate),
                    $"KsnApprovalState should be NeedApprovalAfterInitialInstall or NeedApprovalAfterPatchUpdate");

                // Once the assertion has passed, any state other than the patch-update one is the
                // initial-install state, so a single comparison picks the mode.
                var startupMode = ksnApprovalState == KsnApprovalState.NeedApprovalAfterPatchUpdate
                    ? KsnAgreementStartupMode.OnRestartAfterPatchUpdate
                    : KsnAgreementStartupMode.FromStartup;
                _ksnViewLauncher.Value.ShowKesKsnAgreements(new KsnAgreementStartupInfo
                {
                    KsnAgreementStartupMode = startupMode
                });
            });
        }

        /// <summary>
        /// The EULA and its agreement manager go straight to the launcher in any display mode.
        /// </summary>
        public void ShoePatchUpdateEula(Agreements.Eula.EulaAgreementInfo eulaAgreementInfo, Agreements.Eula.Service.KesEulaAgreementManager kesEulaAgreementManager) =>
            _eulaViewLauncher.Value.ShowPatchUpdateEula(eulaAgreementInfo, kesEulaAgreementManager);

        /// <summary>
        /// The pause protection window is requested regardless of display mode.
        /// </summary>
        public void ShowPauseProtectionWindow() => _pauseProtectionViewLauncher.Value.ShowPauseProtection();

        /// <summary>
        /// The common gate for most requests: the action runs only when the interface is not
        /// hidden. Otherwise the request is dropped with no return value, exception or trace for
        /// the caller.
        /// </summary>
        private void ShowIfAllowed(Action showAction)
        {
            if (IsShowUserInterface)
                showAction();
        }

        /// <summary>
        /// Returns NotSupported only in hidden mode. Every void caller here discards that value, so
        /// a hidden request simply does nothing, while a visible one gets NotSupportedException.
        /// </summary>
        private UrlNavigationResult ThrowNotSupportedIfShowAllowed()
        {
            if (IsShowUserInterface)
                throw new NotSupportedException();
            return UrlNavigationResult.NotSupported;
        }

        /// <summary>
        /// The import and export error dialogs receive the ResultCode and open in any display mode.
        /// </summary>
        public void ShowImportSettingsErrorDialog(ResultCode result) => 
            _settingsControlViewLauncher.Value.ShowImportSettingsErrorDialog(result);

        public void ShowExportSettingsErrorDialog(ResultCode result) => 
            _settingsControlViewLauncher.Value.ShowExportSettingsErrorDialog(result);

        /// <summary>
        /// The KSVLA import warning dialog opens as a standalone window without a display check.
        /// </summary>
        public void ShowParametersImportKsvlaWarningDialog()
        {
            _windowLauncher.Value.ShowWindow<NorveVia.Kes.UI.Settings.View.SettingsControl.KsvlaParametersImportWarningDialog>();
        }

        public void ShowLogInspectorSettings() =>
            ShowIfAllowed(() =>
                _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.LogInspector.LogInspectorSettingsPage>());

        public void ShowSystemIntegrityMonitorSettings() =>
            ShowIfAllowed(() =>
                _systemIntegrityMonitorSettingsViewLauncher.Value.ShowSettingsPage());

        /// <summary>
        /// The six KSVLA pages all open in the main window by fully qualified page type, with no
        /// display check.
        /// </summary>
        public void ShowKsvlaSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaSettingsPage>();

        public void ShowKsvlaViisSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaViisSettingsPage>();

        public void ShowKsvlaSvmSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaSvmSettingsPage>();

        public void ShowKsvlaConnectionTagSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaConnectionTagPage>();

        public void ShowKsvlaSvmSelectionAlgorithmSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaSelectionAlgorithmPage>();

        public void ShowKsvlaConnectionProtectionSettings() =>
            _navigationInMainWindow.Value.ShowInMainWindow<NorveVia.Kes.UI.Settings.View.Protection.KSVLA.KsvlaConnectionProtectionSettingsPage>();

        /// <summary>
        /// The migration window opens through the generic window launcher regardless of display
        /// mode.
        /// </summary>
        public void ShowMigrationToKartWindow() => 
            _windowLauncher.Value.ShowWindow<MigrationToKartWindow>();

        /// <summary>
        /// The RaVpn task settings page opens in the main window without a display check.
        /// </summary>
        public void ShowRaVpnSettings() => 
            _navigationInMainWindow.Value.ShowInMainWindow<RaVpnTaskSettingsPage>();

        /// <summary>
        /// This group of void requests has no view in this edition and follows the
        /// throw-when-visible rule.
        /// </summary>
        public void ShowTrialOrFreeSaasActivationWizard() => ThrowNotSupportedIfShowAllowed();

        public void ShowStatisticsPage() => ThrowNotSupportedIfShowAllowed();

        public void ShowKsnFeedbackConfirmation(Action callback) => ThrowNotSupportedIfShowAllowed();

        public void ShowTotalScan(bool startScan = false) => ThrowNotSupportedIfShowAllowed();

        /// <summary>
        /// Unlike the other unsupported requests, this one throws NotSupportedException in either
        /// display mode, because it never consults the display flag.
        /// </summary>
        public System.Threading.Tasks.Task<bool> ShowAcceptAgreement(NorveVia.UI.Core.Agreements.AgreementType agreementType) => throw new NotSupportedException();

        /// <summary>
        /// Both wizard overloads and the other task-returning requests use NotSupportedTask, so in
        /// hidden mode the caller gets an already completed Task.
        /// </summary>
        public System.Threading.Tasks.Task ShowActivationScenarioWizard(NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType scenarioType, PurchaseScenario scenario,
            NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags flags = NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.ActivationScenarioFlags.None) =>
            NotSupportedTask();

        public System.Threading.Tasks.Task ShowActivationScenarioWizard(PurchaseScenario scenario) => NotSupportedTask();

        public void ShowUninstallSurvey() => ThrowNotSupportedIfShowAllowed();

        public System.Threading.Tasks.Task ShowTfuChat() => NotSupportedTask();

        public void ShowMasterLicenseDowngradedToFreePage() => ThrowNotSupportedIfShowAllowed();

        public void ShowLimitedSupportWarning() => ThrowNotSupportedIfShowAllowed();

        public void ShowRebootPage() => ThrowNotSupportedIfShowAllowed();

        public void ShowCheckHostsWindow() => ThrowNotSupportedIfShowAllowed();

        public void ShowWindowsTroubleshootingWizard(PurchaseScenario scenario) => ThrowNotSupportedIfShowAllowed();

        public void ShowSaasTierComparision(PurchaseScenario scenario) => ThrowNotSupportedIfShowAllowed();

        public void ShowExtendProtectionPromo(PurchaseScenario scenario, NorveVia.Platform.UI.Shell.Services.FeatureId? feature = null) =>
            ThrowNotSupportedIfShowAllowed();

        public System.Threading.Tasks.Task ShowScenarioWizardForDisconnectUcp(Action onUnregister) => NotSupportedTask();

        /// <summary>
        /// The task-returning requests this edition has no view for: thrown as the others while
        /// the interface is visible, a completed task while it is hidden.
        /// </summary>
        private System.Threading.Tasks.Task NotSupportedTask()
        {
            // While the interface is visible this throws, so the completed task is returned only
            // in hidden mode.
            ThrowNotSupportedIfShowAllowed();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The claim window opens regardless of display mode. The message is handed over as a
        /// region context parameter under the name ClaimViewModel reads, in the main window region.
        /// </summary>
        public void ShowClaimWindow(Message message)
        {
            Guard.ArgumentIsNotNull(message);
            var regionContextParameters =
                new RegionContextParameters(RegionNames.MainWindowRegionName)
                    .Add(Claim.ViewModel.ClaimViewModel.MessageParameter, message);

            _windowLauncher.Value.ShowWindow<ClaimWindow>(regionContextParameters);
        }

        /// <summary>
        /// The dashboard overloads differ in gating: this one and the action overload are dropped
        /// when hidden, while the ShowViewMode overload can override hidden mode.
        /// </summary>
        public void ShowDashboard() =>
            ShowIfAllowed(() =>
                _kesMainWindowLauncher.Value.ShowDashboard());

        /// <summary>
        /// Hidden mode normally drops the dashboard, but the KesOpenMainWindow flag overrides that
        /// and writes a trace line. Hidden with the flag opens the dashboard; hidden without it
        /// returns. When visible, the dashboard always opens with showMode passed on.
        /// </summary>
        public void ShowDashboard(ShowViewMode showMode)
        {
            if (_interfaceDisplayModeService.Value.IsHideUserInterface)
            {
                // HasFlag tests only the KesOpenMainWindow bit, so other bits set in showMode do
                // not affect whether hidden mode is overridden.
                if (showMode.HasFlag(ShowViewMode.KesOpenMainWindow))
                    Tracer.TraceInformation($"Ignore simplified mode due to ShowViewMode ${showMode}");
                else
                    return;
            }

            _kesMainWindowLauncher.Value.ShowDashboard(showMode);
        }

        /// <summary>
        /// actionAfterNavigate goes to the launcher with the navigation. In hidden mode neither the
        /// navigation nor the action runs.
        /// </summary>
        public void ShowDashboard(Action actionAfterNavigate) =>
            ShowIfAllowed(() =>
                _kesMainWindowLauncher.Value.ShowDashboard(actionAfterNavigate));

        public void ShowMainWindow() =>
            ShowIfAllowed(() =>
                _kesMainWindowLauncher.Value.ShowMainWindow());

        /// <summary>
        /// groupId defaults to null and is forwarded as given.
        /// </summary>
        public void ShowProblemList(GroupId? groupId = null) =>
            ShowIfAllowed(() =>
                _kesMainWindowLauncher.Value.ShowProblemList(groupId));

        public void ShowProtectionPage() =>
            ShowIfAllowed(() =>
                _kesMainWindowLauncher.Value.ShowProtectionPage());

        /// <summary>
        /// Threats for a group open in any display mode, unlike the other main window requests.
        /// </summary>
        public void ShowThreats(uint groupId) =>
            _kesMainWindowLauncher.Value.ShowThreats(groupId);

        public void ShowDeviceControlSettings() =>
            ShowIfAllowed(() =>
                _deviceControlViewLauncher.Value.ShowSettingsPage());

        /// <summary>
        /// This request is never dropped. Visible mode calls ShowRequestAccess and hidden mode
        /// calls ShowRequestAccessWindow on the same device control launcher.
        /// </summary>
        public void ShowDeviceControlRequestAccessWindow()
        {
            if (IsShowUserInterface)
            {
                _deviceControlViewLauncher.Value.ShowRequestAccess();
            }
            else
            {
                _deviceControlViewLauncher.Value.ShowRequestAccessWindow();
            }
        }

        /// <summary>
        /// Bad USB settings are gated like the device control settings page above.
        /// </summary>
        public void ShowBadUsbSettings() =>
            ShowIfAllowed(
                () => _badUsbViewLauncher.Value.ShowBadUsbSettings());
    }
}
