/*
 * Presents an eka.IObject pointer as ISupportInfoCollector; the constructor only forwards the
 * object and service-locator pointers to BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    internal class SupportInfoCollectorProxy : BaseProxy, ISupportInfoCollector
    {
        internal unsafe SupportInfoCollectorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
