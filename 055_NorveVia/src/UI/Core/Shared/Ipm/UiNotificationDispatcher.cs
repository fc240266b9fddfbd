/*
 * Empties the UI notification queue on a long-running background task and hands each popped
 * notification to the content controller. The task alternates between emptying the queue and
 * waiting on an AutoResetEvent. That event is set when a session activates, or when the queue
 * reports a ready notification while the session is active. Removal-by-tag events are only logged
 * here.
 */
using System.Threading;
using System.Threading.Tasks;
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

	/// <summary>
	/// The event is created signaled, so the first WaitOne returns at once and the queue is drained
	/// twice at startup before the task blocks.
	/// </summary>
	private readonly AutoResetEvent                              _contentReadyEvent = new(true);
	private readonly IUINotificationQueue                        _queue;
	private readonly UINotificationQueueEventsSubscription       _subscription;
	private readonly IUiNotificationStateProvider                _uiStateProvider;
	private readonly IContentController                          _controller;

	public UiNotificationDispatcher(
		IUINotificationQueue queue,
		UINotificationQueueEventsSubscription subscription,
		IContentController controller,
		IUiNotificationStateProvider uiStateProvider,
		ISessionProvider sessionProvider)
	{
		Guard.ArgumentIsNotNull(queue);
		Guard.ArgumentIsNotNull(subscription);
		Guard.ArgumentIsNotNull(controller);
		Guard.ArgumentIsNotNull(uiStateProvider);
		Guard.ArgumentIsNotNull(sessionProvider);

		_queue = queue;
		_subscription = subscription;
		_controller = controller;
		_uiStateProvider = uiStateProvider;
		EventsSubscribe(sessionProvider);

		Trace.TraceInformation("Queue is ready to start");
		Task.Factory.StartNew(ProcessQueue, TaskCreationOptions.LongRunning);
	}

	private void ProcessQueue()
	{
		Trace.TraceInformation("Queue is started");
		while(true)
		{
			ProcessAllNotificationInQueue();
			// Several Set calls during a drain collapse into one wakeup. A notification that
			// arrives mid-drain is either popped in the current pass or triggers the next one.
			_contentReadyEvent.WaitOne();
		}
	}

	private void ProcessAllNotificationInQueue()
	{
		UINotificationData data = default!;
		IUnknownInterface ipmContent = default!;
		Trace.TraceInformation("Notifications processing is started");
		while(true)
		{
			// The current UI state is read on every pop, and data and ipmContent are reused
			// through ref across iterations.
			var result = _queue.Pop(_uiStateProvider.GetNotificationState(), ref data, ref ipmContent);

			switch (result)
			{
				case ResultCode.Eka_NotFound:
					Trace.TraceInformation($"Queue is empty");
					return;
				case ResultCode.Eka_Success:
					_controller.Process(data, ipmContent);
					Trace.TraceInformation($"Notification[{data.Tag}] is processed");
					break;
				// Any other result ends this drain, with no retry until the event is set again.
				default:
					Trace.TraceInformation($"Dequeue result: {result}");
					return;
			}
		}
	}

	private void EventsSubscribe(ISessionProvider sessionProvider)
	{
		sessionProvider.OnActivateSession += 
			() => _contentReadyEvent.Set();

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

		_subscription.OnNotificationRemovedByTagEvent += (id, tag) =>
		{
			Trace.TraceInformation($"OnNotificationRemovedByTagEvent({id},{tag}) raised. Must be handled in concrete handler");
		};
	}
}
