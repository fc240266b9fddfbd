using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages
{
    /// <summary>
    /// Opens a connection chat started from a feature: the feature the account is connected for.
    /// </summary>
    public sealed class UcpChatWelcomeMessageItem : UcpBaseMessageItem
    {
        public UcpChatWelcomeMessageItem(FeatureId feature)
        {
            Feature = feature;
        }

        public FeatureId Feature { get; }
    }
}
