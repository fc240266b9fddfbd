/*
 * Passes the native pointers to BaseProxy, and its three INotificationSettingsFacade members throw
 * the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class NotificationSettingsFacadeProxy : BaseProxy, INotificationSettingsFacade
    {
        internal unsafe NotificationSettingsFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Neither sinkMask nor isEnabled is examined, so every mask value, 0 included, ends in the
        /// same exception rather than a false return.
        /// </summary>
        bool INotificationSettingsFacade.SetNotificationSinkEnabled(uint notificationId, uint sinkMask, bool isEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool INotificationSettingsFacade.IsNotificationSinkEnabled(uint notificationId, uint sinkType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        NotificationSeverity INotificationSettingsFacade.GetSeverity(uint notificationId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
