using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
/// <summary>
/// Wraps a native facade object; both pointers go straight to BaseProxy.
/// </summary>
internal class NsbFacadeProxy : BaseProxy, INsbFacade {
    internal unsafe NsbFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
