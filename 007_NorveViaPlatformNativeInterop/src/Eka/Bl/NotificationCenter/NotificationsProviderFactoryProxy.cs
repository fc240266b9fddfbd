using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// This proxy is constructed entirely through BaseProxy and defines nothing further.
    /// </summary>
    internal class NotificationsProviderFactoryProxy : BaseProxy, INotificationsProviderFactory
    {
        internal unsafe NotificationsProviderFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
