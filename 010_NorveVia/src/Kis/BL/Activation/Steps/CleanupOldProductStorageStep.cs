/*
 * Clears old product secure storages through the licensing facade and logs the returned result. It
 * then continues to the next step whatever that result was, so a failed cleanup does not stop the
 * scenario.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CleanupOldProductStorageStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep Continue { get; init; }

    public void Execute()
    {
        CleanupStorages();
        Controller.ExecuteStep(Continue);
    }

    private void CleanupStorages()
    {
        var result = Services.LicensingFacade.ClearOldProductSecureStorages();
        Trace.TraceInformation($"Clearing old product secure storage result: {result}");
    }
}
