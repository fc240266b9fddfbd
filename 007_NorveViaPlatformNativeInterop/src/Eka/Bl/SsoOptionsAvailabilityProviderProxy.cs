/*
 * Passes the native pointers to BaseProxy, and its three ISsoOptionsAvailabilityProvider members
 * throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class SsoOptionsAvailabilityProviderProxy : BaseProxy, ISsoOptionsAvailabilityProvider
    {
        internal unsafe SsoOptionsAvailabilityProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The callback is never invoked and no ResultCode comes back, so a caller waiting on the
        /// callback has only the exception to go by.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode ISsoOptionsAvailabilityProvider.RequestSsoProviders(global::NorveVia.Platform.NativeInterop.Eka.Bl.ISsoRequestResult callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// providerName is not checked, and no URL string, not even null, is returned.
        /// </summary>
        global::System.String ISsoOptionsAvailabilityProvider.GetProviderUrl(global::System.String providerName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.String ISsoOptionsAvailabilityProvider.GetHelpUrl(global::System.String providerName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
