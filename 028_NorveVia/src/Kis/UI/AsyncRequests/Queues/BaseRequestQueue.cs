namespace NorveVia.Kis.UI.AsyncRequests.Queues;

using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// A native request queue taken from its factory. The queue is got once, with this object as its
/// change callback; each native change is passed on as <see cref="QueueChanged"/>.
/// </summary>
public abstract class BaseRequestQueue : CallbackBase, IRequestQueue, IActionRequestResolverQueueCallback
{
    private readonly IActionRequestResolverQueue _queue;

    protected BaseRequestQueue(IActionRequestResolverQueueFactory queueFactory)
    {
        Guard.ArgumentIsNotNull(queueFactory, nameof(queueFactory));
        _queue = queueFactory.GetQueue(this);
    }

    /// <inheritdoc />
    public event Action QueueChanged;

    /// <inheritdoc />
    public bool ResolveNextAction(IActionRequestResolver actionRequestResolver)
    {
        return _queue.ResolveNextAction(actionRequestResolver);
    }

    /// <summary>
    /// Called by the native queue when a request was added or executed.
    /// </summary>
    public bool OnQueueChanged()
    {
        QueueChanged?.Invoke();
        return true;
    }
}
