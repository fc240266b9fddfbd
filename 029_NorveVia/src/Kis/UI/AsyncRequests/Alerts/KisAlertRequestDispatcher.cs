/*
 * Binds the shared alert dispatching logic of BaseAlertRequestDispatcher to AlertRequestQueue,
 * along with the alert handler and response sender factory; it adds no behaviour of its own.
 */
using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;

namespace NorveVia.Kis.UI.AsyncRequests.Alerts
{
    public sealed class KisAlertRequestDispatcher : BaseAlertRequestDispatcher
    {
        public KisAlertRequestDispatcher(AlertRequestQueue queue,
                                         AlertsHandler alertsHandler,
                                         ResponseSenderFactory responseSenderFactory)
            : base(queue, alertsHandler, responseSenderFactory)
        { }
    }
}
