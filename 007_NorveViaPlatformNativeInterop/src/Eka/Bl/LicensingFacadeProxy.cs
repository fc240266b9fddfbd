/*
 * Exposes a native licensing facade as ILicensingFacade, with both pointers handed unchanged to
 * BaseProxy. Each explicit member throws the exception NativeObjectCall.Absent() returns, so no
 * ResultCode comes back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class LicensingFacadeProxy : BaseProxy, ILicensingFacade
    {
        internal unsafe LicensingFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// AskToRevokeActiveLicense leaves the out remover unassigned, so no IActiveLicenseRemover
        /// is handed out.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.AskToRevokeActiveLicense(out global::NorveVia.Platform.NativeInterop.Eka.Bl.IActiveLicenseRemover @remover) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The revoke and clear operations take no arguments and do no work before the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.RevokeActiveLicense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.RevokeReservedLicense() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.ClearPreinstalledCode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// checkInfo is ref, so after the exception it holds exactly what the caller passed. This
        /// applies to both previous-license queries.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.GetPreviousLicenseInfo(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo @checkInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.ClearOldProductSecureStorages() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.GetPreviousReservedLicenseInfo(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo @checkInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This Task-returning member is not async, so the exception surfaces when the method is
        /// called, before any Task exists. Code that stores the Task to await later sees the
        /// failure at the call site, not at the await.
        /// </summary>
        global::System.Threading.Tasks.Task<global::NorveVia.Platform.NativeInterop.Eka.ResultCode> global::NorveVia.Platform.NativeInterop.Eka.Bl.ILicensingFacade.RevokeActiveLicenseAndActivateInternetFreeLicenseAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
