/*
 * Implements IBankCardOverviewListController with methods that do nothing. Both callbacks ignore
 * their arguments, for overviews that are not in a managed list, such as those built by
 * BankCardResultViewModelFactory.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    public sealed class FakeBankCardOverviewListController : IBankCardOverviewListController
    {
        void IBankCardOverviewListController.OnCheckComplete(
            BankCardOverview vm,
            DetectedCompromisedAccountData oldData,
            DetectedCompromisedAccountData newData)
        {
        }

        void IBankCardOverviewListController.Remove(BankCardOverview bankCardOverview)
        {
        }
    }
}
