/*
 * State for a user not registered with the UCP service. It reports Error, offers an action that
 * opens the UCP connection chat, and listens to connection status changes. An in-process status
 * moves the task to the registering state, and a registered status moves it to
 * CompromisedDataRestartTaskState. Other statuses are only logged.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataUnregisteredTaskState : UcpTaskStateBase
{
    private readonly ViewNavigator _viewNavigator;

    public CompromisedDataUnregisteredTaskState(
        IScanTaskBehavior scanTaskBehavior,
        UcpService ucpService,
        ViewNavigator viewNavigator)
        : base(scanTaskBehavior, ucpService)
    {
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
    }

    public override ScanTaskState ScanState => ScanTaskState.Error;

    public override Option<Action> Action
        => Option.Some<Action>(() =>
        {
            // The chat parameters carry a callback that shows the total scan page, and the second
            // argument is passed as false.
            var chatParameters = new UcpConnectionChatParameters(() => _viewNavigator.ShowTotalScan(), false);
            _viewNavigator.ShowUcpConnectionChat(chatParameters);
        });

    protected override void OnConnectionStatusChanged(UcpConnectionStatus newConnectionStatus)
    {
        _tracer.TraceInformation($"Ucp connection was changed. Recieved connection status is: {newConnectionStatus}.");

        if (newConnectionStatus.IsInProcess())
        {
            _tracer.TraceInformation($"Is connecting to BRINENO. Going to show the " +
                $"{nameof(CompromisedDataBrinenoRegisteringTaskState)} state.");

            Handle(typeof(CompromisedDataBrinenoRegisteringTaskState));
        }

        // This is a separate if, not else-if, so a status for which both IsInProcess and
        // IsRegistered hold triggers both transitions, the restart one last.
        if (newConnectionStatus.IsRegistered())
        {
            _tracer.TraceInformation($"Is connected to BRINENO. Going to show the " +
                $"{nameof(CompromisedDataRestartTaskState)} state.");

            Handle(typeof(CompromisedDataRestartTaskState));
        }
    }
}
