/*
 * Passes show, update and remove requests for Win10ToastData on to an IWinToastQueueWrapper. Each
 * request is first traced with its operation name, and the wrapper's controller result is returned
 * unchanged.
 */
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Ksde.UI.Toasts;

/// <summary>
/// Диспетчер тостов 10-ки.
/// </summary>
public sealed class Win10ToastDispatcher : IWin10ToastDispatcher
{
    public Win10ToastDispatcher(IWinToastQueueWrapper toastFactory)
    {
        // The guard runs before assignment, so _toastFactory is never null once the constructor
        // finishes.
        toastFactory.ArgumentIsNotNull(null, nameof(toastFactory));
        _toastFactory = toastFactory;
    }

    /// <summary>
    /// Показывает уведомление с переданным содержимым.
    /// </summary>
    public IToastController ShowToast(Win10ToastData toastData)
    {
        // The trace uses the label "TryShow", which matches the private method it calls.
        ToastTracer.TraceProcessingInformation(toastData, "TryShow", "");
        return TryShow(toastData);
    }

    /// <summary>
    /// Обновляет уведомление с переданным содержимым.
    /// </summary>
    public IToastController UpdateToast(Win10ToastData toastData)
    {
        ToastTracer.TraceProcessingInformation(toastData, "Update", "");
        return _toastFactory.UpdateWinToast(toastData);
    }

    /// <summary>
    /// Удаляет тост.
    /// </summary>
    public void RemoveToast(Win10ToastData toastData)
    {
        ToastTracer.TraceProcessingInformation(toastData, "Remove", "");
        // Removal uses only the Tag, so it targets the toast whose tag Win10ToastBuilder may have
        // replaced with a hash.
        _toastFactory.RemoveWinToast(toastData.Tag);
    }

    private IToastController TryShow(Win10ToastData toastData)
    {
        return _toastFactory.ShowWinToast(toastData);
    }
        
    private readonly IWinToastQueueWrapper _toastFactory;
}
