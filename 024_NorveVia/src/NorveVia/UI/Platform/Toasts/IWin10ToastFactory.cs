/*
 * Declares the toast operations callers rely on: show or update a toast from its data, each
 * returning a controller, remove one by tag, and list the tags or toasts in the Action Center.
 */
namespace NorveVia.UI.Platform.Toasts
{
    using System.Collections.Generic;
    using NorveVia.UI.Core.Toasts;
    using WindowsRuntimeInterop;

    public interface IWin10ToastFactory
    {
        IToastController ShowWin10Toast(DefaultWinAppToastDataBase toastData);

        IToastController UpdateWin10Toast(DefaultWinAppToastDataBase toastData);

        void RemoveWin10Toast(string tag);

        List<string> GetToastTagsInActionCenter();

        List<IToastNotification> GetToastsInActionCenter();
    }
}
