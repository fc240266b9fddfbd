/*
 * Opens the phone number screens and notifications. The welcome, result and check views each take
 * the PurchaseScenario. The result view also takes its PhoneNumberOverview, and the check view
 * takes the number plus a flag for enabling regular checks. Each of the five notification methods
 * takes its own notification type, covering one or several accounts compromised on one or several
 * sites.
 */
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services
{
    public interface ICompromisedPhoneViewLauncher
    {
        void ShowCompromisedPhoneNumberWelcome(PurchaseScenario scenario);

        void ShowCompromisedPhoneNumberResult(PurchaseScenario scenario, PhoneNumberOverview phoneNumberOverview);

        void ShowCompromisedPhoneNumberCheckView(PurchaseScenario scenario, string phoneNumber, bool shouldEnableRegularCheck);

        void ShowPhoneBreachesFoundNotification(UserAccountCompromisedOnMultipleSitesNotification notification);

        void ShowMultipleUserAccountsCompromisedOnOneSiteNotification(MultipleUserAccountsCompromisedOnOneSiteNotification notification);

        void ShowSingleBreachFoundNotification(UserAccountCompromisedOnOneSiteNotification notification);

        void ShowMultipleUserPhonesCompromisedNotification(MultipleUserAccountsCompromisedNotification notification);

        void ShowMultipleUserAccountsCompromisedOnMultipleSitesNotification(MultipleUserAccountsCompromisedOnMultipleSitesNotification notification);
    }
}
