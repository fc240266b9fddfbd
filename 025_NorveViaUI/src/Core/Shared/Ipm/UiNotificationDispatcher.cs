/*
 * Runs one long-running background loop that drains the UI notification queue, popping items
 * against the current notification state and passing each to the content controller. An
 * AutoResetEvent wakes the loop when the queue reports ready content while the session is active,
 * or when a session is activated. A failed drain is logged and the loop goes back to waiting; the
 * loop never exits.
 */
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Core.Shared.Ipm;

public sealed class UiNotificationDispatcher
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

    private readonly IUINotificationQueue _queue;
    private readonly UINotificationQueueEventsSubscription _subscription;
    private readonly IUiNotificationStateProvider _uiStateProvider;
    private readonly IContentController _controller;
    /// <summary>
    /// Created signalled, so the first drain runs at start. Because it resets automatically,
    /// several Set calls made before the loop waits produce a single wake-up. One wake-up is enough
    /// because each drain empties the whole queue.
    /// </summary>
    private readonly AutoResetEvent _contentReadyEvent = new(true);

    public UiNotificationDispatcher(IUINotificationQueue queue, UINotificationQueueEventsSubscription subscription,
        IContentController controller, IUiNotificationStateProvider uiStateProvider,
        ISessionProvider sessionProvider)
    {
        Guard.ArgumentIsNotNull(queue, nameof(queue));
        Guard.ArgumentIsNotNull(subscription, nameof(subscription));
        Guard.ArgumentIsNotNull(controller, nameof(controller));
        Guard.ArgumentIsNotNull(uiStateProvider, nameof(uiStateProvider));
        Guard.ArgumentIsNotNull(sessionProvider, nameof(sessionProvider));

        _queue = queue;
        _subscription = subscription;
        _controller = controller;
        _uiStateProvider = uiStateProvider;

        EventsSubscribe(sessionProvider);

        Trace.TraceInformation("Queue is ready to start");
        // The events are subscribed before the task starts, and the task itself is discarded, so
        // it loops for the life of the process.
        _ = Task.Factory.StartNew(ProcessQueue, TaskCreationOptions.LongRunning);
    }

    private void ProcessQueue()
    {
        Trace.TraceInformation("Queue is started");
        while (true)
        {
            try
            {
                ProcessAllNotificationInQueue();
            }
            catch (System.Exception ex)
            {
                Trace.TraceInformation($"Notifications processing failed: {ex}");
            }
            // The wait comes after the drain, so a signal set while a drain is running triggers
            // another pass straight away.
            _contentReadyEvent.WaitOne();
        }
    }

    private void ProcessAllNotificationInQueue()
    {
        UINotificationData data = default!;
        IUnknownInterface ipmContentInterface = default!;
        Trace.TraceInformation("Notifications processing is started");

        while (true)
        {
            // The state is read again before each pop, so a change in state during a drain applies
            // to the next item.
            var res = _queue.Pop(_uiStateProvider.GetNotificationState(), out data, out ipmContentInterface);
            switch (res)
            {
                case ResultCode.eNotFound:
                    Trace.TraceInformation("Queue is empty");
                    return;
                case ResultCode.sOk:
                    _controller.Process(data, ipmContentInterface);
                    Trace.TraceInformation($"Notification[{data.Tag}] is processed");
                    break;
                // Any other result ends this drain without retrying, and the loop then waits for
                // the next signal.
                default:
                    Trace.TraceInformation($"Dequeue result: {res}");
                    return;
            }
        }
    }

    private void EventsSubscribe(ISessionProvider sessionProvider)
    {
        sessionProvider.OnActivateSession += () => _contentReadyEvent.Set();

        _subscription.OnNotificationReadyEvent += () =>
        {
            if (sessionProvider.IsSessionActive)
            {
                Trace.TraceInformation("Has pending notifications");
                _contentReadyEvent.Set();
            }
            else
            {
                Trace.TraceInformation("Do not show UI notification because user session not active");
            }
        };

        // This handler only traces the event; acting on the removal is left to other subscribers.
        _subscription.OnNotificationRemovedByTagEvent += (id, tag) =>
        {
            Trace.TraceInformation($"OnNotificationRemovedByTagEvent({id},{tag}) raised. Must be handled in concrete handler");
        };
    }
}
