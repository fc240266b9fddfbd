/*
 * Proxy that binds a native object and service locator through BaseProxy and implements
 * IChangeAuthFactorCallback explicitly. None of its three callbacks makes a call; each throws the
 * exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    internal class ChangeAuthFactorCallbackProxy : BaseProxy, IChangeAuthFactorCallback
    {
        unsafe internal ChangeAuthFactorCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : 
                base(@object, serviceLocator)
        { }
        
        
        /// <summary>
        /// These are explicit implementations, so the members are reachable only through an
        /// IChangeAuthFactorCallback reference.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IChangeAuthFactorCallback.OnAuthFactorChanged(global::NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams @params) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IChangeAuthFactorCallback.OnAuthFactorChanged2(global::NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorChangedResult @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IChangeAuthFactorCallback.OnError(int @resultCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
