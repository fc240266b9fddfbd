using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Провайдер настроек показа уведомлений <c>KSN_UNIFIED_NOTIFICATIONS</c>.
/// </summary>
/// <remarks>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::INotificationSettingsProvider</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/notificationsettings.h).</remarks>
[Interface(Id = 754428912)]
public interface INotificationSettingsProvider : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Устанавливает видимость уведомлений.
    /// </summary>
    /// <param name="visibility">Видимость уведомлений.</param>
    /// <returns>Возвращает состояние, которое было до изменения видимости.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetNotificationsEnabled([MarshalAs(UnmanagedType.U1)] bool visibility);

    /// <summary>
    /// Возвращает количество скрытых уведомлений.
    /// </summary>
    /// <returns>Возвращает количество скрытых уведомлений.</returns>
    uint GetHiddenNotificationsCount();

    /// <summary>
    /// Очищает все скрытые уведомления.
    /// </summary>
    /// <returns>Возвращает состояние, которое было до очистки.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ResetAllHidden();
}
