/*
 * Passes the native pointers to BaseProxy; GetNotificationSettingsFacade ignores componentId and
 * throws the exception from NativeObjectCall.Absent(), so no INotificationSettingsFacade is
 * created for any component, 0 included.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class NotificationSettingsFacadeFactoryProxy : BaseProxy, INotificationSettingsFacadeFactory
    {
        internal unsafe NotificationSettingsFacadeFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        INotificationSettingsFacade INotificationSettingsFacadeFactory.GetNotificationSettingsFacade(uint componentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
