using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a source tree model that keeps, on every level, the items of type
/// <typeparamref name="TSource"/> that pass the predicate (as <see cref="TreeModelWhereProjection{T}"/>
/// does) and shows each as the item the selector makes of it. Each source item is projected once;
/// the projected item stands for it while the source item lives.
/// </summary>
public sealed class TreeModelSelectWhereProjection<TSource, TResult> : ITreeModel, ITreeModelProjection
    where TSource : class
    where TResult : class
{
    private readonly TreeModelWhereProjection<TSource> _whereProjection;
    private readonly Func<TSource, TResult> _selector;
    private readonly ConditionalWeakTable<TSource, TResult> _projected = new();
    private readonly ConditionalWeakTable<TResult, TSource> _sources = new();
    private readonly Dictionary<IEnumerable, SelectedLevel> _levels = new(ReferenceEqualityComparer.Instance);

    public TreeModelSelectWhereProjection(ITreeModel sourceTreeModel, Func<TSource, TResult> selector,
        Func<TSource, bool> predicate, params string[] dependentPropertyNames)
    {
        _selector = Guard.EnsureArgumentIsNotNull(selector);
        _whereProjection = new TreeModelWhereProjection<TSource>(sourceTreeModel, predicate, dependentPropertyNames);
        _whereProjection.PropertyChanged += OnSourcePropertyChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ITreeModel SourceTreeModel => _whereProjection.SourceTreeModel;

    public IEnumerable Roots => GetLevel(_whereProjection.Roots);

    public IEnumerable GetChildren(object parent) =>
        parent is TResult result && _sources.TryGetValue(result, out var source)
            ? GetLevel(_whereProjection.GetChildren(source))
            : null;

    /// <summary>
    /// Applies the predicate again on every level handed out so far.
    /// </summary>
    public void Refresh() => _whereProjection.Refresh();

    public void DetachFromSourceTreeModel()
    {
        _whereProjection.PropertyChanged -= OnSourcePropertyChanged;
        foreach (var level in _levels.Values)
            level.Detach();
        _levels.Clear();
        _whereProjection.DetachFromSourceTreeModel();
    }

    private TResult Project(TSource source) =>
        _projected.GetValue(source, item =>
        {
            var result = _selector(item);
            _sources.AddOrUpdate(result, item);
            return result;
        });

    private IEnumerable GetLevel(IEnumerable source)
    {
        if (source == null)
            return null;

        if (!_levels.TryGetValue(source, out var level))
            _levels.Add(source, level = new SelectedLevel(this, source));
        return level;
    }

    private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);

    private sealed class SelectedLevel : IEnumerable, INotifyCollectionChanged
    {
        private readonly TreeModelSelectWhereProjection<TSource, TResult> _owner;
        private readonly IEnumerable _source;

        public SelectedLevel(TreeModelSelectWhereProjection<TSource, TResult> owner, IEnumerable source)
        {
            _owner = owner;
            _source = source;
            if (_source is INotifyCollectionChanged observable)
                observable.CollectionChanged += OnSourceCollectionChanged;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IEnumerator GetEnumerator() => _source.Cast<TSource>().Select(_owner.Project).GetEnumerator();

        public void Detach()
        {
            if (_source is INotifyCollectionChanged observable)
                observable.CollectionChanged -= OnSourceCollectionChanged;
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) =>
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}

public static class TreeModelSelectWhereExtensions
{
    /// <summary>
    /// Projects the tree onto the items of type <typeparamref name="TSource"/> that pass the
    /// predicate, each shown as <paramref name="selector"/> makes it; the predicate is applied
    /// again when an item changes one of <paramref name="dependentPropertyNames"/>.
    /// </summary>
    public static TreeModelSelectWhereProjection<TSource, TResult> SelectWhere<TSource, TResult>(
        this ITreeModel treeModel, Func<TSource, TResult> selector, Func<TSource, bool> predicate,
        params string[] dependentPropertyNames)
        where TSource : class
        where TResult : class =>
        new TreeModelSelectWhereProjection<TSource, TResult>(treeModel, selector, predicate, dependentPropertyNames);
}
