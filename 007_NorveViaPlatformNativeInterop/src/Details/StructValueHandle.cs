/*
 * Exposes a held struct as a Record113 pointer: value() and the implicit conversion both go
 * through GetValue, while holder() returns the stored IStructHolder.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct StructValueHandle
    {
        private IStructHolder m_value;

        public unsafe eka.types.Record113* value()
        {
            return GetValue();
        }

        public unsafe static implicit operator eka.types.Record113*(StructValueHandle r)
        {
            return r.GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
