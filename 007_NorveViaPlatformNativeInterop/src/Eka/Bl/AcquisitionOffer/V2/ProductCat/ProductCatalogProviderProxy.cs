/*
 * Exposes a native object as an IProductCatalogProvider through BaseProxy. Its only member,
 * RequestProductCatalog, throws the exception from NativeObjectCall.Absent(), so the catalog
 * callback is never invoked and no ICancellable is returned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class ProductCatalogProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IProductCatalogProvider
    {
        internal ProductCatalogProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.IProductCatalogProvider.RequestProductCatalog(global::NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ICatalogRequestCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
