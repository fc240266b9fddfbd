/*
 * Test-facade proxy that implements IKisTestFacade over a native object held by BaseProxy. Each of
 * its nine members throws the value NativeObjectCall.Absent() returns, so none forwards its
 * arguments. The return types range from bool to ResultCode and ProtectionStartStage, yet no value
 * of any of them is ever produced.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	internal class KisTestFacadeProxy : BaseProxy, IKisTestFacade
	{
		unsafe internal KisTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// The DateTime is never converted or sent, so neither its Kind nor its value makes any
        /// difference.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.SetTrustedTime(global::System.DateTime @dateTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.ResetTrustedTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.CheckReservedCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.AddProductState(string @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.EnableAutoPatchesUpdate(bool @enabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because the body throws, the ref url keeps whatever the caller passed in.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.GetDropboxAuthorizationUrl(ref string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The DriveData argument is never read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.SendDriveHealthStatistics(global::NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth.DriveData @driveData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No ProtectionStartStage value comes back from this proxy; callers only ever see the
        /// exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ProtectionStartStage global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.GetCurrentCompletedStage() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.IKisTestFacade.WarmupVapmEngine() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
