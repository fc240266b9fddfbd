using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

/// <summary>
/// Reports Disabled and holds no logic; it marks that the task should be run again from the start.
/// </summary>
public sealed class CompromisedDataRestartTaskState : UcpTaskStateBase
{
    public CompromisedDataRestartTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
    }

    public override ScanTaskState ScanState => ScanTaskState.Disabled;
}
