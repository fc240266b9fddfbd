/*
 * Wraps an IStructHolder and converts implicitly to a NativeBlock007 pointer through GetValue,
 * while holder() hands back the wrapped holder, which is null for a default handle.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal unsafe partial struct StructHandleAyd
    {
        private IStructHolder m_value;
        [System.Runtime.CompilerServices.SpecialName]
        public static implicit operator NativeLayouts.types.NativeBlock007*(StructHandleAyd m_struct)
        {
            return m_struct.GetValue();
        }
        public IStructHolder holder() { return m_value; }
    }
}
