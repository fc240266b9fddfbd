namespace NorveVia.Kis.UI.AsyncRequests.Common;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Answers one request through the native completion callback and then tells its dispatcher, which
/// goes on with the next request of its queue.
/// </summary>
public sealed class ResponseSender : IResponseSender
{
    private readonly IRequestCompleteCallback _callback;
    private readonly BaseRequestResolverQueueDispatcher _dispatcher;

    public ResponseSender(IRequestCompleteCallback callback, BaseRequestResolverQueueDispatcher dispatcher)
    {
        _callback = Guard.EnsureArgumentIsNotNull(callback);
        _dispatcher = Guard.EnsureArgumentIsNotNull(dispatcher);
    }

    /// <inheritdoc />
    public bool SendResponse(RequestResult result) => SendResponse(result, null);

    /// <inheritdoc />
    public bool SendResponse(RequestResult result, EkaStruct response)
    {
        var resolved = _callback.RequestResolved((int)result, response);
        _dispatcher.OnRequestResolved();
        return resolved;
    }
}
