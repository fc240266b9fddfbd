/*
 * Presents a fixed-length run of bytes inside a native struct as an IList<byte>. The holder
 * supplies the start address and the count fixes the length. Reads and writes go straight to
 * native memory. The length cannot change, so Add, Insert, Remove and RemoveAt throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
  // The fixed-size byte field view the record wrappers call FieldByteBuffer; ByteVectorWrapper
  // names the growable native vector in this assembly.
  public partial class FieldByteBuffer : IList<byte>
  {
    /// <summary>
    /// The caller sets this length; nothing here checks it against the native field.
    /// </summary>
    private int m_count;
    private IStructHolder m_holder;

    public FieldByteBuffer(IStructHolder holder, int count)
    {
      m_holder = holder;
      Count = count;
    }

    public virtual IEnumerator<byte> GetEnumerator()
    {
      return new VectorEnumerator<byte>(this);
    }

    public virtual System.Collections.IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    public virtual Boolean IsReadOnly
    {
      get { return false; }
    }

    public virtual int Count
    {
      get { return m_count; }
      set { m_count = value; }
    }

    public virtual Boolean Contains(byte item)
    {
      return IndexOf(item) != -1;
    }

    /// <summary>
    /// Each access dereferences the holder address plus index, with no check against Count, so
    /// callers must keep index within 0..Count-1.
    /// </summary>
    public virtual unsafe byte this[int index]
    {
      get { return *((byte*)m_holder.GetValue() + index); }
      set { *((byte*)m_holder.GetValue() + index) = value; }
    }

    /// <summary>
    /// A null array or a multi-dimensional array both give ArgumentNullException. With Count 32 and
    /// a start of 4, the array needs a length of at least 36.
    /// </summary>
    public virtual void CopyTo(byte[] destination, int destinationArrayIndex)
    {
      if (destination != null && destination.Rank == 1)
      {
        if (destinationArrayIndex < 0)
        {
          throw new ArgumentOutOfRangeException();
        }

        int len = destinationArrayIndex + Count;
        if (destination.Length < len)
        {
          throw new ArgumentException();
        }

        for (int i = 0; i < Count; i++)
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
    /// Scans linearly from index 0 and returns the first match, or -1 when nothing matches.
    /// </summary>
    public virtual int IndexOf(byte item)
    {
      for (int index = 0; index < Count; ++index)
      {
        if (this[index] == item)
        {
          return index;
        }
      }

      return -1;
    }

    /// <summary>
    /// Overwrites bytes in place starting at index, and the whole collection must fit. For example,
    /// with Count 2 and two items, only index 0 passes. A null collection throws
    /// ArgumentNullException.
    /// </summary>
    public virtual void SetRange(int index, ICollection<byte> collection)
    {
      if (collection == null)
      {
        throw new ArgumentNullException();
      }

      if (index >= 0 && index <= Count - collection.Count)
      {
        foreach (var item in collection)
        {
          this[index++] = item;
        }

        return;
      }

      throw new ArgumentOutOfRangeException();
    }

    public virtual void Insert(int index, byte item)
    {
      throw new NotSupportedException();
    }

    public virtual void RemoveAt(int index)
    {
      throw new NotSupportedException();
    }

    public virtual Boolean Remove(byte item)
    {
      throw new NotSupportedException();
    }

    public virtual void Add(byte item)
    {
      throw new NotSupportedException();
    }

    private unsafe byte* GetPointer()
    {
      return (byte*)m_holder.GetValue();
    }
  }
}
