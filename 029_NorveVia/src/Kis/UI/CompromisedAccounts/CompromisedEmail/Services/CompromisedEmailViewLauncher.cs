using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Structure;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prism.Regions;
using ShowViewMode = NorveVia.UI.Platform.Services.ViewNavigation.ShowViewMode;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services
{
    /// <summary>
    /// Opens the leaked-account pages inside the main window behind a purchase step, and shows the
    /// breach balloons in their own windows.
    /// </summary>
    public sealed class CompromisedEmailViewLauncher : ICompromisedEmailViewLauncher
    {
        #region Constructors and destructor

        /// <summary>
        /// Only the container is required. Everything else is taken from it later, on demand.
        /// </summary>
        public CompromisedEmailViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            _container = container;
            // Services are resolved on first use rather than in the constructor. Each Lazy
            // resolves once and then reuses that instance.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
            // Func, not Lazy: every overview lookup resolves the storage service from the
            // container again instead of keeping the first instance.
            _storageService = container.Resolve<ICompromisedEmailStorageService>;
            _accountOverviewFactory = container.Resolve<AccountOverviewFactory>;
            _regionManager = new Lazy<IRegionManager>(container.Resolve<IRegionManager>);
        }

        #endregion

        #region ICompromisedEmailViewLauncher implementation

        public void ShowCompromisedEmailWelcomePage(string account, bool shouldEnableRegularCheck, PurchaseScenario scenario)
        {
            // These keys are plain strings, so renaming one must be mirrored wherever the welcome
            // view reads it.
            var parameters = new Dictionary<string, object>
            {
                {"account", account},
                {"shouldEnableRegularCheck" , shouldEnableRegularCheck},
            };

            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<CompromisedAccountsWelcomeView>(scenario, null, navigationContextParameters: parameters);
        }

        public void ShowCompromisedEmailManualCheckWelcomePage(PurchaseScenario scenario)
        {
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<CompromisedAccountsManualCheckWelcomeView>(scenario, null);
        }

        /// <summary>
        /// Shows compromised email welcome page without specified email address
        /// </summary>
        /// <param name="scenario">Purchase scenario to run after showing welcome page.
        /// <para>If Purchase Scenario will decline the purchase, a user will be redirected to the welcome page.</para>
        /// </param>
        public void ShowCompromisedEmailWelcomePage(PurchaseScenario scenario)
        {
            // default here is a null account and the regular check off. The welcome page, unlike
            // the check page, accepts a null account.
            ShowCompromisedEmailWelcomePage(default, false, scenario);
        }

        /// <summary>
        /// Shows the page vefore performing a compromised email check
        /// </summary>
        /// <param name="account">Email adress to check</param>
        /// <param name="shouldEnableRegularCheck">Flag which defines if the regular compromised email check should be enabled after first check</param>
        /// <param name="scenario">Purchase scenario to run before showing check page.
        /// <para>If Purchase Scenario will decline the purchase, a user will be redirected to the welcome page.</para>
        /// </param>
        public void ShowCompromisedEmailCheckView(string account, bool shouldEnableRegularCheck, PurchaseScenario scenario)
        {
            // The check page requires an address. Null or empty is rejected before any navigation
            // starts.
            Guard.IsNotNullOrEmpty(account, nameof(account));

            // Unlike the welcome page, this dictionary holds strings, so the check view receives
            // the flag as the text "True" or "False" from bool.ToString, not as a bool.
            var parameters = new Dictionary<string, string>
            {
                {"account", account},
                {"shouldEnableRegularCheck" , shouldEnableRegularCheck.ToString()},
            };

            _navigationInMainWindow
                .Value
                .ShowPurchaseViewInMainWindow<CompromisedAccountsCheckView>(scenario, null, parameters);
        }

        /// <summary>
        /// Shows the page with the check results for single email
        /// </summary>
        /// <param name="account">Email adress to check</param>
        /// <param name="scenario">Purchase scenario to run before showing check results page.
        /// <para>If Purchase Scenario will decline the purchase, a user will be redirected to the welcome page.</para>
        /// </param>
        public void ShowCompromisedEmailOverview(string account, PurchaseScenario scenario)
        {
            var accountData = _storageService()
                .GetAvailableEmails()
                .FirstOrDefault(o => o.Login.Equals(account, StringComparison.OrdinalIgnoreCase));

            // When no stored email matches, the failure is traced and the welcome page is shown
            // with the same purchase scenario, so the caller still gets a page.
            if (accountData == default)
            {
                Tracer.TraceError($"Overview for '{account.ToSensitiveTracesRepresentation()}' not found.");
                ShowCompromisedEmailWelcomePage(scenario);
                return;
            }

            // The overview is built here and handed to the other overload, so both entry points
            // end in the same navigation.
            var accountOverview = _accountOverviewFactory().CreateAccountOverview(accountData);
            ShowCompromisedEmailOverview(accountOverview, scenario);
        }

        /// <summary>
        /// Shows the page with the check results for single email
        /// </summary>
        /// <param name="accountOverviewVm">Parameters to show on page</param>
        /// <param name="scenario">Purchase scenario to run before showing check results page.
        /// <para>If Purchase Scenario will decline the purchase, a user will be redirected to the welcome page.</para>
        /// </param>
        public void ShowCompromisedEmailOverview(AccountOverview accountOverviewVm, PurchaseScenario scenario)
        {
            // The AccountOverview object itself is passed under this key, not a copy of its
            // values.
            var parameters = new Dictionary<string, object>
            {
                { "OverviewParameter", accountOverviewVm },
            };

            _navigationInMainWindow
                .Value
                .ShowPurchaseViewInMainWindow<CompromisedAccountsCheckResultView>(scenario, null, navigationContextParameters: parameters);
        }

        /// <summary>
        /// Shows the balloon when new breaches for email are available
        /// </summary>
        /// <param name="notification">The notification with list of email addresses that are present in data breaches</param>
        public void ShowEmailBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification)
        {
            // The factory lambda runs only when the window launcher asks for the view model.
            // ParameterOverride matches by constructor parameter name, so "notification" must stay
            // equal to the view model's constructor parameter name. The same holds for the other
            // balloons.
            _windowLauncher.Value.ShowWindow<BreachesFoundBalloonView, BreachesFoundBalloonViewModel>(() => 
                _container.Resolve<BreachesFoundBalloonViewModel>(new ParameterOverride("notification", notification)));
        }

        /// <summary>
        /// Shows the balloon when there are no breaches detected for email
        /// </summary>
        /// <param name="notification">The notification with list of email addresses that are not present in data breaches</param>
        public void ShowNoBreachFoundNotification(NoBreachesDetectedNotification notification)
        {
            _windowLauncher.Value.ShowWindow<NoBreachFoundBalloonView, NoBreachFoundBalloonViewModel>(() => 
                _container.Resolve<NoBreachFoundBalloonViewModel>(new ParameterOverride("notification", notification)));
        }

        /// <summary>
        /// Shows the balloon when a new breach for email is available
        /// </summary>
        /// <param name="notification">The notification with the email address that has been detected in a data breach</param>
        public void ShowEmailSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification)
        {
            _windowLauncher.Value.ShowWindow<SingleBreachFoundBalloonView, SingleBreachFoundBalloonViewModel>(() =>
                _container.Resolve<SingleBreachFoundBalloonViewModel>(new ParameterOverride("notification", notification)));
        }

        /// <summary>
        /// Shows the balloon when a multiple matches for different account emails have been found in compromised emails database
        /// </summary>
        /// <param name="notification">The notification with the email addresses that have been detected in a data breach</param>
        public void ShowMultipleUserEmailsCompromisedNotification(MultipleUserAccountsCompromisedNotification notification)
        {
            _windowLauncher.Value.ShowWindow<MultipleUserAccountsCompromisedBalloonView, MultipleUserAccountsCompromisedBalloonViewModel>(() =>
                _container.Resolve<MultipleUserAccountsCompromisedBalloonViewModel>(new ParameterOverride("notification", notification)));
        }

        /// <summary>
        /// Shows the balloon when a new user email has been found in compromised emails database
        /// </summary>
        /// <param name="notification">The notification with the email address that has been detected in a data breach</param>
        public void ShowUserEmailCompromisedPromoNotification(UserAccountCompromisedPromoNotification notification)
        {
            _windowLauncher.Value.ShowWindow<UserAccountCompromisedPromoBalloonView, UserAccountCompromisedPromoBalloonViewModel>(() =>
                _container.Resolve<UserAccountCompromisedPromoBalloonViewModel>(new ParameterOverride("notification", notification)));
        }

        #endregion

        #region Fields

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Func<ICompromisedEmailStorageService> _storageService;
        private readonly Func<AccountOverviewFactory> _accountOverviewFactory;
        private readonly Lazy<IRegionManager> _regionManager;

        #endregion
    }
}
