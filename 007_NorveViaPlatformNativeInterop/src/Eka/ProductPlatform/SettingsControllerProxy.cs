using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// This proxy is built entirely by BaseProxy from the native object and service locator.
    /// </summary>
    internal class SettingsControllerProxy : BaseProxy, ISettingsController
    {
        internal unsafe SettingsControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
