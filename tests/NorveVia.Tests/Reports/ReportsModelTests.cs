using System;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Platform.Reports.DataAccess;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Reports.Model.Extensions;
using Xunit;

namespace NorveVia.Tests.Reports
{
    public class ReportsModelTests
    {
        private sealed class Row
        {
            public int Rank { get; set; }
        }

        private sealed class TestEvent : BaseEvent
        {
            public TestEvent(long id, Severity severity) : base(severity, 1, id, DateTime.MinValue)
            {
            }
        }

        [Fact]
        public void GeneratedExpressionCallRunsTheNamedQueryableMethodOnTheProperty()
        {
            var rows = new[] { new Row { Rank = 3 }, new Row { Rank = 1 }, new Row { Rank = 2 } }.AsQueryable();

            var call = rows.GenerateExpressionCall(nameof(Row.Rank), nameof(Queryable.OrderByDescending));
            var ordered = rows.Provider.CreateQuery<Row>(call).Select(r => r.Rank).ToArray();

            Assert.Equal(new[] { 3, 2, 1 }, ordered);
            Assert.Throws<InvalidOperationException>(() => rows.GenerateExpressionCall("Missing", nameof(Queryable.OrderBy)));
            Assert.Throws<ArgumentNullException>(() => rows.GenerateExpressionCall(null, nameof(Queryable.OrderBy)));
        }

        [Fact]
        public void EventsCompareAndEqualByIdAloneAndSortBeforeNull()
        {
            var first = new TestEvent(1, Severity.Hi);
            var sameId = new TestEvent(1, Severity.Normal);
            var second = new TestEvent(2, Severity.Hi);

            Assert.True(first.Equals(sameId));
            Assert.Equal(first.GetHashCode(), sameId.GetHashCode());
            Assert.False(first.Equals(second));
            Assert.False(first.Equals((object)null));
            Assert.True(first.CompareTo(second) < 0);
            Assert.Equal(-1, first.CompareTo(null));
        }

        [Fact]
        public void StoredFileTimesReadAsLocalTime()
        {
            var moment = new DateTime(2024, 5, 17, 8, 30, 0, DateTimeKind.Utc);

            Assert.Equal(moment.ToLocalTime(), moment.ToFileTimeUtc().ToDateTime());
            Assert.Throws<ArgumentOutOfRangeException>(() => (-1L).ToDateTime());
        }

        [Fact]
        public void AssemblyNamesItsModuleForTheModuleLoader()
        {
            var assembly = typeof(QueryableExtensions).Assembly;
            var attribute = assembly.GetCustomAttribute<ModuleTypeAttribute>();

            Assert.NotNull(attribute);
            var module = (NorveVia.UI.Framework.IoC.Modularity.Module)Activator.CreateInstance(attribute.ModuleType);
            Assert.Equal(assembly.GetName().Name, module.AssemblyName);
        }
    }
}
