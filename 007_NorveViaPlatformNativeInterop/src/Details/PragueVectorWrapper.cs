/*
 * Presents a native vector as an IExtendedList<T> by calling a native vector API table on the
 * holder's current pointer: Count through wct, resizing through wcu and item addresses through
 * wcv. Derived types supply the indexer and IsEqual. Every list edit here is built from Resize
 * plus indexer writes, and searches call IsEqual from index 0 upward, so Contains, IndexOf and
 * Remove act on the first match.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal abstract class PragueVectorWrapper<T> : IExtendedList<T>
    {
        /// <summary>
        /// Passed unchanged to each native call, together with the pointer taken fresh from
        /// m_holder.
        /// </summary>
        private unsafe tag_cVectorApi* m_helper;
        private IStructHolder m_holder;

        internal unsafe PragueVectorWrapper(IStructHolder m_holder, tag_cVectorApi* m_helper)
        {
            this.m_helper = m_helper;
            this.m_holder = m_holder;
        }
        public virtual bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get => false; }
        [return: MarshalAs(UnmanagedType.U1)]
        protected abstract bool IsEqual(T l, T r);
        public virtual unsafe int Count
        {
            get
            {
                void* o = m_holder.GetValue();
                int result = Module1.wct(m_helper, o);
                GC.KeepAlive(this);
                return result;
            }
        }
        public abstract T this[int index] { get; set; }

        public virtual IEnumerator<T> GetEnumerator()
        {
            return new VectorEnumerator<T>(this);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return IEnumerableGetEnumerator();
        }
        public virtual IEnumerator IEnumerableGetEnumerator()
        {
            return new VectorEnumerator<T>(this);
        }
        public virtual void Clear()
        {
            Resize(0U);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Contains(T item)
        {
            return IndexOf(item) != -1;
        }

        public virtual void Add(T item)
        {
            Resize(((uint)(Count + 1)));
            // Count is read again after Resize, so it names the new last slot: with 3 items,
            // Resize(4) runs and then this[3] = item.
            this[Count - 1] = item;
        }
        public virtual void AddRange(IList<T> items)
        {
            if (items == null)
                return;
            // Captured before resizing so new items land after the old ones: 2 existing plus 3 new
            // resizes to 5 and writes slots 2, 3 and 4. A null list adds nothing.
            var oldIndex = Count;
            Resize(((uint)(items.Count + Count)));
            for (int i = 0; i < items.Count; i++)
                this[i + oldIndex] = items[i];
            GC.KeepAlive(this);
        }
        public virtual void CopyTo(T[] destination, int arrayIndex)
        {
            if (destination == null)
                throw new ArgumentNullException();

            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException();

            int count = Count;
            if (destination.Length < count + arrayIndex)
                throw new ArgumentException();

            for (int i = 0; i < count; i++)
            {
                T t = this[i];
                destination[arrayIndex] = t;
                arrayIndex++;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index != -1)
            {
                RemoveAt(index);
                return true;
            }
            return false;
        }
        public virtual int IndexOf(T item)
        {
            int count = Count;
            for (int i = 0; i < count; i++)
                if (IsEqual(this[i], item))
                    return i;
            return -1;
        }
        public virtual void Insert(int index, T item)
        {
            int count = Count;
            if (index > count)
                throw new ArgumentOutOfRangeException();
            int newCount = count + 1;
            Resize((uint)newCount);
            // Walks down from the new last slot so no item is overwritten before it moves: with 3
            // items and index 1, slot 3 takes slot 2, slot 2 takes slot 1, then slot 1 takes item.
            // An index equal to Count appends.
            for (int i = newCount - 1; i > index; --i)
                this[i] = this[i - 1];
            this[index] = item;
        }
        public virtual void RemoveAt(int index)
        {
            int count = Count;
            if (index >= count)
                throw new ArgumentOutOfRangeException();
            int newCount = count - 1;
            // Shifts later items down over the removed one before shrinking, so the slot that
            // Resize drops is the last one.
            for (int i = index; i < newCount; ++i)
                this[i] = this[i + 1];
            Resize((uint)newCount);
        }
        protected unsafe void Resize(uint size)
        {
            void* args_values = m_holder.GetValue();

            tag_cVectorApi* m_helper_l = m_helper;
            int size_l = (int)size;
            Module1.wcu(m_helper_l, args_values, size_l);
            GC.KeepAlive(this);
        }
        protected unsafe void* GetItemPointer(int index)
        {
            // Checked against Count before the native lookup, and throws IndexOutOfRangeException
            // rather than the ArgumentOutOfRangeException that Insert and RemoveAt use.
            if (index >= Count)
                throw new IndexOutOfRangeException();
            void* v = m_holder.GetValue();
            void* t = Module1.wcv(m_helper, v, index);
            GC.KeepAlive(this);
            return t;
        }
    }
}
