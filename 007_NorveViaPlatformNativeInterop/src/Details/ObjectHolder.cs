using System;

/// <summary>
/// qfi wraps a native object pointer in a holder; GetObjectPointer and GetServiceLocatorPointer
/// read it back.
/// </summary>
internal partial class Module1
{
    internal static unsafe NorveVia.Platform.NativeInterop.Details.IStructHolder qfi(NativeLayouts.IObject* @object)
    {
        return new NorveVia.Platform.NativeInterop.Details.ObjectHolder(@object);
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Holds a native object pointer for a proxy. The native object's own lifetime is kept by the
    /// native side; Dispose drops the pointer, so a later GetObjectPointer fails instead of using a
    /// released object.
    /// </summary>
    internal sealed class ObjectHolder : IStructHolder
    {
        private unsafe void* m_object;

        public unsafe ObjectHolder(void* @object)
        {
            m_object = @object;
        }

        public unsafe void* GetValue()
        {
            return m_object;
        }

        public unsafe void Dispose()
        {
            m_object = null;
        }
    }
}
