using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kes.UI.Alerts
{
    /// <summary>
    /// The Kes alerts: each prompt the product raises is shown through one method here, which
    /// returns the user's answer.
    /// </summary>
    public interface IKesAlertDispatcher
    {
        RequestResult ProcessCancelableHipsRequest(CancelableAskAction cancelablehipsAskAction);
        RequestResult ProcessHipsRequest(HipsAskObjectAction hipsAskObjectAction, uint? id = null);
        RequestResult ProcessActiveDetectRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessCurrentUserToCloseDiskAccessingWindowsRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessAskRemovableEncryption(CancelableAskAction cancelableAskAction);
        RequestResult ProcessAttachedDiskEncryptionConfirm(CancelableAskAction cancelableAskAction);
        RequestResult ProcessRemovableDeviceRemainsLockedData(CancelableAskAction cancelableAskAction);
        RequestResult ProcessAskRebootConfirm(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKesCloudAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessForcedMigrationToKartAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPurchaseKesLicenseAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessObjectPasswordRequest(AskObjectPassword askObjectPassword);
        RequestResult ProcessExitProductAlert(CancelableAskAction cancelableAskAction);
    }
}
