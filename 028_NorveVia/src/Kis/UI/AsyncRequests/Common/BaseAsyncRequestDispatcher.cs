namespace NorveVia.Kis.UI.AsyncRequests.Common;

using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.RequestQueue;

/// <summary>
/// Dispatcher of the asynchronous (non-alert) requests: each product's subclass hands a request to
/// its handler by <see cref="RequestActionId"/>.
/// </summary>
public abstract class BaseAsyncRequestDispatcher : BaseRequestResolverQueueDispatcher
{
    protected BaseAsyncRequestDispatcher(AsyncRequestQueue queue, ResponseSenderFactory responseSenderFactory)
        : base(queue, responseSenderFactory)
    {
    }

    protected sealed override ICancellable ResolveAction(uint actionId, EkaStruct request, IResponseSender responseSender)
        => Process((RequestActionId)actionId, request, responseSender);

    protected abstract ICancellable Process(RequestActionId actionId, EkaStruct request, IResponseSender responseSender);
}
