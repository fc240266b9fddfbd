using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    /// <summary>
    /// Контроллер для списка карт
    /// </summary>
    public interface IBankCardOverviewListController
    {
        /// <summary>
        /// Удалить карту из списка
        /// </summary>
        /// <param name="bankCardOverview">карта</param>
        void Remove(BankCardOverview bankCardOverview);

        /// <summary>
        /// Called when a card's check finishes. oldData and newData let the list compare the
        /// results before and after.
        /// </summary>
        void OnCheckComplete(BankCardOverview vm, DetectedCompromisedAccountData oldData, DetectedCompromisedAccountData newData);
    }
}
