using NorveVia.Kis.UI.Shell.Ucp.Chat;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    /// <summary>
    /// The call to action of a connection started from a feature: completing goes on to that feature.
    /// </summary>
    public sealed class UcpConnectionCallToActionFeatureBasedMessageItem : UcpConnectionCallToActionMessageItem
    {
        public UcpConnectionCallToActionFeatureBasedMessageItem(UcpConnectionChatParameters context)
            : base(context)
        {
        }
    }
}
