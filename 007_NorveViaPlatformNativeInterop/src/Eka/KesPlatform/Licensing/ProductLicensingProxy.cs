using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{ 
    /// <summary>
    /// Wraps the native licensing object; the pointers are kept by BaseProxy.
    /// </summary>
    unsafe class ProductLicensingProxy : BaseProxy, IProductLicensing
    { 
        internal unsafe ProductLicensingProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
