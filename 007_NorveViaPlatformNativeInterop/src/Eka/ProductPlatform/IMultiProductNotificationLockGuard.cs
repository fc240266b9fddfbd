using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Объект, с который хранит блокировку для уведомлений продуктов.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IMultiProductNotificationLockGuard</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/multiproductnotificationlock.h).
/// </remarks>
[Interface(Id = 3144974455)]
public interface IMultiProductNotificationLockGuard : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Снять с себя блокировку уведомлений для продуктов и вернуться в обычный режим показа уведомлений.
    /// </summary>
    /// <returns>Статус выполнения операции.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Unlock();
}
