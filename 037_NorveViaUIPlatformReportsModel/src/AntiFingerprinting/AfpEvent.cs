/*
 * Defines the anti-fingerprinting event type and the provider that fills it from tracking reports.
 * AfpEventUnion is one flat shape that can hold either of two report kinds, with Type recording
 * which kind it came from. AfpProvider inherits from TrackingProvider, fixing the task id and the
 * database location at construction. It overrides two MapToEvent methods, one for each report
 * kind.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.UI.Platform.Reports.Model.AntiFingerprinting
{
    /// <summary>
    /// Holds the fields of both report kinds side by side. Fields that only one kind supplies are
    /// nullable or reference types, so the kind that did not supply them leaves them null. The
    /// timestamp, severity, task, group and event-id fields are filled by both mappings.
    /// </summary>
    public sealed class AfpEventUnion : IBaseEvent
    {
        public AfpEventType Type { get; set; }
        public string NavigatedUrl { get; set; }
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

    /// <summary>
    /// The generic argument makes AfpEventUnion the event type that the base class works with.
    /// </summary>
    public sealed class AfpProvider : TrackingProvider<AfpEventUnion>
    {
        /// <summary>
        /// Fixes the task id to eTASK_AF for every query this provider makes.
        /// </summary>
        public AfpProvider(string dbLocation) : base(TaskId.eTASK_AF, dbLocation)
        {
        }

        /// <summary>
        /// Maps a block report and sets Type to Block. The user, application, session, error,
        /// verdict and decision fields stay null, because this report kind does not supply them.
        /// </summary>
        protected override AfpEventUnion MapToEvent(TrackingBlockReport report) => new AfpEventUnion
        {
            Type = AfpEventType.Block,
            NavigatedUrl = report.NavigatedUrl,
            Result = report.Result,
            TrackingServiceCategory = report.TrackingServiceCategory,
            TrackingServiceName = report.TrackingServiceName,
            TrackingServiceRequestUrl = report.TrackingServiceRequestUrl,
            TimeStamp = report.TimeStamp,
            Severity = report.Severity,
            TaskId = report.TaskId,
            TaskGroup = report.TaskGroup,
            EventId = report.EventId
        };

        /// <summary>
        /// Maps a task-profile report and sets Type to TaskProfile. NavigatedUrl, Result and the
        /// tracking-service fields stay null, because only block reports fill them.
        /// </summary>
        protected override AfpEventUnion MapToEvent(TrackingTaskProfileReport report) => new AfpEventUnion
        {
            Type = AfpEventType.TaskProfile,
            UserName = report.UserName,
            UserType = report.UserType,
            ApplicationName = report.ApplicationName,
            ApplicationDirectory = report.ApplicationDirectory,
            SessionId = report.SessionId,
            Error = report.Error,
            Verdict = report.Verdict,
            DecisionReason = report.DecisionReason,
            TimeStamp = report.TimeStamp,
            Severity = report.Severity,
            TaskId = report.TaskId,
            TaskGroup = report.TaskGroup,
            EventId = report.EventId
        };
    }
}
