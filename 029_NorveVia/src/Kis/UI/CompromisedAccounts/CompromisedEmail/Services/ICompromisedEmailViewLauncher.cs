/*
 * Contract for opening compromised-email pages and notifications. Every page-opening method takes
 * a PurchaseScenario. Each notification method instead takes a single native notification object
 * of its own type.
 */
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;

public interface ICompromisedEmailViewLauncher
{
    /// <summary>
    /// This welcome page overload also takes the account and a flag for turning on regular checks.
    /// A second overload below takes only the scenario.
    /// </summary>
    void ShowCompromisedEmailWelcomePage(string account, bool shouldEnableRegularCheck, PurchaseScenario scenario);
    void ShowCompromisedEmailManualCheckWelcomePage(PurchaseScenario scenario);
    void ShowCompromisedEmailCheckView(string account, bool shouldEnableRegularCheck, PurchaseScenario scenario);
    /// <summary>
    /// The overview opens either from an existing AccountOverview view model or from a bare account
    /// string.
    /// </summary>
    void ShowCompromisedEmailOverview(NorveVia.Kis.UI.CompromisedAccounts.ViewModel.AccountOverview accountOverviewVm, PurchaseScenario scenario);
    void ShowCompromisedEmailOverview(string account, PurchaseScenario scenario);
    void ShowCompromisedEmailWelcomePage(PurchaseScenario scenario);
	/// <summary>
	/// Breaches on multiple sites and on one site are reported through separate methods, each bound
	/// to its own notification type.
	/// </summary>
	void ShowEmailBreachesFoundNotification(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.UserAccountCompromisedOnMultipleSitesNotification notification);
	void ShowNoBreachFoundNotification(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.NoBreachesDetectedNotification notification);
    void ShowEmailSingleBreachFoundNotification(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.UserAccountCompromisedOnOneSiteNotification notification);
    void ShowMultipleUserEmailsCompromisedNotification(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.MultipleUserAccountsCompromisedNotification notification);
    void ShowUserEmailCompromisedPromoNotification(NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.UserAccountCompromisedPromoNotification notification);
}
