namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    internal class ProductUpdateFacadeProxy : BaseProxy,  IProductUpdateFacade
    {
        /// <summary>
        /// Only forwards the native object and the locator to BaseProxy.
        /// </summary>
        unsafe internal ProductUpdateFacadeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
