using System;

/// <summary>
/// qfi wraps a native object pointer in a holder; GetObjectPointer and GetServiceLocatorPointer
/// read it back.
/// </summary>
internal partial class Module1
{
    internal static unsafe NorveVia.Platform.NativeInterop.Details.IStructHolder qfi(NativeLayouts.IObject* @object)
    {
        return new NorveVia.Platform.NativeInterop.Details.ReferenceHolder(@object);
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Holds a pointer to native memory or a native object that something else owns; it frees
    /// nothing. Dispose drops the pointer, so a later read (such as GetObjectPointer) fails instead
    /// of using memory that may have been released.
    /// </summary>
    internal sealed class ReferenceHolder : IStructHolder
    {
        private unsafe void* m_value;

        public unsafe ReferenceHolder(void* value)
        {
            m_value = value;
        }

        public unsafe void* GetValue()
        {
            return m_value;
        }

        public unsafe void Dispose()
        {
            m_value = null;
        }
    }
}
