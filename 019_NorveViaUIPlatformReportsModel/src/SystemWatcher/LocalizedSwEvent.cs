/*
 * Presents one system-watcher event as a row of localized string columns for a report grid. Each
 * property reads fields of SourceEvent and passes them through a helper inherited from
 * LocalizedKisEvent, so the strings are rebuilt on every read. The class attributes set the
 * localization scope and the column order. GetDescriptionInternal chooses which of these
 * properties make up the event description, by property name.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Resources;
using NorveVia.UI.Platform.Services.SystemWatcher;


namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// The first column is written as a string literal rather than nameof, so renaming that member
    /// will not update this list at compile time.
    /// </summary>
    [LocalizationDefaultScope("Report_headers")]
    [ColumnOrder("TimestampDate",
        nameof(Name),
        nameof(Application),
        nameof(ApplicationName),
        nameof(ApplicationPath),
        nameof(ApplicationPid),
        nameof(User),
        nameof(UserType),
        nameof(Result),
        nameof(ResultDescription),
        nameof(ResultName),
        nameof(ResultType),
        nameof(ResultThreatLevel),
        nameof(ResultPrecision),
        nameof(Object),
        nameof(ObjectName),
        nameof(ObjectPath),
        nameof(ObjectType),
        nameof(DecisionReason)
    )]
    public sealed class LocalizedSwEvent: LocalizedKisEvent<SwEvent>, ILocalizedProfileEvent
    {
        public string Application => LocalizeApplication(SourceEvent.ApplicationType, SourceEvent.ApplicationDescription);

        public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationType, SourceEvent.ApplicationName);

        public string ApplicationPath => LocalizeApplicationPath(SourceEvent.ApplicationType, SourceEvent.ApplicationDirectory);

        public string ApplicationPid => LocPid(SourceEvent.ApplicationPid);

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        /// <summary>
        /// The summary combines four source fields (result type, result name, object type and
        /// verdict), while ResultName and ResultType below expose parts of it as separate columns.
        /// </summary>
        public string Result => LocalizeDetectInfoResultSummary(SourceEvent.ResultType, SourceEvent.ResultName, SourceEvent.ObjectType, SourceEvent.ObjectVerdict);

        public string ResultDescription => LocalizeToResultDescription(SourceEvent.ObjectVerdict);

        public string ResultType => LocalizeDetectType(SourceEvent.ResultType);

        public string ResultName => SourceEvent.ResultName;

        public string ResultThreatLevel => LocalizeToResultThreatLevel(SourceEvent.ResultDanger);

        public string ResultPrecision => LocalizeToResultPrecision(SourceEvent.ResultStatus);

        /// <summary>
        /// The summary is built from ObjectName alone; the ObjectName column below returns the same
        /// field unlocalized.
        /// </summary>
        public string Object => LocalizeToObjectSummary(SourceEvent.ObjectName);

        public string ObjectType => LocalizeToObjectType(SourceEvent.ObjectType);

        public string ObjectName => SourceEvent.ObjectName;

        /// <summary>
        /// ObjectPath keeps its place in ColumnOrder and in the non-profile description list even
        /// though it is marked Hidden.
        /// </summary>
        [Hidden]
        public string ObjectPath => SourceEvent.ObjectDirectory;

        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.ResultDecisionReason);

        /// <summary>
        /// The Ignored properties from here on are not in ColumnOrder, but the non-profile
        /// description list still refers to each of them by name.
        /// </summary>
        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string Hash => LocalizeHash(SourceEvent.ObjectHash);

        [Ignored]
        public string HashMd5 => LocalizeHash(SourceEvent.ObjectHashMd5);        

        [Ignored]
        public string BasesRevisionTime => LocalizeUnixDate(SourceEvent.BaseRecordRevision);

        /// <summary>
        /// Both remote-info properties take the whole source event rather than a single field.
        /// </summary>
        [Ignored]
        public string RemoteSessionInfo => LocalizeSessionInfo(SourceEvent);

        [Ignored]
        public string RemoteHostInfo => LocalizeHostInfo(SourceEvent);

        /// <summary>
        /// ResultPrecision and ObjectPath differ in use: ResultPrecision is a column but not in the
        /// description list, while this property is only in the description list.
        /// </summary>
        [Ignored]
        public string AvComponentMode => LocalizeAvComponentModeIfNecessary(SourceEvent.IsNotifyOnly);

        /// <summary>
        /// Profile events take the shared profile field list; all other types use the fixed list
        /// below, whose order is the order shown in the description.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.Type switch
        {
            SwEventType.Profile => GetProfileDescriptionFields(this),
            _ => [nameof(Name), nameof(Application), nameof(User), nameof(UserType), nameof(RemoteSessionInfo), nameof(RemoteHostInfo), nameof(Component), nameof(ResultDescription), nameof(ResultType), nameof(ResultName), nameof(ResultThreatLevel),
                    nameof(ObjectType), nameof(ObjectPath), nameof(ObjectName), nameof(DecisionReason), nameof(BasesRevisionTime), nameof(Hash), nameof(HashMd5), nameof(AvComponentMode)
                ]
        };
    }
}
