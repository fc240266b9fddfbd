/*
 * Opens the bank card screens and notifications. The welcome, result and check views each take the
 * PurchaseScenario. The result view also takes its BankCardOverview, and the check view takes the
 * card number plus a flag for enabling regular checks. Each of the three notification methods
 * takes its own notification type.
 */
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services
{
    public interface ICompromisedBankCardViewLauncher
    {
        void ShowCompromisedBankCardWelcome(PurchaseScenario scenario);

        void ShowCompromisedBankCardResult(PurchaseScenario scenario, BankCardOverview overview);

        void ShowCompromisedBankCardCheck(PurchaseScenario scenario, string bankCardNumber, bool shouldEnableRegularCheck);

        void ShowBankCardBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification);

        void ShowBankCardSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification);

        void ShowMultipleBankCardsCompromisedNotification(MultipleUserAccountsCompromisedNotification notification);
    }
}
