namespace NorveVia.Kis.UI.AsyncRequests.Common;

using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Dispatcher of one alert queue: every request goes to the shared <see cref="AlertsHandler"/>. The
/// products' subclasses only choose the queue, so processing starts here.
/// </summary>
public abstract class BaseAlertRequestDispatcher : BaseRequestResolverQueueDispatcher
{
    private readonly AlertsHandler _alertsHandler;

    protected BaseAlertRequestDispatcher(IRequestQueue queue, AlertsHandler alertsHandler, ResponseSenderFactory responseSenderFactory)
        : base(queue, responseSenderFactory)
    {
        _alertsHandler = Guard.EnsureArgumentIsNotNull(alertsHandler);

        StartProcessingQueue();
    }

    protected sealed override ICancellable ResolveAction(uint actionId, EkaStruct request, IResponseSender responseSender)
        => _alertsHandler.Process(actionId, request, responseSender);
}
