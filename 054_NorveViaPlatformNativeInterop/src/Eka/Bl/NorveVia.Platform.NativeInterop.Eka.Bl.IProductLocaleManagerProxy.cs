/*
 * Presents an eka.IObject pointer as IProductLocaleManager, passing it and the service-locator
 * pointer unchanged to BaseProxy and adding nothing else.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductLocaleManagerProxy : BaseProxy, IProductLocaleManager
    {
        internal unsafe ProductLocaleManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
