using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public static class TreeModelExtensions
{
    /// <summary>
    /// The nodes of the model, depth first, each before its children: from the model's roots.
    /// </summary>
    public static IEnumerable<T> ToEnumerableAtDepthFirst<T>(this ITreeModel treeModel) =>
        DepthFirst<T>(treeModel, treeModel.Roots);

    /// <summary>
    /// The given node first, then its descendants depth first.
    /// </summary>
    public static IEnumerable<T> ToEnumerableAtDepthFirst<T>(this ITreeModel treeModel, T root)
    {
        yield return root;
        foreach (var node in DepthFirst<T>(treeModel, treeModel.GetChildren(root)))
        {
            yield return node;
        }
    }

    /// <summary>
    /// The first node, depth first, that matches; default when none does.
    /// </summary>
    public static T FirstOrDefault<T>(this ITreeModel treeModel, Func<T, bool> predicate) =>
        treeModel.ToEnumerableAtDepthFirst<T>().FirstOrDefault(predicate);

    /// <summary>
    /// The nodes from a root down to the given node, both included; empty when the node is not in
    /// the tree.
    /// </summary>
    public static IEnumerable<T> GetPathFromRootTo<T>(this ITreeModel treeModel, T node)
    {
        var path = new List<T>();
        return FindPath(treeModel, treeModel.Roots, node, path) ? path : Enumerable.Empty<T>();
    }

    private static bool FindPath<T>(ITreeModel treeModel, IEnumerable nodes, T target, List<T> path)
    {
        foreach (var node in nodes ?? Enumerable.Empty<object>())
        {
            path.Add((T)node);
            if (Equals(node, target) || FindPath(treeModel, treeModel.GetChildren(node), target, path))
            {
                return true;
            }

            path.RemoveAt(path.Count - 1);
        }

        return false;
    }

    private static IEnumerable<T> DepthFirst<T>(ITreeModel treeModel, IEnumerable nodes)
    {
        foreach (var node in nodes)
        {
            yield return (T)node;
            foreach (var child in DepthFirst<T>(treeModel, treeModel.GetChildren(node)))
            {
                yield return child;
            }
        }
    }
}
