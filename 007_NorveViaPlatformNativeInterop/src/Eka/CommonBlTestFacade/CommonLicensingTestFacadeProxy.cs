/*
 * Implements ICommonLicensingTestFacade over a native object held by BaseProxy. Both members throw
 * the value NativeObjectCall.Absent() returns rather than yielding a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
	internal class CommonLicensingTestFacadeProxy : BaseProxy, ICommonLicensingTestFacade
	{
		unsafe internal CommonLicensingTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonLicensingTestFacade.RefreshCurrentLicense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The feature and sub-feature ids are not checked, so any pair of uint values gives the
        /// same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ICommonLicensingTestFacade.IsSubFeatureAllowed(uint @featureId, uint @subFeatureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
