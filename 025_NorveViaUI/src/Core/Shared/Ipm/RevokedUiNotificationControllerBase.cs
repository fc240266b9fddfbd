/*
 * Listens for the UI notification queue's removed-by-tag event and handles only removals aimed at
 * this process's session id or at AnySessionId, passing the tag through the overridable
 * ProcessRevocationByTag, which raises RevokeUiNotification by default. The session id is read
 * once, in the constructor. The handler is attached through WeakEventHandler.Wrap together with a
 * delegate that detaches it from the event.
 */
using System;
using System.Diagnostics;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ipm;

public abstract class RevokedUiNotificationControllerBase : IRevokedUiNotificationController
{
    protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
    private const UInt64 AnySessionId = 0xFFFFFFFFFFFFFFFE;
    private readonly UINotificationQueueEventsSubscription _subscription;

    private readonly UInt64 _sessionId;

    public abstract bool IsNotificationRevoked(string tag);

    public RevokedUiNotificationControllerBase(UINotificationQueueEventsSubscription subscription)
    {
        _subscription = Guard.EnsureArgumentIsNotNull(subscription, nameof(subscription));
        SubscribeEvents(subscription);

        using (var p = Process.GetCurrentProcess())
        {
            // The session id is widened to UInt64 so it compares directly with the sessionId the
            // event delivers.
            _sessionId = (UInt64)p.SessionId;
            Trace.TraceInformation($"RevokedUiNotificationController for session {_sessionId}");
        }
    }

    /// <summary>
    /// Starts with an empty lambda, so raising the event needs no null check even when nothing has
    /// subscribed.
    /// </summary>
    public event Action<string>? RevokeUiNotification = c => { };

    /// <summary>
    /// Overrides that still want subscribers notified must call the base method, which is the only
    /// place the event is raised.
    /// </summary>
    protected virtual void ProcessRevocationByTag(string tag)
    {
        RevokeUiNotification(tag);
    }

    private void SubscribeEvents(UINotificationQueueEventsSubscription subscription)
    {
        subscription.OnNotificationRemovedByTagEvent += WeakEventHandler.Wrap<UINotificationQueueEvents.OnNotificationRemovedByTagHandler>(OnNotificationRemovedByTagEvent,
            eh => subscription.OnNotificationRemovedByTagEvent -= eh);
    }

    private void OnNotificationRemovedByTagEvent(UInt64 sessionId, string toastTag)
    {
        if (sessionId == _sessionId || sessionId == AnySessionId)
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
