/*
 * Opens the bank-card breach-check screens and notification balloons. The three
 * CompromisedBankCard methods move the main window to the welcome, check or result view under a
 * purchase scenario, passing extra data as named context parameters. The three notification
 * methods open a separate balloon window whose view model is resolved from the container with the
 * notification injected. Both navigators are built lazily, so constructing the launcher creates
 * neither.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.View;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services
{
    public sealed class CompromisedBankCardViewLauncher : ICompromisedBankCardViewLauncher
    {
        /// <summary>
        /// Used only to build balloon view models when a window asks for one.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Each injected factory runs at most once, on first Value access, and later calls reuse
        /// that instance.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        /// <summary>
        /// Every argument is null-checked before it is kept, so a missing dependency fails here
        /// rather than at the first Show call.
        /// </summary>
        public CompromisedBankCardViewLauncher(IUnityContainer container,
            Func<NavigationInMainWindow> navigationInMainWindow, Func<WindowLauncher> windowLauncher)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
            _windowLauncher = new Lazy<WindowLauncher>(Guard.EnsureArgumentIsNotNull(windowLauncher));
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(Guard.EnsureArgumentIsNotNull(
                navigationInMainWindow));
        }

        public void ShowCompromisedBankCardWelcome(PurchaseScenario scenario)
        {
            Guard.ArgumentIsNotNull(scenario);

            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<CompromisedBankCardWelcomeView>(scenario);
        }

        public void ShowCompromisedBankCardResult(PurchaseScenario scenario, BankCardOverview overview)
        {
            Guard.ArgumentIsNotNull(scenario);
            Guard.ArgumentIsNotNull(overview);

            // The overview reaches the result view as a navigation context parameter under a
            // string key; that key text is the only link to whatever reads it back.
            var viewParams = new Dictionary<string, object>
            {
                { "BankCardOverviewParameter", overview },
            };
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<CompromisedBankCardResultView>(scenario, navigationContextParameters: viewParams);
        }

        public void ShowCompromisedBankCardCheck(PurchaseScenario scenario, string bankCardNumber, bool shouldEnableRegularCheck)
        {
            Guard.ArgumentIsNotNull(scenario);
            // Only null is rejected; an empty card number passes through to the check view
            // unchanged.
            Guard.ArgumentIsNotNull(bankCardNumber);

            // The bool needs no guard and is boxed into the dictionary beside the card number.
            var viewParams = new Dictionary<string, object>
            {
                { "BankCardNumberParameter", bankCardNumber },
                { "ShouldEnableRegularCheckParameter", shouldEnableRegularCheck },
            };
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<CompromisedBankCardCheckView>(scenario, navigationContextParameters: viewParams);
        }

        public void ShowBankCardBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);
            // The override supplies the notification by the parameter name notification, so that
            // string must match the view model's constructor parameter.
            var parameterOverride = new ParameterOverride("notification", notification);
            // Resolution sits inside the lambda, so the view model is created when ShowWindow
            // invokes the factory, not here.
            _windowLauncher.Value
                .ShowWindow<BankCardBreachesFoundBalloonView, BankCardBreachesFoundBalloonViewModel>(() =>
                    _container.Resolve<BankCardBreachesFoundBalloonViewModel>(parameterOverride));
        }

        public void ShowBankCardSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);
            var parameterOverride = new ParameterOverride("notification", notification);
            _windowLauncher.Value
                .ShowWindow<BankCardSingleBreachFoundBalloonView, BankCardSingleBreachFoundBalloonViewModel>(() =>
                    _container.Resolve<BankCardSingleBreachFoundBalloonViewModel>(parameterOverride));
        }

        public void ShowMultipleBankCardsCompromisedNotification(MultipleUserAccountsCompromisedNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);
            var parameterOverride = new ParameterOverride("notification", notification);
            _windowLauncher.Value
                .ShowWindow<MultipleBankCardsCompromisedBalloonView, MultipleBankCardsCompromisedBalloonViewModel>(() =>
                    _container.Resolve<MultipleBankCardsCompromisedBalloonViewModel>(parameterOverride));
        }
    }
}
