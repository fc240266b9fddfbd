using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.UI.Core.Collections.ViewModels;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class VirtualTreeTests
    {
        private sealed class ListSource : VirtualSource
        {
            private readonly List<string> _items;

            public ListSource(params string[] items) => _items = new List<string>(items);

            public override int Count { get => _items.Count; set { } }

            protected override object this[int index] => _items[index];

            protected override T InitItem<T>(T value, int index) => value;

            public override bool OrderBy(object columnId, ListSortDirection direction) => false;

            public void RemoveLast()
            {
                _items.RemoveAt(_items.Count - 1);
                Changed();
            }
        }

        [Fact]
        public void ExpandedGroup_ShowsItsItemsAfterItsHeader_AndCollapsingRemovesThem()
        {
            var source = new ListSource("a", "b", "c");
            var tree = new VirtualTree(source);
            IList rows = tree;
            var resets = 0;
            tree.CollectionChanged += (_, _) => resets++;

            source.SetExpandedState(1, true, new ListSource("b1", "b2"));

            Assert.True(source.IsExpanded(1));
            Assert.Equal(5, rows.Count);
            Assert.Equal(new object[] { "a", "b", "b1", "b2", "c" }, new[] { rows[0], rows[1], rows[2], rows[3], rows[4] });

            source.SetExpandedState(1, false);

            Assert.False(source.IsExpanded(1));
            Assert.Equal(3, rows.Count);
            Assert.Equal("c", rows[2]);
            Assert.Equal(2, resets);
        }

        [Fact]
        public void SourceShrink_KeepsTheChildrenOfGroupsThatStillExist()
        {
            var source = new ListSource("a", "b", "c", "d");
            var tree = new VirtualTree(source);
            IList rows = tree;

            source.SetExpandedState(1, true, new ListSource("b1", "b2"));
            source.RemoveLast();

            Assert.Equal(5, rows.Count);
            Assert.Equal(new object[] { "a", "b", "b1", "b2", "c" }, new[] { rows[0], rows[1], rows[2], rows[3], rows[4] });
        }

        [Fact]
        public void ItemExpandedInsideAnExpandedGroup_ShowsItsItemsAndKeepsTheRowsAfterIt()
        {
            var source = new ListSource("a", "b", "c");
            var tree = new VirtualTree(source);
            IList rows = tree;
            var items = new ListSource("b1", "b2");

            source.SetExpandedState(1, true, items);
            items.SetExpandedState(0, true, new ListSource("b1x"));

            Assert.Equal(6, rows.Count);
            Assert.Equal(new object[] { "a", "b", "b1", "b1x", "b2", "c" }, new[] { rows[0], rows[1], rows[2], rows[3], rows[4], rows[5] });
        }

        [Fact]
        public void Rows_AreReadOnlyAndBounded()
        {
            IList rows = new ListSource("a");
            Assert.Throws<System.NotSupportedException>(() => rows.Add("b"));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => rows[1]);
            Assert.Equal(0, rows.IndexOf("a"));
        }
    }
}
