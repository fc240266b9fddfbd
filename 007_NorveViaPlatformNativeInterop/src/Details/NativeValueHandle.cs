/*
 * Exposes the struct's value as a NativeBlock040 pointer through value() or op_Implicit(), both
 * returning GetValue(), and exposes the stored holder object.
 */
namespace NorveVia.Platform.NativeInterop.Details {
    partial struct NativeValueHandle
    {
        public unsafe NativeLayouts.types.NativeBlock040* value() { return GetValue(); }

        unsafe public NativeLayouts.types.NativeBlock040* op_Implicit() { return GetValue(); }

        public IStructHolder holder() { return m_value; }
        IStructHolder m_value;
    }
}
