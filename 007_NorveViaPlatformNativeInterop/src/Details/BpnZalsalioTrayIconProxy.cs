/*
 * Two handle structs each wrap an IStructHolder and convert implicitly to a pointer of a different
 * native layout through GetValue, so either handle can be passed where its layout's pointer is
 * expected.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal unsafe partial struct StructHandleDeu
    {
        private IStructHolder m_value;
        [System.Runtime.CompilerServices.SpecialName]
        public static implicit operator NativeLayouts.types.Record116*(StructHandleDeu m_struct)
        {
            return m_struct.GetValue();
        }
        /// <summary>
        /// A default-initialized handle has a null m_value, so holder() then returns null.
        /// </summary>
        public IStructHolder holder() { return m_value; }
    }
    internal unsafe partial struct StructHandleDev
    {
        private IStructHolder m_value;
        [System.Runtime.CompilerServices.SpecialName]
        public static implicit operator NativeLayouts.types.NativeBlock001*(StructHandleDev m_struct)
        {
            return m_struct.GetValue();
        }
        public IStructHolder holder() { return m_value; }
    }
}
