/*
 * Maps a navigation target to one view navigator call: main window, pause protection window,
 * support, the General settings tab or about. The toast action target is the only one that uses
 * the string parameter. That parameter is parsed into target parameters and a toast action, which
 * is traced and then run through the lazily created toast actions. An unknown target is logged as
 * an error and does not throw.
 */
using System;

using NorveVia.Kart.UI.Toasts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Services.Navigation
{
    public sealed partial class NavigateToTargetService : INavigateToTargetService
    {
        private readonly IViewNavigator _viewNavigator;
        /// <summary>
        /// Lazy, so toast actions are created only when the first toast action navigation arrives.
        /// </summary>
        private readonly Lazy<ToastActions> _toastActions;

        public NavigateToTargetService(IViewNavigator viewNavigator, Lazy<ToastActions> toastActions)
        {
            viewNavigator.ArgumentIsNotNull(nameof(viewNavigator));
            toastActions.ArgumentIsNotNull(nameof(toastActions));

            _viewNavigator = viewNavigator;
            _toastActions = toastActions;
        }

        public void NavigateToTarget(NavigationTarget navigationTarget, string? navigationParameter)
        {
            switch (navigationTarget)
            {
                case NavigationTarget.MainWindow:
                    _viewNavigator.ShowMainWindow();
                    break;
                case NavigationTarget.DisableProtection:
                    _viewNavigator.ShowPauseProtectionWindow();
                    break;
                case NavigationTarget.Support:
                    _viewNavigator.ShowSupport();
                    break;
                case NavigationTarget.Settings:
                    // Settings always opens on the General tab; the navigation parameter is
                    // ignored here and for the other non-toast targets.
                    _viewNavigator.ShowSettings(SettingsTabId.General);
                    break;
                case NavigationTarget.About:
                    _viewNavigator.ShowAbout();
                    break;
                case NavigationTarget.ToastAction:
                    ProcessToastAction(navigationParameter);
                    break;
                default:
                    // An unmatched target is only logged, with both the target and the parameter,
                    // and the method returns normally.
                    NavigationTrace.Tracer.TraceError($"Cant find handler for navigation to target {navigationTarget} and parameters {navigationParameter}");
                    break;
            }
        }

        private void ProcessToastAction(string? parameters)
        {
            // The raw string is parsed first; the toast action is then read from the parsed
            // parameters, and both are passed on to ExecuteAction.
            var navigationTargetParameters = NavigationTargetParameters.ParseParameters(parameters);
            var toastAction = NavigationTargetParameters.ParseToastAction(navigationTargetParameters);
            string traceableActionName = $"ToastAction.{toastAction}";

            NavigationTrace.Tracer.TraceInformation($"Execute navigation from toast {traceableActionName}");

            _toastActions.Value.ExecuteAction(toastAction, navigationTargetParameters);
        }
    }
}
