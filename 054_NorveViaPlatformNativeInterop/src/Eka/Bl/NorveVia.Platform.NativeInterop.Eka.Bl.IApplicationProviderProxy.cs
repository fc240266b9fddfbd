/*
 * Wraps an eka.IObject pointer as a managed IApplicationProvider by handing it and the
 * service-locator pointer to BaseProxy; its one interface member throws instead of returning a
 * result.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ApplicationProviderProxy : BaseProxy, IApplicationProvider
    {
        internal unsafe ApplicationProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// This explicit implementation is reachable only through IApplicationProvider, and apps is
        /// left untouched before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IApplicationProvider.GetRunningApplications(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.ApplicationInfo> apps) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
