/*
 * Waiting state used while the UCP connection is being registered. It reports Error to the scan
 * and reacts only to connection status changes. Once a status reports registered, it moves the
 * task to CompromisedDataRestartTaskState; any other status is only logged, and the task stays
 * here.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Log;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataBrinenoRegisteringTaskState : UcpTaskStateBase
{
    public CompromisedDataBrinenoRegisteringTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
    }

    public override ScanTaskState ScanState => ScanTaskState.Error;

    protected override void OnConnectionStatusChanged(UcpConnectionStatus newConnectionStatus)
    {
        _tracer.TraceInformation($"Ucp connection was changed. Recieved connection status is: {newConnectionStatus}.");

        // Statuses that fail IsRegistered, such as in-process ones, leave this state unchanged
        // until a later status change arrives.
        if (newConnectionStatus.IsRegistered())
        {
            _tracer.TraceInformation($"Is connected to BRINENO. Going to show the " +
                $"{nameof(CompromisedDataRestartTaskState)} state.");

            Handle(typeof(CompromisedDataRestartTaskState));
        }
    }
}
