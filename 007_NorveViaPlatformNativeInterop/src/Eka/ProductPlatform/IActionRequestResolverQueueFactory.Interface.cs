using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Фабрика для создания очереди <see cref="IActionRequestResolverQueue"/>.
/// Сопоставлено с IActionRequestResolverQueueFactory (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/actionrequestresolver.h).
/// </summary>
[Interface(Id = 2455660300)]
public interface IActionRequestResolverQueueFactory : IUnknownInterface, IDisposable
{
    /// <summary>
    /// The callback is passed when the queue is obtained, so it can receive change notifications
    /// for that queue.
    /// </summary>
    IActionRequestResolverQueue GetQueue(IActionRequestResolverQueueCallback callback);
}
