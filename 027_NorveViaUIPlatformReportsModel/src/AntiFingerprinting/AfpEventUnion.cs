/*
 * Carries one anti-fingerprinting event as a union. AfpProvider fills the navigation and
 * tracking-service fields for block reports, and the user, application and verdict fields for
 * task-profile reports. Timestamp, severity, task and event id are set for both. Type tells which
 * group of fields is in use.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.UI.Platform.Reports.Model.AntiFingerprinting
{
    public sealed class AfpEventUnion : IBaseEvent
    {
        public AfpEventType Type { get; set; }

        public string NavigatedUrl { get; set; }
        /// <summary>
        /// Value-type fields here are nullable, so fields that the other report kind does not set
        /// stay null instead of showing a misleading default.
        /// </summary>
        public TrackingResult? Result { get; set; }
        public TrackingServiceCategory? TrackingServiceCategory { get; set; }
        public string TrackingServiceName { get; set; }
        public string TrackingServiceRequestUrl { get; set; }

        public string UserName { get; set; }
        public UserOrigin? UserType { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationDirectory { get; set; }
        public int? SessionId { get; set; }
        public int? Error { get; set; }
        public Verdict? Verdict { get; set; }
        public DecisionReason? DecisionReason { get; set; }

        public long TimeStamp { get; set; }
        public NotificationSeverity Severity { get; set; }
        public TaskId TaskId { get; set; }
        public TaskGroup TaskGroup { get; set; }

        public int EventId { get; set; }
    }
}
