/*
 * Presents a native object as IUcpAccountIssuedLicenseOperations via BaseProxy. Both the plain and
 * the simulation variant of StartHybridActivation throw the exception from
 * NativeObjectCall.Absent(), so neither returns a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class UcpAccountIssuedLicenseOperationsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountIssuedLicenseOperations
    {
        internal UcpAccountIssuedLicenseOperationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Because the method throws, the out handler and cancellable never reach the caller, and
        /// the state-change callback is never called.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssuedLicenseOperations.StartHybridActivation(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes the same arguments as StartHybridActivation and ends the same way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssuedLicenseOperations.StartHybridActivationSimulation(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
