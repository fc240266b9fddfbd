using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// A fixed-size byte array field of a native record (hashes, raw values, addresses), read and
    /// written in place through the field's holder. The wrappers compare it with SequenceEqual.
    /// </summary>
    public sealed class FieldByteBuffer : IReadOnlyList<byte>
    {
        private readonly IStructHolder m_holder;
        private readonly int m_size;

        public FieldByteBuffer(IStructHolder holder, int size)
        {
            if (size < 0)
                throw new ArgumentOutOfRangeException(nameof(size));
            m_holder = holder ?? throw new ArgumentNullException(nameof(holder));
            m_size = size;
        }

        public int Count => m_size;

        public unsafe byte this[int index]
        {
            get
            {
                if ((uint)index >= (uint)m_size)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return ((byte*)m_holder.GetValue())[index];
            }
            set
            {
                if ((uint)index >= (uint)m_size)
                    throw new ArgumentOutOfRangeException(nameof(index));
                ((byte*)m_holder.GetValue())[index] = value;
            }
        }

        public IEnumerator<byte> GetEnumerator()
        {
            for (int i = 0; i < m_size; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
