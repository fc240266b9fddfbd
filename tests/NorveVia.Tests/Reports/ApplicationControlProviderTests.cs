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
        /// <summary>Fills the views' not-null text and hash columns so a row can be stored.</summary>
        private static T Row<T>(int time, Action<T> set = null) where T : new()
        {
            var row = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                if (property.PropertyType == typeof(string))
                {
                    property.SetValue(row, string.Empty);
                }
                else if (property.PropertyType == typeof(byte[]))
                {
                    property.SetValue(row, Array.Empty<byte>());
                }
            }

            typeof(T).GetProperty("TimeStamp").SetValue(row, (long)time);
            set?.Invoke(row);
            return row;
        }

        [Fact]
        public void TheSevenViewsReadAsOneListOrderedByTimeTypedByTheirView()
        {
            using var db = new ReportDatabase()
                .View(Row<HipsReport>(3, r => r.Action = EventAction.FileExec))
                .View(Row<HipsReportByDetectName>(1, r => r.ResourceGroupName = "Trusted"))
                .View(Row<HipsReportByScanName>(6))
                .View(Row<HipsProfileReport>(2, r => r.ApplicationName = "profile.exe"))
                .View(Row<HipsDetectReport>(5))
                .View(Row<HipsWebCamAccessReport>(4))
                .View(Row<HipsRcDetectionReport>(7));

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
                Row<HipsReport>(time, r => (r.ApplicationDirectory, r.ApplicationName, r.Action) = (directory, name, action));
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
