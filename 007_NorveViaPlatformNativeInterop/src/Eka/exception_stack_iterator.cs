/*
 * Declares an 8-byte native iterator value with copy and destroy hooks that pass raw pointers to
 * Module1 routines; a copy is skipped when the target is null, while destroy always calls through.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eka
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct exception_stack_iterator
    {
        [SpecialName]
        public static unsafe void MarshalCopy(exception_stack_iterator* target, exception_stack_iterator* source)
        {
            if (target != null)
            {
                Module1.artf(target, source);
            }
        }

        [SpecialName]
        public static unsafe void MarshalDestroy(exception_stack_iterator* target)
        {
            Module1.arte(target);
        }
    }
}
