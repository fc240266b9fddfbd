using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a source tree model that shows every level ordered by a comparer for the current
/// sort options. Each level re-reads its source on enumeration and raises a Reset when the source
/// changes or on <see cref="Sort"/>. Equal items keep their source order.
/// </summary>
public sealed class SortedTreeModel : ISortedTreeModel
{
    private readonly IContextDependentComparer<SortOptions> _comparer;
    private readonly Dictionary<IEnumerable, SortedLevel> _levels = new(ReferenceEqualityComparer.Instance);
    private SortOptions _sortOptions;

    public SortedTreeModel(ITreeModel sourceTreeModel, IContextDependentComparer<SortOptions> comparer, SortOptions sortOptions)
    {
        SourceTreeModel = Guard.EnsureArgumentIsNotNull(sourceTreeModel);
        _comparer = Guard.EnsureArgumentIsNotNull(comparer);
        _sortOptions = sortOptions ?? new SortOptions();
        SourceTreeModel.PropertyChanged += OnSourcePropertyChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ITreeModel SourceTreeModel { get; }

    public IEnumerable Roots => GetLevel(SourceTreeModel.Roots);

    public IEnumerable GetChildren(object parent) => GetLevel(SourceTreeModel.GetChildren(parent));

    public void Sort(SortOptions sortOptions)
    {
        _sortOptions = sortOptions ?? new SortOptions();
        foreach (var level in _levels.Values.ToArray())
            level.Reset();
    }

    public void DetachFromSourceTreeModel()
    {
        SourceTreeModel.PropertyChanged -= OnSourcePropertyChanged;
        foreach (var level in _levels.Values)
            level.Detach();
        _levels.Clear();
    }

    private IEnumerable GetLevel(IEnumerable source)
    {
        if (source == null)
            return null;

        if (!_levels.TryGetValue(source, out var level))
            _levels.Add(source, level = new SortedLevel(this, source));
        return level;
    }

    private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);

    private sealed class SortedLevel : IEnumerable, INotifyCollectionChanged
    {
        private readonly SortedTreeModel _owner;
        private readonly IEnumerable _source;

        public SortedLevel(SortedTreeModel owner, IEnumerable source)
        {
            _owner = owner;
            _source = source;
            if (_source is INotifyCollectionChanged observable)
                observable.CollectionChanged += OnSourceCollectionChanged;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IEnumerator GetEnumerator()
        {
            var sortOptions = _owner._sortOptions;
            var comparer = Comparer<object>.Create((x, y) => _owner._comparer.Compare(sortOptions, x, y));
            return _source.Cast<object>().OrderBy(item => item, comparer).ToList().GetEnumerator();
        }

        public void Reset() => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        public void Detach()
        {
            if (_source is INotifyCollectionChanged observable)
                observable.CollectionChanged -= OnSourceCollectionChanged;
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Reset();
    }
}

public static class SortedTreeModelExtensions
{
    /// <summary>
    /// A sorted view of the tree; without options the comparer gets default ones (no property,
    /// ascending).
    /// </summary>
    public static ISortedTreeModel Sort(this ITreeModel treeModel, IContextDependentComparer<SortOptions> comparer,
        SortOptions sortOptions = null) =>
        new SortedTreeModel(treeModel, comparer, sortOptions);
}
