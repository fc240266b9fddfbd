/*
 * Managed proxy that exposes a native object as ISvmConnectionStatusProvider, with its pointers
 * forwarded to BaseProxy. Both members throw the exception from NativeObjectCall.Absent(): the one
 * that reports status and connection info through out parameters, and the status-only variant.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    internal unsafe class SvmConnectionStatusProviderProxy
        : BaseProxy
        , ISvmConnectionStatusProvider
    {
        internal  SvmConnectionStatusProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        /// <summary>
        /// Since the body throws, the out status and connectionInfo are never assigned and no bool
        /// result is produced.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusProvider.GetSvmConnectionStatus(out global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatus @status, out global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionInfo @connectionInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.SvmConnectionStatus global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusProvider.GetSvmConnectionStatusOnly() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
