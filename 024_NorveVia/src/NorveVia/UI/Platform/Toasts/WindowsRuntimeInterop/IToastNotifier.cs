/*
 * Internal contract that shows or hides a toast notification.
 */
namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    internal interface IToastNotifier
    {
        void Hide(IToastNotification toastNotification);
        void Show(IToastNotification toastNotification);
    }
}
