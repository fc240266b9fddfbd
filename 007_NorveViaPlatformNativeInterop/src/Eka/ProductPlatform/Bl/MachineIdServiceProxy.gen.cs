using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
/// <summary>
/// Wraps a native machine id service; both pointers are forwarded to BaseProxy.
/// </summary>
internal class MachineIdServiceProxy : BaseProxy, IMachineIdService {
    internal unsafe MachineIdServiceProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
