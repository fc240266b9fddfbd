/*
 * Exposes the NativeBlock011 pointer behind this handle in two ways: through value() and through
 * an implicit conversion. Both return GetValue(), so they always agree. holder() returns the
 * stored IStructHolder.
 */
using System.Windows;
using NorveVia.Platform.NativeInterop;
namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleActivity
    {
        public NativeLayouts.types.NativeBlock011* value()
        {
            return GetValue();
        }

        unsafe public static implicit operator NativeLayouts.types.NativeBlock011*(StructHandleActivity object_)
        {
            return object_.GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
}
