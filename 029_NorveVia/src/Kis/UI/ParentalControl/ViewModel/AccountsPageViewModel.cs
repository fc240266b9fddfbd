/*
 * Backs the page that lists the computer's accounts and offers a switch to the SafeKids product.
 * The account list is copied from AccountInfoProvider at construction. It is replaced with a fresh
 * copy each time the provider raises its account-count event. SafeKids availability is read once
 * in the constructor, while the switch command and ShouldKeepInHistory query the optional
 * integration service each time they are evaluated.
 */
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common.Utilities.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
    public class AccountsPageViewModel : BaseViewModel, IRegionMemberHistoryLifetime
    {
        private readonly AccountInfoProvider _accountInfoProvider;
        private readonly OptionalService<ISafeKidsParentalControlIntegrationService> _integrationService;


        public AccountsPageViewModel(
            AccountInfoProvider accountInfoProvider,
            Func<ProductUrlProvider> urlProvider,
            OptionalService<ISafeKidsParentalControlIntegrationService> integrationService,
            ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(accountInfoProvider);
            Guard.ArgumentIsNotNull(urlProvider);
            Guard.ArgumentIsNotNull(integrationService);
            Guard.ArgumentIsNotNull(viewNavigator);

            _accountInfoProvider = accountInfoProvider;

            // The handler is wrapped by WeakEventHandler.Wrap, which also receives a lambda that
            // unsubscribes the wrapped handler from the same event.
            _accountInfoProvider.AccountCountChangedEvent += WeakEventHandler.Wrap(OnUsersChanged, eh => _accountInfoProvider.AccountCountChangedEvent -= eh);
            Accounts = new ObservableCollection<AccountInfo>(_accountInfoProvider.AccountsInfo);

            _integrationService = integrationService;
            // Evaluated once. The && means ServiceInstance is read only when the service is
            // available, and later availability changes do not update this property.
            IsSafeKidsAvailable = _integrationService.IsAvailable && _integrationService.ServiceInstance.IsSafeKidsAvailable;

            // Opens the parental control link in the default browser. The URL provider is called
            // only when the command runs, not at construction.
            LearnMoreCommand = new NavigateExternalCommand(
                () =>
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(() => urlProvider().ParentalControlLink()));

            // The command can execute only while the integration service is available, which
            // guards the ServiceInstance access inside it.
            SwitchToSafeKids = new DelegateCommand(
                () =>
            {
                // Navigation to the SafeKids view waits until the preferred product has been set,
                // then continues on the UI thread.
                _integrationService.ServiceInstance.SetPreferredProduct(ParentalControlMode.SafeKids)
                    .ContinueOnUi(() => viewNavigator.ShowSafeKids(EmptyPurchaseScenario.Instance));
            },
                () => _integrationService.IsAvailable);
        }

        public ObservableCollection<AccountInfo> Accounts { get; private set; }

        /// <summary>
        /// Computed from Accounts, so any replacement of Accounts must also raise a change for this
        /// property.
        /// </summary>
        public bool AreAccountsAvailable => Accounts.Any();

        public ICommand LearnMoreCommand { get; private set; }

        public ICommand SwitchToSafeKids { get; private set; }

        public bool IsSafeKidsAvailable { get; }

        /// <summary>
        /// The page stays in history only while integration is available and the chosen mode is
        /// still undetermined (no mode chosen yet).
        /// </summary>
        public bool ShouldKeepInHistory =>
            _integrationService is { IsAvailable: true, ServiceInstance.ChosenMode: ParentalControlMode.Undetermined };

        /// <summary>
        /// A new collection replaces the old one instead of editing it in place, so both Accounts
        /// and the derived AreAccountsAvailable must be announced.
        /// </summary>
        private void OnUsersChanged(object sender, EventArgs e)
        {
            Accounts = new ObservableCollection<AccountInfo>(_accountInfoProvider.AccountsInfo);
            RaisePropertyChanged(nameof(Accounts));
            RaisePropertyChanged(nameof(AreAccountsAvailable));
        }
    }
}
