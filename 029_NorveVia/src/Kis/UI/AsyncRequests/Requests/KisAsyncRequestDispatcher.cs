namespace NorveVia.Kis.UI.AsyncRequests.Requests;

using System;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Routes the Kis async requests to their handlers by action id.
/// </summary>
public sealed class KisAsyncRequestDispatcher : BaseAsyncRequestDispatcher
{
    private readonly Lazy<KisShowTaskSettingsRequestHandler> _showTaskSettingsRequestHandler;
    private readonly Lazy<KisShowTaskReportsRequestHandler> _showTaskReportsRequestHandler;
    private readonly Lazy<KisShowVirtualKeyboardRequestHandler> _showVirtualKeyboardRequestHandler;
    private readonly Lazy<KisShowAntibannerBlockUrlDialogRequestHandler> _showAntibannerBlockUrlDialogRequestHandler;

    public KisAsyncRequestDispatcher(
        AsyncRequestQueue queue,
        ResponseSenderFactory responseSenderFactory,
        Lazy<KisShowTaskSettingsRequestHandler> showTaskSettingsRequestHandler,
        Lazy<KisShowTaskReportsRequestHandler> showTaskReportsRequestHandler,
        Lazy<KisShowVirtualKeyboardRequestHandler> showVirtualKeyboardRequestHandler,
        Lazy<KisShowAntibannerBlockUrlDialogRequestHandler> showAntibannerBlockUrlDialogRequestHandler)
        : base(queue, responseSenderFactory)
    {
        _showTaskSettingsRequestHandler = Guard.EnsureArgumentIsNotNull(showTaskSettingsRequestHandler);
        _showTaskReportsRequestHandler = Guard.EnsureArgumentIsNotNull(showTaskReportsRequestHandler);
        _showVirtualKeyboardRequestHandler = Guard.EnsureArgumentIsNotNull(showVirtualKeyboardRequestHandler);
        _showAntibannerBlockUrlDialogRequestHandler = Guard.EnsureArgumentIsNotNull(showAntibannerBlockUrlDialogRequestHandler);

        // Every handler field is assigned before the queue may deliver its first request.
        StartProcessingQueue();
    }

    protected override ICancellable Process(RequestActionId actionId, EkaStruct request, IResponseSender responseSender)
    {
        return actionId switch
        {
            RequestActionId.ShowTaskSettings =>
                _showTaskSettingsRequestHandler.Value.Process(request.Cast<ShowTaskSettingsRequest>(), responseSender),
            RequestActionId.ShowTaskReports =>
                _showTaskReportsRequestHandler.Value.Process(request.Cast<ShowTaskReportsRequest>(), responseSender),
            RequestActionId.ShowVirtualKeyboard =>
                _showVirtualKeyboardRequestHandler.Value.Process(responseSender),
            RequestActionId.ShowAntibannerBlockUrlDialog =>
                _showAntibannerBlockUrlDialogRequestHandler.Value.Process(request.Cast<ShowAntibannerBlockUrlDialogRequest>(), responseSender),
            _ => throw new UnexpectedValueException(actionId)
        };
    }
}
