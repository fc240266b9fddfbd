using System.Linq;
using System.Threading.Tasks;
using NorveVia.UI.Common.Collections;
using Xunit;

namespace NorveVia.Tests.Common
{
    public class ConcurrentSetTests
    {
        [Fact]
        public void HoldsEachItemOnceAndReportsAddsAndRemoves()
        {
            var set = new ConcurrentSet<string>();

            Assert.True(set.TryAdd("a"));
            Assert.False(set.TryAdd("a"));
            set.Add("b");
            set.Add("b");
            Assert.True(set.Contains("a"));
            Assert.Equal(new[] { "a", "b" }, set.OrderBy(s => s).ToArray());

            Assert.True(set.TryRemove("a"));
            Assert.False(set.TryRemove("a"));
            Assert.False(set.Contains("a"));

            set.Clear();
            Assert.Empty(set);
        }

        [Fact]
        public void ParallelAddsOfTheSameItemsKeepOneCopyEach()
        {
            var set = new ConcurrentSet<int>();
            var added = 0;

            Parallel.For(0, 1000, i =>
            {
                if (set.TryAdd(i % 100))
                {
                    System.Threading.Interlocked.Increment(ref added);
                }
            });

            Assert.Equal(100, added);
            Assert.Equal(100, set.Count);
        }
    }
}
