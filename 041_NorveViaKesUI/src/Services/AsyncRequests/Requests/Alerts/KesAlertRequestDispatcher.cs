/*
 * Plugs the alert request queue, the alerts handler and the response sender factory into the
 * shared base dispatcher, adding no behaviour of its own.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Alerts;

using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;

public sealed class KesAlertRequestDispatcher : BaseAlertRequestDispatcher
{
    public KesAlertRequestDispatcher(AlertRequestQueue queue, AlertsHandler alertsHandler, ResponseSenderFactory responseSenderFactory)
        : base(queue, alertsHandler, responseSenderFactory)
    {
        // empty
    }
}
