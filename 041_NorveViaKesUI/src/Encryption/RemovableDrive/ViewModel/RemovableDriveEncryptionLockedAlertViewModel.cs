using NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.Kes.UI.Encryption.RemovableDrive.ViewModel
{
    /// <summary>
    /// The alert telling the user that a removable drive stays locked: the drive's name and encryption mode
    /// from the request. The request takes no answer (the dispatcher traces none), so closing only ends the alert.
    /// </summary>
    public sealed class RemovableDriveEncryptionLockedAlertViewModel : RemovableDriveEncryptionLockedAlertViewModelBase
    {
        public RemovableDriveEncryptionLockedAlertViewModel(
            IParameterizedAlertContext<RemovableDeviceRemainsLockedData> parameterizedAlertContext)
        {
            parameterizedAlertContext.ArgumentIsNotNull();

            DeviceName = parameterizedAlertContext.RequestParameter.RE_DeviceFriendlyName;
            EncryptionMode = (RemovableDriveEncryptionMode)parameterizedAlertContext.RequestParameter.RE_EncryptionMode;
            CloseCommand = new AlertCommand(parameterizedAlertContext, () => { });

            AlertTracer.TraceInformation($"Show removable drive remains locked alert, mode = {EncryptionMode}");
        }
    }
}
