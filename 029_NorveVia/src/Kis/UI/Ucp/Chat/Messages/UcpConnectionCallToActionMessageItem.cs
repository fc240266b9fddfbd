using System.Windows.Input;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    /// <summary>
    /// Closes a finished connection chat: the command runs the completion the chat was opened with.
    /// </summary>
    public class UcpConnectionCallToActionMessageItem : UcpBaseMessageItem
    {
        public UcpConnectionCallToActionMessageItem(UcpConnectionChatParameters context)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));

            Context = context;
            CompleteCommand = new DelegateCommand(context.OnComplete);
        }

        public UcpConnectionChatParameters Context { get; }

        public ICommand CompleteCommand { get; }
    }
}
