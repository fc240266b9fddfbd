/*
 * Passes the native object and service locator pointers to BaseProxy; both per-user getters are
 * explicit interface members and throw the exception from NativeObjectCall.Absent() instead of
 * returning a provider or a subscription.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    internal class NotificationsProviderFactoryProxy : BaseProxy, INotificationsProviderFactory
    {
        internal unsafe NotificationsProviderFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The userId argument is not examined before the throw, so a null or empty id fails the
        /// same way as any other.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderFactory.GetNotificationsProvider(string @userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderFactory.GetNotificationsProviderEventSubscription(string @userId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
