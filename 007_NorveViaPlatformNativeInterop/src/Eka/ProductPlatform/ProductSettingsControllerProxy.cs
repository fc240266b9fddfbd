/*
 * Proxy for the product settings controller that only hands the native object and service locator
 * to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using eka;
using eka.bl;
using eka.platform;
using NorveVia.NativeInterop.SEH;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal class ProductSettingsControllerProxy : BaseProxy, IProductSettingsController
    {
        internal unsafe ProductSettingsControllerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }
    }
}
