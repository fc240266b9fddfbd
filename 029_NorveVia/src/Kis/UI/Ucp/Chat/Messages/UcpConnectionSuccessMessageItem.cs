using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    /// <summary>
    /// Tells that the product is connected to the account the owner id names.
    /// </summary>
    public sealed class UcpConnectionSuccessMessageItem : UcpBaseMessageItem
    {
        public UcpConnectionSuccessMessageItem(string ownerId)
        {
            OwnerId = ownerId ?? string.Empty;
        }

        public string OwnerId { get; }
    }
}
