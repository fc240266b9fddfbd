/*
 * Reserves an opaque 128-byte, 8-byte-aligned block that matches a native C++ settings type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.protocollers.dns
{
    [StructLayout(LayoutKind.Sequential, Size = 128)]
    [NativeCppClass]
    internal struct Settings
    {
        private long storage;
    }
}
