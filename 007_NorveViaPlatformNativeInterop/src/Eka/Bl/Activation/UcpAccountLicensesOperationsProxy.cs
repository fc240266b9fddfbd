/*
 * Presents a native object as IUcpAccountLicensesOperations via BaseProxy. Its members have the
 * same shape as the issued-license operations but take a license Guid first. Both throw the
 * exception from NativeObjectCall.Absent() before any argument is used.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class UcpAccountLicensesOperationsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountLicensesOperations
    {
        internal UcpAccountLicensesOperationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The licenseId and callback are not read, and the throw leaves both out parameters
        /// unassigned for the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountLicensesOperations.StartHybridActivation(global::System.Guid @licenseId, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Same arguments and same outcome as StartHybridActivation above.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountLicensesOperations.StartHybridActivationSimulation(global::System.Guid @licenseId, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
