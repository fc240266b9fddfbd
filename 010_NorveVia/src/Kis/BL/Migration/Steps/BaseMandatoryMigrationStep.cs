/*
 * Base for mandatory migration steps. It takes the migration context from the controller, reads
 * the target product name and tier from the license to install, and reports the subclass's State
 * on each transition unless UserInteractionExpected has been cleared.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using Activation;
using Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using Platform.NativeInterop.Eka.Bl.HybridLicensing;

internal abstract class BaseMandatoryMigrationStep : MandatoryScenarioStepBase, IRejectMigrationMandatoryScenarioHandler
{
    protected abstract HybridLicensingState State { get; }

    /// <summary>
    /// Looked up from the controller on every access; throws InvalidOperationException when the
    /// controller has no MigrationScenarioContext.
    /// </summary>
    public MigrationScenarioContext MigrationContext
    {
        get
        {
            if (!Controller.TryGetExecutionContext<MigrationScenarioContext>(out var migrationContext))
            {
                throw new InvalidOperationException("Fail to get migration scenario context");
            }

            return migrationContext;
        }
    }

    /// <summary>
    /// Defaults to true. Subclasses clear it when they move on without waiting for the user, so
    /// OnTransitioned does not report a UI state.
    /// </summary>
    protected bool UserInteractionExpected { get; set; } = true;

    public override void OnTransitioned()
    {
        if (UserInteractionExpected)
        {
            ReportState(State, this);
        }
        else
        {
            ContextBoundStep.Trace.TraceInformation("State will be not reported due to interaction with user is not expected");
        }
    }

    public string GetTargetProductName()
        => MigrationContext.LicenseToInstall.ProductType;

    public uint GetTargetTierId()
        => MigrationContext.LicenseToInstall.ProductTierId;
}
