/*
 * Wraps an IStructHolder and exposes the value it holds as a NativeRecord26 pointer. value() and
 * op_Implicit both cast the same GetValue() result, and holder() returns the wrapped holder
 * itself.
 */
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct NativePointerHolder
    {
        private IStructHolder m_value;

        public unsafe NativeLayouts.types.NativeRecord26* value()
        {
            return (NativeLayouts.types.NativeRecord26*)GetValue();
        }

        [SpecialName]
        public unsafe NativeLayouts.types.NativeRecord26* op_Implicit()
        {
            return (NativeLayouts.types.NativeRecord26*)GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
