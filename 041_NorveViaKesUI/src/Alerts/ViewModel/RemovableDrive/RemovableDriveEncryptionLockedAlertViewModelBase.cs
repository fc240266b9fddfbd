/*
 * Abstract removable-drive alert view model with a close command, a device name and an encryption
 * mode, all with public setters, so any caller may change them.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive
{
    public abstract class RemovableDriveEncryptionLockedAlertViewModelBase : BaseAlertViewModel
    {
        public ICommand CloseCommand { get; set; }

        public string DeviceName { get; set; }

        public RemovableDriveEncryptionMode EncryptionMode { get; set; }
    }
}
