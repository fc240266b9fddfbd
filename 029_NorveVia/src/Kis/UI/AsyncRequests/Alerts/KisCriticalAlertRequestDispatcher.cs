/*
 * Identical in shape to the regular alert dispatcher but constructed with
 * CriticalAlertRequestQueue, so the base dispatching logic is paired with the critical queue while
 * reusing the same handler and sender factory.
 */
using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;

namespace NorveVia.Kis.UI.AsyncRequests.Alerts
{
    public sealed class KisCriticalAlertRequestDispatcher : BaseAlertRequestDispatcher
    {
        public KisCriticalAlertRequestDispatcher(CriticalAlertRequestQueue queue,
                                                 AlertsHandler alertsHandler,
                                                 ResponseSenderFactory responseSenderFactory)
            : base(queue, alertsHandler, responseSenderFactory)
        { }
    }
}
