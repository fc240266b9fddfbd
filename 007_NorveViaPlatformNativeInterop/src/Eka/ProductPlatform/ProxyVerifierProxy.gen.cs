/*
 * Exposes a native object as IProxyVerifier. CheckProxyCredentials throws the exception from
 * NativeObjectCall.Absent() without reading the endpoint or credentials, so no
 * ProxyVerificationResult is produced and callers must catch the exception instead of reading a
 * result.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
internal class ProxyVerifierProxy : BaseProxy, IProxyVerifier {
    internal unsafe ProxyVerifierProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyVerificationResult global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProxyVerifier.CheckProxyCredentials(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyEndpoint @proxyEndpoint, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentials @proxyCredentials) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
