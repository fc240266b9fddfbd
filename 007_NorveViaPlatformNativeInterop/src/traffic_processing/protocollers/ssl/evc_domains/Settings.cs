/*
 * Reserves an opaque 8-byte native block, aligned to 4 bytes by its single int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.protocollers.ssl.evc_domains
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Settings
    {
        private int storage;
    }
}
