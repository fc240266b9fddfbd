/*
 * Shared IList<T> logic for wrappers over native vectors. Search, copy, Remove and index checking
 * are built on Count, the indexer and RemoveAt, while Add and Insert stay abstract for derived
 * classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal abstract partial class VectorWrapperBase<ManagedType> : IList<ManagedType>
  {
    /// <summary>
    /// Holder of the native vector, through which derived classes reach native memory.
    /// </summary>
    protected IStructHolder m_holder;

    public VectorWrapperBase(IStructHolder holder)
    {
      m_holder = holder;
    }

    public virtual IEnumerator<ManagedType> GetEnumerator()
    {
      return new VectorEnumerator<ManagedType>(this);
    }

    public virtual System.Collections.IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    public virtual Boolean Contains(ManagedType item)
    {
      return IndexOf(item) != -1;
    }

    /// <summary>
    /// Count is read once. With Count 3 and a start of 2, the destination needs a length of at
    /// least 5. A null or multi-dimensional array throws ArgumentNullException.
    /// </summary>
    public virtual void CopyTo(ManagedType[] destination, int destinationArrayIndex)
    {
      if (destination != null && destination.Rank == 1)
      {
        if (destinationArrayIndex < 0)
        {
          throw new ArgumentOutOfRangeException();
        }

        int count = this.Count;
        int len = destinationArrayIndex + count;
        if (destination.Length < len)
        {
          throw new ArgumentException();
        }

        for (int i = 0; i < count; i++)
        {
          var element = this[i];
          destination[destinationArrayIndex] = element;
          destinationArrayIndex++;
        }
      }
      else
      {
        throw new ArgumentNullException();
      }
    }

    /// <summary>
    /// Removes only the first equal element and reports whether one was found.
    /// </summary>
    public virtual Boolean Remove(ManagedType item)
    {
      int index = this.IndexOf(item);

      if (index != -1)
      {
        this.RemoveAt(index);
        return true;
      }

      return false;
    }

    public virtual int IndexOf(ManagedType item)
    {
      int index;
      int count = this.Count;
      for (index = 0; index < count; ++index)
      {
        // Uses object.Equals, so equality follows the element type's Equals override, such as the
        // field-wise comparison on struct wrappers.
        if (object.Equals(this[index], item))
        {
          return index;
        }
      }

      return -1;
    }

    public virtual Boolean IsReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// The valid range is 0 to Count-1, so a Count of 0 rejects every index.
    /// </summary>
    protected void CheckIndex(int index)
    {
      if (index < 0 || index >= Count)
      {
        throw new ArgumentOutOfRangeException();
      }
    }

    public abstract void Add(ManagedType item);
    public abstract void Insert(int index, ManagedType item);
  }
}
