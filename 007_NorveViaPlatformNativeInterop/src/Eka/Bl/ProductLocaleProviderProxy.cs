using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IProductLocaleProvider to a native object through BaseProxy.
    /// </summary>
    internal class ProductLocaleProviderProxy : BaseProxy, IProductLocaleProvider
    {
        internal unsafe ProductLocaleProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
