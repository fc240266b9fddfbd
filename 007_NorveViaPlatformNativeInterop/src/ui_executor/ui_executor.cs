/*
 * Declares two opaque native-layout blocks: one of 8 bytes, exactly the size of its long field,
 * and one of 48 bytes flagged for possible overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ui_executor
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IUIActionExecutor
    {
        private long storage;
    }

    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct NavigateActionDescriptor
    {
        private long storage;
    }
}
