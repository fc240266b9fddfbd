/*
 * Starts a migration scenario from either the current license or a resolved license reference.
 * Both entry points fail through the Fail step with a result code when the license is missing or
 * another migration is running. They register a single MigrationScenarioContext and notify UCP
 * that a migration request is awaited; the two paths do these steps in opposite order. They then
 * route to a confirmation step chosen by downgrade state, preinstalled scenario, reference type
 * and the tier-change confirmation flag. The parameterless path always takes the forced route and
 * also fails when an earlier silent migration is flagged.
 */
using System.ComponentModel;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Kis.BL.Migration.Steps;

sealed class StartMigrationStep : ScenarioStepBase,
    IScenarioStep,
    IScenarioStep<IResolvedLicenseReference>
{
    /// <summary>
    /// Nullable, but dereferenced through EnsureIsNotNull when a tier change confirmation is
    /// needed, so that path requires it.
    /// </summary>
    [Description("Need confirm migration to another tier")]
    public ConfirmLicenseForAnotherTierStep? ConfirmLicenseForAnotherTierStep { get; set; }

    [Description("License transformed to another tier")]
    public required ConfirmLicenseTransformedToAnotherTierStep ConfirmLicenseTransformedToAnotherTierStep { get; set; }

    [Description("Start confirmation not necessary")]
    [DotSecondaryBranch]
    public required ChooseConfirmationFlowStep ChooseConfirmationFlowStep { get; set; }

    /// <summary>
    /// Receives the integer result code that ends the scenario.
    /// </summary>
    [Description("Silent migration step")]
    [DotSecondaryBranch]
    public required MigrationFailedStep Fail { get; set; }

    public void Execute()
    {
        Trace.TraceInformation("Got migration request for current license");

        // The licence is reread because it can disappear between the request and this point. In
        // that case the scenario fails with eNoLicense before any context is registered.
        var license = Services.LicenseInfoProvider.GetLicenseInfo();
        if (!license.IsLicenseExists())
        {
            Trace.TraceInformation("License disappeared before migration");
            ExecuteFailedStep((int)ResultCode.eNoLicense);
            return;
        }

        SendUcpActivationStateChanged(LicenseProcessingState.WaitingMigrationRequest);
        RegisterExecutionContext(license);

        // The flag means an earlier silent migration already ran. Its stored result replaces the
        // eFail default if the backstage provides one.
        if (HasScenarioFlag(ActivationScenarioFlags.IsActivationWasMigrated))
        {
            Trace.TraceInformation("Silent migration was failed");
            // eFail is the fallback when GetMigrationResult leaves the ref value unchanged.
            var resultCode = (int)ResultCode.eFail;
            Services.MigrationScenarioBackstage.ServiceInstance.GetMigrationResult(ref resultCode);
            ExecuteFailedStep(resultCode);
            return;
        }

        if (FailIfMigrationAlreadyInProgress())
        {
            return;
        }

        // The current license is wrapped in a reactivation reference and always takes the forced
        // route.
        var resolvedLicenseReference = new ResolvedLicenseReference(
            new ReactivationLicenseReference(), license);

        StartForcedScenario(resolvedLicenseReference);
    }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Trace.TraceInformation("Got migration request");
        Guard.ArgumentIsNotNull(licenseReference);

        if (!licenseReference.LicenseInfo.IsLicenseExists())
        {
            Trace.TraceInformation("License disappeared before migration");
            ExecuteFailedStep((int)ResultCode.eNoLicense);
            return;
        }

        RegisterExecutionContext(licenseReference.LicenseInfo);
        SendUcpActivationStateChanged(LicenseProcessingState.WaitingMigrationRequest);

        if (FailIfMigrationAlreadyInProgress())
        {
            return;
        }

        // Preinstalled migrations skip the reference-type branching and go straight to the forced
        // route.
        if (IsPreinstalledMigration())
        {
            StartForcedScenario(licenseReference);
            return;
        }

        var isDowngrade = Services.IsDowngrade(licenseReference.LicenseInfo.FeatureSet);

        // For reactivation references, a downgrade clears IsActivationAcquired and sets
        // IsLicenseTransformed. Otherwise the flag is removed, so a value left from an earlier
        // pass does not carry over.
        if (licenseReference.OriginalReference is ReactivationLicenseReference)
        {
            if (isDowngrade)
            {
                ExecutionContext.IsActivationAcquired = false;
                SetScenarioFlag(ActivationScenarioFlags.IsLicenseTransformed);
            }
            else
            {
                RemoveScenarioFlag(ActivationScenarioFlags.IsLicenseTransformed);
            }

            Controller.ExecuteStep(ConfirmLicenseTransformedToAnotherTierStep,
                new ConfirmLicenseTransformedToAnotherTierStepArgs(licenseReference, isDowngrade));
        }
        else
        {
            // A null ChangeTierConfirmationNeeded counts as true, so confirmation is the default.
            if (licenseReference.ChangeTierConfirmationNeeded ?? true)
            {
                Guard.Assert(!IsForcedMigration(), "license was transformed");
                // The controller's RemoveExecutionContext is passed as a delegate, letting the
                // confirm step drop the context registered above.
                Controller.ExecuteStep(ConfirmLicenseForAnotherTierStep.EnsureIsNotNull(),
                    new ConfirmLicenseForAnotherTierStepArgs(licenseReference,
                        isDowngrade,
                        Controller
                            .RemoveExecutionContext<MigrationScenarioContext>));
            }
            else
            {
                Controller.ExecuteStep(ChooseConfirmationFlowStep,
                    new ChooseConfirmationFlowArgs(licenseReference, isDowngrade));
            }
        }
    }

    /// <summary>
    /// A downgrade sets IsLicenseTransformed. If the scenario is PreinstalledNotStarted and no safe
    /// data would be lost, it goes straight to ChooseConfirmationFlowStep. Every other case,
    /// including every non-downgrade, goes to ConfirmLicenseTransformedToAnotherTierStep.
    /// </summary>
    private void StartForcedScenario(IResolvedLicenseReference resolvedLicenseReference)
    {
        var isDowngrade = Services.IsDowngrade(resolvedLicenseReference.LicenseInfo.FeatureSet);
        Trace.TraceInformation($"Starting forced migration, is downgrade = {isDowngrade}");
        if (isDowngrade)
        {
            SetScenarioFlag(ActivationScenarioFlags.IsLicenseTransformed);
            if (ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.PreinstalledNotStarted &&
                !Services.MigrationScenarioBackstage.ServiceInstance.IsSafeDataWillBeLost(
                    resolvedLicenseReference.LicenseInfo.ProductType))
            {
                Controller.ExecuteStep(ChooseConfirmationFlowStep,
                    new ChooseConfirmationFlowArgs(resolvedLicenseReference, isDowngrade));
                return;
            }
        }
        Controller.ExecuteStep(ConfirmLicenseTransformedToAnotherTierStep,
                    new ConfirmLicenseTransformedToAnotherTierStepArgs(resolvedLicenseReference, isDowngrade));
    }

    /// <summary>
    /// Returns true after routing to Fail, so callers only need to return.
    /// </summary>
    private bool FailIfMigrationAlreadyInProgress()
    {
        // The silent flag is only logged; any running migration, silent or not, fails with
        // eProhibited.
        if (Services.MigrationScenarioBackstage.ServiceInstance.IsMigrationInProgress(out var isSilent, out _))
        {
            Trace.TraceError($"Scenario already in progress. Is silent - {isSilent}");
            ExecuteFailedStep((int)ResultCode.eProhibited);
            return true;
        }

        return false;
    }

    private void ExecuteFailedStep(int resultCode)
    {
        Controller.ExecuteStep(Fail, resultCode);
    }

    /// <summary>
    /// Exactly one context may be registered per scenario; a second call hits Guard.Fail instead of
    /// replacing the first.
    /// </summary>
    private void RegisterExecutionContext(CheckInfo licenseToInstall)
    {
        if (!Controller.TryGetExecutionContext<MigrationScenarioContext>(out _))
        {
            var executionContext = new MigrationScenarioContext
            {
                LicenseToInstall = licenseToInstall,
                ActivationScenarioContext = ExecutionContext.ActivationContext
            };

            Controller.RegisterExecutionContext(executionContext);
        }
        else
        {
            Guard.Fail("Context already registered");
        }
    }
}
