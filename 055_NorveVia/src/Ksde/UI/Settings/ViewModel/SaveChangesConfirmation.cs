using NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    /// <summary>
    /// The save-changes question of a settings page: what kind of dialog, why it is asked and which
    /// buttons it shows. The user's answer is its <see cref="SaveDataObject.Decision"/>.
    /// </summary>
    public sealed class SaveChangesConfirmation : SaveDataObject
    {
        public SaveChangesConfirmation(ConfirmationType type, ConfirmationReason reason, ConfirmationButtonReason buttonReason)
        {
            Type = type;
            Reason = reason;
            ButtonReason = buttonReason;
        }

        public ConfirmationType Type { get; }

        public ConfirmationReason Reason { get; }

        public ConfirmationButtonReason ButtonReason { get; }
    }
}
