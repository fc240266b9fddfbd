using NorveVia.Kis.UI.Shell.Ucp.Chat;
namespace NorveVia.Kis.UI.Services.ViewNavigation;

/// <summary>
/// Adds navigation targets specific to this product.
/// </summary>
public interface IKisViewNavigator : IViewNavigator
{
    void ShowUcpConnectionChat(UcpConnectionChatParameters context);

    void ShowSalesPitchesPage();

    void ShowKsnFeedbackConfirmation();

    void ShowCompromisedBankCardWelcome(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
}
