using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
/// <summary>
/// Wraps a native allowed tasks manager; the object and locator pointers pass straight to
/// BaseProxy.
/// </summary>
internal class AllowedTasksManagerProxy : BaseProxy, IAllowedTasksManager {
    internal unsafe AllowedTasksManagerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
