using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Фабрика, создающая объекты <see cref="INotificationSettingsFacade"/>, которые позволяют
/// управлять параметрами универсального механизма уведомлений <c>KSN_UNIFIED_NOTIFICATIONS</c>
/// в конкретном компоненте.
/// </summary>
/// <remarks>
/// Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::INotificationSettingsFacadeFactory</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/notificationsettings.h).
/// </remarks>
[Interface(Id = 3799470767)]
public interface INotificationSettingsFacadeFactory : IUnknownInterface, IDisposable
{
    /// <param name="componentId">Идентификатор компонента <see cref="KnownNotificationComponents"/>.</param>
    INotificationSettingsFacade GetNotificationSettingsFacade(uint componentId);
}
