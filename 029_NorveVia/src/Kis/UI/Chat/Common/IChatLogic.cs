/*
 * Contract a chat scenario implements: it receives the chat in BeginChat, is ended by EndChat, and
 * answers closing through an out flag.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.Chat.Common
{
	public interface IChatLogic
	{
        ChatScenarioType ChatScenario { get; }
        bool IsOem { get; }
        MessageItem LastSignificantMessage { get; }
        void BeginChat(IChat chat);
        void EndChat();
        void OnChatClosing(out bool allowClosing);
    }
}
