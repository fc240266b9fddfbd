/*
 * Reserves an opaque 288-byte native block; its attribute flags it as holding unmanaged data that
 * might overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.traffic_monitor.config
{
    [StructLayout(LayoutKind.Sequential, Size = 288)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SslExclude
    {
        private long storage;
    }
}
