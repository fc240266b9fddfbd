using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Platform.Reports.Model.MailAv;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// Task and profile unions (the mail antivirus report): the task rows come first, then the
    /// profile rows, then the profile settings rows in the profile slot, each view under the
    /// report's filter.
    /// </summary>
    public class UnionProviderTests
    {
        [Fact]
        public void TaskRowsThenProfileRowsThenSettingsRowsEachFiltered()
        {
            T Row<T>(long time, NotificationSeverity severity) where T : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent, new() =>
                ReportDatabase.Row<T>(time, r => r.Severity = severity);
            using var db = new ReportDatabase()
                .View(Row<MailAvReport>(3, NotificationSeverity.Critical), Row<MailAvReport>(4, NotificationSeverity.Info))
                .View(Row<MailAvProfileReport>(1, NotificationSeverity.Critical), Row<MailAvProfileReport>(5, NotificationSeverity.Info))
                .View(Row<MailAvProfileSettingsReport>(2, NotificationSeverity.Critical), Row<MailAvProfileSettingsReport>(6, NotificationSeverity.Info));
            var provider = new MailAvProvider(db.Location);
            provider.SetQueryParameters(new QueryParameters
            {
                From = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc), To = new DateTime(2100, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                SeverityFlags = SeverityFlags.Critical,
            });

            var items = provider.FetchRange(0, 10);

            Assert.Equal(new long[] { 3, 1, 2 }, items.Select(i => i.TimeStamp));
            Assert.NotNull(items[0].TaskReport);
            Assert.IsType<MailAvProfileReport>(items[1].TaskProfileReport);
            Assert.IsType<MailAvProfileSettingsReport>(items[2].TaskProfileReport);
            Assert.Null(items[2].TaskReport);
        }
    }
}
