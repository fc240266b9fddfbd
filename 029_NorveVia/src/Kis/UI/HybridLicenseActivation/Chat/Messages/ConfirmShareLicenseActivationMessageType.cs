/*
 * Four variants of the share license activation confirmation message.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public enum ConfirmShareLicenseActivationMessageType
{
    NotConnected,
    ConnectedUntrusted,
    Connected,
    NotSharable,
}
