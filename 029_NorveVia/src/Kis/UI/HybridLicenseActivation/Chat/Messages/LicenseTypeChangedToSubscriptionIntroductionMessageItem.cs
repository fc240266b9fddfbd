/*
 * Marker chat message with no members beyond those of MessageItem.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public sealed class LicenseTypeChangedToSubscriptionIntroductionMessageItem : MessageItem 
    {
    }
}
