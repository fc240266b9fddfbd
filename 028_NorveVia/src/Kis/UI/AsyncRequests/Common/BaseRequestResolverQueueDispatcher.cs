namespace NorveVia.Kis.UI.AsyncRequests.Common;

using System.Threading;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Takes the requests of one native queue one at a time: this object is handed to the queue as the
/// resolver of its next request, and the next one is asked for once the current one is answered
/// through its <see cref="ResponseSender"/> (or when the queue reports a change while none is open).
/// </summary>
public abstract class BaseRequestResolverQueueDispatcher : CallbackBase, IActionRequestResolver
{
    private readonly IRequestQueue _queue;
    private readonly ResponseSenderFactory _responseSenderFactory;
    private int _isResolving;

    protected BaseRequestResolverQueueDispatcher(IRequestQueue queue, ResponseSenderFactory responseSenderFactory)
    {
        _queue = Guard.EnsureArgumentIsNotNull(queue);
        _responseSenderFactory = Guard.EnsureArgumentIsNotNull(responseSenderFactory);
    }

    /// <summary>
    /// Subclasses call this last in their constructors: a queued request may be resolved at once.
    /// </summary>
    protected void StartProcessingQueue()
    {
        _queue.QueueChanged += ResolveNextRequest;
        ResolveNextRequest();
    }

    /// <summary>
    /// Called by the native queue with its next request.
    /// </summary>
    public ICancellable ResolveActionAsync(uint actionId, EkaStruct request, IRequestCompleteCallback callback)
    {
        return ResolveAction(actionId, request, _responseSenderFactory.Create(callback, this));
    }

    protected abstract ICancellable ResolveAction(uint actionId, EkaStruct request, IResponseSender responseSender);

    /// <summary>
    /// The current request was answered: the next one may be resolved.
    /// </summary>
    internal void OnRequestResolved()
    {
        Interlocked.Exchange(ref _isResolving, 0);
        ResolveNextRequest();
    }

    private void ResolveNextRequest()
    {
        if (Interlocked.CompareExchange(ref _isResolving, 1, 0) != 0)
            return;

        if (!_queue.ResolveNextAction(this))
            Interlocked.Exchange(ref _isResolving, 0);
    }
}
