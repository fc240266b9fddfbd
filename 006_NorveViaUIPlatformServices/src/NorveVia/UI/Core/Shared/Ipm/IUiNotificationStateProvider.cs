/*
 * Declares contracts that report the native notification UI state and, for the extended provider,
 * the balloon UI state as well.
 */
namespace NorveVia.UI.Core.Shared.Ipm
{
    public interface IUiNotificationStateProvider
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationUIState GetNotificationState();
    }
    public interface IUiStateProvider : NorveVia.UI.Core.Shared.Ipm.IUiNotificationStateProvider
    {
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonUIState GetBalloonState();
    }
}
