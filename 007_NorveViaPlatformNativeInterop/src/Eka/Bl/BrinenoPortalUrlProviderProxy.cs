/*
 * Adapts a native object, handed with its service locator to the BaseProxy constructor, to the
 * IBrinenoPortalUrlProvider interface. Each of the four URL getters is an explicit interface
 * member whose body throws the exception returned by NativeObjectCall.Absent(), so none of them
 * fills its ref url argument or returns a bool.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {

    using NativeLayouts;
    using NativeLayouts.Bl;

  internal class BrinenoPortalUrlProviderProxy : BaseProxy, IBrinenoPortalUrlProvider
  {
    internal unsafe BrinenoPortalUrlProviderProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// As explicit implementations, these members are reachable only through an
        /// IBrinenoPortalUrlProvider reference.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrinenoPortalUrlProvider.GetUrl(ref string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrinenoPortalUrlProvider.GetUrlWithAccessToken(ref string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrinenoPortalUrlProvider.GetUrlIdentityMonitoring(ref string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IBrinenoPortalUrlProvider.GetUrlIdentityMonitoringWithAccessToken(ref string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
