using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.MailController
{
/// <summary>
/// Wraps a native mail controller; the object and locator pointers go straight to BaseProxy.
/// </summary>
internal class MailControllerProxy : BaseProxy, IMailController {
    internal unsafe MailControllerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
