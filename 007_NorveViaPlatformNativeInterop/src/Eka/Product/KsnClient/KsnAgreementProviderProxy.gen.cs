using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.KsnClient
{
/// <summary>
/// Wraps a native agreement provider; the object and locator pointers go to BaseProxy.
/// </summary>
internal class KsnAgreementProviderProxy : BaseProxy, IKsnAgreementProvider {
    internal unsafe KsnAgreementProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
