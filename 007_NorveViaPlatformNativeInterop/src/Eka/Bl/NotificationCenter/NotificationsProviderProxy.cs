/*
 * Passes the native pointers to BaseProxy and implements the three INotificationsProvider getters
 * explicitly; each throws the exception built by NativeObjectCall.Absent(), so no group list,
 * status or notification is ever returned.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    internal class NotificationsProviderProxy : BaseProxy, INotificationsProvider
    {
        internal unsafe NotificationsProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// A caller that expects an empty list when there is no data gets an exception instead.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.Group> global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider.GetGroups() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.AggregatedProtectionStatus global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider.GetAggregatedProtectionStatus() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The aggregatedGroupId argument is not inspected, so every id, valid or not, ends in the
        /// same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.Notification global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider.GetAggregatedNotification(global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.AggregatedGroupId @aggregatedGroupId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
