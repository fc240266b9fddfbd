/*
 * Exposes an eka.IObject pointer as IProductLocaleProvider; the constructor forwards both native
 * pointers to BaseProxy, with no members of its own.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductLocaleProviderProxy : BaseProxy, IProductLocaleProvider
    {
        internal unsafe ProductLocaleProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
