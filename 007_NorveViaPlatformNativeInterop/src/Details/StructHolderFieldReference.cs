using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Holder for a field that lies inside a struct owned by another holder. It frees nothing: it
    /// keeps the owning holder reachable, so the owner's native memory lives as long as the field's
    /// wrapper. The field is kept as its offset in the owner and resolved through the owner on each
    /// read, so it follows an owner whose address changes (such as a vector item).
    /// </summary>
    public sealed class StructHolderFieldReference : IStructHolder
    {
        private IStructHolder m_owner;
        private readonly long m_offset;

        public unsafe StructHolderFieldReference(IStructHolder owner, void* field)
        {
            m_owner = owner;
            m_offset = (byte*)field - (byte*)owner.GetValue();
        }

        /// <summary>
        /// The form the Module1 struct getters call: the field address as a 32-bit value. The offset
        /// is taken in 32 bits, so it is right whatever the upper half of the owner's address.
        /// </summary>
        public unsafe StructHolderFieldReference(IStructHolder owner, int field)
        {
            m_owner = owner;
            m_offset = unchecked(field - (int)(nint)owner.GetValue());
        }

        public unsafe void* GetValue()
        {
            var value = (byte*)m_owner.GetValue() + m_offset;
            GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// Drops the reference to the owner; the owner's native memory is released by the owner.
        /// </summary>
        public void Dispose()
        {
            m_owner = null;
        }
    }
}
