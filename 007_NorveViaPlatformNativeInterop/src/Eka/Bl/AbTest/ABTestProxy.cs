/*
 * Wraps a native ABTest object as IABTest via BaseProxy. Each explicit member throws the
 * NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    internal class ABTestProxy : BaseProxy, IABTest
    {
        internal unsafe ABTestProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// IsParticipant returns no ResultCode and leaves the out control unassigned, so no
        /// IABTestControl is ever obtained through this proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTest.IsParticipant(uint @serId, out global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl @control) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTest.IsReady() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The callback is never invoked, so callers learn of the failure only from the thrown
        /// exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTest.RequestIpmAbTests(global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IRequestIpmAbTestsCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
