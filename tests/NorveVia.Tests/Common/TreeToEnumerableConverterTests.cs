using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Common.Collections;
using Xunit;

namespace NorveVia.Tests.Common
{
    public sealed class TreeToEnumerableConverterTests
    {
        private static readonly Dictionary<string, string[]> Tree = new()
        {
            ["A"] = new[] { "A1", "A2" },
            ["A1"] = new[] { "A1a" },
        };

        private static IEnumerable<string> Children(string node) =>
            Tree.TryGetValue(node, out var children) ? children : new string[0];

        [Fact]
        public void Yields_nodes_in_pre_order_with_level_parent_and_children_count()
        {
            var converter = new PreOrderTraversalBasedTreeToEnumerableConverter();

            var items = converter.ConvertTreeToEnumerable<string, string>(
                new[] { "A", "B" }, Children,
                c => $"{c.Node}:{c.Level}:{c.Parent ?? "-"}:{c.ChildrenCount}").ToList();

            Assert.Equal(
                new[] { "A:0:-:2", "A1:1:A:0:-:2:1", "A1a:2:A1:1:A:0:-:2:1:0", "A2:1:A:0:-:2:0", "B:0:-:0" },
                items);
        }

        [Fact]
        public void Identity_overload_flattens_a_single_root()
        {
            var converter = new PreOrderTraversalBasedTreeToEnumerableConverter();

            Assert.Equal(new[] { "A", "A1", "A1a", "A2" }, converter.ConvertTreeToEnumerable("A", Children));
        }
    }
}
