using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
/// <summary>
/// Wraps a native PLC storage facade; both pointers are forwarded to BaseProxy unchanged.
/// </summary>
internal class PlcStorageFacadeProxy : BaseProxy, IPlcStorageFacade {
    internal unsafe PlcStorageFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
