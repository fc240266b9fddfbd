/*
 * Declares the tree-flattening contract and the mutable context passed to the item factory. It
 * also adds overloads that take a single root, or that use each node itself as the item.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Common.Collections
{
    /// <summary>
    /// The converter fills this in before each factory call. Parent holds the item built for the
    /// parent node, or default for a root.
    /// </summary>
    public sealed class TreeToEnumerableConversionContext<TTreeNode, TTreeItem>
    {
        public TTreeItem Parent;
        public TTreeNode Node;
        public int ChildrenCount;
        public int Level;
    }

    public interface ITreeToEnumerableConverter
    {
        IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(
            IEnumerable<TTreeNode> treeRoots,
            Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc,
            Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc);
    }

    public static class TreeToEnumerableConverterExtensions
    {
        /// <summary>
        /// Wraps the single root in a one-element array so that the forest overload does the work.
        /// </summary>
        public static IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(
            this ITreeToEnumerableConverter treeToEnumerableConverter,
            TTreeNode root,
            Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc,
            Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc)
            => treeToEnumerableConverter.ConvertTreeToEnumerable(new[] { root }, getChildrenFunc, createItemFunc);

        /// <summary>
        /// With TItem as both node and item, the factory returns context.Node, so the result is
        /// just the nodes in traversal order.
        /// </summary>
        public static IEnumerable<TItem> ConvertTreeToEnumerable<TItem>(
            this ITreeToEnumerableConverter treeToEnumerableConverter, TItem root, Func<TItem, IEnumerable<TItem>> getChildrenFunc)
            => treeToEnumerableConverter.ConvertTreeToEnumerable<TItem, TItem>(new[] { root }, getChildrenFunc, context => context.Node);

        public static IEnumerable<TItem> ConvertTreeToEnumerable<TItem>(this ITreeToEnumerableConverter treeToEnumerableConverter, IEnumerable<TItem> treeRoots, Func<TItem, IEnumerable<TItem>> getChildrenFunc)
            => treeToEnumerableConverter.ConvertTreeToEnumerable<TItem, TItem>(treeRoots, getChildrenFunc, context => context.Node);
    }
}
