/*
 * Managed proxy that presents a native object as IViisConnectionStatusProvider. The pointers go to
 * BaseProxy. Both the connection status query and the last-connection DateTime query throw the
 * exception from NativeObjectCall.Absent().
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    internal unsafe class ViisConnectionStatusProviderProxy
        : BaseProxy
        , IViisConnectionStatusProvider
    {
        internal  ViisConnectionStatusProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ViisConnectionInfo global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusProvider.GetViisConnectionStatus() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No DateTime is produced, not even a default value. Callers get the thrown exception.
        /// </summary>
        global::System.DateTime global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusProvider.GetDateAndTimeOfLastConnection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
