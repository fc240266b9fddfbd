/*
 * State after a check that ended with no errors and no leaks, chosen by CompleteChecking in the
 * scanning state. It reports Done and adds nothing else.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataSuccessScanningTaskState : UcpTaskStateBase
{
    public CompromisedDataSuccessScanningTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
    }

    public override ScanTaskState ScanState => ScanTaskState.Done;
}
