using NorveVia.UI.Framework.UiKit.Navigation;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class RegionHistoryTests
    {
        [Fact]
        public void HistoryIsNewestFirstAndRemovesTheMostRecentOccurrence()
        {
            var history = new RegionHistory();
            Assert.Null(history.Current);
            Assert.Null(history.Pop());

            history.Push("A");
            history.Push("B");
            history.Push("A");
            history.Push("C");
            Assert.Equal("C", history.Current);
            Assert.Equal("A", history.Previous);
            Assert.False(history.Contains(string.Empty));

            Assert.True(history.Remove("A"));
            Assert.Equal(new[] { "C", "B", "A" }, history);

            Assert.Equal(new[] { "C", "B" }, history.PopRange(2));
            Assert.Equal("A", history.Pop());
            Assert.Equal(0, history.Count);
        }
    }
}
