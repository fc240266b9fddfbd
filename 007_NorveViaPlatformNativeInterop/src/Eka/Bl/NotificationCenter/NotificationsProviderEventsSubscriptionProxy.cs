/*
 * Passes the native pointers to BaseProxy, and its explicit Subscribe never returns a
 * NotificationsProviderEvents object because it throws the exception that
 * NativeObjectCall.Absent() produces.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    internal class NotificationsProviderEventsSubscriptionProxy : BaseProxy, INotificationsProviderEventsSubscription
    {
        internal unsafe NotificationsProviderEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// A caller that expects an events object to attach handlers to gets an exception instead.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.NotificationsProviderEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
