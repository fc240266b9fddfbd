using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.UI.Platform.Services.SecureDesktop
{
    /// <summary>
    /// Allows to get a fact of user's confirmation for alert actions (creating files, registry etc.) for native messages.
    /// It's applicable only if alert actions are handled on UI-layer, on the platform level it's considered as always confirmed.
    /// </summary>
    public interface IAlertActionApprover
    {
        /// <summary>
        /// Returns true if user allows the action for the message, true by default.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        /// <param name="messageId">The message ID.</param>
        /// <param name="pragueStruct">The <see cref="PragueStruct"/> structure.</param>
        /// <returns>True if the action is allowed by user, otherwise, false.</returns>
        bool IsAlertActionApprovedByUser(uint messageClass, uint messageId, PragueStruct pragueStruct);
    }
}
