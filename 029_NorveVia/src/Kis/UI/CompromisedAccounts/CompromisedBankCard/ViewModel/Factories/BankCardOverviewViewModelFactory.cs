/*
 * Wraps an injected delegate that builds a BankCardOverview from detected account data and a list
 * controller. Create passes both arguments straight to that delegate.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel.Factories
{
    public sealed class BankCardOverviewViewModelFactory
    {
        private readonly Func<DetectedCompromisedAccountData, IBankCardOverviewListController, BankCardOverview> _factory;

        public BankCardOverviewViewModelFactory(Func<DetectedCompromisedAccountData, IBankCardOverviewListController, BankCardOverview> factory)
        {
            _factory = Guard.EnsureArgumentIsNotNull(factory, nameof(factory));
        }

        public BankCardOverview Create(DetectedCompromisedAccountData accountData, IBankCardOverviewListController controller)
        {
            return _factory(accountData, controller);
        }
    }
}
