/*
 * Abstract removable-drive encryption confirmation view model with confirm and refuse commands, a
 * device name and an encryption mode, which only subclasses set.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive
{
    public abstract class RemovableEncryptionConfirmAlertViewModelBase : BaseAlertViewModel
    {
        public ICommand ConfirmCommand { get; protected set; }

        /// <summary>
        /// Starts as an empty string rather than null, unlike the other properties here.
        /// </summary>
        public string DeviceName { get; protected set; } = string.Empty;

        public RemovableDriveEncryptionMode EncryptionMode { get; protected set; }

        public ICommand RefuseCommand { get; protected set; }
    }
}
