/*
 * Empty abstract subclass of the removable encryption confirmation base, so FLE confirmation
 * alerts inherit its commands, device name and mode unchanged.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CrossProcess.EventsSubscriber;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive
{
    public abstract class RemovableEncryptionConfirmFleAlertViewModelBase 
        : RemovableEncryptionConfirmAlertViewModelBase
    {
    }
}
