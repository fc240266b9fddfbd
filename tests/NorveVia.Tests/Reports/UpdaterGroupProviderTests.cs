using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Backup.Group;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;
using NorveVia.UI.Platform.Reports.Model.Updater.Group;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The updater groups: the running updates come first, then each finished update read from its
    /// view, its start as the group's time and its end one second after the stored finish time.
    /// </summary>
    public class UpdaterGroupProviderTests
    {
        private sealed class ActiveTasks : IActiveTaskProvider
        {
            public event EventHandler ActiveTaskListChanged { add { } remove { } }

            public IEnumerable<IUpdaterGroup> GetUpdaterGroups() => new[] { new UpdaterGroupFinished { Description = "running" } };

            public IEnumerable<IScanGroup> GetScanGroups() => Enumerable.Empty<IScanGroup>();

            public IEnumerable<IBackupGroup> GetBackupGroups() => Enumerable.Empty<IBackupGroup>();
        }

        [Fact]
        public void RunningUpdatesComeFirstAndAFinishedOneEndsASecondAfterItsFinishTime()
        {
            using var db = new ReportDatabase().View(new UpdateTaskFinishedReportEvent
            {
                SessionId = 7, StartTime = 1_000, FinishTime = 5_000, DownloadedSize = 300, DownloadSpeed = 20, DisplayName = "bases"
            });

            var groups = new UpdaterGroupProvider(db.Location, new ActiveTasks()).FetchRange(0, 10);

            Assert.Equal(new[] { "running", "bases" }, groups.Select(g => g.Description));
            var finished = groups[1];
            Assert.Equal((7, 1_000L, 5_000L + TimeSpan.TicksPerSecond, 300L, 20), (finished.SessionId, finished.TimeStamp, finished.TimeStampStop, finished.Size, finished.Speed));
        }
    }
}
