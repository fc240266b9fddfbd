using System;
using System.Linq;
using System.Linq.Expressions;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Reports.Model.Common;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The column filters the report providers build: text search, equality by column and time range.
    /// </summary>
    public class ReportFilterExpressionTests
    {
        private sealed class Row : BaseEvent
        {
            public string Name { get; set; }
        }

        private static readonly Row[] Rows =
        {
            new Row { Name = "Trojan.Win32", Severity = NotificationSeverity.Critical, TimeStamp = 10 },
            new Row { Name = "adware", Severity = NotificationSeverity.Error, TimeStamp = 20 },
            new Row { Name = null, Severity = NotificationSeverity.Important, TimeStamp = 30 },
        };

        private static long[] Stamps(Expression<Func<Row, bool>> filter) =>
            Rows.Where(filter.Compile()).Select(r => r.TimeStamp).ToArray();

        [Fact]
        public void TextSearchIgnoresCaseSkipsNullValuesAndUnknownColumnsMatchNothing()
        {
            Assert.Equal(new long[] { 10 }, Stamps(ExpressionExtensions.GenerateContainsExpressionCall<Row>(nameof(Row.Name), "WIN")));
            Assert.Equal(new long[] { 10, 20 }, Stamps(ExpressionExtensions.GenerateContainsExpressionCall<Row>(nameof(Row.Name), "")));
            Assert.Empty(Stamps(ExpressionExtensions.GenerateContainsExpressionCall<Row>("Missing", "a")));
        }

        [Fact]
        public void EqualityFilterComparesEnumsByNumberAndStringsNullSafe()
        {
            Assert.Equal(new long[] { 20 }, Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>(nameof(Row.Severity), (int)NotificationSeverity.Error)));
            Assert.Equal(new long[] { 10 }, Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>(nameof(Row.Severity), NotificationSeverity.Critical)));
            Assert.Equal(new long[] { 20 }, Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>(nameof(Row.Name), "adware")));
            Assert.Equal(new long[] { 30 }, Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>(nameof(Row.Name), null)));
            Assert.Empty(Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>("Missing", 1)));
        }

        [Fact]
        public void EqualityWithNullOnAValueTypeColumnMatchesNothing()
        {
            Assert.Empty(Stamps(ExpressionExtensions.GenerateEqualsExpressionCall<Row>(nameof(Row.Severity), null)));
        }

        [Fact]
        public void TimeFilterKeepsBothBoundsAndTheOpenEndDropsTheUpperOne()
        {
            Expression<Func<Row, bool>> all = _ => true;

            Assert.Equal(new long[] { 10, 20 }, Stamps(all.FilterByTime(10L, 20L)));
            Assert.Equal(new long[] { 20, 30 }, Stamps(all.FilterByTime(20L, Constants.DefaultToDate)));

            var parameters = new QueryParameters { From = DateTime.FromFileTimeUtc(20), To = DateTime.MaxValue };
            Assert.Equal(new long[] { 20, 30 }, Stamps(all.FilterByTime(parameters)));
        }
    }
}
