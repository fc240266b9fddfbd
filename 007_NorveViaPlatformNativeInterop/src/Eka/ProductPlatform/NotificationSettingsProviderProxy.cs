/*
 * Passes the native pointers to BaseProxy, and its three INotificationSettingsProvider members
 * throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class NotificationSettingsProviderProxy : BaseProxy, INotificationSettingsProvider
    {
        internal unsafe NotificationSettingsProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The visibility argument is not read before the throw.
        /// </summary>
        bool INotificationSettingsProvider.SetNotificationsEnabled( bool visibility) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Callers get an exception rather than a count, not even 0.
        /// </summary>
        uint INotificationSettingsProvider.GetHiddenNotificationsCount() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool INotificationSettingsProvider.ResetAllHidden() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
