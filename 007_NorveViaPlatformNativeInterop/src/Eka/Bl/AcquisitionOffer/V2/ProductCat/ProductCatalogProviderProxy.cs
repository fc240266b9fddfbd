namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy without
    /// additions.
    /// </summary>
    unsafe internal class ProductCatalogProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IProductCatalogProvider
    {
        internal ProductCatalogProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
