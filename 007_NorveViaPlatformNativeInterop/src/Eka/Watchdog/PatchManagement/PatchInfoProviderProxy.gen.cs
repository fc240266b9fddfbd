using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
/// <summary>
/// Wraps a native patch info provider; both pointers are forwarded to BaseProxy.
/// </summary>
internal class PatchInfoProviderProxy : BaseProxy, IPatchInfoProvider {
    internal unsafe PatchInfoProviderProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
