/*
 * Wraps an IStructHolder and exposes its Record115 pointer in two ways, explicitly through value()
 * and implicitly through the conversion operator, both of which call GetValue.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal unsafe partial struct StructHandleAyc
    {
        private IStructHolder m_value;
        public NativeLayouts.types.Record115* value()
        {
            return GetValue();
        }
        static public implicit operator NativeLayouts.types.Record115*(StructHandleAyc m_struct)
        {
            return m_struct.GetValue();
        }
        public IStructHolder holder() { return m_value; }
    }
}
