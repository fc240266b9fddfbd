/*
 * Carries the chat parameters for a product-connection sub-logic, plus a popup controller that the
 * factory passes on only when partner sign-on is enabled.
 */
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Shell.Ucp.Chat;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

public sealed class ProductConnectionCreationContext : IUcpSubLogicCreationContext
{
    public UcpSubLogicScenario Scenario => UcpSubLogicScenario.ProductConnection;

    public UcpConnectionChatParameters Context { get; set; }

    public IPopupController PopupController { get; set; }
}
