/*
 * Wraps a native migration scenario object as IMigrationScenarioBackstage, passing both pointers
 * unchanged to BaseProxy. Every member is an explicit implementation whose body throws the
 * exception NativeObjectCall.Absent() returns. As a result, no query answers true or false, no
 * action runs, out arguments stay unwritten, and ref arguments keep the caller's values.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
    internal class MigrationScenarioBackstageProxy : BaseProxy, IMigrationScenarioBackstage
    {
        internal unsafe MigrationScenarioBackstageProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Predicates such as IsInteractiveDowngradeRequired and IsMigrationRequired never fall
        /// back to false; code branching on them gets an exception instead.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsInteractiveDowngradeRequired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// IsDowngrade leaves result unassigned and compares nothing against targetFeatureSet.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsDowngrade(global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet @targetFeatureSet, out bool @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsMigrationRequired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// IsLicenseForMigration does not examine licInfo.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsLicenseForMigration(global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo @licInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both out flags, isSilentMigration and shouldContinueInUI, remain unwritten.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsMigrationInProgress(out bool @isSilentMigration, out bool @shouldContinueInUI) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// result is ref, so a caller's sentinel such as -1 is still -1 after the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.GetMigrationResult(ref int @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsWaitingForInteractiveMandatoryDowngrade() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// targetProductType is not inspected, whether it is null, empty or any other string.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.IsSafeDataWillBeLost(string @targetProductType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No MigrationScenarioContext is produced, so this call supplies none to pass to Migrate.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.GetMigrationScenarioContext(out global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.MigrationScenarioContext @migrationScenarioContext) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No KeyType is returned, default or otherwise.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.GetKeyTypeBeforeMigration() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// RemoveFakeUi and Flush report only through the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.RemoveFakeUi() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Migrate does not read migrationScenarioContext before throwing.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.Migrate(global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.MigrationScenarioContext @migrationScenarioContext) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// fakeUiPid and migrationResult are ignored, so this proxy attempts no restart.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.RestartProduct(int @fakeUiPid, int @migrationResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IMigrationScenarioBackstage.Flush() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
