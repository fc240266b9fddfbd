/*
 * Distinguishes two retail-to-subscription info messages: accepting or cancelling the
 * subscription.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public enum RetailToSubscriptionInfoMessageType
    {
        AcceptSubscribe,

        CancelSubscribe

    }
}
