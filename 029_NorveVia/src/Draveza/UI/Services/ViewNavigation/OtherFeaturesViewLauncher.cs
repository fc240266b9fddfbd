/*
 * Opens feature pages, settings pages and standalone windows on request, mostly by navigating the
 * main window through a NavigationInMainWindow service and otherwise through the inherited window
 * launcher. Every service it uses is resolved from the Unity container lazily, so nothing is
 * resolved until the first method that needs it runs. Some entry points do bookkeeping before or
 * after showing a view: they mark announcements as read, mark a protection-score recommendation as
 * completed, send a statistics event or set a product-events flag. A few interface members are
 * implemented explicitly and forward straight to the base class. Settings requests are routed by
 * tab id to one page each.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.AIScamProtection.View;
using NorveVia.Kis.UI.CheckHosts.View;
using NorveVia.Kis.UI.CheckHosts.ViewModel;
using NorveVia.Kis.UI.DefaultSecurityApplicationNotification.View;
using NorveVia.Kis.UI.DownloadSafeKids.View;
using NorveVia.Kis.UI.FileShredder.View;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.FocusedMode.View;
using NorveVia.Kis.UI.GamingMode.View;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.View;
using NorveVia.Kis.UI.IncompatibleSoftware.View;
using NorveVia.Kis.UI.Zalsalio.View;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.OldProgramsPage;
using NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.RemoteControlDetection.View;
using NorveVia.Kis.UI.RebootPage.View;
using NorveVia.Kis.UI.RebootPage.ViewModel;
using NorveVia.Kis.UI.SafeKids.Integration.View;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.Trace;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.Settings.View.Additional;
using NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings;
using NorveVia.Kis.UI.Settings.View.Additional.PasswordControl;
using NorveVia.Kis.UI.Settings.View.Additional.SecureDataInput;
using NorveVia.Kis.UI.Settings.View.Additional.ThreatsAndExclusions;
using NorveVia.Kis.UI.Settings.View.Interface;
using NorveVia.Kis.UI.Settings.View.Network;
using NorveVia.Kis.UI.Settings.View.Performance;
using NorveVia.Kis.UI.Settings.View.PremiumServices;
using NorveVia.Kis.UI.Settings.View.Privacy;
using NorveVia.Kis.UI.Settings.View.Protection;
using NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus;
using NorveVia.Kis.UI.Settings.View.Protection.SystemWatcher;
using NorveVia.Kis.UI.Settings.View.Protection.WeakSettingsScan;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Interface;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;
using NorveVia.Kis.UI.SmartHome.View;
using NorveVia.Kis.UI.SafeKids.Settings.View.AdditionalSettings.Questions;
using NorveVia.Kis.UI.SystemInfo.View;
using NorveVia.Kis.UI.Vpn.AdvancedSettings.View;
using NorveVia.Kis.UI.Vpn.VpnIntegration.View;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.View;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.Kis.UI.WeakSettings.SettingsList.View;
using NorveVia.Kis.UI.WeakSettings.SettingsScan.View;
using NorveVia.Kis.UI.WhoCalls.View;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.FocusedMode.Extensions;
using NorveVia.Platform.UI.Settings.View.Protection.SelfDefence;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Implements both launcher interfaces over the shared base, so a single instance answers
    /// feature, settings and focused-mode navigation requests.
    /// </summary>
    public sealed class OtherFeaturesViewLauncher : OtherFeaturesViewLauncherBase, IOtherFeaturesViewLauncher, ITurnOnFocusedModeViewLauncher
    {
        /// <summary>
        /// Each Lazy wraps the container's Resolve method as its factory, so the service is
        /// resolved on the first .Value access. A failed registration therefore throws at that call
        /// site rather than in the constructor. Lazy&lt;T&gt; created this way uses its default
        /// thread-safe mode, so concurrent first accesses still resolve only once.
        /// </summary>
        private readonly Lazy<VisibleViewsController> _visibleViewsController;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<ProductEventsCollector> _productEventsCollector;
        private readonly Lazy<UIStatisticsHandler> _uiStatisticsSender;
        private readonly Lazy<IActionsExecuter> _actionsExecuter;
        private readonly Lazy<IProtectionScoreRecommendationAnnouncementsService> _protectionScoreRecommendationAnnouncementsService;
        /// <summary>
        /// Written to by ShowSpeedUpComputer and ShowTurnOnFocusedModeWindow to record which
        /// navigation path was taken.
        /// </summary>
        private readonly ComponentTracer _tracer;

        public OtherFeaturesViewLauncher(IUnityContainer container)
            : base(container)
        {
            _tracer = ComponentTracer.Get(this, false);
            // The order of these assignments does not matter, because none of them resolves
            // anything until its Value is first read.
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            _productEventsCollector = new Lazy<ProductEventsCollector>(container.Resolve<ProductEventsCollector>);
            _uiStatisticsSender = new Lazy<UIStatisticsHandler>(container.Resolve<UIStatisticsHandler>);
            _actionsExecuter = new Lazy<IActionsExecuter>(container.Resolve<IActionsExecuter>);
            _protectionScoreRecommendationAnnouncementsService = new Lazy<IProtectionScoreRecommendationAnnouncementsService>(container.Resolve<IProtectionScoreRecommendationAnnouncementsService>);
            _visibleViewsController = new Lazy<VisibleViewsController>(container.Resolve<VisibleViewsController>);
        }

        #region Tools

        public void ShowUninstallSurvey()
        {
            // Unlike the other main-window pages, this call passes ShowViewMode.ActivateMainWindow
            // explicitly, with the three preceding arguments left null.
            _navigationInMainWindow.Value.ShowInMainWindow<UninstallSurveyView>(null, null, null, ShowViewMode.ActivateMainWindow);
        }

        #endregion

        #region Protection

        public void ShowMailAntiVirusSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<MailAvSettingsPage>();
        }

        public void ShowSystemWatcherSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SystemWatcherSettingsPage>();
        }

        /// <summary>
        /// Opens the secure-keyboard exclusions list with its own view model, which is fed the
        /// caller's settings object rather than one resolved from the container.
        /// </summary>
        public void ShowSecureKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // Only settings is checked. defferedChangesViewModel is passed on unchecked into
            // ConfirmationSettingsControl.CreateNavigationParameter.
            Guard.ArgumentIsNotNull(settings);

            // The second type argument is the view model built for the page. The
            // DependencyOverride makes Unity inject the given settings instance wherever that view
            // model's construction asks for ICommitableConfigurableValue<UserSettings>.
            _navigationInMainWindow.Value.ShowInMainWindow<SecureInputExclusionsListPage, SecureKeyboardExclusionsViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                new DependencyOverride<ICommitableConfigurableValue<UserSettings>>(settings));
        }

        public void ShowFileShredderDialog()
        {
            // Both bookkeeping calls run before the window is requested, so the recommendation and
            // the announcement stay marked even if showing the window throws.
            _protectionScoreRecommendationAnnouncementsService.Value.MarkRecommendationAsCompleted(ProductFeature.FileShredder);
            _actionsExecuter.Value.MarkAsReadFileShredderAnnounce();
            _windowLauncher.Value.ShowWindow<FileShredderWindow>();
        }

        public void ShowNotDefaultSecurityApplicationWarning()
        {
            _windowLauncher.Value.ShowWindow<DefaultSecurityApplicationDialog>();
        }

        public void ShowWeakSettingsScanPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<WeakSettingsScanView>();
        }

        public void ShowWeakSettingsList()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<WeakSettingsListView>();
        }

        public void ShowRemoteControlDetectionList()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<RemoteControlDetectionListView>();
        }

        public void ShowVpn()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<VpnIntegrationPage>();
        }

        public void ShowVpnAdvancedSettings()
        {
            _windowLauncher.Value.ShowWindow<VpnAdvancedSettingsWindow>();
        }

        public void ShowSafeKids()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SafeKidsIntegrationPage>();
        }

        public void ShowPasswordManagerIntegrationPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<ZalsalioIntegrationPage>();
        }

        public void ShowInstallZalsalio(ZalsalioPromoScenario zalsalioPromoScenario, string detectedBrowserName)
        {
            // The statistics event is sent before navigation. Its text is the page's full type
            // name followed by " requestedFrom: " and the enum member name, e.g. "<full name of
            // ZalsalioIntegrationPage> requestedFrom: <scenario name>".
            _uiStatisticsSender.Value.SendPageNavigationEvent(null, $"{typeof(ZalsalioIntegrationPage).FullName} requestedFrom: {zalsalioPromoScenario}");
            _navigationInMainWindow.Value.ShowInMainWindow<ZalsalioIntegrationPage>();
        }

        public void ShowWhoCalls()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<WhoCallsIntegrationPage>();
        }
        #endregion

        #region PerformanceTools

        public void ShowDownloadSafeKids()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<DownloadSafeKidsPage>();
        }

        public void ShowPerformanceTools()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PerformancePage>();
        }

        /// <summary>
        /// Navigates to the performance page, then scrolls it to the tile of type T. The scroll has
        /// to wait until the page can be found and has loaded, which is why it runs in a queued UI
        /// callback.
        /// </summary>
        public void ShowPerformanceTile<T>() where T : UserControl
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PerformancePage>();

            // Queuing this work on the UI thread gives the navigation started above a chance to
            // complete before the active-view lookup runs.
            Executers.InUiAsync(()=>
                {
                    // The lookup key is the page's full type name. If no matching view is
                    // currently active, the result is not a PerformancePage and the else branch
                    // runs.
                    DependencyObject activeView = _visibleViewsController.Value.TryFindActiveView(typeof(PerformancePage).FullName);
                    if (activeView is PerformancePage performancePage)
                    {
                        // WhenLoaded defers the scroll until the page is loaded, so a page that
                        // was just created is not scrolled before its tiles exist.
                        performancePage.WhenLoaded(() => performancePage.ScrollToTile<T>());
                    }
                    else
                    {
                        // Without a found page the tile cannot be scrolled to, so the only
                        // fallback is to make sure the main window is visible.
                        _navigationInMainWindow.Value.ShowMainWindowOnlyIfNotVisible();
                    }
                }
            );
        }

        public void ShowSpeedUpComputerLaunch()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SpeedUpComputerLaunchPage>();
        }

        /// <summary>
        /// Picks one of three ways to reach the speed-up page from the view model's state, checked
        /// in this priority: CanShowResult, then IsScan, then CanSearch. If both CanShowResult and
        /// IsScan are true, the result command wins. Only the IsScan path uses scenario.
        /// </summary>
        public void ShowSpeedUpComputer(PurchaseScenario scenario)
        {
            _tracer.TraceInformation($"{GetType().Name} ShowSpeedUpComputer navigate to SpeedUpComputerPage");

            // The view model is taken from the container on every call. Whether that is a shared
            // instance or a fresh one depends on its registration, and the three checks below read
            // its current state.
            SpeedUpComputerViewModel speedUpComputerViewModel = _container.Resolve<SpeedUpComputerViewModel>();
            if (speedUpComputerViewModel.CanShowResult)
            {
                _tracer.TraceInformation("Use ShowResultCommand to navigate to SpeedUpComputerPage");
                speedUpComputerViewModel.ShowResultCommand.Execute();
            }
            else if (speedUpComputerViewModel.IsScan)
            {
                _tracer.TraceInformation("Use navigation to navigate to SpeedUpComputerPage");
                // This is the only branch that navigates directly. It goes through the
                // purchase-aware overload with the caller's scenario.
                _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<SpeedUpComputerPage>(scenario, navigationContextParameters: true);
            }
            else if (speedUpComputerViewModel.CanSearch)
            {
                _tracer.TraceInformation("Use SearchCommand to navigate to SpeedUpComputerPage");
                speedUpComputerViewModel.SearchCommand.Execute();
            }
            else
            {
                // When none of the three states holds, nothing is shown and only an error is
                // traced.
                _tracer.TraceError($"{GetType().Name} can't navigate to SpeedUpComputerPage (invalid state)");
            }
        }

        public void ShowOldPrograms()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<OldProgramsPage>();
        }

        /// <summary>
        /// Marks the large-file announcement as read, then opens the big-files page through the
        /// purchase-aware navigation. The optional dictionary is forwarded as is, null included.
        /// </summary>
        public void ShowBigFiles(
            PurchaseScenario scenario,
            Dictionary<string, object> navigationContextParameters = null)
        {
            _actionsExecuter.Value.MarkAsReadLargeFileFinderAnnounce();

            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<BigFiles>(
                scenario,
                navigationContextParameters: true, 
                navigationParametersDictionary: navigationContextParameters);
        }

        public void ShowIgnoredBigFiles()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<IgnoredFiles>();
        }

        /// <summary>
        /// Mirrors ShowBigFiles for duplicates: the announcement is marked as read first, then the
        /// purchase-aware page opens with the caller's optional parameters.
        /// </summary>
        public void ShowDuplicateFiles(
            PurchaseScenario scenario, 
            Dictionary<string, object> navigationContextParameters = null)
        {
            _actionsExecuter.Value.MarkAsReadDuplicateFinderAnnounce();

            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<DuplicateFiles>(
                scenario,
                navigationContextParameters: true,
                navigationParametersDictionary: navigationContextParameters);
        }

        #endregion

        #region SmartHome

        public void ShowSmartHome()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SmartHomePage>();
        }

        #endregion

        public void ShowGamingModeNotification(GamingModeNotification notification)
        {
            // The factory lambda runs when the launcher builds the window. It creates the view as
            // a window and attaches a RevokedUiNotificationWindow bound to the notification's Tag.
            // notification is dereferenced inside the lambda, so a null notification fails only
            // when the factory runs.
            _windowLauncher.Value.ShowWindow<GamingModeNotificationView>(() =>
            {
                Window window = _container.ResolveViewAsWindow<GamingModeNotificationView>();
                // The wrapper is constructed for its effect on the window and is not stored here.
                new RevokedUiNotificationWindow(window, _container.Resolve<IRevokedUiNotificationController>(), notification.Tag);
                return window;
            });
        }

        #region FocusedMode

        public void ShowTurnOnFocusedModeWindow(ForcedProductMode mode)
        {
            // Passes four inputs to the launcher: an options callback that forces the window to
            // the top, a configuration callback that sets its help topic for the given mode, the
            // mode's name as a string, and a DependencyOverride that supplies mode to the resolved
            // view.
            _windowLauncher.Value.ShowWindow<TurnOnFocusedModeWindow>(
                option => { option.BringToTop = true; },
                window =>
                {
                    _tracer.TraceInformation($"Set {nameof(HelpProvider.TopicProperty)} for {mode} window");
                    // The help topic comes from mode.GetHelpTopic(), so each ForcedProductMode
                    // value can open different help from the same window type.
                    window.SetValue(HelpProvider.TopicProperty, mode.GetHelpTopic());
                },
                $"{mode}",
                new DependencyOverride(mode));
        }

        #endregion

        #region MainMenu

        public void ShowCheckHostsWindow()
        {
            // Shown through ShowDialog with an explicit view model type, unlike the ShowWindow
            // calls elsewhere.
            _windowLauncher.Value.ShowDialog<CheckHostsWindow, CheckHostsViewModel>();
        }

        #endregion

        #region ControlCenter

        public void ShowLimitedSupportWarning()
        {
            _windowLauncher.Value.ShowWindow<LimitedSupportWarning>();
        }

        public void ShowWindowsTroubleshootingWizard()
        {
            _windowLauncher.Value.ShowWindow<WindowsTroubleshootingWizard>();
            // The flag is set only after ShowWindow returns, so it stays false if showing the
            // wizard throws.
            _productEventsCollector.Value.TroubleshottingWizardWasShown = true;
        }
        #endregion

        #region RebootPage

        public void ShowRebootPage()
        {
            _windowLauncher.Value.ShowDialog<RebootPageWindow, RebootPageViewModel>();
        }
        #endregion

        #region Settings

        public void ShowPasswordSettingsOnInterfaceSettings()
        {
            // The single section entry tells the interface settings page which section to show,
            // here password protection.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [InterfaceSettingsParameters.SettingsSectionParameter] = InterfaceSettingsParameters.PasswordProtectionSection
            };

            ShowInterfaceSettingsPageInternal(parameters);
        }

        public void ShowSelfDefenceSettingsPage()
        {
            ShowSelfDefenceSettingsPageInternal();
        }

        public void ShowWeakSettingsScanSettings()
        {
            // ShowInMainWindowOrSettingsPage (below) always navigates in the main window, so this
            // is the same as a direct ShowInMainWindow call.
            this.ShowInMainWindowOrSettingsPage<WeakSettingsScanSettingsPage>();
        }

        public void ShowSettingsPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<SettingsCategoriesPage>();
        }

        public void ShowDeviceProtectionSettingsCatalogPage()
        {
            this.ShowInMainWindowOrSettingsPage<ProtectionSettingsCatalogPage>();
        }

        public void ShowPerformanceSettingsPage()
        {
            ShowPerformanceSettingsPageInternal();
        }

        public void ShowPrivacySettingsCatalogPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PrivacySettingsCatalogPage>();
        }

        public void ShowPremiumServicesSettingsCatalogPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PremiumServicesSettingsCatalogPage>();
        }

        public void ShowPerformanceSettingsCatalogPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PerformanceSettingsCatalogPage>();
        }

        public void ShowAdditionalSettingsPage()
        {
            this.ShowInMainWindowOrSettingsPage<AdditionalSettingsPage>();
        }

        public void ShowInterfaceSettingsPage()
        {
            ShowInterfaceSettingsPageInternal();
        }

        public void ShowNetworkSettingsPage()
        {
            this.ShowInMainWindowOrSettingsPage<NetworkSettingsPage>();
        }

        public void ShowReportsAndQuarantineSettingsPage()
        {
            this.ShowInMainWindowOrSettingsPage<ReportsAndQuarantineSettingsPage>();
        }

        public void ShowThreatsAndExclusionsSettings()
        {
            this.ShowInMainWindowOrSettingsPage<ThreatsAndExclusionsSettingsPage>();
        }

        public void ShowSettingsControlPage()
        {
            this.ShowInMainWindowOrSettingsPage<SettingsControlPage>();
        }

        /// <summary>
        /// The four explicit interface implementations that follow forward to the base class
        /// methods of the same name. They are reachable only through an IOtherFeaturesViewLauncher
        /// reference.
        /// </summary>
        void IOtherFeaturesViewLauncher.ShowDeviceGuardWarning()
        {
            base.ShowDeviceGuardWarning();
        }

        void IOtherFeaturesViewLauncher.ShowFileAdvisor(string path)
        {
            base.ShowFileAdvisor(path);
        }

        void IOtherFeaturesViewLauncher.ShowResetSettingsWizard(ResetSettingsWizardOptions resetSettingsWizardOptions)
        {
            base.ShowResetSettingsWizard(resetSettingsWizardOptions);
        }

        bool IOtherFeaturesViewLauncher.ShowRebootConfirmationView()
        {
            // The base method's boolean result is returned unchanged to the interface caller.
            return base.ShowRebootConfirmationView();
        }

        /// <summary>
        /// Maps a settings tab id to its page. For example, SettingsTabId.Additional opens
        /// AdditionalProtectionSettingsPage, not AdditionalSettingsPage, and any id not listed
        /// falls back to the settings categories page.
        /// </summary>
        public void ShowSettings(SettingsTabId tabId)
        {
            switch (tabId)
            {
                case SettingsTabId.Performance:
                    ShowPerformanceSettingsPage();
                    break;
                case SettingsTabId.SelfDefence:
                    ShowSelfDefenceSettingsPage();
                    break;
                case SettingsTabId.Network:
                    ShowNetworkSettingsPage();
                    break;
                case SettingsTabId.Additional:
                    ShowAdditionalProtectionSettings();
                    break;
                case SettingsTabId.Exclusions:
                    ShowThreatsAndExclusionsSettings();
                    break;
                case SettingsTabId.SettingsControl:
                    ShowSettingsControlPage();
                    break;
                case SettingsTabId.Interface:
                    ShowInterfaceSettingsPage();
                    break;
                case SettingsTabId.Reports:
                    ShowReportsAndQuarantineSettingsPage();
                    break;
                default:
                    ShowSettingsPage();
                    break;
            }
        }

        public void ShowAdditionalProtectionSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<AdditionalProtectionSettingsPage>();
        }

        public void ShowPasswordSettings()
        {
            // Same destination as ShowPasswordSettingsOnInterfaceSettings: the interface settings
            // page opened at the password protection section.
            ShowPasswordSettingsOnInterfaceSettings();
        }

        public void ShowPasswordCreationPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<PasswordCreationPage>();
        }

        public void ShowPassKeySetupPage()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<ZalsalioPassKeySetupPage>();
        }

        public void ShowPrincipalSettings(PrincipalSettingsViewModelBase principalSettings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            // The keys are plain strings that the page's navigation context reads. Neither value
            // is checked for null before it is stored.
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "PrincipalSettings", principalSettings },
                { "NavigationContextDeferredChangesViewModel", defferedChangesViewModel }
            };
            _navigationInMainWindow.Value.ShowInMainWindow<PrincipalSettingsPage>(parameters);
        }
        #endregion

        #region IncompatibleSoftwareScanner
        /// <summary>
        /// Opens the incompatible-software wizard and hands it the caller's callback and scenario
        /// through navigation context parameters.
        /// </summary>
        public void ShowIncompatibleSoftwareWizard(IIncompatibleSoftwareControllerCallback callback, IInteractiveIncompatibleSoftwareScannerScenario scenario)
        {
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(scenario);

            // The keys are the NavigationContextKeys members' names obtained through ToString, and
            // the context is created for the "InnerMainWindowRegion" region.
            RegionContextParameters parameters = new RegionContextParameters("InnerMainWindowRegion")
                .Add(NavigationContextKeys.IncompatibleSoftwareCallback.ToString(), callback)
                .Add(NavigationContextKeys.IncompatibleSoftwareScenario.ToString(), scenario);

            _navigationInMainWindow.Value.ShowInMainWindow<IncompatibleSoftwareWizard>(parameters.ContextParameters);
        }
        #endregion

        #region AIScamProtection
        public void ShowScamProtectionFeatures()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<ScamProtectionPage>();
        }
        #endregion

        /// <summary>
        /// This and the two helpers below pass an optional string dictionary to the page. With the
        /// default null they open the page without a preselected section.
        /// </summary>
        private void ShowInterfaceSettingsPageInternal(IDictionary<string, string> parameters = null)
        {
            this.ShowInMainWindowOrSettingsPage<InterfaceSettingsPage>(parameters);
        }

        private void ShowPerformanceSettingsPageInternal(IDictionary<string, string> parameters = null)
        {
            this.ShowInMainWindowOrSettingsPage<PerformanceSettingsPage>(parameters);
        }

        private void ShowSelfDefenceSettingsPageInternal(IDictionary<string, string> parameters = null)
        {
            this.ShowInMainWindowOrSettingsPage<SelfDefenceSettingsPage>(parameters);
        }

        /// <summary>
        /// Despite its name, this helper has a single path: it always calls ShowInMainWindow with
        /// the given parameters.
        /// </summary>
        private void ShowInMainWindowOrSettingsPage<TView>(IDictionary<string, string> parameters = null) where TView : FrameworkElement
        {
            _navigationInMainWindow.Value.ShowInMainWindow<TView>(parameters);
        }
    }
}
