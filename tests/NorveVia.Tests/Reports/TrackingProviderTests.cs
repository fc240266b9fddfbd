using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Tracking;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The tracking reports: only the provider's own task is read, block rows come before profile
    /// rows, and the compromised-link statistics take the task's block rows of an inclusive time
    /// range, page after page.
    /// </summary>
    public class TrackingProviderTests
    {
        private const TaskId OwnTask = TaskId.eTASK_SIM;

        private static readonly DateTime Day = new(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc);

        private sealed class Provider : TrackingProvider<BaseEvent>
        {
            public Provider(string dbLocation) : base(OwnTask, dbLocation)
            {
            }

            protected override BaseEvent MapToEvent(TrackingBlockReport report) => report;

            protected override BaseEvent MapToEvent(TrackingTaskProfileReport report) => report;
        }

        private static TrackingBlockReport Block(string url, int hour, TaskId task = OwnTask) => new()
        {
            NavigatedUrl = url, TrackingServiceName = "tracker", TrackingServiceRequestUrl = "https://tracker.example",
            TimeStamp = Day.AddHours(hour).ToFileTimeUtc(), TaskId = task
        };

        private static TrackingTaskProfileReport Profile(string application, TaskId task = OwnTask) => new()
        {
            ApplicationName = application, ApplicationDirectory = "apps", UserName = "user",
            TimeStamp = Day.ToFileTimeUtc(), TaskId = task
        };

        [Fact]
        public void OnlyTheTasksRowsAreReadWithBlocksBeforeProfiles()
        {
            using var db = new ReportDatabase()
                .View(Block("b1", 5), Block("other", 1, TaskId.eTASK_FAV), Block("b2", 2))
                .View(Profile("p1"), Profile("other", TaskId.eTASK_FAV));
            var provider = new Provider(db.Location);

            var events = provider.FetchRange(0, 10);

            Assert.Equal(new[] { "b1", "b2" }, events.Take(2).Cast<TrackingBlockReport>().Select(e => e.NavigatedUrl).OrderBy(u => u));
            Assert.Equal("p1", Assert.IsType<TrackingTaskProfileReport>(events[2]).ApplicationName);
            Assert.Equal(3, events.Count);
            Assert.Equal(3, provider.FetchCount());
        }

        [Fact]
        public void CompromisedStatisticsTakeTheTasksBlocksOfBothBoundsAcrossPages()
        {
            var blocks = Enumerable.Range(0, 120).Select(hour => Block("b" + hour, hour))
                .Append(Block("other", 20, TaskId.eTASK_FAV)).ToArray();
            using var db = new ReportDatabase().View(blocks).View(Profile("p1"));

            var statistics = new Provider(db.Location).GetCompromisedStatistics(Day.AddHours(10), Day.AddHours(70)).ToList();

            Assert.Equal(61, statistics.Count);
            Assert.All(statistics, e => Assert.Equal(OwnTask, e.TaskId));
            Assert.Equal(Day.AddHours(10).ToFileTimeUtc(), statistics.Min(e => e.TimeStamp));
            Assert.Equal(Day.AddHours(70).ToFileTimeUtc(), statistics.Max(e => e.TimeStamp));
        }
    }
}
