/*
 * Contract for opening chat views: two launches are asynchronous and return tasks, and two open
 * synchronously with no result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Chat.Services;

public interface IChatViewLauncher
{
    /// <summary>
    /// Extra launch parameters are passed as a dictionary from string names to objects.
    /// </summary>
    Task ShowActivationChat(PurchaseScenario scenario, Dictionary<string, object> parameters);
    Task ShowTfuChat();
    void ShowOnboardingChat();
    void ShowUcpConnectionChat(UcpConnectionChatParameters context);
}
