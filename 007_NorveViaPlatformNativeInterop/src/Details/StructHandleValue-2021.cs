/*
 * Hands out the NativeValue pointer behind this handle through value() or an implicit conversion,
 * both built on GetValue(). It exposes its stored IStructHolder through holder().
 */
using System.Windows;
using NorveVia.Platform.NativeInterop;
namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleValue
    {
        public NativeLayouts.types.NativeValue* value()
        {
            return GetValue();
        }

        unsafe public static implicit operator NativeLayouts.types.NativeValue*(StructHandleValue object_)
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
