/*
 * Adapts a native object to IKesTestFacade, but each of its three members throws the exception
 * that NativeObjectCall.Absent() returns instead of reading the wrapped object. Callers must be
 * ready to catch that exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade
{
internal class KesTestFacadeProxy : BaseProxy, IKesTestFacade {
    internal unsafe KesTestFacadeProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The ref icon is never written, so the caller's value stays as it was when the exception
        /// leaves.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade.IKesTestFacade.GetTrayIconState(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Icon @icon) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade.IKesTestFacade.GetBasesRelease(ref global::System.DateTime @basesRelease) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.KesBlTestFacade.IKesTestFacade.GetKsnStatus(ref bool @isOn) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
