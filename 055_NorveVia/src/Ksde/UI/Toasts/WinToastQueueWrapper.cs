/*
 * Wraps a WinAppNotificationQueueManager created for the application's user model id. Every show,
 * update, remove and action-center query runs synchronously on the UI thread through
 * Executers.InUiSync. Each non-null controller from show or update is recorded in a static queue
 * that keeps only the last three tag and controller pairs. Removal first flags the newest recorded
 * controller with a matching tag as manually removed, then asks the manager to remove the toast by
 * that tag.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Threading;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.Ksde.UI.Toasts;

/// <summary>
/// Враппер, отвечающий за управление уведомлениями 10-ки.
/// </summary>
public sealed class WinToastQueueWrapper : IWinToastQueueWrapper
{
    public WinToastQueueWrapper(IAppUserModelIdProvider appUserModelIdProvider)
    {
        appUserModelIdProvider.ArgumentIsNotNull(null, nameof(appUserModelIdProvider));
        // The id is read once, here, and fixes which application the manager serves.
        _internalToastQueueManager = WinAppNotificationQueueManager.CreateNotificationQueueManager(appUserModelIdProvider.GetId());
    }

    /// <summary>
    /// Показывает тост.
    /// </summary>
    public IToastController ShowWinToast(XmlPayloadToastDataBase toastData)
    {
        // The lambda assigns this local on the UI thread; it stays null when the manager returns
        // no controller.
        IToastController controller = null;

        Executers.InUiSync(() => { controller = ShowWinToastInternal(toastData); });

        return controller;
    }

    /// <summary>
    /// Обновляет тост.
    /// </summary>
    public IToastController UpdateWinToast(XmlPayloadToastDataBase toastData)
    {
        IToastController controller = null;

        Executers.InUiSync(() => { controller = UpdateWinToastInternal(toastData); });

        return controller;
    }

    /// <summary>
    /// Удаляет тост с экрана.
    /// </summary>
    public void RemoveWinToast(string tag)
    {
        Executers.InUiSync(() => RemoveWinToastInternal(tag));
    }

    public List<IToastNotification> GetToastsInActionCenter()
    {
        return Executers.InUiSync(() => _internalToastQueueManager.GetToastsInActionCenter());
    }

    private IToastController ShowWinToastInternal(XmlPayloadToastDataBase toastData)
    {
        var toastController = _internalToastQueueManager.ShowToast(toastData);

        if (toastController == null)
        {
            Trace.TraceWarning("Null toast controller returned from ShowWin10Toast");
            return null;
        }
        return CreateAndStoreController(toastData.Tag, toastController);
    }

    private IToastController UpdateWinToastInternal(XmlPayloadToastDataBase toast)
    {
        var toastController = _internalToastQueueManager.UpdateToast(toast);

        if (toastController == null)
        {
            Trace.TraceWarning("Null toast controller returned from UpdateWin10Toast");
            return null;
        }
        return CreateAndStoreController(toast.Tag, toastController);
    }

    private void RemoveWinToastInternal(string tag)
    {
        // The stored controller is flagged before the manager removes the toast.
        TryDisableController(tag);
        _internalToastQueueManager.RemoveToast(tag);
    }

    private static void TryDisableController(string tag)
    {
        // When no pair matches, LastOrDefault returns a default pair with a null Value, so ?.
        // turns the call into a no-op. If the same tag was recorded twice, the newest pair wins.
        // The comparison is ordinal and case-sensitive.
        LastThreeShowedToasts
            .LastOrDefault(kv => string.Equals(kv.Key, tag))
            .Value?.ManuallyRemoved();
    }

    private static IToastController CreateAndStoreController(string tag, ToastController toastController)
    {
        // For example, after showing toasts A, B and C and then D, the queue holds B, C and D.
        // Removing A then reaches only the manager.
        LastThreeShowedToasts.Enqueue(new KeyValuePair<string, ToastController>(tag, toastController));

        while (LastThreeShowedToasts.Count > KeepLastShowedToastsCount)
        {
            LastThreeShowedToasts.Dequeue();
        }

        return toastController;
    }

    private const int KeepLastShowedToastsCount = 3;

    /// <summary>
    /// This queue is static and shared by every instance. It is reached only from the Internal
    /// methods, which all run inside InUiSync.
    /// </summary>
    private static readonly Queue<KeyValuePair<string, ToastController>> LastThreeShowedToasts = new();
    private readonly WinAppNotificationQueueManager _internalToastQueueManager;
        
}
