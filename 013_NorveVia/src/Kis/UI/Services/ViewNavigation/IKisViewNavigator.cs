/*
 * Extends IViewNavigator with product-specific pages. Most of its methods take the
 * PurchaseScenario that led to the page, and the rest open pages that need no scenario.
 */
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
namespace NorveVia.Kis.UI.Services.ViewNavigation;

public interface IKisViewNavigator : IViewNavigator
{
    void ShowUcpConnectionChat(UcpConnectionChatParameters context);

    void ShowSalesPitchesPage();

    void ShowPrivacyProtection(PurchaseScenario scenario);

    /// <summary>
    /// This overload adds an explicit flag for the extra promo, while the shorter overload leaves
    /// that choice to the implementation.
    /// </summary>
    void ShowPrivacyProtection(PurchaseScenario scenario, bool showZalsalioPromo);

    void ShowPerformanceTools(PurchaseScenario scenario);

    void ShowSmartHome(PurchaseScenario scenario);

    void ShowNewsList(PurchaseScenario scenario);

    /// <summary>
    /// Both parameters are optional, with null and false as the defaults, so a plain call passes no
    /// navigation context.
    /// </summary>
    void ShowMarketplace(System.Collections.Generic.IDictionary<string, object> navigationContextParameters = null, bool showDetailsNotification = false);

    void ShowPremiumServices();

    void ShowKsnFeedbackConfirmation();

    void ShowCompromisedBankCardWelcome(PurchaseScenario scenario);

    void ShowCompromisedPhoneNumberWelcome(PurchaseScenario scenario);
}
