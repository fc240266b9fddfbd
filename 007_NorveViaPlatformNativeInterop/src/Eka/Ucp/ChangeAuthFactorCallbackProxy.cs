using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Proxy that wraps a native object and service locator so managed code can hold it as
    /// IChangeAuthFactorCallback.
    /// </summary>
    internal class ChangeAuthFactorCallbackProxy : BaseProxy, IChangeAuthFactorCallback
    {
        unsafe internal ChangeAuthFactorCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : 
                base(@object, serviceLocator)
        { }
        
        
    }
}
