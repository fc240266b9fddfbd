/*
 * Starts an asynchronous refresh of the IPM filtering parameters, with this step as the callback.
 * It moves on to Done either when the updater reports completion or right away when the update
 * cannot be started.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Выполняет обновление параметров получения фильтрованного файла
/// </summary>
internal sealed class IpmParamsUpdateStep : ScenarioStepBase, IScenarioStep, IFilteringParamsUpdateCallback
{
    /// <summary>
    /// Вызывается в любом случае, после проверки
    /// </summary>
    public required IScenarioStep Done { get; set; }

    public void Execute()
    {
        ReportState(HybridLicensingState.IpmParamUpdate, this);
        var result = Services.IpmFilteringParamsUpdater.UpdateAsync(this);

        // If the update cannot be started, the step goes on to Done at once instead of waiting for
        // Completed.
        if (result != ResultCode.sOk) {
            Trace.TraceError($"Error update ipm filtering params - {result}");
            Controller.ExecuteStep(Done);
        }
    }

    bool IFilteringParamsUpdateCallback.Completed()
    {
        Controller.ExecuteStep(Done);
        return true;
    }
}
