using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// This wrapper adds no members beyond what BaseProxy holds.
    /// </summary>
    internal class NotificationsProviderProxy : BaseProxy, INotificationsProvider
    {
        internal unsafe NotificationsProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
