/*
 * Proxy exposing a native object as ILocationsProvider. BaseProxy receives the object and service
 * locator pointers. Each of the four explicit members throws the exception returned by
 * NativeObjectCall.Absent() rather than returning a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class LocationsProviderProxy : BaseProxy, ILocationsProvider
    {
        internal unsafe LocationsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Because each body throws, the ref and out location lists are never assigned, and callers
        /// get an exception, not a result code.
        /// </summary>
        ResultCode ILocationsProvider.GetLocations(ref IList<LocationInfo> locations) => throw NativeObjectCall.Absent();

        ResultCode ILocationsProvider.GetProfileLocations(string profile, out IList<LocationInfo> locations) => throw NativeObjectCall.Absent();

        ResultCode ILocationsProvider.GetProxyLocations(ref IList<LocationInfo> locations) => throw NativeObjectCall.Absent();

        ResultCode ILocationsProvider.GetUltraReliableLocations(ref IList<LocationInfo> locations) => throw NativeObjectCall.Absent();
    }
}
