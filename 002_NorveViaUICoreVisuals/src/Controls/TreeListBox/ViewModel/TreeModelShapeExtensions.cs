using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// Live views that reshape a tree model: a level dropped or added on top, two models one after the
/// other, other roots, or the flat list of the leaves. Each level they hand out reads its sources
/// again on every enumeration and raises a Reset when one of the source levels it read changes.
/// </summary>
public static class TreeModelShapeExtensions
{
    /// <summary>
    /// Drops the top level: the children of the roots become the roots.
    /// </summary>
    public static ITreeModel ShiftUp(this ITreeModel treeModel)
    {
        Guard.ArgumentIsNotNull(treeModel);
        return new ShapedTreeModel(
            new LiveTreeLevel(watch => watch(treeModel.Roots).SelectMany(root => watch(treeModel.GetChildren(root)))),
            treeModel.GetChildren);
    }

    /// <summary>
    /// Adds a top level: <paramref name="root"/> is the only root and the former roots are its children.
    /// </summary>
    public static ITreeModel ShiftDown(this ITreeModel treeModel, object root)
    {
        Guard.ArgumentIsNotNull(treeModel);
        Guard.ArgumentIsNotNull(root);
        return new ShapedTreeModel(new[] { root },
            parent => ReferenceEquals(parent, root) ? treeModel.Roots : treeModel.GetChildren(parent));
    }

    /// <summary>
    /// The roots of <paramref name="treeModel"/> followed by those of <paramref name="second"/>; each
    /// node's children come from the model it was read from.
    /// </summary>
    public static ITreeModel Concat(this ITreeModel treeModel, ITreeModel second)
    {
        Guard.ArgumentIsNotNull(treeModel);
        Guard.ArgumentIsNotNull(second);
        return new ConcatTreeModel(treeModel, second);
    }

    /// <summary>
    /// The same children with other roots.
    /// </summary>
    public static ITreeModel SetRoots(this ITreeModel treeModel, IEnumerable roots)
    {
        Guard.ArgumentIsNotNull(treeModel);
        Guard.ArgumentIsNotNull(roots);
        return new ShapedTreeModel(roots, treeModel.GetChildren);
    }

    /// <summary>
    /// A flat model of the nodes that have no children, in depth-first order.
    /// </summary>
    public static ITreeModel GetTerminalNodeTreeModel(this ITreeModel treeModel) =>
        new ShapedTreeModel(treeModel.GetTerminalNodeObservableCollection(), _ => Enumerable.Empty<object>());

    /// <summary>
    /// The nodes that have no children, in depth-first order, as a live collection.
    /// </summary>
    public static IEnumerable GetTerminalNodeObservableCollection(this ITreeModel treeModel)
    {
        Guard.ArgumentIsNotNull(treeModel);
        return new LiveTreeLevel(watch => TerminalNodes(treeModel, watch, treeModel.Roots));
    }

    private static IEnumerable<object> TerminalNodes(ITreeModel treeModel, Func<IEnumerable, IEnumerable<object>> watch,
        IEnumerable level)
    {
        foreach (var node in watch(level).ToList())
        {
            var children = watch(treeModel.GetChildren(node)).ToList();
            if (children.Count == 0)
            {
                yield return node;
                continue;
            }

            foreach (var terminalNode in TerminalNodes(treeModel, watch, children))
                yield return terminalNode;
        }
    }

    private class ShapedTreeModel : ITreeModel
    {
        private readonly Func<object, IEnumerable> _getChildren;

        public ShapedTreeModel(IEnumerable roots, Func<object, IEnumerable> getChildren)
        {
            Roots = roots;
            _getChildren = getChildren;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { }
            remove { }
        }

        public IEnumerable Roots { get; }

        public IEnumerable GetChildren(object parent) => _getChildren(parent);
    }

    private sealed class ConcatTreeModel : ITreeModel
    {
        private readonly ConditionalWeakTable<object, ITreeModel> _owners = new();
        private readonly ConditionalWeakTable<object, IEnumerable> _children = new();

        public ConcatTreeModel(ITreeModel first, ITreeModel second)
        {
            Roots = new LiveTreeLevel(watch => Own(first, watch(first.Roots)).Concat(Own(second, watch(second.Roots))));
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { }
            remove { }
        }

        public IEnumerable Roots { get; }

        public IEnumerable GetChildren(object parent) =>
            _owners.TryGetValue(parent, out var owner)
                ? _children.GetValue(parent, p => new LiveTreeLevel(watch => Own(owner, watch(owner.GetChildren(p)))))
                : Enumerable.Empty<object>();

        private IEnumerable<object> Own(ITreeModel owner, IEnumerable<object> nodes) =>
            nodes.Select(node =>
            {
                _owners.AddOrUpdate(node, owner);
                return node;
            });
    }

    /// <summary>
    /// One level of a reshaped model. The producer reads its source levels through the watch
    /// function, which subscribes to their changes until the next enumeration.
    /// </summary>
    private sealed class LiveTreeLevel : IEnumerable, INotifyCollectionChanged
    {
        private readonly Func<Func<IEnumerable, IEnumerable<object>>, IEnumerable<object>> _produce;
        private readonly List<INotifyCollectionChanged> _watched = new();

        public LiveTreeLevel(Func<Func<IEnumerable, IEnumerable<object>>, IEnumerable<object>> produce) => _produce = produce;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IEnumerator GetEnumerator()
        {
            lock (_watched)
            {
                foreach (var source in _watched)
                    source.CollectionChanged -= OnSourceChanged;
                _watched.Clear();
                return _produce(Watch).ToList().GetEnumerator();
            }
        }

        private IEnumerable<object> Watch(IEnumerable source)
        {
            if (source == null)
                return Enumerable.Empty<object>();

            if (source is INotifyCollectionChanged observable && !_watched.Contains(observable))
            {
                observable.CollectionChanged += OnSourceChanged;
                _watched.Add(observable);
            }

            return source.Cast<object>();
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) =>
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
