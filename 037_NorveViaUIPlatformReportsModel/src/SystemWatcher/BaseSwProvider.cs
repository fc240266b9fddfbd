using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// Lists a system watcher report: its detection records followed by its task profile records,
    /// each mapped to a SwEvent.
    /// </summary>
    public abstract class BaseSwProvider<TReport, TProfileReport> : DbItemsProvider<SwEvent>
        where TReport : ApplicationDetectObjectInfoReport
        where TProfileReport : BaseAvProfileReportEvent
    {
        protected BaseSwProvider(string dbLocation) : base(dbLocation)
        {
        }

        protected override IQueryable<SwEvent> GetItems(DataConnection db)
        {
            var records = Items<TReport>(db, row => new SwEvent
            {
                Type = SwEventType.Record,
                TimeStamp = row.TimeStamp,
                Severity = row.Severity,
                TaskId = row.TaskId,
                TaskGroup = row.TaskGroup,
                EventId = row.EventId,
                ApplicationType = row.ApplicationType,
                ApplicationDescription = row.ApplicationDescription,
                ApplicationDirectory = row.ApplicationDirectory,
                ApplicationName = row.ApplicationName,
                ApplicationPid = row.ApplicationPid,
                UserName = row.UserName,
                UserType = row.UserType,
                ResultType = row.ResultType,
                ResultName = row.ResultName,
                ResultDanger = row.ResultDanger,
                ResultStatus = row.ResultStatus,
                ResultDecisionReason = row.ResultDecisionReason,
                IsNotifyOnly = row.IsNotifyOnly,
                ObjectType = row.ObjectType,
                ObjectName = row.ObjectName,
                ObjectDirectory = row.ObjectDirectory,
                ObjectHash = row.ObjectHash,
                ObjectHashMd5 = row.ObjectHashMd5,
                ObjectVerdict = row.Verdict,
                BaseRecordRevision = row.BaseRecordRevision,
            });

            var profiles = Items<TProfileReport>(db, row => new SwEvent
            {
                Type = SwEventType.Profile,
                TimeStamp = row.TimeStamp,
                Severity = row.Severity,
                TaskId = row.TaskId,
                TaskGroup = row.TaskGroup,
                EventId = row.EventId,
                ApplicationDirectory = row.ApplicationDirectory,
                ApplicationName = row.ApplicationName,
                UserName = row.UserName,
                UserType = row.UserType,
                ResultDecisionReason = row.DecisionReason,
                ObjectVerdict = row.Verdict,
                Error = row.Error,
            });

            return records.AsEnumerable().Concat(profiles).AsQueryable();
        }
    }
}
