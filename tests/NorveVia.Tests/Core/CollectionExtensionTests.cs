using System.Collections.Generic;
using NorveVia.UI.Core.Extensions;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Unordered comparison matches each element at most once, and an unordered sync removes what
    /// the new collection lacks before adding what it has; a split keeps every non-empty run.
    /// </summary>
    public class CollectionExtensionTests
    {
        [Theory]
        [InlineData(new[] { 1, 2, 2 }, new[] { 2, 1, 2 }, true)]
        [InlineData(new[] { 1, 1 }, new[] { 1, 2 }, false)]
        [InlineData(new[] { 1 }, new[] { 1, 1 }, false)]
        [InlineData(null, null, true)]
        [InlineData(new[] { 1 }, null, false)]
        public void AreEquivalent_MatchesEachElementOnceInAnyOrder(int[] inners, int[] outers, bool expected)
        {
            Assert.Equal(expected, inners.AreEquivalent(outers, (a, b) => a == b));
        }

        [Fact]
        public void UnorderedSyncWith_RemovesWhatIsGoneAndAddsWhatIsNew()
        {
            var collection = new List<string> { "a", "B", "c" };

            collection.UnorderedSyncWith(new List<string> { "b", "d", "d" }, System.StringComparer.OrdinalIgnoreCase);

            Assert.Equal(new[] { "B", "d" }, collection);
        }

        [Fact]
        public void UnorderedSyncWith_RemovesEveryCopyOfAnItemThatIsGone()
        {
            var collection = new List<string> { "a", "b", "a", "A" };

            collection.UnorderedSyncWith(new List<string> { "b" }, System.StringComparer.OrdinalIgnoreCase);

            Assert.Equal(new[] { "b" }, collection);
        }

        [Fact]
        public void Split_KeepsTheRunAfterTheLastDelimiter()
        {
            var groups = new List<int> { 1, 0, 0, 2, 3 }.Split(0);

            Assert.Equal(new[] { new List<int> { 1 }, new List<int> { 2, 3 } }, groups);
        }
    }
}
