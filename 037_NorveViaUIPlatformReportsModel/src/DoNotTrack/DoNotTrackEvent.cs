/*
 * Extends the antivirus profile columns with do-not-track details: the visited URL, the tracking
 * service and its request URL, and the event type.
 */
using System;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.UI.Platform.Reports.Model.DoNotTrack
{
    public sealed class DoNotTrackEvent : BaseAvProfileReportEvent
    {
        public string NavigatedUrl { get; set; }

        public string TrackingServiceName { get; set; }

        public string TrackingServiceRequestUrl { get; set; }

        /// <summary>
        /// Category and result are nullable, so an event can lack them, while Type always holds a
        /// value.
        /// </summary>
        public TrackingServiceCategory? TrackingServiceCategory { get; set; }

        public TrackingResult? Result { get; set; }

        public DntEventType Type { get; set; }
    }
}
