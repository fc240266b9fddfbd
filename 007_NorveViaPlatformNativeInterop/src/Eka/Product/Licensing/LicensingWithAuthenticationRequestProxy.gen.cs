using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
/// <summary>
/// Wraps a native licensing with authentication request object; both pointers are forwarded to
/// BaseProxy.
/// </summary>
internal class LicensingWithAuthenticationRequestProxy : BaseProxy, ILicensingWithAuthenticationRequest {
    internal unsafe LicensingWithAuthenticationRequestProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
}
    
}
