using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Enumerates a vector wrapper by index, reading each item through the list's indexer; the
    /// count is read again on each step, so items added or removed meanwhile are seen.
    /// </summary>
    internal sealed class VectorEnumerator<T> : IEnumerator<T>
    {
        private readonly IList<T> m_list;
        private int m_index = -1;
        private T m_current;

        public VectorEnumerator(IList<T> list)
        {
            m_list = list ?? throw new ArgumentNullException(nameof(list));
        }

        public T Current => m_current;

        object IEnumerator.Current => m_current;

        public bool MoveNext()
        {
            if (m_index + 1 >= m_list.Count)
            {
                m_index = m_list.Count;
                m_current = default;
                return false;
            }
            m_index++;
            m_current = m_list[m_index];
            return true;
        }

        public void Reset()
        {
            m_index = -1;
            m_current = default;
        }

        public void Dispose()
        {
        }
    }
}
