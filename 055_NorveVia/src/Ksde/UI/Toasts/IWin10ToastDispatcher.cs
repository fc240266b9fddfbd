using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Ksde.UI.Toasts
{
    /// <summary>
    /// Displays toasts, provides ability to remove them and store the last shown toast
    /// </summary>
    public interface IWin10ToastDispatcher
    {
        /// <summary>
        /// Returns a controller for the shown toast. Update and remove take the same toast data
        /// that identifies it.
        /// </summary>
        IToastController ShowToast(Win10ToastData win10ToastData);
        IToastController UpdateToast(Win10ToastData toastData);
        void RemoveToast(Win10ToastData toastData);
    }
}
