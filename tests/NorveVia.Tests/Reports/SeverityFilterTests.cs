using System.Linq;
using System.Linq.Expressions;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Reports.Model.Common;
using Xunit;

namespace NorveVia.Tests.Reports
{
    public class SeverityFilterTests
    {
        private sealed class Row : BaseEvent
        {
        }

        private static NotificationSeverity[] Filter(SeverityFlags flags)
        {
            var rows = new[]
            {
                new Row { Severity = NotificationSeverity.Critical },
                new Row { Severity = NotificationSeverity.Error },
                new Row { Severity = NotificationSeverity.Important },
                new Row { Severity = NotificationSeverity.NotImportant },
            };
            Expression<System.Func<Row, bool>> all = _ => true;
            var predicate = all.FilterBySeverity(flags).Compile();
            return rows.Where(predicate).Select(r => r.Severity).ToArray();
        }

        [Fact]
        public void EachUiSeverityFlagSelectsItsStoredSeverities()
        {
            Assert.Equal(new[] { NotificationSeverity.Critical }, Filter(SeverityFlags.Critical));
            Assert.Equal(new[] { NotificationSeverity.Error }, Filter(SeverityFlags.Warning));
            Assert.Equal(new[] { NotificationSeverity.Important, NotificationSeverity.NotImportant }, Filter(SeverityFlags.Info));
            Assert.Equal(new[] { NotificationSeverity.Critical, NotificationSeverity.Error }, Filter(SeverityFlags.Critical | SeverityFlags.Warning));
            Assert.Equal(4, Filter(SeverityFlags.All).Length);
            Assert.Empty(Filter(SeverityFlags.None));
        }
    }
}
