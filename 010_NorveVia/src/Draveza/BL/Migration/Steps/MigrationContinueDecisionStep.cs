/*
 * Resumes a migration scenario and picks the next step from the migration result. Initialize stops
 * with MigrationScenarioNotInProgressException unless the backstage service reports a migration in
 * progress. That same call fills _isSilent. Initialize then fetches the scenario context and
 * registers it with the controller. For the CloudToRetailShowLicenseReport scenario, it copies the
 * ScenarioId from the UCP hybrid activation data when that call returns sOk. Execute sends any
 * non-sOk result to Failed, and otherwise sends the silent flag and the pre-migration key type to
 * RestartCompleted. Initialize has to run before Execute.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Kis.BL.Migration.Exceptions;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class MigrationContinueDecisionStep : BaseMigrationStep, IScenarioStep
{
    public required RestartCompletedStep RestartCompleted { get; set; }
    public required MigrationFailedStep Failed { get; set; }

    public override void Initialize(IExecutionController executionController)
    {
        base.Initialize(executionController);

        bool restartRequired = false;

        // _isSilent is filled here as an out argument, and Execute reads it later.
        if (!Services.MigrationScenarioBackstage.ServiceInstance.IsMigrationInProgress(out _isSilent, out restartRequired))
            throw new MigrationScenarioNotInProgressException("Unable to create context when migration not in progress");

        MigrationScenarioContext migrationScenarioContext = default(MigrationScenarioContext);
        Services.MigrationScenarioBackstage.ServiceInstance.GetMigrationScenarioContext(out migrationScenarioContext);
        // The context is registered before the scenario check below reads it.
        Controller.RegisterExecutionContext(migrationScenarioContext);
        
        UcpHybridActivationData ucpHybridActivationData;

        // ScenarioId is overwritten only when the scenario matches and the data call returns sOk.
        // In every other case it keeps its value.
        if (migrationScenarioContext.ActivationScenarioContext.Scenario ==
            ActivationScenarioType.CloudToRetailShowLicenseReport &&
            Services.UcpHybridActivation.GetUcpHybridActivationData(out ucpHybridActivationData) ==
            ResultCode.sOk) ExecutionContext.ScenarioId = ucpHybridActivationData.ScenarioId;
    }

    public void Execute()
    {
        // The result starts at 0 and is filled by reference. It is compared with sOk as an int.
        int result = 0;
        Services.MigrationScenarioBackstage.ServiceInstance.GetMigrationResult(ref result);
        if (result != (int)ResultCode.sOk)
        {
            // Если миграция закончилась с ошибкой - уведомим фейковый экран мигратора. 
            // В случае неуспешной миграции клиент не сможет уведомить мигратор об окончании процесса.
            Services.MigrationScenarioBackstage.ServiceInstance.RemoveFakeUi();
            // Failed receives the raw int code, which MigrationFailedStep stores and returns from
            // GetResult.
            Controller.ExecuteStep(Failed, result);
            return;
        }

        var keyTypeBeforeMigration = 
            Services.MigrationScenarioBackstage.ServiceInstance
                .GetKeyTypeBeforeMigration();
        
        var args = new RestartCompletedStepArgs(_isSilent, keyTypeBeforeMigration);
        Controller.ExecuteStep(RestartCompleted, args);
    }

    protected override HybridLicensingState State => HybridLicensingState.MigrationRestartWaiting;
    
    bool _isSilent;
}
