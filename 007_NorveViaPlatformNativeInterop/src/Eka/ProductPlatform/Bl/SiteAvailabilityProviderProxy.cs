/*
 * Wraps a native object as ISiteAvailabilityProvider through BaseProxy. CheckSiteAvailability
 * throws the exception from NativeObjectCall.Absent() for any url and timeout, including a null
 * url or a zero timeout.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    internal class SiteAvailabilityProviderProxy : Details.BaseProxy, ISiteAvailabilityProvider
    {
        unsafe internal SiteAvailabilityProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}

        ResultCode ISiteAvailabilityProvider.CheckSiteAvailability( string url, uint timeout ) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
