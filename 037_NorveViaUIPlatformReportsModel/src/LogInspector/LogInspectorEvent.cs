/*
 * Turns Log Inspector detections, aggregation markers, unresolved-user rows and profile rows into
 * one LogInspectorEvent sequence. GetItems queries each view through the inherited Items helper,
 * letting overload resolution pick the matching From converter for each row type, and appends the
 * results in memory. The predefined-rule converter keeps the ReportType stored in the row, while
 * the other converters set ReportType to None. ReportType alone therefore does not identify the
 * source; the fields that are filled do.
 */
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector
{
    /// <summary>
    /// Any field a source does not supply keeps its default: RuleName and UnresolvedLogin stay
    /// null, and CountReports and both aggregation times stay 0.
    /// </summary>
    public sealed class LogInspectorEvent : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
        public string EventData { get; set; }
        public NorveVia.UI.Platform.Reports.Model.LogInspector.PredefinedReportType ReportType { get; set; }
        public string? RuleName { get; set; }
        /// <summary>
        /// Only aggregation-end rows fill CountReports, AgregationStartTime and
        /// LastAgregatedEventTime.
        /// </summary>
        public ulong CountReports { get; set; }
        public long AgregationStartTime { get; set; }
        public long LastAgregatedEventTime { get; set; }
        public string? UnresolvedLogin { get; set; }
        /// <summary>
        /// Explicit cast that copies the same fields as the private From(PredefinedRuleReport)
        /// converter, so code outside the provider can convert a predefined rule row directly. The
        /// user, rule and aggregation fields stay at their defaults.
        /// </summary>
        public static explicit operator NorveVia.UI.Platform.Reports.Model.LogInspector.LogInspectorEvent(NorveVia.UI.Platform.Reports.Model.LogInspector.PredefinedRuleReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                EventData = report.EventData,
                ReportType = report.ReportType
            };
        }
    }
    public sealed class LogInspectorProvider : NorveVia.UI.Platform.Reports.Model.DbItemsProvider<NorveVia.UI.Platform.Reports.Model.LogInspector.LogInspectorEvent>
    {
        public LogInspectorProvider(string dbLocation) : base(dbLocation) { }
        protected override System.Linq.IQueryable<NorveVia.UI.Platform.Reports.Model.LogInspector.LogInspectorEvent> GetItems(LinqToDB.Data.DataConnection db)
        {
            var profileEvents = Items<LogInspectorProfileReport>(db, From);
            // The concatenation happens in memory after AsEnumerable. Each view is queried
            // separately, and the results follow the order listed, profile rows first. Because of
            // the AsQueryable wrapper, any further operators a caller adds also run in memory.
            return profileEvents.AsEnumerable()
                .Concat(Items<DetectedBruteForceReport>(db, From))
                .Concat(Items<DetectedChangesPrivilegedAdmGroupReport>(db, From))
                .Concat(Items<DetectedExplicitCredentialsReport>(db, From))
                .Concat(Items<DetectedNetworkLogonSessionReport>(db, From))
                .Concat(Items<DetectedNewServiceInstalledReport>(db, From))
                .Concat(Items<DetectedPossibleKerberosForgedReport>(db, From))
                .Concat(Items<DetectedWindowsEventLogAbuseReport>(db, From))
                .Concat(Items<DetectedCustomReport>(db, From))
                .Concat(Items<CustomReportsAgregationStartReport>(db, From))
                .Concat(Items<CustomReportsAgregationEndReport>(db, From))
                .Concat(Items<UnresolvedLocalUserReport>(db, From))
                .AsQueryable();
        }
        /// <summary>
        /// Unlike the other converters, this one keeps the row's own ReportType instead of setting
        /// None.
        /// </summary>
        private static LogInspectorEvent From(PredefinedRuleReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                EventData = report.EventData,
                ReportType = report.ReportType
            };
        }
        /// <summary>
        /// Copies the user, application, session, verdict and decision fields. EventData and
        /// RuleName stay null.
        /// </summary>
        private static LogInspectorEvent From(LogInspectorProfileReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                UserName = report.UserName,
                UserType = report.UserType,
                ApplicationName = report.ApplicationName,
                ApplicationDirectory = report.ApplicationDirectory,
                SessionId = report.SessionId,
                Error = report.Error,
                Verdict = report.Verdict,
                DecisionReason = report.DecisionReason,
                ReportType = PredefinedReportType.None
            };
        }
        /// <summary>
        /// Custom detections carry both EventData and RuleName, but their ReportType is set to
        /// None.
        /// </summary>
        private static LogInspectorEvent From(DetectedCustomReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                EventData = report.EventData,
                RuleName = report.RuleName,
                ReportType = PredefinedReportType.None
            };
        }
        /// <summary>
        /// Start markers carry only RuleName beyond the base fields, so the count and aggregation
        /// times stay 0.
        /// </summary>
        private static LogInspectorEvent From(CustomReportsAgregationStartReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                RuleName = report.RuleName,
                ReportType = PredefinedReportType.None
            };
        }
        /// <summary>
        /// End rows carry the aggregation summary: the start time, the time of the last aggregated
        /// event and the number of reports.
        /// </summary>
        private static LogInspectorEvent From(CustomReportsAgregationEndReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                AgregationStartTime = report.AgregationStartTime,
                CountReports = report.CountReports,
                LastAgregatedEventTime = report.LastAgregatedEventTime,
                RuleName = report.RuleName,
                ReportType = PredefinedReportType.None
            };
        }
        /// <summary>
        /// Login is copied into UnresolvedLogin. No user name or user type is set.
        /// </summary>
        private static LogInspectorEvent From(UnresolvedLocalUserReport report)
        {
            return new LogInspectorEvent
            {
                EventId = report.EventId,
                Severity = report.Severity,
                TaskGroup = report.TaskGroup,
                TaskId = report.TaskId,
                TimeStamp = report.TimeStamp,
                UnresolvedLogin = report.Login,
                ReportType = PredefinedReportType.None
            };
        }
    }
    /// <summary>
    /// Abstract base that maps the two columns shared by predefined rule detection views. The
    /// concrete view names come from the subclasses.
    /// </summary>
    public abstract class PredefinedRuleReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("eventData")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string EventData { get; set; }
        [LinqToDB.Mapping.ColumnAttribute("reportType")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public NorveVia.UI.Platform.Reports.Model.LogInspector.PredefinedReportType ReportType { get; set; }
    }
    /// <summary>
    /// Maps the unresolved local user view. Login is its only column beyond the base event fields.
    /// </summary>
    [LinqToDB.Mapping.TableAttribute("UnresolvedLocalUserReport_raw_View")]
    public sealed class UnresolvedLocalUserReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("login")]
        [LinqToDB.Mapping.NotNullAttribute()]
        public string Login { get; set; }
    }
}
