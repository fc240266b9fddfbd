/*
 * Wraps a native object as INsbFacade. Its three members throw the exception returned by
 * NativeObjectCall.Absent(), so blocked sessions are neither listed nor unblocked through this
 * proxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
internal class NsbFacadeProxy : BaseProxy, INsbFacade {
    internal unsafe NsbFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The ref biList keeps whatever the caller passed, since the method throws before writing
        /// it.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.INsbFacade.GetBlockedSessions(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.BlockingInformationList @biList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.INsbFacade.UnblockSessions(global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.BlockingInformationList @biList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// UnblockAllSessions takes no argument but still throws on every call.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Nsb.INsbFacade.UnblockAllSessions() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
