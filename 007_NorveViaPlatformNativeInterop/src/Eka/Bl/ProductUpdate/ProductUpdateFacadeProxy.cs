/*
 * Exposes a native object as IProductUpdateFacade through BaseProxy. Each member is an explicit
 * interface implementation, reachable only through an IProductUpdateFacade reference, and each
 * throws the exception from NativeObjectCall.Absent(). No member reads its arguments or writes its
 * ref and out parameters, so callers observe only that exception.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    internal class ProductUpdateFacadeProxy : BaseProxy,  IProductUpdateFacade
    {
        /// <summary>
        /// Internal and unsafe, so only code in this assembly that holds raw IObject and
        /// IServiceLocator pointers can build the proxy. Both pointers go to BaseProxy unchanged.
        /// </summary>
        unsafe internal ProductUpdateFacadeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.UserAction(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ProductUpdateUserAction @action) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// path and params are passed by ref. The throw comes before any assignment, so the
        /// caller's strings keep the values they had before the call.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetSetupExeParams(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.SetupRunPurpose @purpose, ref string @path, ref string @params) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.IsNewVersionAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// pid is a long, and any value, including zero or a negative number, reaches the same
        /// throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.SetSetupProcessPid(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.AcceptKsn() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// errorCategory and timeUtc are passed by ref, so after the exception the caller still
        /// holds its own uint and DateTime values.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetLastUpdateResult(ref uint @errorCategory, ref global::System.DateTime @timeUtc) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldNotifyPrevVersionUninstallFailed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// migrationAllowed is a ref int rather than a bool, and it is left as the caller set it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.CanStartMigration(ref int @migrationAllowed) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.DisableNewVersionDialog() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldShowSuccessfullyUpgraded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A second form of the query above that returns a TfuWizardMode instead of a bool. Both
        /// forms throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.TfuWizardMode global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldShowSuccessfullyUpgraded2() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ResetShouldShowSuccessfullyUpgraded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Declared to return an IList of strings, but because of the throw no list, empty or
        /// otherwise, is produced.
        /// </summary>
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetAgreementIdsToShowAfterSuccessfullUpgrade() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Returns a uint, and AcceptPromos below takes a uint, so both use the same value type.
        /// This body throws.
        /// </summary>
        uint global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldShowPromos() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.AcceptPromos(uint @promos) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The signature returns a list of RemovedFeature values, but no list is built before the
        /// throw.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature> global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetRemovedFeatures() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetTfuAgreementsForRead() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldShowAgreementsChanged() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetOldProductType() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// productVersion is an out string that is never assigned before the throw, and the
        /// ResultCode return is never produced either.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.GetOldProductVersion(out string @productVersion) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade.ShouldAutoOpenMainWindow() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
