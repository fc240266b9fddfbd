using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.UI.Platform.Services.SecureDesktop
{
    /// <summary>
    /// Provider of the decision on whether an alert action is approved by the user.
    /// </summary>
    public interface IAlertActionApprover
    {
        /// <summary>
        /// Returns true only when the user approved the action described by the class, id and
        /// payload.
        /// </summary>
        bool IsAlertActionApprovedByUser(uint messageClass, uint messageId, PragueStruct pragueStruct);
    }
}
