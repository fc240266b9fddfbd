/*
 * Implements IUcpRegistrationService on top of BaseProxy, which receives the native object and
 * service locator. Both members throw the value NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	internal class UcpRegistrationServiceProxy : BaseProxy, IUcpRegistrationService
	{
		unsafe internal UcpRegistrationServiceProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationService.SetFormDownloaded(bool @downloaded) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The reason argument is not examined, so every FinishRegistrationReason value ends in the
        /// same exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationService.FinishRegistration(global::NorveVia.Platform.NativeInterop.Eka.Bl.FinishRegistrationReason @finishRegistrationReason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
