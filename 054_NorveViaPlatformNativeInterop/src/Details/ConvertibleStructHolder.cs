/*
 * Holds an IStructHolder and returns it from holder(). Through op_Implicit it yields the
 * eka.types.asx pointer produced by GetValue().
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct ConvertibleStructHolder
    {
        private IStructHolder m_value;
        [SpecialName]
        public eka.types.asx* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
    }
}
