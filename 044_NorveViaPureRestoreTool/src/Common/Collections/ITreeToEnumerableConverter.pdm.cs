/*
 * Declares a generic flattening of tree roots into one sequence; the caller supplies how to get a
 * node's children and how to build each item.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Pure.RestoreTool.Common.Collections
{
  public interface ITreeToEnumerableConverter
  {
    IEnumerable<TItem> ConvertTreeToEnumerable<TTreeNode, TItem>(IEnumerable<TTreeNode> treeRoots,
                                                                 Func<TTreeNode, IEnumerable<TTreeNode>> getChildrenFunc,
                                                                 Func<TreeToEnumerableConversionContext<TTreeNode, TItem>, TItem> createItemFunc);
  }

}
