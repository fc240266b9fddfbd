/*
 * Implements IUcpHybridActivation over a native object held by BaseProxy. Both members throw the
 * value NativeObjectCall.Absent() returns, so no ResultCode is ever handed back and the arguments
 * are never read.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	internal class UcpHybridActivationProxy : BaseProxy, IUcpHybridActivation
	{
		unsafe internal UcpHybridActivationProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// The out parameter is never assigned, which the compiler accepts because the expression
        /// body only throws.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivation.GetUcpHybridActivationData(out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.UcpHybridActivationData @ucpHybridActivationData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivation.OnUcpHybridActivationStateChanged(string @scenarioId, global::NorveVia.Platform.NativeInterop.Eka.CoreXmpp.LicenseProcessingState @state, int? @res) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
