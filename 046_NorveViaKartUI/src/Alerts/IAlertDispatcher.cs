using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Alerts
{
    /// <summary>
    /// The Kart alerts: each cancelable alert the product raises is shown through one method here,
    /// which returns the user's answer.
    /// </summary>
    public interface IAlertDispatcher
    {
        RequestResult ProcessKartSilentInstallationFailedAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKartNewVersionInstalledAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKartRateUsAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKartUpdateInstalledAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKesTrialAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessKesCloudAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessExitProductAlert(CancelableAskAction cancelableAskAction);
    }
}
