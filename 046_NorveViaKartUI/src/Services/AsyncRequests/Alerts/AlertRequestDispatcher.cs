/*
 * Binds the alert request queue, the alerts handler and the response sender factory into a sealed
 * dispatcher; all dispatching behavior comes from the base class.
 */
using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;

namespace NorveVia.Kart.UI.Services.AsyncRequests.Alerts
{
    public sealed class AlertRequestDispatcher : BaseAlertRequestDispatcher
    {
        public AlertRequestDispatcher(AlertRequestQueue queue, AlertsHandler alertsHandler, ResponseSenderFactory responseSenderFactory)
            : base(queue, alertsHandler, responseSenderFactory)
        {
        }
    }
}
