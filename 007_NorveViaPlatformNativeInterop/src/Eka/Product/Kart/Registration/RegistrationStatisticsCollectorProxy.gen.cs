using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
/// <summary>
/// Wraps a native registration statistics collector; both pointers are forwarded to BaseProxy
/// unchanged.
/// </summary>
internal class RegistrationStatisticsCollectorProxy : BaseProxy, IRegistrationStatisticsCollector {
    internal unsafe RegistrationStatisticsCollectorProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
