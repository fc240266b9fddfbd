using System;
using System.IO;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The application control report: the seven HIPS views read as one list ordered by time, each
    /// event typed by its view, and the group-change lookup by an application's path.
    /// </summary>
    public class ApplicationControlProviderTests
    {
        [Fact]
        public void TheSevenViewsReadAsOneListOrderedByTimeTypedByTheirView()
        {
            using var db = new ReportDatabase()
                .View(ReportDatabase.Row<HipsReport>(3, r => r.Action = EventAction.FileExec))
                .View(ReportDatabase.Row<HipsReportByDetectName>(1, r => r.ResourceGroupName = "Trusted"))
                .View(ReportDatabase.Row<HipsReportByScanName>(6))
                .View(ReportDatabase.Row<HipsProfileReport>(2, r => r.ApplicationName = "profile.exe"))
                .View(ReportDatabase.Row<HipsDetectReport>(5))
                .View(ReportDatabase.Row<HipsWebCamAccessReport>(4))
                .View(ReportDatabase.Row<HipsRcDetectionReport>(7));

            var events = new ApplicationControlProvider(db.Location).FetchRange(0, 10);

            Assert.Equal(
                new[]
                {
                    HipsReportType.ByDetectName, HipsReportType.Profile, HipsReportType.Report, HipsReportType.Report,
                    HipsReportType.DetectReport, HipsReportType.ByScanName, HipsReportType.Report
                },
                events.Select(e => e.Type));
            Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6, 7 }, events.Select(e => e.TimeStamp));
            Assert.Equal("Trusted", events[0].ResourceGroupName);
            Assert.Equal("profile.exe", events[1].ApplicationName);
            Assert.Equal(EventAction.FileExec, events[2].Action);
        }

        [Fact]
        public void GroupChangesAreFoundByTheApplicationsFileAndFolder()
        {
            var folder = Path.GetFullPath("apps");
            HipsReport Report(int time, string directory, string name, EventAction action) =>
                ReportDatabase.Row<HipsReport>(time, r => (r.ApplicationDirectory, r.ApplicationName, r.Action) = (directory, name, action));
            using var db = new ReportDatabase().View(
                Report(1, folder, "tool.exe", EventAction.evtAppGrChanged),
                Report(2, folder, "tool.exe", EventAction.FileExec),
                Report(3, folder, "other.exe", EventAction.evtAppGrChanged),
                Report(4, Path.GetFullPath("elsewhere"), "tool.exe", EventAction.evtAddAppToGr),
                Report(5, folder, "tool.exe", EventAction.evtAddAppToGr));

            var events = new ApplicationControlProvider(db.Location)
                .LoadGroupChangedEventsByApplicationPath(Path.Combine(folder, "tool.exe"));

            Assert.Equal(new long[] { 1, 5 }, events.Select(e => e.TimeStamp).OrderBy(t => t));
        }
    }
}
