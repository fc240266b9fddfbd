/*
 * Base for states that must give way to the unregistered state when the UCP connection becomes
 * unregistered. The constructor subscribes to the service's connection events through a weak
 * wrapper and then checks the current status at once. Each event and the initial check queue a
 * read of UcpConnectionStatus on this state's own one-slot scheduler, so checks run in order. An
 * unregistered status calls Handle with CompromisedDataUnregisteredTaskState, which TaskStateBase
 * forwards only once per instance.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;
using System.Threading;
using System.Threading.Tasks;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States
{
    /// <summary>
    /// Ucp task state base.
    /// </summary>
    public abstract class UcpTaskStateBase : TaskStateBase
    {
        /// <summary>
        /// Separate from the scan task's scheduler; it orders only this state's connection checks.
        /// </summary>
        private readonly LimitedTaskScheduler _exclusiveScheduler = new LimitedTaskScheduler(1);
        private readonly UcpService _ucpService;

        protected UcpTaskStateBase(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
            : base(scanTaskBehavior)
        {
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));

            // Subscribes before the first check, so a status change that arrives during
            // construction still queues a check.
            SubscribeOnConnectionStatusChanged(_ucpService);
            // Covers a connection that is already unregistered when the state is created, since no
            // event may follow.
            OnConnectionStatusChanged();
        }

        /// <summary>
        /// Handles the changed UCP connection.
        /// </summary>
        /// <remarks>
        /// This method reacts to unathorized connection status.
        /// </remarks>
        /// <param name="newConnectionStatus">The new connection status <see cref="UcpConnectionStatus"/>.</param>
        protected virtual void OnConnectionStatusChanged(UcpConnectionStatus newConnectionStatus)
        {
            _tracer.TraceInformation("Ucp connection was changed. " +
                                     $"Recieved connection status is: {newConnectionStatus}.");

            // Other statuses are only logged; because Handle is one-shot per instance, a repeated
            // unregistered status, or one after this state already called Handle, does nothing.
            if (newConnectionStatus.IsUnregistered())
            {
                _tracer.TraceInformation("The new connection state is unregistered. Going to change the state to CompromisedDataUnregisteredTaskState.");
                Handle(typeof(CompromisedDataUnregisteredTaskState));
            }
        }

        /// <summary>
        /// Subscribes to the <see cref="UcpService.ConnectionStatusChanged"/>.
        /// </summary>
        /// <param name="ucpService">The <see cref="UcpService"/>.</param>
        private void SubscribeOnConnectionStatusChanged(UcpService ucpService)
        {
            // WeakEventHandler.Wrap keeps the service from holding this state alive; the lambda
            // lets the wrapper remove the handler from ConnectionStatusChanged.
            ucpService.ConnectionStatusChanged += WeakEventHandler.Wrap<DataEventHandler<UcpConnectionStatus>>
                (OnConnectionStatusChanged,
                    h => ucpService.ConnectionStatusChanged -= h);
        }

        /// <summary>
        /// The event payload is not used; the queued check reads the service's current status, so
        /// it sees the latest value even if the status changed again before the check ran.
        /// </summary>
        private void OnConnectionStatusChanged(object o, DataEventArgs<UcpConnectionStatus> e)
        {
            OnConnectionStatusChanged();
        }

        private void OnConnectionStatusChanged()
        {
            var getConnectionStatusTask = Task.Factory.StartNew(
                () =>
                {
                    var connectionStatus = _ucpService.UcpConnectionStatus;
                    _tracer.TraceInformation("Going to try to update the current state. " +
                                             $"The new connections status is {connectionStatus}.");
                    OnConnectionStatusChanged(connectionStatus);
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }
    }
}
