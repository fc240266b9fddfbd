/*
 * Turns NavigationTarget requests into calls on ViewLauncher, the exit confirmation, the What's
 * New manager, the help provider or the default browser, chosen by a single switch in
 * NavigateToTarget. Toast actions carry a URI-shaped parameter string, which is parsed into
 * key/value pairs, reported to UI statistics and handed to ToastActions. Some targets depend on
 * current state: the user profile target falls back to the login view for unregistered or
 * anonymous users, and exit requests bring up the main window unless the dashboard is already
 * showing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Toasts;
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Ksde.UI.MainWindow.View;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    /// Отслеживает события управления навигацией
    /// и делегирует все операции по переключению классам ViewLauncher
    /// </summary>
    public sealed class NavigationService : INavigationService
    {
        public NavigationService(
            ViewLauncher viewLauncher,
            ToastActions toastActions,
            InitializationService initializationService,
            Func<UIStatisticsHandler> uiStatisticsSenderFactory,
            ProductUrlProvider productUrlProvider,
            UcpService ucpService,
            ExitConfirmationService exitConfirmationService,
            VisibleViewsController visibleViewsController,
            WhatsNewNavigationControllersManager whatsNewNavigationControllersManager)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(toastActions, nameof(toastActions));
            Guard.ArgumentIsNotNull(initializationService, nameof(initializationService));
            Guard.ArgumentIsNotNull(uiStatisticsSenderFactory, nameof(uiStatisticsSenderFactory));
            Guard.ArgumentIsNotNull(ucpService, nameof(ucpService));
            Guard.ArgumentIsNotNull(exitConfirmationService, nameof(exitConfirmationService));
            Guard.ArgumentIsNotNull(visibleViewsController, nameof(visibleViewsController));
            Guard.ArgumentIsNotNull(whatsNewNavigationControllersManager, nameof(whatsNewNavigationControllersManager));

            _viewLauncher = viewLauncher;

            _toastActions = toastActions;
            _initializationService = initializationService;
            _productUrlProvider = productUrlProvider;
            // The statistics handler factory runs only when a toast action first reads Value, not
            // at construction.
            _uiStatisticsSender = new Lazy<UIStatisticsHandler>(uiStatisticsSenderFactory);
            _ucpService = ucpService;
            _exitConfirmationService = exitConfirmationService;
            _visibleViewsController = visibleViewsController;
            _whatsNewNavigationControllersManager = whatsNewNavigationControllersManager;
        }

        #region Public API
        /// <summary>
        /// Активировать целевой регион и сделать нужное представление актуальным конкретного региона.
        /// </summary>
        /// <param name="navigationTarget">Цель навигации</param>
        /// <param name="navigationParameter">Параметры навигации для действий тоста</param>
        public void NavigateToTarget(NavigationTarget navigationTarget, string navigationParameter = null)
        {
            // Any target without a case reaches default, which only traces it.
            switch (navigationTarget)
            {
                case NavigationTarget.MainWindow:
                    _viewLauncher.ShowMainWindow();
                    break;
                case NavigationTarget.Settings:
                    _viewLauncher.ShowSettings();
                    break;
                case NavigationTarget.ToastAction:
                    ExecuteToastAction(navigationParameter);
                    break;
                case NavigationTarget.UcpLogin:
                    _viewLauncher.ShowUcpLoginView();
                    break;
                case NavigationTarget.DescriptionWindow:
                    _viewLauncher.ShowLicense();
                    break;
                case NavigationTarget.NewsList:
                    // ShowMainWindow is called before ShowNewsList.
                    _viewLauncher.ShowMainWindow();
                    _viewLauncher.ShowNewsList();
                    break;
                case NavigationTarget.HelpCenter:
                    HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("Help"));
                    break;
                case NavigationTarget.Support:
                    _viewLauncher.ShowSupport();
                    break;
                case NavigationTarget.AboutWindow:
                    _viewLauncher.ShowAbout();
                    break;
                case NavigationTarget.Tutorial:
                    _viewLauncher.ShowTutorial();
                    break;
                case NavigationTarget.UcpUserProfile:
                    // Registered users who are not anonymous get the profile; everyone else is
                    // sent to the UCP login view.
                    if (_ucpService.IsRegisteredAndNotAnonymous)
                    {
                        _viewLauncher.ShowUserProfile();
                    }
                    else
                    {
                        _viewLauncher.ShowUcpLoginView();
                    }
                    break;
                case NavigationTarget.Exit:
                case NavigationTarget.CloseExit:
                    // If the dashboard is not visible in the main window, the main window is shown
                    // first and then the confirmation; if it is visible, only the confirmation
                    // opens.
                    if (!IsDashboardVisible())
                    {
                        _viewLauncher.ShowMainWindow();
                    }
                    // Exit is reported as coming from the tray menu and CloseExit from the main
                    // window, and this reason is the only difference between the two targets.
                    _exitConfirmationService.ShowExitConfirmation((navigationTarget == NavigationTarget.Exit) 
                        ? ExitProductConfirmationReason.FromTrayMenu 
                        : ExitProductConfirmationReason.FromMainWindow);
                    break;
                case NavigationTarget.MacDownloadPage:
                    // Each download or website target passes a link from ProductUrlProvider to the
                    // default browser.
                    OpenLink(_productUrlProvider.KsecForMacLink());
                    break;
                case NavigationTarget.AndroidDownloadPage:
                    OpenLink(_productUrlProvider.KsecForAndroidLink());
                    break;
                case NavigationTarget.IosDownloadPage:
                    OpenLink(_productUrlProvider.KsecForIosLink());
                    break;
                case NavigationTarget.ForWindowAppWebSite:
                    OpenLink(_productUrlProvider.KsecForWindowsLink());
                    break;
                case NavigationTarget.TrayClickOpenWhatsNew:
                    // Opens What's New on the root view, tagged with the tray as its source.
                    _whatsNewNavigationControllersManager.ShowWhatsNewOnRoot(WhatsNewNavigationSource.Tray);
                    break;
                default:
                    Trace.TraceInformation($"Unknown navigation target {navigationTarget}, parameter {navigationParameter}, ignore");
                    break;
            }
        }
        #endregion

        #region Private

        private void OpenLink(string link)
        {
            WebBrowserLauncher.OpenInDefaultBrowserAsync(link);
        }

        private void ExecuteToastAction(string parameters)
        {
            // An input that is not an absolute URI gives an empty dictionary, so the action falls
            // back to ToastAction.None, the toast name to "Unknown" and data to null.
            IDictionary<string, string> dictionary = ParseParameters(parameters);

            var action = dictionary.ExtractEnumValue("action", ToastAction.None);
            string toastName = dictionary.TryGetValue("toast", out string toastNameValue) ? toastNameValue : "Unknown";
            // For a toast named X with action A this is "ToastAction.X.A"; the same string goes to
            // statistics, to the trace and to ToastActions.
            var uiElementPath = $"ToastAction.{toastName}.{action}";
            _uiStatisticsSender.Value.SendClick(null, uiElementPath);
            Trace.TraceInformation($"Execute navigation from toast {uiElementPath}");
            // When there is no data key, actionParameter stays null and is passed on as null.
            dictionary.TryGetValue("data", out string actionParameter);

            // Делегируем обработку навигации классу ToastActions, который отвечает за исполнение действий с уведомлениями  
            _toastActions.ExecuteAction(action, actionParameter, uiElementPath);
        }

        public static IDictionary<string, string> ParseParameters(string parameters)
        {
            // Only absolute URIs are parsed; null, empty or relative strings give an empty
            // dictionary.
            return Uri.TryCreate(parameters, UriKind.Absolute, out Uri uri)
                ? ParseParameters(uri)
                : new Dictionary<string, string>();
        }

        public static IDictionary<string, string> ParseParameters(Uri uri)
        {
            Guard.ArgumentIsNotNull(uri, nameof(uri));
            
            return uri.Query
                .Split(_parameterSeparators)
                .Select(pair => pair.Split(_equalitySign))
                .Where(args => args.Length == 2)
                .ToDictionary(key => key[0], val => val[1], StringComparer.InvariantCultureIgnoreCase);
        }

        private bool IsDashboardVisible()
        {
            // True only when the main window is visible and DashboardView is also reported
            // visible.
            return _visibleViewsController.IsMainWindowVisible &&
                   _visibleViewsController.IsViewVisible<DashboardView>();
        }

        private readonly ViewLauncher _viewLauncher;
        private readonly ToastActions _toastActions;
        private readonly InitializationService _initializationService;
        private readonly Lazy<UIStatisticsHandler> _uiStatisticsSender;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly UcpService _ucpService;
        private readonly ExitConfirmationService _exitConfirmationService;
        private readonly VisibleViewsController _visibleViewsController;
        private readonly WhatsNewNavigationControllersManager _whatsNewNavigationControllersManager;

        private static readonly ComponentTracer Trace =
            ComponentTracer.Get(TraceComponents.ViewNavigation);


        /// <summary>
        /// '?' is included so the leading question mark of Uri.Query is split off instead of
        /// staying on the first key.
        /// </summary>
        private static readonly char[] _parameterSeparators = { '&', '?' };
        private static readonly char[] _equalitySign = { '=' };
        #endregion
    }
}
