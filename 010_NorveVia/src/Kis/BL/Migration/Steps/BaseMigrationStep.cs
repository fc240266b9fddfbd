/*
 * Base for migration steps. It takes the migration context from the controller, exposes the
 * license to install, and reports the subclass's State on every transition.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using Activation;
using Activation.Steps;
using BL;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using Platform.NativeInterop.Eka.Bl;
using Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Guards;

internal abstract class BaseMigrationStep : ScenarioStepBase, IHybridActivationMigrationHandler
{
    protected abstract HybridLicensingState State { get; }

    /// <summary>
    /// Looked up from the controller on every access; throws InvalidOperationException when no
    /// MigrationScenarioContext is present.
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

    public CheckInfo GetLicenseInfo()
        => MigrationContext.LicenseToInstall;

    /// <summary>
    /// Unlike the mandatory base, this always reports the state.
    /// </summary>
    public override void OnTransitioned()
    {
        ReportState(State, this);
    }
}
