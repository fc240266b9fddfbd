using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
/// <summary>
/// Wraps native registration progress notifications; both pointers are forwarded to BaseProxy
/// unchanged.
/// </summary>
internal class RegistrationProgressNotificationsProxy : BaseProxy, IRegistrationProgressNotifications {
    internal unsafe RegistrationProgressNotificationsProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
