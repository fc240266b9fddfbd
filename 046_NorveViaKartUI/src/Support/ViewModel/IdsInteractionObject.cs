/*
 * Data object for the IDs dialog. It holds the installation, machine and optional activation IDs
 * as strings. It also offers two commands that copy them to the clipboard through the service
 * captured by the constructor, so that service must outlive the dialog.
 */
#nullable enable
namespace NorveVia.Kart.UI.Support.ViewModel
{
    using System.Windows.Input;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Input;
    using NorveVia.UI.Framework.UiKit.Interactivity;

    public sealed class IdsInteractionObject : InteractionObject
    {
        public IdsInteractionObject(IClipboardService clipboard, string installId, string machineId, string activationCode)
        {
            Guard.ArgumentIsNotNull(clipboard);

            InstallationId = installId;
            MachineId = machineId;
            ActivationCode = activationCode;

            CopyIds = new DelegateCommand(() =>
            {
                // The activation part is appended only when a code exists; with a null code the
                // copied text is just "Installation ID: X, Machine ID: Y".
                var msg = HasActivationCode ? $", Activation ID: {ActivationCode}" : string.Empty;
                clipboard.SetText($"Installation ID: {InstallationId}, Machine ID: {MachineId}{msg}");
            });

            CopyActivationCode = new DelegateCommand(() => clipboard.SetText(ActivationCode));
        }

        public string InstallationId { get; }

        public string MachineId { get; }

        public string? ActivationCode { get; }

        /// <summary>
        /// Only null counts as absent; an empty activation code still counts as present.
        /// </summary>
        public bool HasActivationCode => ActivationCode != null;

        public ICommand CopyIds { get; }

        public ICommand CopyActivationCode { get; }
    }
}
