/*
 * Keeps one reference holder for each vector index that has been accessed, in a linked list sorted
 * by index, so repeated access to an element reuses its holder. m_lastHolder caches the last hit
 * to shorten forward scans. InsertHolder and RemoveHolder renumber the holders so they follow
 * their elements when the vector shifts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NorveVia.Platform.NativeInterop.Details
{
  [DefaultMember("Item")]
  internal abstract partial class VectorWrapperReferenceBase<ManagedType> : VectorWrapperBase<ManagedType>
  {
    protected LinkedList<StructHolderVectorItemReference> m_elements;
    protected LinkedListNode<StructHolderVectorItemReference> m_lastHolder;

    protected unsafe StructHolderVectorItemReference GetHolder(int index, VectorApi* api)
    {
      LinkedListNode<StructHolderVectorItemReference> node;
      // The scan starts at the cached node when its index is not above the target, and otherwise
      // at the head.
      for (node = m_lastHolder != null && m_lastHolder.Value.Index <= index ? m_lastHolder : m_elements.First;
        null != node;
        node = node.Next)
      {
        if (node.Value.Index == index)
        {
          var holder = node.Value;
          m_lastHolder = node;
          return holder;
        }

        if (node.Value.Index > index)
          break;
      }

      // When no holder exists, the new one goes before the first higher index. For example, with
      // holders 1, 3 and 5, index 4 is inserted before 5, which keeps the list sorted.
      var newHolder = new StructHolderVectorItemReference(m_holder, api, index);
      if (node != null)
      {
        m_elements.AddBefore(node, newHolder);
        m_lastHolder = node.Previous;
      }
      else
      {
        m_elements.AddLast(newHolder);
        m_lastHolder = m_elements.Last;
      }
      return newHolder;
    }

    protected void InsertHolder(int index)
    {
      LinkedListNode<StructHolderVectorItemReference> node;
      for (node = m_elements.First; null != node; node = node.Next)
      {
        // Every holder at or after the insertion point moves up by one index.
        if (node.Value.Index >= index)
          node.Value.Index++;
      }
    }

    protected void RemoveHolder(int index)
    {
      LinkedListNode<StructHolderVectorItemReference> node;
      LinkedListNode<StructHolderVectorItemReference> target = null;

      for (node = m_elements.First; null != node; node = node.Next)
      {
        if (node.Value.Index == index)
          target = node;
        else if (node.Value.Index > index)
          node.Value.Index--;
      }

      if (target != null)
      {
        m_elements.Remove(target);
        // The cursor is cleared when it pointed at the removed node, so later scans do not start
        // from a detached node.
        if (object.ReferenceEquals(target, m_lastHolder))
          m_lastHolder = null;
      }
    }
  }
}
