/*
 * Callers choose a MessageItem subtype and get back a Builder typed to that subtype.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.Chat.Common.Services
{
    [Aspect(Scope.Chat)]
    public interface IMessageBuilder
    {
        Builder<TMessageItem> BuildMessage<TMessageItem>() where TMessageItem : MessageItem;
    }
}
