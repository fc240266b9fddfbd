using NorveVia.UI.Core.Collections;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class QueryParametersTests
    {
        [Fact]
        public void Copy_KeepsValuesAndSeparatesTheFilters()
        {
            var original = new QueryParameters { PropertyName = "TimeStamp", Direction = SortDirection.Descending, SeverityFlags = SeverityFlags.Critical, SearchValue = "x" };
            original.FilterByCustomProperties["SessionId"] = 5;

            var copy = original.Copy();
            copy.FilterByCustomProperties["SessionId"] = 6;
            copy.FilterByLocalizedProperties["Name"] = "a";

            Assert.Equal("TimeStamp", copy.PropertyName);
            Assert.Equal(SortDirection.Descending, copy.Direction);
            Assert.Equal(SeverityFlags.Critical, copy.SeverityFlags);
            Assert.Equal(5, original.FilterByCustomProperties["SessionId"]);
            Assert.Empty(original.FilterByLocalizedProperties);
        }
    }
}
