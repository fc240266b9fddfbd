/*
 * Exposes a native object as IGeoLocationAvailabilityProvider via BaseProxy.
 * IsGeoLocationAvailable throws the exception from NativeObjectCall.Absent() and so never returns
 * a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class GeoLocationAvailabilityProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGeoLocationAvailabilityProvider
    {
        internal GeoLocationAvailabilityProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IGeoLocationAvailabilityProvider.IsGeoLocationAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
