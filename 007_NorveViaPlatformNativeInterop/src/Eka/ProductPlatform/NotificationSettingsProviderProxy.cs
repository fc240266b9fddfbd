using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// This proxy adds no behaviour. BaseProxy holds the native object and service locator.
    /// </summary>
    internal class NotificationSettingsProviderProxy : BaseProxy, INotificationSettingsProvider
    {
        internal unsafe NotificationSettingsProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
