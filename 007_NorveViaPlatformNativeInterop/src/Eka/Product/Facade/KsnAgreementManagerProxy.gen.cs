using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
/// <summary>
/// Wraps a native agreement manager; the object and locator pointers are forwarded to BaseProxy.
/// </summary>
internal class KsnAgreementManagerProxy : BaseProxy, IKsnAgreementManager {
    internal unsafe KsnAgreementManagerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
