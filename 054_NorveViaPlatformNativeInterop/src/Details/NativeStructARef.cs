/*
 * Wraps a struct holder and hands out a raw NativeStructA pointer. value() and op_Implicit both
 * return GetValue(), while holder() returns the stored holder itself.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    using eka.types;

    internal partial struct NativeStructARef
    {
        private IStructHolder m_value;

        public unsafe eka.types.NativeStructA* value()
        {
            return this.GetValue();
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe eka.types.NativeStructA* op_Implicit()
        {
            return this.GetValue();
        }

        public IStructHolder holder()
        {
            return this.m_value;
        }
    }
}
