/*
 * Reserves an opaque 128-byte, 8-byte-aligned native block flagged for possible overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace updater.ai_tasks
{
    [StructLayout(LayoutKind.Sequential, Size = 128)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct KisProgressInfo
    {
        private long storage;
    }
}
