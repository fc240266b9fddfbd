using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal abstract partial class VectorWrapperReferenceBase<ManagedType>
    {
        protected VectorWrapperReferenceBase(IStructHolder holder)
            : base(holder)
        {
            m_elements = new LinkedList<StructHolderVectorItemReference>();
        }
    }

    /// <summary>
    /// Holder of one item of a native vector, by its index: the address is asked again on each
    /// read, so it follows the vector when the vector grows or shrinks. The index moves when items
    /// are inserted or removed before it.
    /// </summary>
    internal sealed unsafe class StructHolderVectorItemReference : IStructHolder
    {
        private IStructHolder m_owner;
        private readonly VectorApi* m_api;

        public StructHolderVectorItemReference(IStructHolder owner, VectorApi* api, int index)
        {
            m_owner = owner;
            m_api = api;
            Index = index;
        }

        public int Index { get; set; }

        public void* GetValue()
        {
            if (m_owner == null)
            {
                throw new ObjectDisposedException(nameof(StructHolderVectorItemReference));
            }
            return NativeVector.GetItemPointer(m_owner.GetValue(), m_api, Index);
        }

        /// <summary>
        /// Drops the reference to the vector's holder; the vector itself belongs to that holder.
        /// </summary>
        public void Dispose()
        {
            m_owner = null;
        }
    }
}
