/*
 * Starts the product restart that ends the migration. Execute stores the migration result. In
 * silent mode, it requests the restart at once with pid -1. Otherwise the restart waits until the
 * handler calls RestartProduct with a fake UI pid. RestartProduct queues the backstage restart on
 * a task and returns true without waiting for it. The stored result is passed along as an int.
 */
using System.Diagnostics;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using System.Threading.Tasks;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class PerformMigrationStep : BaseMigrationStep,
                                             IMigrationPerformHandler,
                                             IScenarioStep<PerformMigrationStepArgs>
{
    public bool RestartProduct(int fakeUiPid)
    {
        // The task is discarded, so true is returned before the restart call has run.
        _ = Task.Factory.StartNew(() =>
                                  { 
                                      Trace.TraceInformation("Restart product requested. Fake ui pid: {0}", fakeUiPid);
                                      // _migrationScenarioResult is read when the task runs,
                                      // giving the value that Execute stored.
                                      Services.MigrationScenarioBackstage.ServiceInstance.RestartProduct(fakeUiPid, (int)_migrationScenarioResult);
                                  });

        return true;
    }

    public void Execute(PerformMigrationStepArgs args)
    {
        _migrationScenarioResult = args.MigrationScenarioResult;
        if (args.IsSilentMode)
        {
            Trace.TraceInformation("Silent mode. Restart product");
            // In silent mode, RestartProduct is given -1 as the fake UI pid.
            RestartProduct(fakeUiPid: -1);
        }
    }

    protected override HybridLicensingState State => HybridLicensingState.PerformMigration;

    ResultCode _migrationScenarioResult;
}

/// <summary>
/// The silent flag and result are read-only once the object is built.
/// </summary>
internal sealed class PerformMigrationStepArgs(
    bool isSilentMode,
    ResultCode migrationScenarioResult)
{
    public bool IsSilentMode { get; } = isSilentMode;
    public ResultCode MigrationScenarioResult { get; } = migrationScenarioResult;
}
