/*
 * Async entry points into the UCP connection chat from different starting points. Three take an
 * action to run on completion, and the recommendation entry takes none.
 */
using System;
using System.Threading.Tasks;
namespace NorveVia.Kis.UI.Ucp.Services;

public interface IUcpConnectionChatNavigator
{
    Task ShowUcpConnectionChatViaProtectDevices(Action OnConnectionCompleted);
    Task ShowUcpConnectionChatViaRecommendation();
    Task ShowUcpConnectionChatViaPremiumServices(Action OnConnectionCompleted);
    Task ShowUcpConnectionChat(Action OnConnectionCompleted);
}
