using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    /// <summary>
    /// Builds the scan groups of the scan report: the running scans first, then one group for each
    /// finished session, then one for each session that has profile events but neither a finished
    /// record nor a running task (a scan that was stopped before it finished).
    /// </summary>
    public sealed class ScanGroupCombiner
    {
        public IQueryable<IScanGroup> Combine(
            IQueryable<ScanTaskFinishedReportEvent> finishedEvents,
            IQueryable<ScanTaskProfileReport> profileEvents,
            IScanGroup[] activeGroups)
        {
            var activeSessions = new HashSet<int>(activeGroups.Select(group => group.SessionId));

            var finishedGroups = finishedEvents
                .ToArray()
                .Where(finished => !activeSessions.Contains(finished.SessionId))
                .Select(finished => new ScanGroupFinished
                {
                    EventId = finished.EventId,
                    Severity = finished.Severity,
                    TaskId = finished.TaskId,
                    TaskGroup = finished.TaskGroup,
                    SessionId = finished.SessionId,
                    ScanType = finished.ScanType,
                    TimeStamp = finished.StartTime,
                    TimeStampStop = finished.FinishTime,
                    ObjectCount = finished.StatisticsTotalObjectsScanned,
                    ThreatCount = finished.StatisticsTotalThreatsFound,
                    CompletionPercent = finished.CompletionPercent,
                    Description = finished.DisplayName,
                    Verdict = finished.Verdict,
                    State = ScanState.Completed
                })
                .ToArray();

            var knownSessions = new HashSet<int>(activeSessions.Concat(finishedGroups.Select(group => group.SessionId)));

            var stoppedGroups = profileEvents
                .ToArray()
                .Where(profile => !knownSessions.Contains(profile.SessionId))
                .GroupBy(profile => profile.SessionId)
                .Select(session =>
                {
                    var first = session.OrderBy(profile => profile.TimeStamp).First();
                    return new ScanGroupFinished
                    {
                        EventId = first.EventId,
                        Severity = first.Severity,
                        TaskId = first.TaskId,
                        TaskGroup = first.TaskGroup,
                        SessionId = session.Key,
                        ScanType = first.ScanType,
                        TimeStamp = first.TimeStamp,
                        TimeStampStop = session.Max(profile => profile.TimeStamp),
                        Verdict = first.Verdict,
                        State = ScanState.Stopped
                    };
                })
                .ToArray();

            return activeGroups
                .Concat(finishedGroups)
                .Concat(stoppedGroups)
                .AsQueryable();
        }
    }

    /// <summary>
    /// A scan session that no longer runs, read from the report database.
    /// </summary>
    public sealed class ScanGroupFinished : BaseEvent, IScanGroup
    {
        public ScanType ScanType { get; set; }
        public int SessionId { get; set; }
        public long TimeStampStop { get; set; }
        public long ObjectCount { get; set; }
        public long ThreatCount { get; set; }
        public double CompletionPercent { get; set; }
        public string Description { get; set; }
        public Verdict Verdict { get; set; }
        public ScanState State { get; set; }
    }
}
