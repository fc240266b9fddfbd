/*
 * Handles open-URL requests without any user interaction: the URL is opened straight away, and a
 * success response is set before Process returns.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers;

using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

public sealed class OpenUrlRequestHandler
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");
    private readonly KesOpenUrlService _openUrlService;

    public OpenUrlRequestHandler(KesOpenUrlService openUrlService)
    {
        Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
        _openUrlService = openUrlService;
    }

    /// <summary>
    /// OpenUrl runs synchronously on the calling thread before the response object is built. If it
    /// throws, no success response is set and the exception leaves Process.
    /// </summary>
    public ICancellable Process(OpenUrlRequest data, IResponseSender responseSender)
    {
        Guard.ArgumentIsNotNull(data, nameof(data));
        Tracer.TraceInformation($"Process open URL request with URL = {data.Url}");
        _openUrlService.OpenUrl(data.Url, nameof(OpenUrlRequestHandler));

        var request = new InteractionlessCancelableRequest(responseSender);
        request.SetSuccessResponse();
        return request;
    }
}
