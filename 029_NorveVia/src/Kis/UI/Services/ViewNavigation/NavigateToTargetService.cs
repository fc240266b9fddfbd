/*
 * Routes external navigation requests, each naming a NavigationTarget and carrying an optional
 * parameter string, to the window, page, process or purchase action that serves that target. The
 * constructor builds a fixed table of target handlers and a case-insensitive table of
 * protection-component settings pages; NavigateToTarget finds the handler for a target and runs it
 * through Executers.InUiSync with null parameters replaced by an empty string. Handlers that take
 * the parameter string decode it through NavigationTargetParameters, and some branch further
 * (settings tabs, activation links, toast actions). Heavier collaborators are resolved from the
 * container lazily or at call time, and every step writes to NavigationTrace.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.Kis.Ui.Legacy.Common.Settings.ViewModel;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.BAFactory;
using NorveVia.Kis.UI.BAFactory.Impl.SecurityComponentSettingsActions;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Encryption.Services.RequestHandlers;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.Bl;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Shell.Ucp;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Implements INavigateToTargetService. The handler tables are built once in the constructor
    /// and never changed afterwards, so adding a target means adding an entry in
    /// CreateNavigationTargetHandlers.
    /// </summary>
    public sealed class NavigateToTargetService : INavigateToTargetService
    {
        private readonly IUnityContainer _container;
        private readonly ViewNavigator _navigationController;
        /// <summary>
        /// Lazy wrappers like this one defer container resolution until first use through .Value,
        /// so building the service does not construct these objects.
        /// </summary>
        private readonly Lazy<SafeBrowserLauncher> _safeBrowserLauncherFactory;
        private readonly Lazy<AntiTheftViewLauncher> _antiTheftViewLauncherFactory;
        /// <summary>
        /// Maps a protection component name to the action that opens its settings page; used only
        /// when ShowSettings resolves to the Catalog tab.
        /// </summary>
        private readonly Dictionary<string, Action> _navigateToProtectionComponentHandlers;
        /// <summary>
        /// One handler per NavigationTarget. Lookup takes the first match, and ConcurrentBag gives
        /// no enumeration order, so a second entry for the same target would make the chosen
        /// handler unpredictable.
        /// </summary>
        private readonly ConcurrentBag<NavigationTargetHandler> _navigationTargetHandlers;
        private readonly Lazy<ToastActions> _toastActions;
        private readonly Lazy<UIStatisticsHandler> _uiStatisticsSender;
        private readonly Lazy<IEnvironment> _environment;
        private readonly IUiEventSender _uiEventSender;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly ISessionIdLogic _sessionIdLogic;

        /// <summary>
        /// Null checks cover only the injected arguments. The handler list is built here, and its
        /// lambdas capture this, so fields assigned after it (_uiEventSender, _uiEventFactory,
        /// _sessionIdLogic) are already set by the time any handler runs.
        /// </summary>
        public NavigateToTargetService(IUnityContainer container, ViewNavigator navigationController, IUiEventSender uiEventSender, KisUiEventFactory uiEventFactory, ISessionIdLogic sessionIdLogic)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(navigationController);
            Guard.ArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(sessionIdLogic);
            _container = container;
            _navigationController = navigationController;
            _toastActions = new Lazy<ToastActions>(container.Resolve<ToastActions>);
            _safeBrowserLauncherFactory = new Lazy<SafeBrowserLauncher>(container.Resolve<SafeBrowserLauncher>);
            _antiTheftViewLauncherFactory = new Lazy<AntiTheftViewLauncher>(container.Resolve<AntiTheftViewLauncher>);
            _uiStatisticsSender = new Lazy<UIStatisticsHandler>(container.Resolve<UIStatisticsHandler>);
            _environment = new Lazy<IEnvironment>(container.Resolve<IEnvironment>);
            // Building the list resolves SystemLifecycleOperations immediately, because the Reboot
            // entry binds a method group on the resolved instance. Any resolution failure
            // therefore surfaces here, not on the first reboot request.
            _navigationTargetHandlers = CreateNavigationTargetHandlers(container);
            _navigateToProtectionComponentHandlers = CreateNavigateToProtectionComponentActions();
            _uiEventSender = uiEventSender;
            _uiEventFactory = uiEventFactory;
            _sessionIdLogic = sessionIdLogic;
        }

        /// <summary>
        /// When no handler matches, the request is only traced as an error and returns normally.
        /// Callers get no exception or result.
        /// </summary>
        public void NavigateToTarget(NavigationTarget navigationTarget, string parameters)
        {
            NavigationTrace.Tracer.TraceInformation($"Got new target navigation request. Target = {navigationTarget}, parameters = '{VerbalizeIfEmpty(parameters)}'");

            var handler = FindHandlerByTarget(navigationTarget);
            if (handler == null)
            {
                NavigationTrace.Tracer.TraceError($"Failed to navigate to target = {navigationTarget} with parameters = '{VerbalizeIfEmpty(parameters)}' due to lack of the handler");
            }
            else
            {
                ExecuteNavigationToTarget(handler, parameters);
            }
        }

        private void ExecuteNavigationToTarget(NavigationTargetHandler handler, string parameters)
        {
            NavigationTrace.Tracer.TraceInformation($"Trying to navigate to target = {handler.Target} with parameters = '{VerbalizeIfEmpty(parameters)}' using the appropriate handler...");
            // The ?? turns a null parameter string into an empty one, so handlers never have to
            // check for null before parsing.
            Executers.InUiSync(() => handler.NavigateToTarget(parameters ?? string.Empty));
        }

        /// <summary>
        /// Entries pass either a parameterless method or one taking the parameter string. Purchase
        /// entries resolve PurchaseCommandExecuter on each call, while Scan and ScanVirus both open
        /// the same scan view.
        /// </summary>
        private ConcurrentBag<NavigationTargetHandler> CreateNavigationTargetHandlers(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            return new ConcurrentBag<NavigationTargetHandler>(new []
            {
                new NavigationTargetHandler(NavigationTarget.Dashboard, WarmupNavigationToMainWindow),
                new NavigationTargetHandler(NavigationTarget.Upgrade, ShowUpgradeWindow),
                new NavigationTargetHandler(NavigationTarget.MainWindow, _navigationController.ShowMainWindow),
                new NavigationTargetHandler(NavigationTarget.VirtualKeyboard, () => _navigationController.ShowVirtualKeyboard(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.NetworkMonitor, () => _navigationController.ShowNetworkMonitor(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.SystemMonitor, () => _navigationController.ShowSystemMonitor(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.Scan, () => _navigationController.ShowScan(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.Information, _navigationController.ShowAbout),
                new NavigationTargetHandler(NavigationTarget.SafeBanking, ShowSafeBanking),
                new NavigationTargetHandler(NavigationTarget.Zalsalio, ShowInstallZalsalio),
                new NavigationTargetHandler(NavigationTarget.Update, () => _navigationController.ShowUpdater(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.PauseProtectionWindow, _navigationController.ShowPauseProtectionWindow),
                new NavigationTargetHandler(NavigationTarget.ScanVirus, () => _navigationController.ShowScan(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.Quarantine, () => _navigationController.ShowQuarantinePanel(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.ParentalControl, () => _navigationController.ShowParentalControl(EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.ActiveThreats, () => _navigationController.ShowProblemList()),
                new NavigationTargetHandler(NavigationTarget.SendTroubles, _navigationController.ShowSendTroubles),
                new NavigationTargetHandler(NavigationTarget.Settings, ShowSettings),
                new NavigationTargetHandler(NavigationTarget.Reboot, container.Resolve<SystemLifecycleOperations>().RebootOperationSystemWithConfirm),
                new NavigationTargetHandler(NavigationTarget.News, ShowNews),
                new NavigationTargetHandler(NavigationTarget.BuyProductFromSecurityPage, () => container.Resolve<PurchaseCommandExecuter>().IpmBuy("avpui", EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.ButtonBuyOrRenew, () => container.Resolve<PurchaseCommandExecuter>().Buy("KMA.SecurityPage.ButtonBuyRenew", EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.BuyRenewLink, () => container.Resolve<PurchaseCommandExecuter>().Buy("KMA.PromoArea.BuyRenewLink", EmptyPurchaseScenario.Instance)),
                new NavigationTargetHandler(NavigationTarget.DetailedReport, ShowDetailedReport),
                new NavigationTargetHandler(NavigationTarget.ExecuteToastAction, ExecuteToastAction),
                new NavigationTargetHandler(NavigationTarget.DashboardWithBubbleTips, _navigationController.ShowDashboard),
                new NavigationTargetHandler(NavigationTarget.VpnAdvancedSettings, _navigationController.ShowVpnAdvancedSettings),
                new NavigationTargetHandler(NavigationTarget.NotDefaultSecurityApplicationWarning, _navigationController.ShowNotDefaultSecurityApplicationWarning),
                new NavigationTargetHandler(NavigationTarget.VaultMount, path => _container.Resolve<EncryptionRequestWrapper<VaultMountRequestHandler>>().ProcessRequest(path)),
                new NavigationTargetHandler(NavigationTarget.VaultUnmount, path => _container.Resolve<EncryptionRequestWrapper<VaultUnmountRequestHandler>>().ProcessRequest(path)),
                new NavigationTargetHandler(NavigationTarget.UcpConnectionChat, () => _navigationController.ShowUcpConnectionChat(new UcpConnectionChatParameters())),
                new NavigationTargetHandler(NavigationTarget.Support, _navigationController.ShowSupport),
                new NavigationTargetHandler(NavigationTarget.TurnOnFocusedMode, () => _navigationController.ShowTurnOnFocusedModeWindow(ForcedProductMode.Manual)),
                new NavigationTargetHandler(NavigationTarget.TurnOnAutoFocusedMode, () => _navigationController.ShowTurnOnFocusedModeWindow(ForcedProductMode.Automatic)),
                new NavigationTargetHandler(NavigationTarget.UninstallSurvey, _navigationController.ShowUninstallSurvey),
                new NavigationTargetHandler(NavigationTarget.Activate, ShowActivate),
            });
        }

        /// <summary>
        /// Resolves PurchaseScenarioHolder on each call and tags the new scenario "NewsFromTray"
        /// before asking the navigator to pick the news view by news count.
        /// </summary>
        private void ShowNews()
        {
            var purchaseScenarioHolder = _container.Resolve<PurchaseScenarioHolder>();
            var purchaseScenario = purchaseScenarioHolder.CreateScenario("NewsFromTray");
            _navigationController.ShowNewsDependOnNewsCount(purchaseScenario);
        }

        /// <summary>
        /// StringComparer.InvariantCultureIgnoreCase makes "firewall", "Firewall" and "FIREWALL"
        /// all find ShowFirewallSettings. Unknown names miss, and the caller then falls back to the
        /// catalog page.
        /// </summary>
        private Dictionary<string, Action> CreateNavigateToProtectionComponentActions()
        {
            return new Dictionary<string, Action>(StringComparer.InvariantCultureIgnoreCase)
            {
                { "FileAntivirus", _navigationController.ShowFileAntiVirusSettings },
                { "AppControl", _navigationController.ShowApplicationControlSettings },
                { "NetworkAttackBlocker", _navigationController.ShowNetworkAttackBlockerSettings },
                { "MailMonitoring", _navigationController.ShowMailAntiVirusSettings },
                { "Webcam", _navigationController.ShowWebcamAndMicrophoneControlSettings },
                { "DoNotTrack", _navigationController.ShowDoNotTrackSettings },
                { "AntiFingerprint", _navigationController.ShowAntiFingerprintingSettings },
                { "WebMonitoring", _navigationController.ShowWebAntiVirusSettings },
                { "Firewall", _navigationController.ShowFirewallSettings },
                { "SystemWatcher", _navigationController.ShowSystemWatcherSettings },
                { "Antibanner", _navigationController.ShowAntiBannerSettings },
                { "SafeMoney", _navigationController.ShowSafeMoneySettings }
            };
        }

        /// <summary>
        /// Serves the Dashboard target without showing anything. It only looks up the MainWindow
        /// handler and passes that handler's NavigateToTarget delegate to
        /// RuntimeHelpers.PrepareDelegate, which prepares the delegate ahead of a later MainWindow
        /// navigation.
        /// </summary>
        private void WarmupNavigationToMainWindow()
        {
            NavigationTrace.Tracer.TraceInformation("Warming up navigation to main window...");

            var mainWindowNavigationHandler = FindHandlerByTarget(NavigationTarget.MainWindow);
            if (mainWindowNavigationHandler == null)
            {
                //The diagnostic message would have already been generated
                return;
            }

            // PrepareDelegate is applied to the delegate only. No window is opened and no
            // navigation happens here.
            RuntimeHelpers.PrepareDelegate(mainWindowNavigationHandler.NavigateToTarget);

            NavigationTrace.Tracer.TraceInformation("Navigation to main window is warmed up");
        }

        /// <summary>
        /// Shared by NavigateToTarget and the warm-up path, and logs both the hit and the miss.
        /// Callers must handle a null return.
        /// </summary>
        private NavigationTargetHandler FindHandlerByTarget(NavigationTarget navigationTarget)
        {
            NavigationTrace.Tracer.TraceInformation($"Trying to find navigation handler for target = {navigationTarget}...");
            var handler = _navigationTargetHandlers.FirstOrDefault(t => t.Target == navigationTarget);
            if (handler == null)
            {
                NavigationTrace.Tracer.TraceError($"Can't find handler for navigation to target = {navigationTarget}. Navigation will fail.");
            }
            else
            {
                NavigationTrace.Tracer.TraceInformation($"Handler for navigation to target = {navigationTarget} is found. Ready to proceed.");
            }

            return handler;
        }

        /// <summary>
        /// Two levels of routing. A non-Catalog tab opens directly. A Catalog tab looks for a
        /// component-specific page and shows the plain catalog only if none is registered. Example:
        /// a request that resolves to Catalog with component "Webcam" runs
        /// ShowWebcamAndMicrophoneControlSettings, while an unlisted component opens
        /// SettingsTabId.Catalog.
        /// </summary>
        private void ShowSettings(string parameters)
        {
            NavigationTrace.Tracer.TraceInformation($"Trying to navigate to settings page with parameters = '{VerbalizeIfEmpty(parameters)}'...");

            var args = NavigationTargetParameters.ParseParameters(parameters);
            // Only builds trace text. Two pairs a=1 and b=2 become "name = a, value = 1; name = b,
            // value = 2".
            var argsText = string.Join("; ", args.Select(a => $"name = {a.Key}, value = {a.Value}"));
            NavigationTrace.Tracer.TraceInformation($"Navigation parameters string was parsed into {args.Count} token(s) as following: {argsText}");

            var settingsTab = NavigationTargetParameters.ParseSettingsTab(args);
            NavigationTrace.Tracer.TraceInformation($"Desired settings tab for navigation was determined as: {settingsTab}. Trying to navigate...");
            // Catalog is the only tab that can be refined by a component name, so every other tab
            // skips the component lookup entirely.
            if (settingsTab != SettingsTabId.Catalog)
            {
                _navigationController.ShowSettings(settingsTab);
                NavigationTrace.Tracer.TraceInformation("Navigation to desired settings tab was performed without exception. The resulting page must be visible now.");
            }
            else
            {
                var handler = GetNavigateToProtectionComponentHandler(args);
                if (handler == null)
                {
                    NavigationTrace.Tracer.TraceInformation("Navigating to protection settings catalog page for there is no navigation handler registered for the desired protection tab.");
                    _navigationController.ShowSettings(SettingsTabId.Catalog);
                    NavigationTrace.Tracer.TraceInformation("Navigation to protection settings catalog page was performed without exception. The resulting page must be visible now.");
                }
                else
                {
                    NavigationTrace.Tracer.TraceInformation("All the data for navigation to the desired protection settings tab was collected. Ready to proceed. Executing navigation handler...");
                    handler();
                    NavigationTrace.Tracer.TraceInformation("Navigation handler for the desired protection settings tab was executed without exception. The resulting page must be visible now.");
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the parsed component has no entry, which signals
        /// ShowSettings to fall back to the catalog.
        /// </summary>
        private Action GetNavigateToProtectionComponentHandler(IDictionary<string, string> args)
        {
            var component = NavigationTargetParameters.ParseProtectionTab(args);
            NavigationTrace.Tracer.TraceInformation($"Desired protection settings tab for navigation was determined as: {VerbalizeIfEmpty(component)}");
            if (!_navigateToProtectionComponentHandlers.TryGetValue(component, out var handler))
            {
                NavigationTrace.Tracer.TraceError($"Can't find handler for navigation to protection settings tab = {component}.");
                return null;
            }
            
            NavigationTrace.Tracer.TraceInformation($"Handler for navigation to protection settings tab = {component} is found. Ready to proceed.");
            return handler;
        }

        /// <summary>
        /// Runs no UI of its own. It asks IProductUpdateFacade for the setup executable and
        /// arguments for an upgrade and starts that process only when the call reports success.
        /// </summary>
        private void ShowUpgradeWindow()
        {
            NavigationTrace.Tracer.TraceInformation("Showing upgrade progress page...");

            // Both values start as null and are filled through the ref arguments by
            // GetSetupExeParams.
            string exePath = null;
            string exeParameters = null;
            bool exeParamsObtained = _container.Resolve<IProductUpdateFacade>().GetSetupExeParams(SetupRunPurpose.ForUpgrade, ref exePath, ref exeParameters);
            // When the parameters are not obtained, the method returns without starting anything
            // and without tracing the failure.
            if (exeParamsObtained)
            {
                NavigationTrace.Tracer.TraceInformation($"Starting process '{exePath}' with arguments '{exeParameters}'");
                _container.Resolve<IProcessStarter>().StartProcess(exePath, exeParameters);
            }
        }

        /// <summary>
        /// A URL in the arguments leads to a feature check that, when passed, launches the browser
        /// at that URL. With no URL, the general page opens with an empty purchase scenario.
        /// </summary>
        private void ShowSafeBanking(string args)
        {
            var url = NavigationTargetParameters.ParseSafeBankingUrl(args);

            if (url != null)
            {
                // The launcher is resolved only inside launchAction, so it is created only if the
                // feature check actually runs the launch. No cancel action or pre-collection check
                // is supplied.
                _navigationController.NavigateToFeatureWithCheck(FeatureId.SafeBanking,
                    launchAction: () => _safeBrowserLauncherFactory.Value.Launch(url),
                    cancelAction: null,
                    checkBeforeDataCollection: null);
            }
            else
            {
                _navigationController.ShowSafeBanking(EmptyPurchaseScenario.Instance);
            }
        }

        private void ShowInstallZalsalio()
        {
            _navigationController.ShowInstallZalsalio(ZalsalioPromoScenario.Default, null);
        }

        /// <summary>
        /// Pane and period come from the same parsed argument dictionary and are passed together,
        /// so one request fixes both the report section and its time range.
        /// </summary>
        private void ShowDetailedReport(string parameters)
        {
            var args = NavigationTargetParameters.ParseParameters(parameters);
            var pane = NavigationTargetParameters.ParseReportEventsPane(args);
            var period = NavigationTargetParameters.ParseReportPeriod(args);
            _navigationController.ShowDetailedReports(pane, period);
        }

        /// <summary>
        /// Only this handler guards ParseParameters. A malformed activation link logs the parse
        /// error and falls back to the default activation view instead of letting the exception
        /// escape.
        /// </summary>
        private void ShowActivate(string parameters)
        {
            Dictionary<string, string> args;
            try
            {
                args = NavigationTargetParameters.ParseParameters(parameters);
            }
            catch (Exception e)
            {
                NavigationTrace.Tracer.TraceError($"Error parse activation link: {e.Message}");
                ShowActivateDefault();
                return;
            }

            // The share-link check runs first, so a link carrying both licensetokenid and ac is
            // handled as a share link and the thank-page path is never tried.
            if (ShowActivateForShareLink(args))
            {
                NavigationTrace.Tracer.TraceInformation("Handle sharelink activation");
            }
            else if (ShowActivateForThankPage(args))
            {
                NavigationTrace.Tracer.TraceInformation("Handle thank page activation");
            }
            else
            {
                NavigationTrace.Tracer.TraceError("Error params in activation link");
                ShowActivateDefault();
            }
        }

        /// <summary>
        /// Returns true only when a non-empty licensetokenid is present. An absent or empty token
        /// leaves the caller to try the next activation form.
        /// </summary>
        private bool ShowActivateForShareLink(Dictionary<string, string> parameters)
        {
            if (parameters.TryGetValue("licensetokenid", out var licenseTokenId) && !string.IsNullOrEmpty(licenseTokenId))
            {
                _navigationController.ShowActivationScenarioWizardShareLink(licenseTokenId);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The ac value is required and email is optional. Both are decrypted with
        /// IActivationParamsDecryptor, and a missing email becomes an empty string.
        /// </summary>
        private bool ShowActivateForThankPage(Dictionary<string, string> parameters)
        {
            if (!parameters.TryGetValue("ac", out var activationCode) || string.IsNullOrEmpty(activationCode))
            {
                NavigationTrace.Tracer.TraceError("No ac in navigation arguments");
                return false;
            }

            // A missing email is traced only as information and does not stop the thank-page
            // activation.
            if (!parameters.TryGetValue("email", out var email) || string.IsNullOrEmpty(email))
            {
                NavigationTrace.Tracer.TraceInformation("No email in navigation arguments");
            }

            var decryptor = _container.Resolve<IActivationParamsDecryptor>();
            var decryptedAc = activationCode.IsNullOrEmpty() ? string.Empty : decryptor.Decrypt(activationCode);
            var decryptedEmail = email.IsNullOrEmpty() ? string.Empty : decryptor.Decrypt(email);

            // Success depends on the decrypted code, not the raw one. If decryption yields an
            // empty value the method returns false and ShowActivate falls back to the default
            // view.
            if (!decryptedAc.IsNullOrEmpty())
            {
                _navigationController.ShowActivationScenarioWizardFromThankPage(decryptedAc, decryptedEmail);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes the toast action, session id, content id and tracking id. It records a click and
        /// a UI event before running the action, so both statistics are sent even if the action
        /// itself fails.
        /// </summary>
        private void ExecuteToastAction(string parameters)
        {
            var args = NavigationTargetParameters.ParseParameters(parameters);
            var toastAction = NavigationTargetParameters.ParseToastAction(args);
            // The current session id is passed as the fallback that ParseSessionId uses when the
            // arguments carry none.
            var toastSessionId = NavigationTargetParameters.ParseSessionId(args, _sessionIdLogic.GetCurrentSessionId());
            // A missing content id defaults to an empty string. That empty value fails Guid
            // parsing later and so produces the generic toast event.
            var contentId = Guard.EnsureIsNotNull(args.GetOrAdd(ToastActionsBase.ContentIdParameter, string.Empty));
            var trackingId = args.GetOrAdd("trackingId",(string)null);
            NavigationTrace.Tracer.TraceInformation($"Parameters: contentId={contentId}; trackingId={trackingId ?? "<null>"}");
            // Builds the click tag with invariant formatting, so action X always yields
            // "ToastAction.X" whatever the current culture.
            var toastTag = FormattableString.Invariant($"ToastAction.{toastAction}");
            _uiStatisticsSender.Value.SendClick(null, toastTag);
            SendToastActionEventStatistics(toastAction, toastSessionId, contentId, trackingId);
            NavigationTrace.Tracer.TraceInformation($"Execute navigation from toast toastTag: {toastTag}");
            _toastActions.Value.ExecuteAction(toastAction, args);
        }

        /// <summary>
        /// Chooses the event shape from the content id. A Guid content id yields a toast-specific
        /// event, either with custom toast data when the tracking id has a stored purchase scenario
        /// or with IPM content otherwise. Any other value, including empty, yields the plain action
        /// event.
        /// </summary>
        private void SendToastActionEventStatistics(ToastAction toastAction, Guid toastSessionId, string contentId, string trackingId)
        {
            UiEvent toastActionEvent;
            if (Guid.TryParse(contentId, out var toastId))
            {
                toastActionEvent = ToastActions.HasStoredPurchaseScenario(trackingId)
                    ? _uiEventFactory.CreateToastActionEventForToastData<CustomToast>(toastAction, toastId,
                        trackingId, UiStatisticsFeature.UCPFeature)
                    : _uiEventFactory.CreateToastActionEventWithIpmContent(toastAction, toastId, UiStatisticsFeature.UCPFeature);
            }
            else
            {
                toastActionEvent = _uiEventFactory.CreateToastActionEvent(toastAction);
            }

            // The session id is passed through HandleToastClickEvent before sending, and the
            // returned value, which may differ, is the one attached to the event.
            toastSessionId = _sessionIdLogic.HandleToastClickEvent(toastSessionId);
            _uiEventSender.Send(toastActionEvent, toastSessionId);
        }

        /// <summary>
        /// Used only in trace messages: null, empty or whitespace parameters are logged as "Not
        /// specified".
        /// </summary>
        private string VerbalizeIfEmpty(string parameters) => parameters.IsNotNullOrWhiteSpace() ? parameters : "Not specified";

        /// <summary>
        /// The fallback for failed or unrecognised activation links. A licensed product opens the
        /// account page, otherwise the main window is shown only if it is not already visible.
        /// </summary>
        private void ShowActivateDefault()
        {
            var infoProvider = _container.Resolve<ILicenseInfoProvider>();

            if (infoProvider.GetLicenseInfo().HasLicense())
            {
                _navigationController.ShowAccountPage(EmptyPurchaseScenario.Instance);
            }
            else
            {
                _navigationController.ShowMainWindowOnlyIfNotVisible();
            }
        }
    }
}
