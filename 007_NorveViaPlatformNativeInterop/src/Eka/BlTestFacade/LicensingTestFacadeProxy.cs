/*
 * Implements ILicensingTestFacade through BaseProxy. Its three parameterless members, all
 * returning ResultCode, each throw the value NativeObjectCall.Absent() returns, so callers must
 * expect an exception instead of a result code.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	internal class LicensingTestFacadeProxy : BaseProxy, ILicensingTestFacade
	{
		unsafe internal LicensingTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// Nothing is cleared by this call, since the exception is raised before anything else
        /// happens.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ILicensingTestFacade.ClearLicensingStorage() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ILicensingTestFacade.ClearTrialLicenseData() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ILicensingTestFacade.RemoveActiveLicense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
