using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core.Filter;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using Xunit;

namespace NorveVia.Tests.Visuals
{
    public class FilteredTreeModelTests
    {
        private sealed class Item : INotifyPropertyChanged
        {
            private string _name;

            public Item(string name, params Item[] children)
            {
                _name = name;
                Children = new ObservableCollection<Item>(children);
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public string Name
            {
                get => _name;
                set
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                }
            }

            public ObservableCollection<Item> Children { get; }

            public override string ToString() => Name;
        }

        private sealed class Tree : ITreeModel
        {
            public Tree(params Item[] roots) => RootItems = new ObservableCollection<Item>(roots);

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

            public ObservableCollection<Item> RootItems { get; }

            public IEnumerable Roots => RootItems;

            public IEnumerable GetChildren(object parent) => ((Item)parent).Children;
        }

        private sealed class TagSource : FilterSource
        {
            private readonly Dictionary<Item, string[]> _tags;

            public TagSource(Dictionary<Item, string[]> tags) : base("tags") => _tags = tags;

            public int ResetCount { get; private set; }

            public override IEnumerable<string> GetValues(object item) => _tags.TryGetValue((Item)item, out var tags) ? tags : Array.Empty<string>();

            public ConcurrentQueue<object> Removed { get; } = new();

            public override void OnItemsRemoved(ICollection removedItems)
            {
                foreach (var item in removedItems)
                    Removed.Enqueue(item);
            }

            public override void Reset() => ResetCount++;
        }

        private static string[] Names(IEnumerable items) => items.Cast<Item>().Select(i => i.Name).ToArray();

        [Fact]
        public void SearchMatchesDisplayedPropertiesIgnoringCaseOnEveryLevel()
        {
            var child = new Item("Report.docx");
            var tree = new Tree(new Item("Documents", child), new Item("Music"));
            var options = new FilterOptions { PropertyNames = new[] { nameof(Item.Name) } };
            var model = new FilteredTreeModel(tree, new DisplayedDataStorage(), options);

            Assert.Equal(new[] { "Documents", "Music" }, Names(model.Roots));

            options.SearchText = "DOC";
            model.Refresh();

            Assert.Equal(new[] { "Documents" }, Names(model.Roots));
            Assert.Equal(new[] { "Report.docx" }, Names(model.GetChildren(tree.RootItems[0])));
        }

        [Fact]
        public void FilterSourcesMatchItemsWhoseDisplayedValuesDoNot()
        {
            var photos = new Item("Photos");
            var music = new Item("Music");
            var source = new TagSource(new Dictionary<Item, string[]>
            {
                [photos] = new[] { "holiday 2020", "holiday 2021", "holiday 2022" },
                [music] = new[] { "jazz" },
            });
            var options = new FilterOptions
            {
                SearchText = "holiday",
                PropertyNames = new[] { nameof(Item.Name) },
                FilterSources = new[] { source },
            };
            var model = new FilteredTreeModel(new Tree(photos, music), new DisplayedDataStorage(), options);

            Assert.Equal(new[] { "Photos" }, Names(model.Roots));

            // The name matches, so the sources are not needed for this item.
            options.SearchText = "MUS";
            model.Refresh();
            Assert.Equal(new[] { "Music" }, Names(model.Roots));
        }

        [Fact]
        public void ChangedItemsAreReadAgainAfterRefresh()
        {
            var item = new Item("draft");
            var storage = new DisplayedDataStorage();
            var options = new FilterOptions { SearchText = "final", PropertyNames = new[] { nameof(Item.Name) } };
            var model = new FilteredTreeModel(new Tree(item), storage, options);
            Assert.Empty(Names(model.Roots));

            // The model tells the storage about the change, so the cached displayed value is dropped.
            item.Name = "final";
            model.Refresh();

            Assert.Equal(new[] { "final" }, Names(model.Roots));
        }

        [Fact]
        public void MovesAreAcceptedAndDetachResetsSources()
        {
            var tree = new Tree(new Item("a"), new Item("b"));
            var source = new TagSource(new Dictionary<Item, string[]>());
            var model = new FilteredTreeModel(tree, new DisplayedDataStorage(), new FilterOptions { FilterSources = new[] { source } });

            tree.RootItems.Move(0, 1);

            model.DetachFromSourceTreeModel();
            // Sources are reset on a worker task.
            Assert.True(SpinWaitFor(() => source.ResetCount == 1));
            tree.RootItems.Move(0, 1);
        }

        [Fact]
        public void ClearedAndReplacedItemsAreReportedRemovedAndNoLongerWatched()
        {
            var a = new Item("a");
            var c = new Item("c");
            var tree = new Tree(a, c);
            var storage = new DisplayedDataStorage();
            var source = new TagSource(new Dictionary<Item, string[]>());
            new FilteredTreeModel(tree, storage, new FilterOptions { FilterSources = new[] { source } });

            tree.RootItems[1] = new Item("b");
            tree.RootItems.Clear();

            Assert.True(SpinWaitFor(() => source.Removed.Count == 3));
            Assert.Equal(new[] { "a", "b", "c" }, Names(source.Removed).OrderBy(n => n));
            // A cleared item's changes no longer reach the storage, so its read value stays.
            Assert.Equal(new[] { "a" }, storage.GetFilterValues(a, new[] { nameof(Item.Name) }));
            a.Name = "z";
            Assert.Equal(new[] { "a" }, storage.GetFilterValues(a, new[] { nameof(Item.Name) }));
        }

        private static bool SpinWaitFor(Func<bool> condition) => System.Threading.SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(5));
    }

    public class TreeModelWhereProjectionTests
    {
        private sealed class Node : INotifyPropertyChanged
        {
            private bool _hidden;

            public event PropertyChangedEventHandler PropertyChanged;

            public bool Hidden
            {
                get => _hidden;
                set
                {
                    _hidden = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Hidden)));
                }
            }

            public string Other
            {
                set => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Other)));
            }
        }

        private sealed class Tree : ITreeModel
        {
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

            public ObservableCollection<object> RootItems { get; } = new();

            public IEnumerable Roots => RootItems;

            public IEnumerable GetChildren(object parent) => Array.Empty<object>();
        }

        [Fact]
        public void LevelsShowOnlyPassingItemsOfTheTypeAndResetOnDependentChanges()
        {
            var shown = new Node();
            var hidden = new Node { Hidden = true };
            var tree = new Tree();
            tree.RootItems.Add(shown);
            tree.RootItems.Add(hidden);
            tree.RootItems.Add("not a node");
            var projection = tree.Where<Node>(n => !n.Hidden, nameof(Node.Hidden));
            var roots = projection.Roots;
            var resets = 0;
            ((INotifyCollectionChanged)roots).CollectionChanged += (_, e) =>
            {
                Assert.Equal(NotifyCollectionChangedAction.Reset, e.Action);
                resets++;
            };

            Assert.Equal(new object[] { shown }, roots.Cast<object>());
            Assert.Same(roots, projection.Roots);

            shown.Other = "x";
            Assert.Equal(0, resets);

            hidden.Hidden = false;
            Assert.Equal(1, resets);
            Assert.Equal(new object[] { shown, hidden }, roots.Cast<object>());

            tree.RootItems.Remove(shown);
            Assert.Equal(2, resets);
            shown.Hidden = true;
            Assert.Equal(2, resets);

            projection.DetachFromSourceTreeModel();
            hidden.Hidden = true;
            tree.RootItems.Clear();
            Assert.Equal(2, resets);
        }
    }
}
