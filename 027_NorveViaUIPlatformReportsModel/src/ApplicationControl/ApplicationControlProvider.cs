/*
 * Reads application control events from the reporting database through LinqToDB and turns each row
 * into an ApplicationControlEvent. GetItems merges seven tables into one sequence ordered by
 * timestamp for DbItemsProvider. Two public methods open their own connection through Factory and
 * look up HipsReport rows for a single application path. A chain of HipsFactory overloads builds
 * each event: a more derived overload calls the next more general one, then adds fields or
 * overwrites Type. The chain ends at the overload that copies the shared detect-report columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

using LinqToDB;
using LinqToDB.Data;

using Tracer = NorveVia.UI.Framework.Log.ComponentTracer;
using ApplicationDetectObjectInfoReport = NorveVia.UI.Platform.Reports.Model.Common.Av.ApplicationDetectObjectInfoReport;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    public sealed class ApplicationControlProvider : DbItemsProvider<ApplicationControlEvent>
    {
        private static readonly Tracer Tracer = Tracer.Get(CoreTraceComponents.Reporting);
        public ApplicationControlProvider(string dbLocation) : base(dbLocation)
        {
        }

        /// <summary>
        /// GetItemsList returns an in-memory sequence, so AsQueryable only wraps it. Any Where or
        /// OrderBy a caller adds runs in memory, not as SQL.
        /// </summary>
        protected override IQueryable<ApplicationControlEvent> GetItems(DataConnection db) => GetItemsList(db).AsQueryable();

        private IEnumerable<ApplicationControlEvent> GetItemsList(DataConnection db)
        {
            // Each table first goes through CommonFilter. The static type of the lambda parameter
            // picks the HipsFactory overload, so a HipsReportByDetectName row gets
            // ResourceGroupName and Type ByDetectName. HipsFactory is ordinary C#, so it runs on
            // each fetched row rather than in SQL.
            IQueryable<ApplicationControlEvent> hipsReports = CommonFilter(db.GetTable<HipsReport>())
                .Select(hipsReportRow => HipsFactory(hipsReportRow));
            IQueryable<ApplicationControlEvent> hipsReportsByDetectName = CommonFilter(db.GetTable<HipsReportByDetectName>())
                .Select(hipsReportRow => HipsFactory(hipsReportRow));

            IQueryable<ApplicationControlEvent> hipsReportsByScanName = CommonFilter(db.GetTable<HipsReportByScanName>())
                .Select(hipsReportRow => HipsFactory(hipsReportRow));
            // The webcam and RC detection overloads only forward to the HipsReport overload. Their
            // events therefore end with Type Report, and AppliesToAll is not copied.
            IQueryable<ApplicationControlEvent> hipsWebCamAccessReports = CommonFilter(db.GetTable<HipsWebCamAccessReport>())
                .Select(hipsReportRow => HipsFactory(hipsReportRow));
            IQueryable<ApplicationControlEvent> hipsRcDetectionReports = CommonFilter(db.GetTable<HipsRcDetectionReport>())
                .Select(hipsRcDetectRow => HipsFactory(hipsRcDetectRow));
            // HipsDetectReport does not derive from HipsReport. The
            // ApplicationDetectObjectInfoReport overload is chosen, so Type stays DetectReport and
            // Action and HipsResultType keep their defaults.
            IQueryable<ApplicationControlEvent> hipsDetectReports = CommonFilter(db.GetTable<HipsDetectReport>())
                .Select(hipsReportRow => HipsFactory(hipsReportRow));
            // Profile rows are not detect reports, so they are mapped inline. Only the profile
            // fields are set, the object and result fields stay at defaults, and Type is Profile.
            IQueryable<ApplicationControlEvent> hipsProfileReports = CommonFilter(db.GetTable<HipsProfileReport>())
                .Select(hipsProfileReportRow => new ApplicationControlEvent
                {
                    ApplicationDirectory = hipsProfileReportRow.ApplicationDirectory,
                    ApplicationName = hipsProfileReportRow.ApplicationName,
                    DecisionReason = hipsProfileReportRow.DecisionReason,
                    Error = hipsProfileReportRow.Error,
                    EventId = hipsProfileReportRow.EventId,
                    SessionId = hipsProfileReportRow.SessionId,
                    Severity = hipsProfileReportRow.Severity,
                    TaskGroup = hipsProfileReportRow.TaskGroup,
                    TaskId = hipsProfileReportRow.TaskId,
                    TimeStamp = hipsProfileReportRow.TimeStamp,
                    UserName = hipsProfileReportRow.UserName,
                    UserType = hipsProfileReportRow.UserType,
                    Verdict = hipsProfileReportRow.Verdict,
                    Type = HipsReportType.Profile
                });

            // AsEnumerable switches to LINQ to Objects, so each table's query runs on its own and
            // OrderBy sorts all rows in memory. OrderBy is stable, so events with equal TimeStamp
            // keep the Concat order. For example, a HipsReport row stays before an RC detection
            // row with the same time.
            IOrderedEnumerable<ApplicationControlEvent> result = hipsReports
                .AsEnumerable()
                .Concat(hipsReportsByDetectName)
                .Concat(hipsReportsByScanName)
                .Concat(hipsProfileReports)
                .Concat(hipsDetectReports)
                .Concat(hipsWebCamAccessReports)
                .Concat(hipsRcDetectionReports)
                .OrderBy(e => e.TimeStamp);

            // Nothing has been read yet. The queries run when the caller enumerates, so db must
            // still be open until enumeration ends.
            return result;
        }

        /// <summary>
        /// Returns HipsReport rows whose stored directory and file name exactly equal the two parts
        /// of path and whose EventId is 403. Only the base HipsReport table is searched, and
        /// CommonFilter is not applied.
        /// </summary>
        public IEnumerable<ApplicationControlEvent> LoadActionProcessedEventsByApplicationPath(string path)
        {
            Tracer.TraceInformation($"Load action processed events for full path {path}");
            string fileName = LongPathFile.GetFileName(path);
            string directory = LongPath.GetParentPath(path);
            Tracer.TraceInformation($"Load action processed events for file {fileName}");
            Tracer.TraceInformation($"Load action processed events for directory {directory}");

            using (DataConnection db = Factory())
            {
                IQueryable<ApplicationControlEvent> result = db.GetTable<HipsReport>()
                    .Where(hipsReportRow =>
                        hipsReportRow.ApplicationDirectory == directory && 
                        hipsReportRow.ApplicationName == fileName && 
                        hipsReportRow.EventId == 403)
                    .Select(hipsReportRow => HipsFactory(hipsReportRow));

                // ToList runs the query inside the using block, so the rows are read before the
                // connection is disposed. Returning the lazy query would fail once db is closed.
                return result.ToList();
            }
        }

        public IEnumerable<ApplicationControlEvent> LoadGroupChangedEventsByApplicationPath(string path)
        {
            Tracer.TraceInformation($"Load group changed events for full path {path}");
            // Unlike the method above, this uses System.IO.Path. For C:\Apps\tool.exe it yields
            // tool.exe and C:\Apps.
            string fileName = System.IO.Path.GetFileName(path);
            string directory = System.IO.Path.GetDirectoryName(path);
            Tracer.TraceInformation($"Load group changed events for file {fileName}");
            Tracer.TraceInformation($"Load group changed events for directory {directory}");

            using (DataConnection db = Factory())
            {
                // A row matches if its action is either evtAppGrChanged or evtAddAppToGr, and its
                // directory and name equal the split path.
                IQueryable<ApplicationControlEvent> result = db.GetTable<HipsReport>()
                    .Where(hipsReportRow =>
                        hipsReportRow.ApplicationDirectory == directory &&
                        hipsReportRow.ApplicationName == fileName &&
                        (
                            hipsReportRow.Action == EventAction.evtAppGrChanged ||
                            hipsReportRow.Action == EventAction.evtAddAppToGr
                        )
                    )
                    .Select(hipsReportRow => HipsFactory(hipsReportRow));

                // The rows are materialized before the using block disposes db, for the same
                // reason as in the method above.
                return result.ToList();
            }
        }

        #region Factory

        private ApplicationControlEvent HipsFactory(HipsReportByDetectName hipsReportRow)
        {
            // The upcast makes overload resolution pick the HipsReport overload. Without it, this
            // call would bind to this same method and recurse forever. The same applies to the
            // other casts in this region.
            ApplicationControlEvent item = HipsFactory(hipsReportRow as HipsReport);
            item.ResourceGroupName = hipsReportRow.ResourceGroupName;
            // Overwrites the Report type set by the HipsReport overload.
            item.Type = HipsReportType.ByDetectName;
            return item;
        }

        private ApplicationControlEvent HipsFactory(HipsReportByScanName hipsReportRow)
        {
            ApplicationControlEvent item = HipsFactory(hipsReportRow as HipsReport);
            item.Type = HipsReportType.ByScanName;
            return item;
        }

        private ApplicationControlEvent HipsFactory(HipsWebCamAccessReport hipsReportRow)
        {
            return HipsFactory(hipsReportRow as HipsReport);
        }

        private ApplicationControlEvent HipsFactory(HipsRcDetectionReport hipsReportRow)
        {
            return HipsFactory(hipsReportRow as HipsReport);
        }

        /// <summary>
        /// Builds the shared columns first, then replaces Type DetectReport with Report and adds
        /// the two HIPS-only columns.
        /// </summary>
        private ApplicationControlEvent HipsFactory(HipsReport hipsReportRow)
        {
            ApplicationControlEvent item = HipsFactory(hipsReportRow as ApplicationDetectObjectInfoReport);
            item.Type = HipsReportType.Report;
            item.Action = hipsReportRow.Action;
            item.HipsResultType = hipsReportRow.HipsResultType;
            return item;
        }

        /// <summary>
        /// Copies the columns common to all detect rows. Some are renamed on the way:
        /// ApplicationType becomes ApplicationAppid, Verdict becomes ObjectVerdict, and
        /// BaseRecordRevision becomes BasesRevisionTime. The DetectReport type set here is kept
        /// only when no more derived overload overwrites it.
        /// </summary>
        private ApplicationControlEvent HipsFactory(ApplicationDetectObjectInfoReport appDetectRow)
        {
            return new ApplicationControlEvent
            {
                ApplicationAppid = appDetectRow.ApplicationType,
                ApplicationDescription = appDetectRow.ApplicationDescription,
                ApplicationDirectory = appDetectRow.ApplicationDirectory,
                ApplicationName = appDetectRow.ApplicationName,
                ApplicationPid = appDetectRow.ApplicationPid,
                EventId = appDetectRow.EventId,
                ObjectFlags = appDetectRow.ObjectFlags,
                ObjectName = appDetectRow.ObjectName,
                ObjectType = appDetectRow.ObjectType,
                ObjectVerdict = appDetectRow.Verdict,
                ObjectHash = appDetectRow.ObjectHash,
                ObjectHashMd5 = appDetectRow.ObjectHashMd5,
                ObjectStatus = appDetectRow.ObjectStatus,
                ObjectDirectory = appDetectRow.ObjectDirectory,
                ResultDanger = appDetectRow.ResultDanger,
                ResultDecisionReason = appDetectRow.ResultDecisionReason,
                ResultName = appDetectRow.ResultName,
                ResultSourceFlags = appDetectRow.ResultSourceFlags,
                ResultStatus = appDetectRow.ResultStatus,
                ResultType = appDetectRow.ResultType,

                IsNotifyOnly = appDetectRow.IsNotifyOnly,

                Severity = appDetectRow.Severity,
                TaskGroup = appDetectRow.TaskGroup,
                TaskId = appDetectRow.TaskId,
                TimeStamp = appDetectRow.TimeStamp,
                UserName = appDetectRow.UserName,
                UserType = appDetectRow.UserType,

                BasesRevisionTime = appDetectRow.BaseRecordRevision,

                Type = HipsReportType.DetectReport
            };
        }

        #endregion
    }
}
