/*
 * Provides shortcut overloads over ITreeToEnumerableConverter for a single root or for a set of
 * roots. The overloads that take only a children function yield the tree nodes themselves instead
 * of building new items.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Pure.RestoreTool.Common.Collections
{
    public static class TreeToEnumerableConverterExtensions
    {
        public static IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(
            this ITreeToEnumerableConverter treeToEnumerableConverter,
            TTreeNode root,
            Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc,
            Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc)
        {
            // Wraps the one root in a one-element array, so the traversal starts from exactly that
            // node.
            return treeToEnumerableConverter.ConvertTreeToEnumerable(new[] { root }, getChildrenFunc, createItemFunc);
        }

        public static IEnumerable<TItem> ConvertTreeToEnumerable<TItem>(
            this ITreeToEnumerableConverter treeToEnumerableConverter,
            TItem root,
            Func<TItem, IEnumerable<TItem>> getChildrenFunc)
        {
            // The factory returns context.Node, so nodes come back unchanged in the converter's
            // order, and the parent, level and child count are ignored.
            return treeToEnumerableConverter.ConvertTreeToEnumerable<TItem, TItem>(
                new[] { root }, getChildrenFunc, context => context.Node);
        }

        public static IEnumerable<TItem> ConvertTreeToEnumerable<TItem>(
            this ITreeToEnumerableConverter treeToEnumerableConverter,
            IEnumerable<TItem> treeRoots,
            Func<TItem, IEnumerable<TItem>> getChildrenFunc)
        {
            return treeToEnumerableConverter.ConvertTreeToEnumerable<TItem, TItem>(
                treeRoots, getChildrenFunc, context => context.Node);
        }
    }
}
