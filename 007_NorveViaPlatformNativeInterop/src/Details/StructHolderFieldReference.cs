using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Holder for a field (a nested struct, vector or string) that lies inside the memory of
    /// another holder. It keeps the owner reachable, so the owner's memory outlives every view
    /// made through this reference, and it owns no memory of its own: disposing it frees nothing.
    /// </summary>
    public class StructHolderFieldReference : IStructHolder
    {
        private IStructHolder m_owner;

        private unsafe void* m_pointer;

        public unsafe StructHolderFieldReference(IStructHolder owner, void* pointer)
        {
            m_owner = owner;
            m_pointer = pointer;
        }

        public unsafe void* GetValue()
        {
            void* value = m_pointer;
            GC.KeepAlive(m_owner);
            return value;
        }

        public void Dispose()
        {
            m_owner = null;
            GC.SuppressFinalize(this);
        }
    }
}
