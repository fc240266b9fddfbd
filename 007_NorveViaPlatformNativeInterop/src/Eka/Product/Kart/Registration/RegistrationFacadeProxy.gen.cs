using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
/// <summary>
/// Wraps a native registration facade; the object and locator pointers are forwarded to BaseProxy.
/// </summary>
internal class RegistrationFacadeProxy : BaseProxy, IRegistrationFacade {
    internal unsafe RegistrationFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
