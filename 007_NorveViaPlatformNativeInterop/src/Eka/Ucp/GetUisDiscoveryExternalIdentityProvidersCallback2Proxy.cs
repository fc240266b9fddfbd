/*
 * Wraps a native IGetUisDiscoveryExternalIdentityProvidersCallback2 via BaseProxy. Its single
 * completion method takes an int result code and a list of ExternalIdentityProvider2, and it
 * throws the exception from NativeObjectCall.Absent() instead of passing them on.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class GetUisDiscoveryExternalIdentityProvidersCallback2Proxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGetUisDiscoveryExternalIdentityProvidersCallback2
    {
        internal GetUisDiscoveryExternalIdentityProvidersCallback2Proxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback2.OnGetDiscoveryExternalIdentityProvidersComplete(int @resultCode, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProvider2> @providers) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
