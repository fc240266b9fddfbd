using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade
{
/// <summary>
/// Wraps a native test facade; the object and locator pointers go straight to BaseProxy.
/// </summary>
internal class KesTestFacadeProxy : BaseProxy, IKesTestFacade {
    internal unsafe KesTestFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
