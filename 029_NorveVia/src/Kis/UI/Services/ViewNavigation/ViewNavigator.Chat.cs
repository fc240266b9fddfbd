using System;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Shell.Ucp.Chat;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The chat requests: handed to the chat launcher.
    /// </summary>
    public sealed partial class ViewNavigator
    {
        private readonly Lazy<IChatViewLauncher> _chatViewLauncher;

        public void ShowUcpConnectionChat(UcpConnectionChatParameters context) => _chatViewLauncher.Value.ShowUcpConnectionChat(context);

        public System.Threading.Tasks.Task ShowTfuChat() => _chatViewLauncher.Value.ShowTfuChat();
    }
}
