/*
 * Final state after a check whose storage reports errors, as chosen by
 * CompromisedDataScanningTaskState. It only reports Error and adds no action or handling of its
 * own.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataErrorScanningTaskState : UcpTaskStateBase
{
    public CompromisedDataErrorScanningTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
    }

    public override ScanTaskState ScanState => ScanTaskState.Error;
}
