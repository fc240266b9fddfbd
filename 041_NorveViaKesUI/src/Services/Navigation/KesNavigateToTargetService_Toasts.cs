/*
 * Routes each navigation target to the view navigator call that opens the matching window or page,
 * passing toast requests on to the toast action handler. The constructor stores both dependencies
 * after null guards. The navigator field it assigns is declared in another part of this partial
 * class. A toast request carries a parameter string that is parsed first; the action named in it
 * is then run by a KesToastActions instance that is created only when the first toast action
 * arrives.
 */
using System;

using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kes.UI.Toasts;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public sealed partial class KesNavigateToTargetService : INavigateToTargetService
    {
        /// <summary>
        /// Holding the toast actions in a Lazy delays building KesToastActions until
        /// ProcessToastAction first reads Value, so navigation that never involves a toast does not
        /// create it.
        /// </summary>
        private readonly Lazy<KesToastActions> _toastActions;

        public KesNavigateToTargetService(IViewNavigator viewNavigator, Lazy<KesToastActions> toastActions)
        {
            Guard.ArgumentIsNotNull<IViewNavigator>(viewNavigator, (string) null, nameof(viewNavigator));
            Guard.ArgumentIsNotNull<Lazy<KesToastActions>>(toastActions, (string) null, nameof(toastActions));
            _viewNavigator = viewNavigator;
            _toastActions = toastActions;
        }

        public void NavigateToTarget(NavigationTarget navigationTarget, string navigationParameter)
        {
            // Only the ToastAction case reads navigationParameter. Settings always opens on the
            // General tab.
            switch (navigationTarget)
            {
                case NavigationTarget.MainForm:
                    this._viewNavigator.ShowMainWindow();
                    break;
                case NavigationTarget.Protection:
                    this._viewNavigator.ShowPauseProtectionWindow();
                    break;
                case NavigationTarget.Support:
                    this._viewNavigator.ShowSupport();
                    break;
                case NavigationTarget.Settings:
                    this._viewNavigator.ShowSettings(SettingsTabId.General);
                    break;
                case NavigationTarget.About:
                    this._viewNavigator.ShowAbout();
                    break;
                case NavigationTarget.ToastAction:
                    this.ProcessToastAction(navigationParameter);
                    break;
                case NavigationTarget.IdflMigration:
                    this._viewNavigator.ShowMigrationToKartWindow();
                    break;
                case NavigationTarget.RaVpnSettings:
                    this._viewNavigator.ShowRaVpnSettings();
                    break;
                // An unknown target is only traced as an error and nothing is thrown, so the call
                // returns without navigating.
                default:
                    NavigationTrace.Tracer.TraceError($"Cant find handler for navigation to target {navigationTarget} and parameters {navigationParameter}");
                    break;
            }
        }

        /// <summary>
        /// Parses the raw string into a parameter set, pulls the toast action out of that set, then
        /// hands both to the toast actions. The whole parsed set goes along so the action can read
        /// its extra values.
        /// </summary>
        private void ProcessToastAction(string parameters)
        {
            var parsedParameters = NavigationTargetParameters.ParseParameters(parameters);
            var toastAction = NavigationTargetParameters.ParseToastAction(parsedParameters);
            // Used only for the trace text: a parsed action Foo is logged as "ToastAction.Foo".
            var action = $"{nameof(ToastAction)}.{toastAction}";

            NavigationTrace.Tracer.TraceInformation($"Execute navigation from toast {action}");

            _toastActions.Value.ExecuteAction(toastAction, parsedParameters);
        }
    }
}
