/*
 * Flattens a forest into a lazy pre-order sequence, calling createItemFunc once per node with its
 * node, depth, child count and the item already built for its parent. A linked list works as a
 * stack, so a popped node's children are visited before its later siblings. For example, with
 * roots A and C, where A has children B and D, the order is A, B, D, C. One context instance is
 * overwritten for every node, so the factory should copy what it needs rather than keep the
 * context.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Collections
{
    public sealed class PreOrderTraversalBasedTreeToEnumerableConverter : ITreeToEnumerableConverter
    {
        public IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(IEnumerable<TTreeNode> treeRoots, Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc, Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc)
        {
            var context = new TreeToEnumerableConversionContext<TTreeNode, TItem>();

            var rootsWithLevel = new LinkedList<QueueItem<TTreeNode, TItem>>();
            // Roots hang off this ref, whose Item stays default, so each root's context Parent is
            // default.
            var tempParent = new ItemRef<TItem>() { Item = default };
            AddChildrenToLinkedList(rootsWithLevel, treeRoots, tempParent, 0);

            while (rootsWithLevel.Count > 0)
            {
                var rootWithMaxLevel = rootsWithLevel.First;
                rootsWithLevel.Remove(rootWithMaxLevel);

                var childs = getChildrenFunc(rootWithMaxLevel.Value.Node);

                var tempItem = new ItemRef<TItem>();

                context.Level = rootWithMaxLevel.Value.Level;
                context.Node = rootWithMaxLevel.Value.Node;
                context.Parent = rootWithMaxLevel.Value.ParentItemRef.Item;
                // Children are queued before createItemFunc runs, so the factory already sees
                // ChildrenCount. They all share tempItem, which is filled only afterwards.
                context.ChildrenCount = AddChildrenToLinkedList(rootsWithLevel, childs, tempItem, context.Level + 1);
                
                var newItem = createItemFunc(context);
                // This is set before the yield, so a child popped on a later MoveNext reads the
                // parent item just created.
                tempItem.Item = newItem;
                
                yield return newItem;
            }
        }

        private static int AddChildrenToLinkedList<TTreeNode, TItem>(
            LinkedList<QueueItem<TTreeNode, TItem>> linkedList,
            IEnumerable<TTreeNode> children,
            ItemRef<TItem> parentRef,
            int level)
        {
            var childrenCount = 0;
            LinkedListNode<QueueItem<TTreeNode, TItem>> node = null;

            foreach (var child in children)
            {
                var item = new QueueItem<TTreeNode, TItem>() { Level = level, Node = child, ParentItemRef = parentRef };
                // The first child goes to the front of the list and each later one goes right
                // after its predecessor, so siblings keep their original order at the head.
                node = node == null ? linkedList.AddFirst(item) : linkedList.AddAfter(node, item);
                ++childrenCount;
            }

            return childrenCount;
        }

        private class ItemRef<T>
        {
            public T Item;
        }

        private struct QueueItem<TTreeNode, TItem>
        {
            public int Level;
            public ItemRef<TItem> ParentItemRef;
            public TTreeNode Node;
        }
    }
}
