using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IPurchaseUrlProvider to a native object through BaseProxy.
    /// </summary>
    internal class PurchaseUrlProviderProxy : BaseProxy, IPurchaseUrlProvider
    {
        internal unsafe PurchaseUrlProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
