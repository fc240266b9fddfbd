/*
 * Turns an incoming dump-report request into a DumpRequest whose callback answers on the given
 * response sender. A confirmation sends Ok with a DumpReportResponse carrying the comment, and any
 * cancel sends NotDone. The dump window is then opened, and the request is returned as the
 * caller's ICancellable handle.
 */
using NorveVia.UI.Core.Log;
using NorveVia.Kart.UI.Requests.Services;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;

namespace NorveVia.Kart.UI.Requests.Handlers;

public sealed class DumpRequestHandler : BaseLogic
{
    private readonly IRequestsViewLauncher _requestsViewLauncher;

    public DumpRequestHandler(
        IRequestsViewLauncher requestsViewLauncher)
        : base(CoreTraceComponents.AsyncRequests)
    {
        _requestsViewLauncher = requestsViewLauncher.EnsureArgumentIsNotNull();
    }

    public ICancellable Process(IResponseSender responseSender, DumpReportRequest dumpReportRequest)
    {
        // The lambda captures responseSender, so whichever of the three DumpRequest outcomes fires
        // writes the response.
        var request = new DumpRequest(dumpReportRequest, (sendDump, userComment) =>
        {
            if (sendDump)
            {
                Tracer.TraceInformation("'Send dump' confirmed");
                responseSender.SendResponse(RequestResult.Ok, new DumpReportResponse { UserComment = userComment });
            }
            else
            {
                Tracer.TraceInformation("'Send dump' cancelled");
                responseSender.SendResponse(RequestResult.NotDone);
            }
        });

        // The window is shown before the handle is returned, and a later product cancel through
        // that handle answers NotDone.
        _requestsViewLauncher.ShowDumpRequest(request);

        return request;
    }
}
