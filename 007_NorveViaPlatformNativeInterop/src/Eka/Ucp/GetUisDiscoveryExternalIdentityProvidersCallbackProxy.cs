/*
 * Wraps the discovery callback that IAccountAccessor.GetUisDiscoveryExternalIdentityProvidersAsync
 * takes, via BaseProxy. It matches the Callback2 proxy except that its list holds
 * ExternalIdentityProvider, and its completion method likewise throws the exception from
 * NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class GetUisDiscoveryExternalIdentityProvidersCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGetUisDiscoveryExternalIdentityProvidersCallback
    {
        internal GetUisDiscoveryExternalIdentityProvidersCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback.OnGetDiscoveryExternalIdentityProvidersComplete(int @resultCode, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProvider> @providers) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
