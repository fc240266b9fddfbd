using System.Collections;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a source tree model that keeps, on every level, the items of type
/// <typeparamref name="TSource"/> that pass the predicate (as <see cref="TreeModelWhereProjection{T}"/>
/// does) and shows each as the item the selector makes of it. Each source item is projected once;
/// the projected item stands for it while the source item lives.
/// </summary>
public sealed class TreeModelSelectWhereProjection<TSource, TResult> : TreeModelLevelProjection
    where TSource : class
    where TResult : class
{
    private readonly TreeModelWhereProjection<TSource> _whereProjection;
    private readonly Func<TSource, TResult> _selector;
    private readonly ConditionalWeakTable<TSource, TResult> _projected = new();
    private readonly ConditionalWeakTable<TResult, TSource> _sources = new();

    public TreeModelSelectWhereProjection(ITreeModel sourceTreeModel, Func<TSource, TResult> selector,
        Func<TSource, bool> predicate, params string[] dependentPropertyNames)
        : this(new TreeModelWhereProjection<TSource>(sourceTreeModel, predicate, dependentPropertyNames), selector)
    {
    }

    private TreeModelSelectWhereProjection(TreeModelWhereProjection<TSource> whereProjection, Func<TSource, TResult> selector)
        : base(whereProjection)
    {
        _selector = Guard.EnsureArgumentIsNotNull(selector);
        _whereProjection = whereProjection;
    }

    public override ITreeModel SourceTreeModel => _whereProjection.SourceTreeModel;

    public override IEnumerable Roots => GetLevel(_whereProjection.Roots);

    public override IEnumerable GetChildren(object parent) =>
        parent is TResult result && _sources.TryGetValue(result, out var source)
            ? GetLevel(_whereProjection.GetChildren(source))
            : null;

    /// <summary>
    /// Applies the predicate again on every level handed out so far.
    /// </summary>
    public void Refresh() => _whereProjection.Refresh();

    public override void DetachFromSourceTreeModel()
    {
        base.DetachFromSourceTreeModel();
        _whereProjection.DetachFromSourceTreeModel();
    }

    protected override ProjectedLevel CreateLevel(IEnumerable source) => new SelectedLevel(this, source);

    private TResult Project(TSource source) =>
        _projected.GetValue(source, item =>
        {
            var result = _selector(item);
            _sources.AddOrUpdate(result, item);
            return result;
        });

    private sealed class SelectedLevel : ProjectedLevel
    {
        private readonly TreeModelSelectWhereProjection<TSource, TResult> _owner;

        public SelectedLevel(TreeModelSelectWhereProjection<TSource, TResult> owner, IEnumerable source) : base(source) => _owner = owner;

        public override IEnumerator GetEnumerator() => Source.Cast<TSource>().Select(_owner.Project).GetEnumerator();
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
