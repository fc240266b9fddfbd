/*
 * Turns anti-fingerprinting tracking reports into AfpEventUnion items. It hands
 * TaskId.AntiFingerprinting and the database location to TrackingProvider, and overrides one
 * MapToEvent for each report kind that the base class supplies. Each mapping copies its own fields
 * plus the shared timestamp, severity, task and event id, and sets Type to match.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.UI.Platform.Reports.Model.AntiFingerprinting
{
    public sealed class AfpProvider : TrackingProvider<AfpEventUnion>
    {
        public AfpProvider(string dbLocation) : base(TaskId.AntiFingerprinting, dbLocation)
        {
        }

        /// <summary>
        /// A block report sets only the URL, result and tracking-service fields. The user,
        /// application, session, error, verdict and decision fields stay null.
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
            EventId = report.EventId,
        };

        /// <summary>
        /// A task-profile report sets only the user, application and decision fields. NavigatedUrl,
        /// Result and the tracking-service fields stay null.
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
            EventId = report.EventId,
        };
    }
}
