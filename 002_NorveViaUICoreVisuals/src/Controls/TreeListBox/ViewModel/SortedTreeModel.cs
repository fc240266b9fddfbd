using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// A live view of a source tree model that shows every level ordered by a comparer for the current
/// sort options. Each level re-reads its source on enumeration and raises a Reset when the source
/// changes or on <see cref="Sort"/>. Equal items keep their source order.
/// </summary>
public sealed class SortedTreeModel : TreeModelLevelProjection, ISortedTreeModel
{
    private readonly IContextDependentComparer<SortOptions> _comparer;
    private SortOptions _sortOptions;

    public SortedTreeModel(ITreeModel sourceTreeModel, IContextDependentComparer<SortOptions> comparer, SortOptions sortOptions)
        : base(Guard.EnsureArgumentIsNotNull(sourceTreeModel))
    {
        SourceTreeModel = sourceTreeModel;
        _comparer = Guard.EnsureArgumentIsNotNull(comparer);
        _sortOptions = sortOptions ?? new SortOptions();
    }

    public override ITreeModel SourceTreeModel { get; }

    public override IEnumerable Roots => GetLevel(SourceTreeModel.Roots);

    public override IEnumerable GetChildren(object parent) => GetLevel(SourceTreeModel.GetChildren(parent));

    public void Sort(SortOptions sortOptions)
    {
        _sortOptions = sortOptions ?? new SortOptions();
        ResetLevels();
    }

    protected override ProjectedLevel CreateLevel(IEnumerable source) => new SortedLevel(this, source);

    private sealed class SortedLevel : ProjectedLevel
    {
        private readonly SortedTreeModel _owner;

        public SortedLevel(SortedTreeModel owner, IEnumerable source) : base(source) => _owner = owner;

        public override IEnumerator GetEnumerator()
        {
            var sortOptions = _owner._sortOptions;
            var comparer = Comparer<object>.Create((x, y) => _owner._comparer.Compare(sortOptions, x, y));
            return Source.Cast<object>().OrderBy(item => item, comparer).ToList().GetEnumerator();
        }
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
