/*
 * Serves scan groups and per-session event counts from the report database. GetItems hands the
 * finished-scan table, the scan-profile table and the groups from the active task provider to a
 * ScanGroupCombiner, which builds the returned query. LoadEventCount opens its own connection and
 * counts profile and scan task rows for one session.
 */
using System;
using System.Linq;
using LinqToDB.Data;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    public sealed class ScanGroupProvider : DbItemsProvider<IScanGroup>
    {
        /// <summary>
        /// Asked on every GetItems call, so each load sees the scan groups current at that moment.
        /// </summary>
        private readonly IActiveTaskProvider _activeTaskProvider;
        private readonly ScanGroupCombiner _combiner;

        public ScanGroupProvider(string dbLocation, IActiveTaskProvider activeTaskProvider) : base(dbLocation)
        {
            Guard.ArgumentIsNotNull(activeTaskProvider);
            _activeTaskProvider = activeTaskProvider;
            _combiner = new ScanGroupCombiner();
        }

        /// <summary>
        /// The connection from Factory lives only inside the using block and is disposed before
        /// returning. For example, 3 matching profile rows and 2 scan task rows for the session
        /// give 5.
        /// </summary>
        public int LoadEventCount(ScanType scanType, int sessionId, long timeStamp, long timeStampStop)
        {
            using (DataConnection dbConnection = Factory())
            {
                IQueryable<ScanTaskProfileReport> profTable = dbConnection.GetTable<ScanTaskProfileReport>();
                IQueryable<ScanTaskReport> scanTaskTable = dbConnection.GetTable<ScanTaskReport>();
                System.Linq.Expressions.Expression<Func<ScanTaskProfileReport, bool>> profExpr = _ => true;
                System.Linq.Expressions.Expression<Func<ScanTaskReport, bool>> scanExpr = _ => true;

                // The time window is applied only for Idle scans; for other types, rows of the
                // session from any time are counted.
                if (scanType == ScanType.Idle)
                {
                    profExpr = profExpr.FilterByTime(timeStamp, timeStampStop);
                    scanExpr = scanExpr.FilterByTime(timeStamp, timeStampStop);
                }

                // Severity filtering uses the inherited _parameters and applies to both tables
                // whatever the scan type.
                profExpr = profExpr.FilterBySeverity(_parameters.SeverityFlags);
                scanExpr = scanExpr.FilterBySeverity(_parameters.SeverityFlags);

                profTable = profTable.Where(profExpr);
                scanTaskTable = scanTaskTable.Where(scanExpr);

                var profCount = profTable.Count(x => x.SessionId == sessionId);
                var scanCount = scanTaskTable.Count(x => x.SessionId == sessionId);

                return profCount + scanCount;
            }
        }

        protected override IQueryable<IScanGroup> GetItems(DataConnection db)
        {
            TraceDebug(nameof(GetItems));

            var finishedEvents = db.GetTable<ScanTaskFinishedReportEvent>();
            var scanProfilesEvents = db.GetTable<ScanTaskProfileReport>();

            // ToArray takes one snapshot of the active groups before the combiner runs.
            var scanGroups = _activeTaskProvider.GetScanGroups().ToArray();

            var scanGroupsQuery = _combiner.Combine(finishedEvents, scanProfilesEvents, scanGroups);
            return scanGroupsQuery;
        }

        private void TraceDebug(string? message = null, string? method = null)
        {
            _tracer.TraceDebug($"[{nameof(ScanGroupProvider)}.{method}] {message}");
        }

        private static readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.Reporting);
    }
}
