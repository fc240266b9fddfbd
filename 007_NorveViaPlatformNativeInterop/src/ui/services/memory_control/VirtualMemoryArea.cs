/*
 * Reserves an opaque 72-byte native block, aligned to 8 bytes and flagged for possible overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ui.services.memory_control
{
    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct VirtualMemoryArea
    {
        private long storage;
    }
}
