/*
 * Listens for notification-removed-by-tag events and passes on only those aimed at the current
 * process's session or at AnySessionId, through ProcessRevocationByTag. By default that method
 * raises RevokeUiNotification. Subclasses decide which tags count as revoked and may override how
 * a revocation is handled. Events for other sessions are only traced.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ipm;

public abstract class RevokedUiNotificationControllerBase : IRevokedUiNotificationController
{
	protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);

	/// <summary>
	/// Session id that OnNotificationRemovedByTagEvent accepts for every session, whatever the
	/// process's own id.
	/// </summary>
	private const ulong AnySessionId = 0xFFFFFFFFFFFFFFFEUL;

	private readonly UINotificationQueueEventsSubscription _subscription;
	private readonly ulong                                 _sessionId;

	public RevokedUiNotificationControllerBase(UINotificationQueueEventsSubscription subscription)
	{
		_subscription = Guard.EnsureArgumentIsNotNull(subscription);
		SubscribeEvents(subscription);

		using var process = Process.GetCurrentProcess();
		_sessionId = (ulong)process.SessionId;
		Trace.TraceInformation($"RevokedUiNotificationController for session {_sessionId}");
	}

	public abstract bool IsNotificationRevoked(string tag);

	/// <summary>
	/// Starts with a no-op handler, so raising it needs no null check.
	/// </summary>
	public event Action<string> RevokeUiNotification = _ => { };

	protected virtual void ProcessRevocationByTag(string tag)
	{
		RevokeUiNotification(tag);
	}

	private void SubscribeEvents(UINotificationQueueEventsSubscription subscription)
	{
		// The handler is wrapped by WeakEventHandler.Wrap, which is given a lambda that removes
		// the wrapper from this same event.
		subscription.OnNotificationRemovedByTagEvent += WeakEventHandler.Wrap<UINotificationQueueEvents.OnNotificationRemovedByTagHandler>(OnNotificationRemovedByTagEvent, eh => subscription.OnNotificationRemovedByTagEvent -= eh);
	}

	private void OnNotificationRemovedByTagEvent(ulong sessionId, string toastTag)
	{
		if(sessionId == _sessionId || sessionId == AnySessionId)
		{
			Trace.TraceInformation($"RevokedUiNotification: add revoken {toastTag}");
			ProcessRevocationByTag(toastTag);
		}
		else
		{
			Trace.TraceInformation($"notification removed on another session {sessionId}");
		}
	}
}
