using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a source tree model that shows, on every level, only the items of type
/// <typeparamref name="T"/> that pass the predicate. Each level it hands out re-reads its source
/// and raises a Reset when the source collection changes, when an item changes one of the named
/// properties, or on <see cref="Refresh"/>.
/// </summary>
public sealed class TreeModelWhereProjection<T> : TreeModelLevelProjection
{
    private readonly Func<T, bool> _predicate;
    private readonly HashSet<string> _dependentPropertyNames;

    public TreeModelWhereProjection(ITreeModel sourceTreeModel, Func<T, bool> predicate, params string[] dependentPropertyNames)
        : base(Guard.EnsureArgumentIsNotNull(sourceTreeModel))
    {
        SourceTreeModel = sourceTreeModel;
        _predicate = Guard.EnsureArgumentIsNotNull(predicate);
        _dependentPropertyNames = new HashSet<string>(dependentPropertyNames ?? Array.Empty<string>());
    }

    public override ITreeModel SourceTreeModel { get; }

    public override IEnumerable Roots => GetLevel(SourceTreeModel.Roots);

    public override IEnumerable GetChildren(object parent) => GetLevel(SourceTreeModel.GetChildren(parent));

    /// <summary>
    /// Applies the predicate again on every level handed out so far.
    /// </summary>
    public void Refresh() => ResetLevels();

    protected override ProjectedLevel CreateLevel(IEnumerable source) => new FilteredLevel(this, source);

    private bool IsVisible(object item) => item is T typedItem && _predicate(typedItem);

    private sealed class FilteredLevel : ProjectedLevel
    {
        private readonly TreeModelWhereProjection<T> _owner;
        private readonly List<INotifyPropertyChanged> _watchedItems = new();

        public FilteredLevel(TreeModelWhereProjection<T> owner, IEnumerable source) : base(source)
        {
            _owner = owner;
            WatchItems();
        }

        public override IEnumerator GetEnumerator() => Source.Cast<object>().Where(_owner.IsVisible).GetEnumerator();

        public override void Detach()
        {
            base.Detach();
            UnwatchItems();
        }

        protected override void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UnwatchItems();
            WatchItems();
            Reset();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != null && _owner._dependentPropertyNames.Contains(e.PropertyName))
                Reset();
        }

        private void WatchItems()
        {
            // Only items that the predicate may see need watching, and only when it depends on
            // some of their properties.
            if (_owner._dependentPropertyNames.Count == 0)
                return;

            foreach (var item in Source.OfType<T>().OfType<INotifyPropertyChanged>())
            {
                item.PropertyChanged += OnItemPropertyChanged;
                _watchedItems.Add(item);
            }
        }

        private void UnwatchItems()
        {
            foreach (var item in _watchedItems)
                item.PropertyChanged -= OnItemPropertyChanged;
            _watchedItems.Clear();
        }
    }
}

public static class TreeModelWhereExtensions
{
    /// <summary>
    /// Projects the tree onto the items of type <typeparamref name="T"/> that pass the
    /// predicate; the projection is applied again when an item changes one of
    /// <paramref name="dependentPropertyNames"/>.
    /// </summary>
    public static TreeModelWhereProjection<T> Where<T>(this ITreeModel treeModel, Func<T, bool> predicate, params string[] dependentPropertyNames) =>
        new TreeModelWhereProjection<T>(treeModel, predicate, dependentPropertyNames);

    /// <summary>
    /// The same projection over items of any type, for a predicate given as a method group.
    /// </summary>
    public static TreeModelWhereProjection<object> Where(this ITreeModel treeModel, Func<object, bool> predicate, params string[] dependentPropertyNames) =>
        new TreeModelWhereProjection<object>(treeModel, predicate, dependentPropertyNames);
}
