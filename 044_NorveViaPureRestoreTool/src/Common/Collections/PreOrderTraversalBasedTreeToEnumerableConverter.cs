/*
 * Flattens one or more trees into a lazily produced sequence in depth-first pre-order, where each
 * node comes before its descendants and children keep their source order. A linked list serves as
 * a work stack. When a node is taken off the front, its children are spliced onto the front ahead
 * of the remaining siblings. Each child carries a shared holder that receives the parent's created
 * item once the factory returns. The same context object is overwritten for every node, so a
 * factory must copy what it needs rather than keep a reference to the context.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Pure.RestoreTool.Common.Collections
{
    public sealed class PreOrderTraversalBasedTreeToEnumerableConverter : ITreeToEnumerableConverter
    {
        public IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(
            IEnumerable<TTreeNode> treeRoots,
            Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc,
            Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc)
        {
            var conversionContext = new TreeToEnumerableConversionContext<TTreeNode, TItem>();
            var queue = new LinkedList<QueueItem<TTreeNode, TItem>>();

            // Roots get a holder that is never filled, so their context Parent stays
            // default(TItem).
            AddChildrenToLinkedList(queue, treeRoots, new ItemRef<TItem>(), 0);
            while (queue.Count > 0)
            {
                var nodeListItem = queue.First;
                queue.Remove(nodeListItem);

                var childs = getChildrenFunc(nodeListItem.Value.Node);
                var parentRef = new ItemRef<TItem>();

                conversionContext.Level = nodeListItem.Value.Level;
                conversionContext.Node = nodeListItem.Value.Node;
                conversionContext.Parent = nodeListItem.Value.ParentItemRef.Item;
                // getChildrenFunc runs before createItemFunc, and ChildrenCount counts only direct
                // children.
                conversionContext.ChildrenCount = AddChildrenToLinkedList(
                    queue, childs, parentRef, conversionContext.Level + 1);

                var newItem = createItemFunc(conversionContext);
                // The holder is filled before any child leaves the list, so every child sees its
                // parent's item. Example: A with children B and C, where B has child D, yields A,
                // B, D, C.
                parentRef.Item = newItem;

                yield return newItem;
            }
        }

        private static int AddChildrenToLinkedList<TTreeNode, TItem>(
            LinkedList<QueueItem<TTreeNode, TItem>> linkedList,
            IEnumerable<TTreeNode> children,
            ItemRef<TItem> parentRef,
            int level)
        {
            int result = 0;
            LinkedListNode<QueueItem<TTreeNode, TItem>> forwardNode = null;
            foreach (var child in children)
            {
                var item = new QueueItem<TTreeNode, TItem>
                {
                    Level = level,
                    Node = child,
                    ParentItemRef = parentRef
                };

                // The first child goes to the front and each later child goes right after the
                // previous one, so siblings keep their order ahead of older entries.
                forwardNode = forwardNode == null ? linkedList.AddFirst(item) : linkedList.AddAfter(forwardNode, item);

                ++result;
            }

            return result;
        }

        private struct QueueItem<TTreeNode, TItem>
        {
            public int Level;
            public ItemRef<TItem> ParentItemRef;
            public TTreeNode Node;
        }

        private class ItemRef<T>
        {
            public T Item;
        }
    }
}
