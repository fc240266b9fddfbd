/*
 * Wraps a native dump-report request for the UI by copying its dump file paths into a read-only
 * list and sending every outcome to one completion callback supplied by the creator. A user
 * confirmation passes true and the user's comment. A cancel by the user or by the product passes
 * false and an empty string. The callback alone decides what is answered to the product; this
 * class only logs who ended the request.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Log;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Platform.Services.Eka;

namespace NorveVia.Kart.UI.Requests.Handlers;

public sealed class DumpRequest : ICancellable, IUnknownInterface
{
    private readonly DumpReportRequest _dumpReportRequest;
    private readonly Action<bool, string> _onCompleteAction;

    private readonly ComponentTracer _tracer;

    public DumpRequest(DumpReportRequest dumpReportRequest, Action<bool, string> onCompleteAction)
    {
        _dumpReportRequest = dumpReportRequest.EnsureArgumentIsNotNull();
        _onCompleteAction = onCompleteAction.EnsureArgumentIsNotNull();

        _tracer = ComponentTracer.Get(CoreTraceComponents.AsyncRequests, this);

        // The paths are copied into an array sized from Count, so DumpFiles keeps the paths as
        // they were at construction.
        IList<string> source = _dumpReportRequest.DumpFiles;
        var index = 0;
        var contents = new string[source.Count];
        foreach (var entry in source)
        {
            contents[index] = entry;
            ++index;
        }

        DumpFiles = new EkaListAdapter<string>(contents);
    }

    public IReadOnlyList<string> DumpFiles { get; }

    public void CancelRequest()
    {
        _tracer.TraceInformation("'Send dump' request cancelled by user");
        _onCompleteAction(false, string.Empty);
    }

    public void SendDump(string? userComment)
    {
        _tracer.TraceInformation("'Send dump' request confirmed by user");
        // The null-forgiving operator only silences the compiler, so a null comment reaches the
        // callback as null.
        _onCompleteAction(true, userComment!);
    }

    ResultCode ICancellable.Cancel()
    {
        _tracer.TraceInformation("'Send dump' request cancelled by product");
        _onCompleteAction(false, string.Empty);

        // Reports success after the callback has run, whatever the callback did.
        return ResultCode.sOk;
    }

    /// <summary>
    /// No interface can be obtained this way, because every type argument throws.
    /// </summary>
    public T QueryInterface<T>() => throw new NotSupportedException();
}
