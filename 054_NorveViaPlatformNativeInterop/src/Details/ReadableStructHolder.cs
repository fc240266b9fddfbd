/*
 * Holds an IStructHolder and returns it from holder(). value() and op_Implicit both yield the same
 * eka.types.ra pointer from GetValue(), so callers can use either one.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct ReadableStructHolder
    {
        private IStructHolder m_value;
        public eka.types.ra* value()
        {
            return GetValue();
        }
        [SpecialName]
        public eka.types.ra* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
