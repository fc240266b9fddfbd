using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
/// <summary>
/// Wraps a native network info provider; the object and locator pointers go to BaseProxy.
/// </summary>
internal class KsnNetworkInfoProviderProxy : BaseProxy, IKsnNetworkInfoProvider {
    internal unsafe KsnNetworkInfoProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
