using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Объект блокировки уведомлений.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IMultiProductNotificationLock</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/multiproductnotificationlock.h).
/// </remarks>
[Interface(Id = 3807179772)]
public interface IMultiProductNotificationLock : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Установить блокировку уведомлений для всех продуктов.
    /// </summary>
    /// <remarks>
    /// Можно установить только после разблокировки с помощью <see cref="IMultiProductNotificationLockGuard.Unlock"/>.
    /// </remarks>
    /// <returns>Статус выполнения операции.</returns>
    ResultCode Lock(out IMultiProductNotificationLockGuard guard);

    /// <inheritdoc cref="Lock(out IMultiProductNotificationLockGuard)"/>
    /// <returns>
    /// <para><see cref="ResultCode.sOk"/> - если операция выполнена успешно.</para>
    /// <para><see cref="ResultCode.TemporarilyUnavailable"/> - если операция не была выполнена, так как не была отпущена прошлая блокировка.</para>
    /// </returns>
    ResultCode TryLock(out IMultiProductNotificationLockGuard guard);
}
