using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Platform.Reports.Model.PatchManagement;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The patch management report: the rows of its five views read as one list ordered by time,
    /// each with its view's fields, and the report's severity and time filters applied to every view.
    /// </summary>
    public class PatchManagementProviderTests
    {
        private static readonly DateTime Day = new(2024, 5, 1, 0, 0, 0, DateTimeKind.Utc);

        private static long At(int hour) => Day.AddHours(hour).ToFileTimeUtc();

        private static ReportDatabase Database() => new ReportDatabase()
            .View(new PatchManagementDownloadStatusReport { TimeStamp = At(4), Severity = NotificationSeverity.Error, TaskId = TaskId.eTASK_FAV, VendorName = "Vendor", ProductName = "Download", ProductVersion = "1.0", Url = "https://vendor.example/pkg", ErrorType = 5, ProtocolError = 404 })
            .View(new PatchManagementUpdateTaskStatusReport { TimeStamp = At(2), Severity = NotificationSeverity.Critical, ProductVendor = "Vendor", ProductName = "Update", ProductVersion = "1.0", TargetVersion = "2.0", DownloadUrl = "https://vendor.example/2.0", DownloadSize = 300, Critical = 1 })
            .View(new PatchManagementInstallationStatusReport { TimeStamp = At(3), Severity = NotificationSeverity.Important, VendorName = "Vendor", ProductName = "Install", ProductVersion = "2.0", PackageName = "pkg-2.0", ErrorType = 7 })
            .View(new PatchManagementScanTaskStatusReport { TimeStamp = At(1), Severity = NotificationSeverity.NotImportant, CriticalUpdates = 2, OptionalUpdates = 3, StartMode = DiscoveryTaskMode.Auto })
            .View(new PatchManagementProductIgnored { TimeStamp = At(5), Severity = NotificationSeverity.Critical, VendorName = "Vendor", ProductName = "Ignored", ProductVersion = "1.0" });

        [Fact]
        public void RowsOfTheFiveViewsReadAsOneListOrderedByTime()
        {
            using var db = Database();

            var events = new PatchManagementProvider(db.Location).FetchRange(0, 10);

            Assert.Equal(
                new[]
                {
                    PatchManagementReportEventType.ScanTaskStatusReport,
                    PatchManagementReportEventType.UpdateTaskStatusReport,
                    PatchManagementReportEventType.InstallationStatusReport,
                    PatchManagementReportEventType.DownloadStatusReport,
                    PatchManagementReportEventType.ProductIgnored,
                },
                events.Select(e => e.Type));
            var scan = events[0];
            Assert.Equal((2, 3, DiscoveryTaskMode.Auto, string.Empty), (scan.CriticalUpdates, scan.OptionalUpdates, scan.StartMode.Value, scan.ProductName));
            var update = events[1];
            Assert.Equal(("Vendor", "https://vendor.example/2.0", "2.0", 300, true), (update.Vendor, update.Url, update.TargetVersion, update.DownloadSize, update.Critical.Value));
            var install = events[2];
            Assert.Equal(("pkg-2.0", 7, (bool?)null), (install.PackageName, install.ErrorType, install.Critical));
            var download = events[3];
            Assert.Equal((TaskId.eTASK_InvalidTaskId, "https://vendor.example/pkg", 5, 404), (download.TaskId, download.Url, download.ErrorType, download.ProtocolError));
        }

        [Fact]
        public void SeverityAndTimeFiltersApplyToEveryView()
        {
            using var db = Database();
            var provider = new PatchManagementProvider(db.Location);

            provider.SetQueryParameters(new QueryParameters { From = Day.AddHours(2), To = Day.AddHours(4), SeverityFlags = SeverityFlags.Critical | SeverityFlags.Warning });

            Assert.Equal(new[] { "Update", "Download" }, provider.FetchRange(0, 10).Select(e => e.ProductName));
            Assert.Equal(2, provider.FetchCount());
        }
    }
}
