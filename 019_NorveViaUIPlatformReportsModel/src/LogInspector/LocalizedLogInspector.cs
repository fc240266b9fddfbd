/*
 * Presents a LogInspectorEvent as localized report strings. The class keeps no fields of its own:
 * every property reads SourceEvent when accessed and formats it through inherited helpers or the
 * LogInspector resource scope. ColumnOrder fixes the grid columns for ProductKind.Kes.
 * GetDescriptionInternal returns one fixed list of property names for every event, whatever its
 * type. RuleName and HeuristicDescription both switch on ReportType with matching cases, so the
 * two must be extended together.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector
{
    /// <summary>
    /// Column order applies for ProductKind.Kes. TaskName is absent here and appears only in the
    /// GetDescriptionInternal list.
    /// </summary>
    [ColumnOrder(ProductKind.Kes, nameof(TimestampDate), nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(User), nameof(UserType), nameof(EventData), nameof(ReportType), nameof(RuleName), nameof(HeuristicDescription), nameof(CountReports), nameof(AggregationStartTime), nameof(LastAggregatedEventTime), nameof(Component), nameof(Result), nameof(DecisionReason), nameof(Error))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedLogInspector : LocalizedKesEvent<LogInspectorEvent>, ILocalizedProfileEvent
    {
        /// <summary>
        /// Null is passed as the application type, so the name is localized from ApplicationName
        /// alone. ApplicationPath does the same with the directory.
        /// </summary>
        public string ApplicationName => LocalizeApplicationName(null,SourceEvent.ApplicationName);

        public string ApplicationPath => LocalizeApplicationPath(null, SourceEvent.ApplicationDirectory);

        /// <summary>
        /// Falls back to the unresolved login when UserName is null. For example, a null UserName
        /// and an UnresolvedLogin of "x" give "x".
        /// </summary>
        public string User => SourceEvent.UserName ?? SourceEvent.UnresolvedLogin;

        /// <summary>
        /// Undefined is mapped to an empty cell before LocalizeToUserType is reached; other origins
        /// are localized.
        /// </summary>
        public string UserType
            => SourceEvent.UserType == UserOrigin.Undefined ? string.Empty : LocalizeToUserType(SourceEvent.UserType);

        /// <summary>
        /// Fixed width of 300 for the raw event payload, which is shown unlocalized.
        /// </summary>
        [ColumnWidth(300)]
        public string EventData => SourceEvent.EventData;

        /// <summary>
        /// Shows both the numeric and the symbolic form of the report type: a member with value 3
        /// named X prints as "(3) X". A value with no named member prints its number twice, because
        /// enum ToString falls back to the number.
        /// </summary>
        public string ReportType => $"({(int)SourceEvent.ReportType}) {SourceEvent.ReportType}";

        /// <summary>
        /// An unlisted report type raises UnexpectedValueException inside this getter. This
        /// property is also in the description list, so building the description throws for that
        /// type as well.
        /// </summary>
        public string RuleName => LocalizeRuleName();

        /// <summary>
        /// Like RuleName, this appears both as a column and in the description list, and both read
        /// it through the same ReportType switch.
        /// </summary>
        public string HeuristicDescription => LocalizeHeuristicDescription();

        /// <summary>
        /// A zero count renders as an empty cell rather than "0"; 7 renders as "7" through
        /// int.ToString with the current culture.
        /// </summary>
        public string CountReports => SourceEvent.CountReports == 0 ? string.Empty : SourceEvent.CountReports.ToString();

        /// <summary>
        /// Both aggregation times go through LocalizedDate and sit next to CountReports, in the
        /// columns and in the description.
        /// </summary>
        public string AggregationStartTime => LocalizedDate(SourceEvent.AgregationStartTime);

        public string LastAggregatedEventTime => LocalizedDate(SourceEvent.LastAgregatedEventTime);

        /// <summary>
        /// Component and TaskName both localize the same TaskId. Component is the grid column, and
        /// TaskName heads the description list.
        /// </summary>
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        public string Result => LocalizeVerdict(SourceEvent.Verdict);

        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        /// <summary>
        /// Error is a visible column here, localized from the system error code.
        /// </summary>
        public string Error => LocalizeSystemError(SourceEvent.Error);

        public string TaskName => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// The description fields do not depend on event type. They start with TaskName and
        /// RuleName, and unlike the columns they leave out Name, User and Result.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
            => new[]
            {
                nameof(TaskName), nameof(RuleName), nameof(TimestampDate), nameof(ApplicationName), nameof(Component),
                nameof(HeuristicDescription), nameof(CountReports), nameof(AggregationStartTime), nameof(LastAggregatedEventTime), nameof(EventData)
            };

        /// <summary>
        /// Predefined rules take their display name from the LogInspector resource scope.
        /// None shows the rule's own name. Any other report type throws, so a new enum member
        /// has to be added here and in LocalizeHeuristicDescription.
        /// </summary>
        private string LocalizeRuleName() => SourceEvent.ReportType switch
                                 {
                                     PredefinedReportType.BruteForce => LocalizedResourcesProvider.GetResourceString("RuleName_BruteForce",
                                         nameof(LogInspector)),
                                     PredefinedReportType.WindowsEventLog => LocalizedResourcesProvider.GetResourceString("RuleName_WindowsEventLogAbuse",
                                         nameof(LogInspector)),
                                     PredefinedReportType.NewServiceInstalled  => LocalizedResourcesProvider.GetResourceString("RuleName_NewServiceInstalled",
                                         nameof(LogInspector)),
                                     PredefinedReportType.ExplicitCredentials => LocalizedResourcesProvider.GetResourceString(
                                         "RuleName_ExplicitCredentialsDetected", nameof(LogInspector)),
                                     PredefinedReportType.PossibleKerberosForged => LocalizedResourcesProvider.GetResourceString(
                                         "RuleName_PossibleKerberosForged", nameof(LogInspector)),
                                     PredefinedReportType.ChangesPrivilegedAdmGroup => LocalizedResourcesProvider.GetResourceString(
                                         "RuleName_ChangesPrivilegedAdmGroup", nameof(LogInspector)),
                                     PredefinedReportType.NetworkLogonSession => LocalizedResourcesProvider.GetResourceString(
                                         "RuleName_NetworkLogon", nameof(LogInspector)),
                                     PredefinedReportType.None => SourceEvent.RuleName,
                                     _ => throw new UnexpectedValueException(SourceEvent.ReportType, null, "SourceEvent.ReportType")
                                 };

        /// <summary>
        /// This must cover the same report types as LocalizeRuleName. None rules have no
        /// heuristic text and show an empty cell.
        /// </summary>
        private string LocalizeHeuristicDescription() => SourceEvent.ReportType switch
                                             {
                                                 PredefinedReportType.BruteForce => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_BruteForce", nameof(LogInspector)),
                                                 PredefinedReportType.WindowsEventLog => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_WindowsEventLogAbuse", nameof(LogInspector)),
                                                 PredefinedReportType.NewServiceInstalled  => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_NewServiceInstalled", nameof(LogInspector)),
                                                 PredefinedReportType.ExplicitCredentials => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_ExplicitCredentialsDetected", nameof(LogInspector)),
                                                 PredefinedReportType.PossibleKerberosForged => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_PossibleKerberosForged", nameof(LogInspector)),
                                                 PredefinedReportType.ChangesPrivilegedAdmGroup => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_ChangesPrivilegedAdmGroup", nameof(LogInspector)),
                                                 PredefinedReportType.NetworkLogonSession => LocalizedResourcesProvider.GetResourceString(
                                                     "HeuristicDescription_NetworkLogon", nameof(LogInspector)),
                                                 PredefinedReportType.None => string.Empty,
                                                 _ => throw new UnexpectedValueException(SourceEvent.ReportType, null, "SourceEvent.ReportType")
                                             };
    }
}
