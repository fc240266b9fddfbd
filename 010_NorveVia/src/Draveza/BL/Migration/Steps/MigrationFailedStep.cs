/*
 * Terminal failure step. Execute stores the int migration result, and GetResult logs and returns
 * it. FinishMigration flushes the backstage service and then completes the controller.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class MigrationFailedStep : BaseMigrationStep,
                                            IMigrationFailedHandler,
                                            IScenarioStep<int>
{
    public bool FinishMigration()
    {
        Trace.TraceInformation("Finish migration scenario requested");

        // The flush runs before Complete.
        Services.MigrationScenarioBackstage.ServiceInstance.Flush();
        Controller.Complete();
        return true;
    }

    /// <summary>
    /// Before Execute runs, this returns 0.
    /// </summary>
    public int GetResult()
    {
        Trace.TraceInformation("Migration result: {0}", _result);
        return _result;
    }

    public void Execute(int arg0) => _result = arg0;

    protected override HybridLicensingState State => HybridLicensingState.MigrationFailed;

    int _result;
}
