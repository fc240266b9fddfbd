/*
 * State for a task that has logins but no leaks, entered from the leaks-found and nothing-to-check
 * states. It reports Done and adds nothing else.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataFixedTaskState : UcpTaskStateBase
{
    public CompromisedDataFixedTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
    }

    public override ScanTaskState ScanState => ScanTaskState.Done;
}
