using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Фасад для управления параметрами универсального механизма уведомлений <c>KSN_UNIFIED_NOTIFICATIONS</c>
/// в конкретном компоненте.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::INotificationSettingsFacade</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/notificationsettings.h).
/// </remarks>
[Interface(Id = 1581142551)]
public interface INotificationSettingsFacade : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Задаёт состояние маски получателей для уведомления.
    /// </summary>
    /// <param name="notificationId">Идентификатор уведомления.</param>
    /// <param name="sinkMask">Битовая маска интересующих получателей (<c>NotifySink</c>).</param>
    /// <param name="isEnabled"><c>true</c>, чтобы включить уведомление для указанных получателей.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetNotificationSinkEnabled(uint notificationId, uint sinkMask, [MarshalAs(UnmanagedType.U1)] bool isEnabled);

    /// <summary>
    /// Проверяет, является ли тип получателя уведомлений разрешенным.
    /// </summary>
    /// <param name="notificationId">Идентификатор уведомления.</param>
    /// <param name="sinkType">Тип получателя уведомлений (<c>NotifySink</c>).</param>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsNotificationSinkEnabled(uint notificationId, uint sinkType);

    /// <summary>
    /// Возвращает уровень распространения уведомления.
    /// </summary>
    /// <param name="notificationId">Идентификатор уведомления.</param>
    NotificationSeverity GetSeverity(uint notificationId);
}
